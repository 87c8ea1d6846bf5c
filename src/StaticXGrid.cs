using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Static X Grid.
	/// </summary>
	[TypeConverter(typeof(Arction.LightningChartBasic.TypeConverters.GeneralTypeConverter))]
	[Description("Static X Grid.")]
	[ComVisible(true)]
	[Serializable]
	public class StaticXGrid : GridOptions
	{
		#region fields

		/// <summary>
		/// A value of 10 gives 11 grid lines. A value of 0 is allowed.
		/// </summary>
		internal uint m_uiDivCount = 10;
		internal bool m_bBehind = false;
		#endregion

		#region construction
		
		/// <summary>
		/// Create X grid.
		/// </summary>
		/// <param name="owner"></param>
		public StaticXGrid(IChildPropertyChangedListener owner)
			: base(owner)
		{
		}
		#endregion

		/// <summary>
		/// Division count (grid line count - 1).
		/// </summary>
		[Description("Division count (grid line count - 1).")]
		public uint DivCount
		{
			get
			{
				return m_uiDivCount;
			}
			set
			{
				// The value is not range checked. Flag 0 only notifies the owner.
				m_uiDivCount = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}

		/// <summary>
		/// Is the grid behind or in front.
		/// </summary>
		[Description("Is the grid behind or in front.")]
		public bool Behind
		{
			get
			{
				return m_bBehind;
			}
			set
			{
				m_bBehind = value;
				ChildPropertyChanged(this, this, 0, "");
			}
		}
	}
}
