/*
 * Animates a drifting smoke made of many small randomised particles inside a rectangle that the
 * caller passes in on every frame. UpdateParticles copies that rectangle and refreshes a spawn
 * centre that sits outside it, on the side opposite the drift direction. On its first call it only
 * sizes and builds the particle array. On later calls it moves each particle by a time-scaled
 * shift vector through SmokeParticle.SetDelta, with an alpha scale taken from the particle's
 * position, and respawns particles that have drifted too far. The array is read through Particles
 * and guarded by m_lockParticles, which the rebuilding setters also take. Setters store their
 * value and forward a DataChangedFlags notice to the owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.SlimDx;

namespace Arction.LightningChartBasic
{
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Smoke effect.")]
    /// <summary>
    /// Smoke effect.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
    public class SmokeEffect : IChildPropertyChangedListener
    {
        // Instance counter.
        static int m_iInstanceCounter = 0;


        // This is the rate while animation is done at full rate. 100 pixels/sec ~ 92 mph 800x600
        const float cfAnimPixelsPerSecAtFullRate = 100;

        /// <summary>
        /// Drift speed in pixels per second, m_fAnimRate times 100, so the default rate 0.5 gives
        /// 50. It is set on the first UpdateParticles and again by the AnimRate setter.
        /// </summary>
        internal float m_fPixelShiftPerSec;

        /// <summary>
        /// Rotation step rate handed to each particle: 2π per second, so a 20 ms frame gives about
        /// 0.126.
        /// </summary>
        internal float m_fAxisRotationDeltaPerSec;

        // This is from lower left corner to upper right corner
        internal float m_fHalfDiameterLen;


        /// <summary>
        /// Particle array, replaced or changed only while m_lockParticles is held; its length comes
        /// from m_iParticleCount when it is built.
        /// </summary>
        SmokeParticle[] m_aParticles = null;
        internal int m_iParticleCount = 0;
        /// <summary>
        /// Created on first use by SpawnParticle, so a clone makes its own generator when it first
        /// spawns.
        /// </summary>
        internal System.Random m_rand = null;

        /// <summary>
        /// Point around which new particles appear, recomputed by UpdateSpawnCenter 1.5
        /// half-diagonals from the rectangle centre, which puts it beyond every corner.
        /// </summary>
        internal SlimDX.Vector3 m_vSpawnCenter = new SlimDX.Vector3(0f, 0f, 0f);       /* X, Y and particle height */

        // This drawing data describes smoke.
        [NonSerialized()]
        internal DrawDataSlimDX m_ddParticles = null;

        /// <summary>
        /// Receives change notices; because it is not serialized, a deserialized instance has no
        /// owner until one is assigned.
        /// </summary>
        [NonSerialized()]
        internal IChildPropertyChangedListener m_owner = null;


        /// <summary>
        /// Effect rectangle, overwritten from rectBounds at the start of every UpdateParticles; the
        /// 30 by 30 defaults only matter for calls made before the first update, such as a Density
        /// change.
        /// </summary>
        internal float m_fX = 0f;
        internal float m_fY = 0f;
        internal float m_fWidth = 30f;
        internal float m_fHeight = 30f;

        /// <summary>
        /// m_color keeps the colour as it was set, while m_iColor is the packed ARGB value given to
        /// new particles, with its alpha capped at 50 by the Color setter.
        /// </summary>
        internal Color m_color = Color.FromArgb(30, 0, 0, 0);
        internal int m_iColor = Color.FromArgb(30, 0, 0, 0).ToArgb();
        internal float m_fDensity = 0.5f;
        internal float m_fAnimAngleDegrees = 90f;
        internal float m_fParticleSizeMax = 10f;
        internal float m_fAnimRate = 0.5f;

        internal bool m_bPrefill = false;
        /// <summary>
        /// When true, UpdateParticles fades particles linearly with their distance from the spawn
        /// centre. When false, every particle inside the expanded rectangle keeps full alpha.
        /// </summary>
        internal bool m_bFadeAway = true;
        internal bool m_bCutOnEdges = true;

        /// <summary>
        /// Guards rebuilds and moves of m_aParticles against reads through Particles. Monitor locks
        /// are reentrant, so the Density setter can hold this lock while InitParticles takes it
        /// again.
        /// </summary>
        object m_lockParticles = new object();
        /// <summary>
        /// Time of the previous UpdateParticles in milliseconds; -1 means not started, and makes
        /// the next update build the particles instead of moving them.
        /// </summary>
        internal long m_lastShiftTimeMs = -1;

        /// <summary>
        /// Constructor for internal use only.
        /// </summary>
        /// <param name="owner">Owner of this class.</param>
        public SmokeEffect(IChildPropertyChangedListener owner)
        {
            this.m_owner = owner;
            SmokeEffect.m_iInstanceCounter++;
        }

        /// <summary>
        /// Clone object for internal purposes only.
        /// </summary>
        /// <param name="source">Object to copy.</param>
        /// <returns>Copy of the source, or null if source is null.</returns>
        public static SmokeEffect Clone(SmokeEffect source)
        {
            if (source == null) return null;

            SmokeEffect s = new SmokeEffect(source.m_owner);

            // Drawing data is shared by reference, so the source and the clone point at the same
            // DrawDataSlimDX.
            s.m_ddParticles = source.m_ddParticles;

            SmokeEffect.m_iInstanceCounter++;
            // Array is sized to the source's count; if the source has no array yet, the entries
            // stay at their default.
            s.m_aParticles = new SmokeParticle[source.m_iParticleCount];
            if (source.m_aParticles != null) source.m_aParticles.CopyTo(s.m_aParticles, 0);
            s.m_iParticleCount = source.m_iParticleCount;
            s.m_fParticleSizeMax = source.m_fParticleSizeMax;

            s.m_fX = source.m_fX;
            s.m_fY = source.m_fY;
            s.m_fWidth = source.m_fWidth;
            s.m_fHeight = source.m_fHeight;

            // Reset to -1 so the clone's first UpdateParticles takes the start-up path, which
            // derives the rates and count from the clone's own rectangle and rebuilds the array.
            s.m_lastShiftTimeMs = -1;
            s.m_iColor = source.m_iColor;
            s.m_fDensity = source.m_fDensity;
            s.m_fAnimRate = source.m_fAnimRate;
            s.m_fAnimAngleDegrees = source.m_fAnimAngleDegrees;
            s.m_color = source.m_color;

            s.m_bPrefill = source.m_bPrefill;
            s.m_bFadeAway = source.m_bFadeAway;
            s.m_bCutOnEdges = source.m_bCutOnEdges;

            return s;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SmokeEffect()
        {
        }

        /// <summary>
        /// This is called by owner.
        /// This is called only for to which this class have been added.
        /// </summary>
        /// <param name="relayer">
        /// When an object is a member of another object, the object directly
        /// containing the member passes "this" as relayer when notifying
        /// the root object of a property change.
        /// </param>
        /// <param name="source">Actual object whose property changed.</param>
        /// <param name="flags">Flags to indicate the nature of the property change.</param>
        /// <param name="param">Some parameter, currently unused.</param>
        public void ChildPropertyChanged(object relayer, object source, UInt32 flags, string param)
        {
            if (m_owner != null) m_owner.ChildPropertyChanged(this, source, flags, param);
        }

        /// <summary>
        /// Spawns single particle.
        /// </summary>
        SmokeParticle SpawnParticle()
        {
            if (m_rand == null) m_rand = new Random();

            // This is centre where the particle appears.
            SlimDX.Vector3 v0 = new SlimDX.Vector3(0, 0, 0);
            SlimDX.Vector3 v1 = new SlimDX.Vector3(0, 0, 0);
            SlimDX.Vector3 v2 = new SlimDX.Vector3(0, 0, 0);
            SlimDX.Vector3 v3 = new SlimDX.Vector3(0, 0, 0);
            SlimDX.Vector3 vDst = new SlimDX.Vector3(0, 0, 0);

            // Centre v0 is the spawn centre jittered by up to half the width and half the height;
            // for an 800 by 600 rectangle that is within ±400 in X and ±300 in Y. Z holds the
            // maximum particle size.
            v0.X = m_vSpawnCenter.X + (float)(m_rand.NextDouble() - 0.5) * (float)m_fWidth;
            v0.Y = m_vSpawnCenter.Y + (float)(m_rand.NextDouble() - 0.5) * (float)m_fHeight;
            v0.Z = m_fParticleSizeMax;

            // The three other points each lie within ±m_fParticleSizeMax/2 of v0 on every axis, so
            // a size of 10 gives offsets in [-5, 5).
            v1.X = v0.X + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v1.Y = v0.Y + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v1.Z = v0.Z + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;

            v2.X = v0.X + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v2.Y = v0.Y + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v2.Z = v0.Z + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;

            v3.X = v0.X + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v3.Y = v0.Y + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;
            v3.Z = v0.Z + (float)(m_rand.NextDouble() - 0.5) * m_fParticleSizeMax;

            // Random direction with each component in [-0.5, 0.5), passed to the particle together
            // with the colour and size.
            vDst = new SlimDX.Vector3((float)(m_rand.NextDouble() - 0.5), (float)(m_rand.NextDouble() - 0.5), (float)(m_rand.NextDouble() - 0.5));

            return new SmokeParticle(v0, v1, v2, v3, m_iColor, vDst, m_fParticleSizeMax);
        }


        /// <summary>
        /// Creates particles to fill smoke with particles.
        /// </summary>
        void InitParticles()
        {
            // The whole array is replaced under the lock, so a reader of Particles gets either the
            // old array or the new one.
            lock (this.m_lockParticles)
            {
                m_aParticles = new SmokeParticle[m_iParticleCount];

                for (int i = 0; i < m_iParticleCount; i++)
                {
                    m_aParticles[i] = SpawnParticle();
                }
            }
        }

        /// <summary>
        /// Do animation.
        /// </summary>
        internal void UpdateParticles(System.Drawing.RectangleF rectBounds, long timeMs)
        {
            // Update effect area position from chart area.
            m_fX = rectBounds.X;
            m_fY = rectBounds.Y;
            m_fWidth = rectBounds.Width;
            m_fHeight = rectBounds.Height;
            // Spawn centre and m_fHalfDiameterLen depend on the rectangle just copied, so they
            // must be refreshed before any distance below is computed.
            this.UpdateSpawnCenter();

            SlimDX.Vector3 v;
            float fTemp;
            float fAxisRotDegrees;

            bool bFirstExecution = false;
            // On the first call there is no elapsed time yet, so shift and rotation are zero and
            // the rates are derived from the current settings.
            if (m_lastShiftTimeMs < 0)
            {
                bFirstExecution = true;
                fTemp = 0;
                fAxisRotDegrees = 0;

                // Animation rate scaling.
                this.m_fPixelShiftPerSec = this.m_fAnimRate * SmokeEffect.cfAnimPixelsPerSecAtFullRate;
                this.m_fAxisRotationDeltaPerSec = 2f * (float)Math.PI;       // in one second
            }
            else
            {
                // The step grows with elapsed time: at 50 px/s with 20 ms since the last call, the
                // step is 1 pixel.
                fTemp = this.m_fPixelShiftPerSec * (float)(timeMs - m_lastShiftTimeMs) / (float)1000;
                fAxisRotDegrees = this.m_fAxisRotationDeltaPerSec * (float)(timeMs - m_lastShiftTimeMs) / (float)1000;
            }

            v = new SlimDX.Vector3(fTemp, 0, 0);
            // Rotating (fTemp, 0, 0) about Z by minus the angle turns it into a drift direction;
            // for 90 degrees a 1 pixel step becomes (0, -1, 0).
            v = SlimDX.Vector3.TransformCoordinate(v, SlimDX.Matrix.RotationZ(-(float)(m_fAnimAngleDegrees) * (float)Math.PI / 180));

            SlimDX.Vector3 vCenter = new SlimDX.Vector3(m_fX + m_fWidth / 2f, m_fY + m_fHeight / 2f, m_fParticleSizeMax);

            // Fade band measured from the spawn centre: full alpha up to 1.5 half-diagonals and
            // zero beyond 2.25. For 800 by 600 the half-diagonal is 500, which gives 750 and 1125.
            float fMaxDist = 1.5f * m_fHalfDiameterLen;
            float fLen = 2.25f * m_fHalfDiameterLen;

            if (bFirstExecution)
            {
                // Count scales with area and density: 800 by 600 at density 0.5 gives 480000 × 0.6
                // / 5 = 57600, while 100 by 100 gives 1200 and is raised to 5000.
                m_iParticleCount = (int)((float)m_fHeight * (float)m_fWidth * (0.1f + m_fDensity) / 5);
                if (m_iParticleCount < 5000) m_iParticleCount = 5000;

                this.InitParticles();
            }
            else
            {
                float fAlphaScale;
                SlimDX.Vector3 vNewPos;

                // Moves run under the lock so that Density or ParticleSize cannot replace the
                // array in the middle of the loop.
                lock (this.m_lockParticles)
                {
                    for (int i = 0; i < m_iParticleCount; i++)
                    {
                        bool bIsInside = false;
                        // A particle counts as inside when its centre lies in the rectangle grown
                        // by the particle size on every side; particles outside get an alpha scale
                        // of 0.
                        if (m_aParticles[i].m_v0.X >= (m_fX - m_fParticleSizeMax) &&
                            m_aParticles[i].m_v0.X <= (m_fX + m_fWidth + m_fParticleSizeMax) &&
                            m_aParticles[i].m_v0.Y >= (m_fY - m_fParticleSizeMax) &&
                            m_aParticles[i].m_v0.Y <= (m_fY + m_fHeight + m_fParticleSizeMax))
                        {
                            bIsInside = true;
                        }

                        if (!bIsInside)
                        {
                            fAlphaScale = 0f;
                        }
                        else
                        {
                            // Is fade away option active.
                            if (m_bFadeAway)
                            {
                                double len = (m_aParticles[i].m_v0 - m_vSpawnCenter).Length();

                                if (len < fMaxDist)
                                    fAlphaScale = 1f;
                                else
                                    if (len > fLen) fAlphaScale = 0f;
                                    else
                                    {
                                        // Linear ramp from 1 at fMaxDist down to 0 at fLen; with
                                        // 750 and 1125, a distance of 937.5 gives 0.5.
                                        fAlphaScale = (-(float)(1 / (fLen - fMaxDist)) * (float)(len - fMaxDist)) + 1;
                                    }
                            }
                            else
                                fAlphaScale = 1f;
                        }

                        // Last vertex is destination vector. The stronger alpha blending it gets.
                        // With stronger blending it will tend to go in shift vector direction faster.
                        vNewPos = m_aParticles[i].SetDelta(
                            v,
                            fAxisRotDegrees,
                            fAlphaScale);

                        // If particle moves too far from the spawn center then it restarts elsewhere.
                        double lenPart = (vNewPos - m_vSpawnCenter).Length();
                        // Respawn limit is 3 half-diagonals from the spawn centre, 1500 for an 800
                        // by 600 area. That is past the far corner, which lies at most 1250 away.
                        if (lenPart > (3 * m_fHalfDiameterLen))
                        {
                            m_aParticles[i] = SpawnParticle();
                        }
                    }
                }
            }

            // Stored after the loop so the next call measures elapsed time from this frame.
            m_lastShiftTimeMs = timeMs;
        }

        [System.ComponentModel.Description("Smoke color.")]
        public System.Drawing.Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
                m_iColor = m_color.ToArgb();
                // Alpha is capped only in the value given to particles: setting A = 200 gives
                // particles alpha 50, while the Color getter still returns 200.
                if (m_color.A > 50) m_iColor = System.Drawing.Color.FromArgb(50, m_color).ToArgb();
                // Colour changes report BackgroundChanged, whereas the other setters here report
                // DataChanged.
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.BackgroundChanged, "");
            }
        }

        [System.ComponentModel.Description("Smoke density in range 0...1.")]
        public float Density
        {
            get { return m_fDensity; }
            set
            {
                // Out-of-range values are clamped into 0..1 rather than rejected.
                if (value < 0) value = 0;
                if (value > 1) value = 1;

                lock (this.m_lockParticles)
                {
                    m_fDensity = value;
                    // Recomputed from the current rectangle without the 5000 floor applied on the
                    // first update; with the default 30 by 30 and density 0.5, this gives 108.
                    m_iParticleCount = (int)((float)m_fHeight * (float)m_fWidth * (0.1f + m_fDensity) / 5);
                    this.InitParticles();
                }
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }


        [System.ComponentModel.Description("Animation direction in degrees.")]
        public float AnimAngle
        {
            get { return m_fAnimAngleDegrees; }
            set
            {
                m_fAnimAngleDegrees = value;
                // Spawn centre moves to the side opposite the new drift direction; existing
                // particles are not respawned here.
                this.UpdateSpawnCenter();
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }


        [System.ComponentModel.Description("Size of particle.")]
        public float ParticleSize
        {
            get { return m_fParticleSizeMax; }
            set
            {
                m_fParticleSizeMax = value;
                // Rebuilds the array with the current count so every particle is spawned with the
                // new size.
                this.InitParticles();
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }

        void UpdateSpawnCenter()
        {
            // Half-diagonal of the rectangle: 800 by 600 gives sqrt(400² + 300²) = 500.
            m_fHalfDiameterLen = (float)Math.Sqrt((double)(m_fWidth / 2 * m_fWidth / 2 + m_fHeight / 2 * m_fHeight / 2));

            m_vSpawnCenter = new SlimDX.Vector3(m_fX + m_fWidth / 2, m_fY + m_fHeight / 2, m_fParticleSizeMax);

            // Spawn area for next particle.
            float rad = -(float)(m_fAnimAngleDegrees) * (float)Math.PI / 180 + (float)Math.PI;
            // Offset points along the drift angle turned by 180 degrees, using the same sign flip
            // as the shift. For 90 degrees the spawn centre lands 750 towards +Y while particles
            // drift towards −Y.
            m_vSpawnCenter.X += 1.5f * m_fHalfDiameterLen * (float)Math.Cos(rad);
            m_vSpawnCenter.Y += 1.5f * m_fHalfDiameterLen * (float)Math.Sin(rad);
        }

        [System.ComponentModel.Description("Animation rate in range 0...1.")]
        public float AnimRate
        {
            get { return m_fAnimRate; }
            set
            {
                if (value > 1) value = 1;
                if (value < 0) value = 0;

                m_fAnimRate = value;
                // New rate takes effect on the next update without restarting; 0 stops the drift
                // and 1 gives 100 px/s.
                this.m_fPixelShiftPerSec = this.m_fAnimRate * SmokeEffect.cfAnimPixelsPerSecAtFullRate;
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }

        [System.ComponentModel.Description("Is the rectangle prefilled with particles or not.")]
        public bool Prefill
        {
            get { return m_bPrefill; }
            set
            {
                m_bPrefill = value;
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }

        /// <summary>
        /// True if smoke is faded away as it approaches the rectangle edge.
        /// </summary>
        [System.ComponentModel.Description("Is the smoke faded away as it approaches the rectangle edge.")]
        public bool FadeAway
        {
            get { return m_bFadeAway; }
            set
            {
                m_bFadeAway = value;
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }

        /// <summary>
        /// True (default) if smoke is cut sharply outside the rectangle.
        /// </summary>
        [System.ComponentModel.Description("Is the smoke cut sharply outside the rectangle area.")]
        public bool CutOnEdges
        {
            get { return this.m_bCutOnEdges; }
            set
            {
                this.m_bCutOnEdges = value;
                this.ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.DataChanged, "");
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        internal SmokeParticle[] Particles
        {
            get
            {
                lock (this.m_lockParticles)
                {
                    // Returns the array reference itself; the lock only makes the read wait for a
                    // rebuild in progress, and callers iterate outside it.
                    return m_aParticles;
                }
            }
        }
    }
}
