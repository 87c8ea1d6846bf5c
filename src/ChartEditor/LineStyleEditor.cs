using System;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
	/// <summary>
	/// Panel for one LineStyle's settings. The LineStyle setter copies values into the controls,
	/// and ApplyTo writes the edited values back.
	/// </summary>
	internal partial class LineStyleEditor : UserControl
	{
		public LineStyleEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The combo items are the enum values themselves, so SetComboBoxValue finds them by
			// name and ApplyTo casts the selected item straight back.
			foreach (LinePattern pattern in Enum.GetValues(typeof(LinePattern)))
				comboBoxPattern.Items.Add(pattern);
			foreach (LineAntialias antialias in Enum.GetValues(typeof(LineAntialias)))
				comboBoxAntiAliasing.Items.Add(antialias);
		}


		#region Properties

		/// <summary>
		/// Write-only. Copies every public property of the given line style into the controls;
		/// nothing is kept linked to the line style.
		/// </summary>
		public LineStyle LineStyle
		{
			set
			{
				colorSelectorColor.Color = value.Color;
				numericTextBoxWidth.Text = value.Width.ToString();
				FormEditor.SetComboBoxValue(comboBoxPattern, value.Pattern);
				numericTextBoxPatternScale.Text = value.PatternScale.ToString();
				FormEditor.SetComboBoxValue(comboBoxAntiAliasing, value.AntiAliasing);
			}
		}

		#endregion Properties


		#region Methods

		/// <summary>
		/// Writes the edited values onto the given line style, which must not be null.
		/// </summary>
		public void ApplyTo(LineStyle lineStyle)
		{
			lineStyle.Color = colorSelectorColor.Color;
			lineStyle.Width = FormEditor.ParseFloat(numericTextBoxWidth.Text);
			// A combo box with no selection leaves the line style's value as it is.
			if (null != comboBoxPattern.SelectedItem)
				lineStyle.Pattern = (LinePattern)comboBoxPattern.SelectedItem;

			// Invalid or empty text gives 0, the same rule as FormEditor.ParseFloat.
			int patternScale = 0;
			int.TryParse(numericTextBoxPatternScale.Text, out patternScale);
			lineStyle.PatternScale = patternScale;

			// AntiAliasing is written after Width, so the line style's own rule (anti-aliasing
			// raises a width below 2 to 2) applies to the edited width.
			if (null != comboBoxAntiAliasing.SelectedItem)
				lineStyle.AntiAliasing = (LineAntialias)comboBoxAntiAliasing.SelectedItem;
		}

		#endregion Methods
	}
}
