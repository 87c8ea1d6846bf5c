/*
 * Holds the X axis display settings and reports each change to an owning listener: visibility, a
 * position clamped to 0–100 percent, label alignment, and major and minor tick styles and grids.
 * Every setter stores its value and then calls ChildPropertyChanged. That call forwards to the
 * owner with this object as relayer and the original source unchanged. The tick styles and grids
 * are built with the owner itself as their listener, not with this object.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic.Axes
{
	#region AxisXOptions

	/// <summary>
	/// X axis options class.
	/// </summary>
    [Serializable()]
	[TypeConverter(typeof(AxisXOptionsConverter))]
	[Description("X axis options class.")]
	[ComVisible(true)]
	public class AxisXOptions : IChildPropertyChangedListener
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">Parent (owner)</param>
        public AxisXOptions(IChildPropertyChangedListener owner)
		{
			m_owner = owner;
			m_bVisible = true;
			m_dPositionInPercents = 100.0;
			m_enumLabelsPos = Alignment.Far;
			m_tickStyleMajor = new AxisTickStyle(m_owner);
			m_tickStyleMinor = new AxisTickStyle(m_owner);
			m_majorGrid = new GridOptions(m_owner);
			m_minorGrid = new GridOptions(m_owner);
		}


        #region members
        /// <summary>
        /// Not serialized, so a deserialized instance has a null owner and ChildPropertyChanged
        /// then forwards nothing.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;
        internal bool m_bVisible = true;
        internal double m_dPositionInPercents = 100.0;
        internal Alignment m_enumLabelsPos = Alignment.Far;
        internal AxisTickStyle m_tickStyleMajor;
        internal AxisTickStyle m_tickStyleMinor;
        internal GridOptions m_majorGrid;
        internal GridOptions m_minorGrid;

		#endregion members

		#region Properties

        /// <summary>
		/// Is axis visible or not.
		/// </summary>
		[Description("Is axis visible or not.")]
        public bool Visible
		{
			get
			{
				return m_bVisible;
			}
			set
			{
				m_bVisible = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Y Axis placement as percents of the graph height.
		/// </summary>
		[Description("Y Axis placement as percents of the graph height.")]
        public double Position
		{
			get
			{
				return m_dPositionInPercents;
			}
			set
			{
				// Out-of-range values are clamped rather than rejected: -5 becomes 0, 150 becomes
				// 100, and 42.5 is stored as is.
				if (value< 0.0)
					value =0;
				if (value>100.0)
					value = 100.0;

				m_dPositionInPercents = value;
				// Flags 0 and an empty param tell the owner only that something here changed, not
				// which property.
				ChildPropertyChanged(this, this, 0, "");
			}
		}


        /// <summary>
		/// Labels position.
		/// </summary>
		[Description("Labels position.")]
        public Alignment LabelsPosition
		{
			get
			{
				return m_enumLabelsPos;
			}
			set
			{
				m_enumLabelsPos = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Major Tick style
		/// </summary>
		[Description("Major Tick style.")]
        public AxisTickStyle MajorTickStyle
		{
			get
			{
				return m_tickStyleMajor;
			}
			set
			{
				// Only the reference is replaced; the new tick style keeps whatever listener it
				// was constructed with.
				m_tickStyleMajor = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Minor Tick style
		/// </summary>
		[Description("Minor Tick style.")]
        public AxisTickStyle MinorTickStyle
		{
			get
			{
				return m_tickStyleMinor;
			}
			set
			{
				m_tickStyleMinor = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Major grid
		/// </summary>
		[Description("Major grid.")]
        public GridOptions MajorGrid
		{
			get
			{
				return m_majorGrid;
			}
			set
			{
				m_majorGrid = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Minor grid
		/// </summary>
		[Description("Minor grid.")]
        public GridOptions MinorGrid
		{
			get
			{
				return m_minorGrid;
			}
			set
			{
				m_minorGrid = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        #endregion Properties

        #region ChildPropertyChanged

        /// <summary>
		/// Any of X axis options has changed
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="flags">flags</param>
		/// <param name="param">param</param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// With no owner the call does nothing. Otherwise this object becomes the relayer while
			// the source passed in is kept, so the owner sees both where the change began and
			// which child passed it on.
			if (null != m_owner)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}

		#endregion

		#region ToString

		public override string ToString()
		{
			// Returns a fixed caption whatever the current settings are.
			return "X axis options";
		}

		#endregion ToString

	}
	#endregion AxisXOptions

}
