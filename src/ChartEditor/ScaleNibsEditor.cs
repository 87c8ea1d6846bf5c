using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;

namespace Arction.LightningChartBasic.ChartEditor
{
	/// <summary>
	/// Panel for an axis's scale nib settings. The ScaleNibs setter copies values into the
	/// controls, and ApplyTo writes the edited values back.
	/// </summary>
	internal partial class ScaleNibsEditor : UserControl
	{
		public ScaleNibsEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Properties

		/// <summary>
		/// Write-only. Copies every public property of the given nibs into the controls; nothing
		/// is kept linked to the nibs.
		/// </summary>
		public AxisDragNib ScaleNibs
		{
			set
			{
				colorSelectorColor.Color = value.Color;
				numericTextBoxWidth.Text = value.Size.Width.ToString();
				numericTextBoxHeight.Text = value.Size.Height.ToString();
			}
		}

		#endregion Properties


		#region Methods

		/// <summary>
		/// Writes the edited values onto the given nibs, which must not be null.
		/// </summary>
		public void ApplyTo(AxisDragNib scaleNibs)
		{
			scaleNibs.Color = colorSelectorColor.Color;

			// Invalid or empty text gives 0, the same rule as FormEditor.ParseFloat. Negative
			// sizes are clamped to 0 by AxisDragNib.Size.
			int width = 0;
			int height = 0;
			int.TryParse(numericTextBoxWidth.Text, out width);
			int.TryParse(numericTextBoxHeight.Text, out height);
			scaleNibs.Size = new Size(width, height);
		}

		#endregion Methods
	}
}
