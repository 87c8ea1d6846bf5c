using System;
using System.ComponentModel;
using System.Drawing;

namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Grid options.
	/// </summary>
	[System.Serializable()]
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]
	[TypeConverter(typeof(TypeConverters.GeneralTypeConverter))]
	[Description("Grid options.")]
	public class GridOptions : IChildPropertyChangedListener
	{
		/// <summary>
		/// Not serialized, so after deserialization the owner is null and changes stop reaching any
		/// owner until it is set again.
		/// </summary>
		[NonSerialized()]
		internal IChildPropertyChangedListener m_owner = null;

		internal bool m_bVisible = true;
		internal Color m_color = Color.Black;
		internal LinePattern m_enumPattern = LinePattern.Solid;
		internal int m_iPatternScale = 1;

		/// <summary>
		/// Creator.
		/// </summary>
		public GridOptions(IChildPropertyChangedListener owner)
		{
			m_owner = owner;
			// The constructor replaces the Black field default, so a grid created here starts out
			// red.
			m_color = Color.Red;
		}

		/// <summary>
		/// Is grid visible or not.
		/// </summary>
		[Description("Is grid visible or not.")]
		public bool Visible
		{
			get	{ return m_bVisible; }
			set	
			{
				m_bVisible = value;
				// Every setter stores the value first and then notifies, so listeners always read
				// the new value.
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Line color.
		/// </summary>
		[RefreshProperties(RefreshProperties.All)]
		[Description("Line color.")]
		public Color Color
		{
			get { return m_color; }
			set	
			{
				m_color = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Line pattern.
		/// </summary>
		[Description("Line pattern.")]
		public LinePattern Pattern
		{
			get	{ return m_enumPattern; }
			set
			{
				m_enumPattern = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		/// <summary>
		/// Pattern scale.
		/// </summary>
		[Description("Pattern scale.")]
		public int PatternScale
		{
			get	{ return m_iPatternScale; }
			set	
			{
				m_iPatternScale = value;
				ChildPropertyChanged(this, this, 0, String.Empty);
			}
		}

		#region IChildPropertyChangedListener interface implementation
		/// <summary>
		/// Is called when child objects property is changet.
		/// </summary>
		/// <param name="relayer">Relaying object. Is null only if change was invoked by this object.</param>
		/// <param name="source">Object where the change occurred.</param>
		/// <param name="flags">Property change flags.</param>
		public void ChildPropertyChanged(object relayer, object source, uint flags, string param)
		{
			// With no owner the change goes nowhere. Otherwise it is passed up with this object as
			// the relayer, and the original source is kept.
			if (m_owner != null)
				m_owner.ChildPropertyChanged(this, source, flags, param);
		}
		#endregion

		public override string ToString()
		{
			return "Grid options";
		}
	}
}
