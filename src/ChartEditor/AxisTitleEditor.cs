/*
 * UserControl that edits an AxisTitle in two steps. The write-only Title setter copies the title's
 * values into the controls and the nested border, fill and shadow editors. ApplyTo later writes
 * the control values back onto a given title. The font is kept in a field between those steps
 * because the button only shows it as text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Titles;

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class AxisTitleEditor : UserControl
    {
        /// <summary>
        /// Holds the font loaded from Title or picked in the dialog. ApplyTo writes it back, so it
        /// stays null if ApplyTo runs before Title is set.
        /// </summary>
        private Font m_fontTitle = null;

        public AxisTitleEditor()
        {
            InitializeComponent();
        }

        public AxisTitle Title
        {
            set
            {
                numericTextBoxAngle.Text = value.Angle.ToString();
                borderEditor.Border = value.Border;
                colorSelectorColor.Color = value.Color;
                // NumericUpDown rejects values outside its Minimum and Maximum. The designer sets
                // neither, so the defaults of 0 to 100 apply, and a larger distance makes this
                // setter throw.
                numericUpDownDistanceToAxis.Value = (decimal)value.DistanceToAxis;
                fillEditor.Fill = value.Fill;
                m_fontTitle = value.Font;
                buttonFont.Text = FormEditor.FontAsString(m_fontTitle);
                FormEditor.SetComboBoxValue(comboBoxHorizontalAlign, value.HorizontalAlign);
                shadowEditor.Shadow = value.Shadow;
                textBoxText.Text = value.Text;
                FormEditor.SetComboBoxValue(comboBoxVerticalAlign, value.VerticalAlign);
                checkBoxVisible.Checked = value.Visible;
            }
        }

        public void ApplyTo(AxisTitle title)
        {
            title.Angle = FormEditor.ParseFloat(numericTextBoxAngle.Text);
            borderEditor.ApplyTo(title.Border);
            title.Color = colorSelectorColor.Color;
            // The decimal is truncated to int. With the default of no decimal places the control
            // only holds whole numbers anyway.
            title.DistanceToAxis = (int)numericUpDownDistanceToAxis.Value;
            fillEditor.ApplyTo(title.Fill);
            title.Font = m_fontTitle;
            // The selected item's text must match an enum member name exactly, such as "Left",
            // "Center" or "Right". If nothing is selected, SelectedItem is null and the ToString
            // call throws.
            title.HorizontalAlign = (AlignmentHorizontal)Enum.Parse(typeof(AlignmentHorizontal), comboBoxHorizontalAlign.SelectedItem.ToString());
            shadowEditor.ApplyTo(title.Shadow);
            title.Text = textBoxText.Text;
            title.VerticalAlign = (AlignmentVertical)Enum.Parse(typeof(AlignmentVertical), comboBoxVerticalAlign.SelectedItem.ToString());
            title.Visible = checkBoxVisible.Checked;
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            // The font changes only when the dialog returns OK. Cancelling keeps the earlier font
            // and button text.
            if (DialogResult.OK == fontDialog.ShowDialog())
            {
                m_fontTitle = fontDialog.Font;
                buttonFont.Text = FormEditor.FontAsString(m_fontTitle);
            }
        }
    }
}
