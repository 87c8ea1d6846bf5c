using System;
using System.Drawing;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Line appearance settings; each change tells the owner LineColorOrMethodChanged.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
    [System.ComponentModel.Description("Line drawing parameters.")]
    /// <summary>
    /// Line drawing parameters.
    /// </summary>
    public class LineStyle : IChildPropertyChangedListener
    {
        [NonSerialized()]
        internal IChildPropertyChangedListener m_owner = null;

        /// <summary>
        /// Width in the chart's line units; setting AntiAliasing may raise it to 2.
        /// </summary>
        internal float m_fWidth = 1f;
        internal LinePattern m_enumPattern = LinePattern.Solid;
        internal int m_iPatternScale = 1;
        internal LineAntialias m_enumAntiAliasing = LineAntialias.None;
        internal Color m_color = Color.Green;
        internal LineJointMitering m_enumJointMitering = LineJointMitering.Rounded;

        /// <summary>
        /// A null owner is allowed; changes are then not passed on.
        /// </summary>
        public LineStyle(IChildPropertyChangedListener owner)
        {
            m_owner = owner;
        }


        /// <summary>
        /// Width.
        /// </summary>
        [System.ComponentModel.Description("Width.")]
        public float Width
        {
            get { return m_fWidth; }
            set
            {
                m_fWidth = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.LineColorOrMethodChanged, "");
            }
        }

        /// <summary>
        /// Patterm.
        /// </summary>
        [System.ComponentModel.Description("Pattern.")]
        public LinePattern Pattern
        {
            get { return m_enumPattern; }
            set
            {
                m_enumPattern = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.LineColorOrMethodChanged, "");
            }
        }

        /// <summary>
        /// Pattern scale.
        /// </summary>
        [System.ComponentModel.Description("Pattern scale.")]
        public int PatternScale
        {
            get { return m_iPatternScale; }
            set
            {
                m_iPatternScale = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.LineColorOrMethodChanged, "");
            }
        }


        /// <summary>
        /// Antialiasing.
        /// </summary>
        [System.ComponentModel.Description("Anti-aliased line.")]
        public LineAntialias AntiAliasing
        {
            get { return m_enumAntiAliasing; }
            set
            {
                m_enumAntiAliasing = value;

                // Any antialiasing mode forces a width of at least 2. The change is not undone
                // when antialiasing is turned off again.
                if ((m_enumAntiAliasing == LineAntialias.None) == false && m_fWidth < 2)
                    m_fWidth = 2;

                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.LineColorOrMethodChanged, "");
            }
        }


        /// <summary>
        /// Color.
        /// </summary>
        [System.ComponentModel.Description("Color.")]
        public Color Color
        {
            get { return m_color; }
            set
            {
                m_color = value;
                ChildPropertyChanged(this, this, (UInt32)DataChangedFlags.LineColorOrMethodChanged, "");
            }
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
            // Passes this as relayer so the owner can tell which LineStyle changed.
            if (m_owner != null) m_owner.ChildPropertyChanged(this, source, flags, param);
        }
    }
}
