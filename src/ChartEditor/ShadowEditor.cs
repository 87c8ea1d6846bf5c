using System;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
	/// <summary>
	/// Panel for one Shadow's settings. The Shadow setter copies values into the controls, and
	/// ApplyTo writes the edited values back.
	/// </summary>
	internal partial class ShadowEditor : UserControl
	{
		public ShadowEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Properties

		public Color Color
		{
			get
			{
				return colorSelectorColor.Color;
			}
			set
			{
				colorSelectorColor.Color = value;
			}
		}

		/// <summary>
		/// Offset in pixels. Invalid or empty text reads as 0, the same rule as
		/// FormEditor.ParseFloat.
		/// </summary>
		public Point Offset
		{
			get
			{
				int x = 0;
				int y = 0;
				int.TryParse(numericTextBoxOffsetX.Text, out x);
				int.TryParse(numericTextBoxOffsetY.Text, out y);
				return new Point(x, y);
			}
			set
			{
				numericTextBoxOffsetX.Text = value.X.ToString();
				numericTextBoxOffsetY.Text = value.Y.ToString();
			}
		}

		public bool ShadowVisible
		{
			get
			{
				return checkBoxVisible.Checked;
			}
			set
			{
				checkBoxVisible.Checked = value;
			}
		}

		/// <summary>
		/// Write-only. Copies every public property of the given shadow into the controls;
		/// nothing is kept linked to the shadow.
		/// </summary>
		public Shadow Shadow
		{
			set
			{
				Color = value.Color;
				Offset = value.Offset;
				ShadowVisible = value.Visible;
			}
		}

		#endregion Properties


		#region Methods

		/// <summary>
		/// Writes the edited values onto the given shadow, which must not be null.
		/// </summary>
		public void ApplyTo(Shadow shadow)
		{
			shadow.Color = Color;
			shadow.Offset = Offset;
			shadow.Visible = ShadowVisible;
		}

		#endregion Methods
	}
}
