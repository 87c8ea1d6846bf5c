using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.TypeConverters;

namespace Arction.LightningChartBasic
{
	#region BarViewOptions

	/// <summary>
	/// Bar view options
	/// </summary>	
    [TypeConverter(typeof(GeneralTypeConverter))]
	[Description("Bar view options.")]
	[ComVisible(true)]
	public class BarViewOptions : IChildPropertyChangedListener
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">Parent (owner)</param>
        public BarViewOptions(IChildPropertyChangedListener owner)
		{
			m_owner = owner;
		}


        #region members
        /// <summary>
        /// The owner link is not serialized. Until a new owner is set, changes reach no one,
        /// because ChildPropertyChanged skips a null owner.
        /// </summary>
        [NonSerialized]
        internal IChildPropertyChangedListener m_owner = null;
        internal BarsGrouping m_enumGrouping = BarsGrouping.ByIndex;
        internal BarsStacking m_enumStacking = BarsStacking.None;
        internal double m_dStackSum = 100;
        internal int m_iBarSpacing = 0;
        internal int m_iIndexGroupFitSideMargins = 10;
        internal int m_iIndexGroupingFitGroupDistance = 10;
		#endregion members

		#region Properties

        /// <summary>
		/// Grouping of the bars.
		/// Bars can be grouped by X value (Index) or X coordinate (by distance)
		/// </summary>
		[Description("Grouping of the bars.")]
        public BarsGrouping Grouping
		{
			get
			{
				return m_enumGrouping;
			}
			set
			{
				m_enumGrouping = value;
				// Every setter reports with flags 0 and an empty param, even when the value is
				// unchanged.
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Stacking of bars of different series, that have same index or X value
		/// </summary>
		[Description("Stacking of bars of different series, that have same index or X value.")]
        public BarsStacking Stacking
		{
			get
			{
				return m_enumStacking;
			}
			set
			{
				m_enumStacking = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Stack sum
		/// </summary>
		[Description("Stack sum.")]
        public double StackSum
		{
			get
			{
				return m_dStackSum;
			}
			set
			{
				// Negative sums are stored as 0 (for example, -5 becomes 0). There is no upper
				// bound.
				if (value < 0)
					value = 0;

				m_dStackSum = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

        /// <summary>
		/// Space between bars in pixels.
		/// </summary>
		[Description("Space between bars in same group, in pixels.")]
        public int BarSpacing
		{
			get
			{
				return m_iBarSpacing;
			}
			set
			{
				// No range check here: negative spacing and margins are stored as given.
				m_iBarSpacing = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
		
		/// <summary>
		/// Distance from bar edge to graph edge in pixels
		/// </summary>
		[Description("Distance from bar edge to graph edge in pixels.")]
        public int IndexGroupingFitSideMargins
		{
			get
			{
				return m_iIndexGroupFitSideMargins;
			}
			set
			{
				m_iIndexGroupFitSideMargins = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Distance from bar group to bar group in pixels
		/// </summary>
		[Description("Distance from bar group to bar group in pixels.")]
        public int IndexGroupingFitGroupDistance
		{
			get
			{
				return m_iIndexGroupingFitGroupDistance;
			}
			set
			{
				m_iIndexGroupingFitGroupDistance = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Single bar view option has changed
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="flags">flags</param>
		/// <param name="param">param</param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// Passes this object as the relayer and keeps the original source, so the owner can
			// tell which object changed. Without an owner the change is dropped.
			if (null != m_owner)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}

		#endregion Properties
	}
	#endregion BarViewOptions
}
