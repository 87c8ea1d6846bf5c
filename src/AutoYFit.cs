using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Axes;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Auto Y scale fit options class.
    /// </summary>
        [Serializable]
        [ComVisible(true)]
        [TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
        [Description("Auto Y scale fit options class.")]
        public class AutoYFit : IChildPropertyChangedListener
        {
            internal bool m_bEnabled = false;
            internal bool m_bTargetAllYAxes = true;
            internal double m_dMarginPercent = 5;
            internal bool m_bThorough = true;
            internal UInt32 m_uiUpdateIntervalMS = 100;

            [NonSerialized]
            internal System.Windows.Forms.Timer m_timerAutoFit = null;

            [NonSerialized]
            IChildPropertyChangedListener m_owner = null;

            /// <summary>
            /// A new WinForms Timer starts disabled with an Interval of 100 ms, which matches the
            /// m_uiUpdateIntervalMS default, so neither is set here.
            /// </summary>
            public AutoYFit(IChildPropertyChangedListener owner)
			{
                m_owner = owner;
                m_timerAutoFit = new System.Windows.Forms.Timer();
                m_timerAutoFit.Tick += new System.EventHandler(m_timerAutoFit_Tick);
			}

            /// <summary>
            /// Fitting is not done here. Each tick only forwards a DoAutoYFit notification to the
            /// owner, and the owner acts on it.
            /// </summary>
            void m_timerAutoFit_Tick(object sender, System.EventArgs e)
            {
                // When timer offers a tick, start property notification changed -event.
                ChildPropertyChanged(this, this, (uint)ChildPropertyChangedFlags.DoAutoYFit, "");
            }

            /// <summary>
            /// Is automatic Y fitting enabled.
            /// </summary>
            [Description("Is automatic Y fitting enabled.")]
            public bool Enabled
            {
                get { return m_bEnabled; }
                set
                {
                    m_bEnabled = value;
                    // The timer ticks on the UI message loop, so ticks arrive only while that
                    // thread pumps messages.
                    m_timerAutoFit.Enabled = value;
                }
            }

            /// <summary>
            /// If this is set, auto Y fit is done for all Y axes.
            /// </summary>
            [Description("If this is set, auto Y fit is done for all Y axes.")]
            public bool TargetAllYAxes
            {
                get { return m_bTargetAllYAxes; }
                set { m_bTargetAllYAxes = value; }
            }

            /// <summary>
            /// Margin in percents of min...max range.
            /// </summary>
            [Description("Margin in percents of min...max range.")]
            public double MarginPercents
            {
                get { return m_dMarginPercent; }
                set 
                {
                    // Clamped to 0..50: for example 80 becomes 50 and -3 becomes 0.
                    if (value < 0) value = 0;
                    if (value > 50) value = 50;
                    m_dMarginPercent = value;
                }
            }

            /// <summary>
            /// Auto Y scale update interval in milliseconds.
            /// </summary>
            [Description("Auto Y scale update interval in milliseconds.")]
            public uint UpdateInterval
            {
                get { return m_uiUpdateIntervalMS; }
                set 
                { 
                    m_uiUpdateIntervalMS = value;
                    // Timer.Interval must be positive. A value of 0, or one above int.MaxValue
                    // (which the cast wraps negative), makes the Timer throw after the field is
                    // already stored.
                    m_timerAutoFit.Interval = (int)m_uiUpdateIntervalMS;
                }
            }

            /// <summary>
            /// By using thorough detect method, all series point in 
            /// visible X range are searched.
            /// </summary>
            [Description("By using thorough detect method, all series point in visible X range are searched.")]
            public bool Thorough
            {
                get { return m_bThorough; }
                set { m_bThorough = value; }
            }

            [OnDeserialized]
            protected void OnDeserialized(StreamingContext context)
            {
                // The timer is not serialized, so it is null after deserialization and must be
                // rebuilt with its Tick handler.
                if (m_timerAutoFit == null)
                {
                    m_timerAutoFit = new System.Windows.Forms.Timer();
                    m_timerAutoFit.Tick += new System.EventHandler(m_timerAutoFit_Tick);
                    m_timerAutoFit.Interval = (int)m_uiUpdateIntervalMS;
                    m_timerAutoFit.Enabled = m_bEnabled;
                }
            }

            #region IChildPropertyChangedListener Members

            public void ChildPropertyChanged(
                object relayer,
                object source,
                uint flags,
                string param)
            {
                // Forwards with this as the relayer and keeps the original source, so the owner
                // can still tell which object changed.
                if (m_owner != null)
                    m_owner.ChildPropertyChanged(this, source, flags, param);
            }
            #endregion
        }
}
