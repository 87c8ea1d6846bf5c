using System;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
	/// <summary>
	/// Panel for one PointShapeStyle's settings. The Style setter copies values into the controls,
	/// and ApplyTo writes the edited values back.
	/// </summary>
	internal partial class PointStyleEditor : UserControl
	{
		public PointStyleEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The combo items are the enum values themselves, so SetComboBoxValue finds them by
			// name and ApplyTo casts the selected item straight back.
			foreach (Shape shape in Enum.GetValues(typeof(Shape)))
				comboBoxShape.Items.Add(shape);
			foreach (GradientFill gradientFill in Enum.GetValues(typeof(GradientFill)))
				comboBoxGradientFill.Items.Add(gradientFill);
			foreach (Direction direction in Enum.GetValues(typeof(Direction)))
				comboBoxLinearGradientDirection.Items.Add(direction);
		}


		#region Properties

		/// <summary>
		/// Write-only. Copies every public property of the given style into the controls; the
		/// bitmap image is shown in the picture box, and nothing else is kept linked to the style.
		/// </summary>
		public PointShapeStyle Style
		{
			set
			{
				FormEditor.SetComboBoxValue(comboBoxShape, value.Shape);
				numericTextBoxWidth.Text = value.Width.ToString();
				numericTextBoxHeight.Text = value.Height.ToString();
				numericTextBoxAngle.Text = value.Angle.ToString();
				numericTextBoxBorderWidth.Text = value.BorderWidth.ToString();
				colorSelectorBorderColor.Color = value.BorderColor;
				FormEditor.SetComboBoxValue(comboBoxGradientFill, value.GradientFill);
				FormEditor.SetComboBoxValue(comboBoxLinearGradientDirection, value.LinearGradientDirection);
				colorSelectorColor1.Color = value.Color1;
				colorSelectorColor2.Color = value.Color2;
				colorSelectorColor3.Color = value.Color3;
				colorSelectorBitmapImageTintColor.Color = value.BitmapImageTintColor;
				numericTextBoxBitmapAlphaLevel.Text = value.BitmapAlphaLevel.ToString();
				checkBoxUseImageSize.Checked = value.UseImageSize;
				pictureBoxBitmapImage.Image = value.BitmapImage;
			}
		}

		#endregion Properties


		#region Methods

		/// <summary>
		/// Writes the edited values onto the given style, which must not be null.
		/// </summary>
		public void ApplyTo(PointShapeStyle style)
		{
			// Width and Height go first: BitmapImage, UseImageSize and Shape are written last, so
			// the style's own rule (a Bitmap shape with UseImageSize takes the image size) applies
			// to the edited values.
			style.Width = FormEditor.ParseFloat(numericTextBoxWidth.Text);
			style.Height = FormEditor.ParseFloat(numericTextBoxHeight.Text);
			style.Color1 = colorSelectorColor1.Color;
			style.Color2 = colorSelectorColor2.Color;
			style.Color3 = colorSelectorColor3.Color;
			style.Angle = FormEditor.ParseFloat(numericTextBoxAngle.Text);
			// A combo box with no selection leaves the style's value as it is.
			if (null != comboBoxLinearGradientDirection.SelectedItem)
				style.LinearGradientDirection = (Direction)comboBoxLinearGradientDirection.SelectedItem;
			if (null != comboBoxGradientFill.SelectedItem)
				style.GradientFill = (GradientFill)comboBoxGradientFill.SelectedItem;
			style.BorderWidth = FormEditor.ParseFloat(numericTextBoxBorderWidth.Text);
			style.BorderColor = colorSelectorBorderColor.Color;

			// Invalid or empty text gives 0, the same rule as FormEditor.ParseFloat; values
			// outside 0 to 255 are clamped to fit the byte.
			int alphaLevel = 0;
			int.TryParse(numericTextBoxBitmapAlphaLevel.Text, out alphaLevel);
			style.BitmapAlphaLevel = (byte)Math.Max(0, Math.Min(255, alphaLevel));
			style.BitmapImageTintColor = colorSelectorBitmapImageTintColor.Color;

			// BitmapImage does not accept null, and each assignment disposes the style's texture,
			// so the image is written only when one is chosen and it is not the style's own.
			if (null != pictureBoxBitmapImage.Image && pictureBoxBitmapImage.Image != style.BitmapImage)
				style.BitmapImage = pictureBoxBitmapImage.Image;
			style.UseImageSize = checkBoxUseImageSize.Checked;
			if (null != comboBoxShape.SelectedItem)
				style.Shape = (Shape)comboBoxShape.SelectedItem;
		}

		#endregion Methods


		#region Event handlers

		/// <summary>
		/// Clicking the picture is the way to choose a bitmap image; a cancelled dialog keeps the
		/// current one.
		/// </summary>
		private void pictureBoxBitmapImage_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == openFileDialog.ShowDialog())
			{
				// WaitOnLoad is set, so the file loads synchronously and Image is ready before
				// ApplyTo reads it.
				pictureBoxBitmapImage.ImageLocation = openFileDialog.FileName;
			}
		}

		#endregion Event handlers
	}
}
