/*
 * Lets the user edit a SeriesTitle. The Title setter copies each of the title's values into the
 * controls, and Update writes the control values back into a given title. The font is kept in a
 * field, because the button shows only its text; the font dialog and the Title setter fill that
 * field, and Update reads it. The border, fill and shadow sub-editors load the title's objects and
 * later apply their values back into them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Titles;

namespace Arction.LightningChartBasic.ChartEditor
{
  internal partial class SeriesTitleEditor : UserControl
  {
    #region CONSTRUCTOR

    public SeriesTitleEditor()
    {
      InitializeComponent();
    }

    #endregion

    #region PUBLIC PROPERTIES

    /// <summary>
    /// Write-only. Set it before calling Update, since Update reads SelectedItem from both combo
    /// boxes and throws if either has no selection.
    /// </summary>
    public SeriesTitle Title
    {
      set
      {
        textBoxText.Text = value.Text;
        numericTextBoxAngle.Text = value.Angle.ToString();

        borderEditor.Border = value.Border;
        colorSelectorColor.Color = value.Color;
        fillEditor.Fill = value.Fill;

        m_fontTitle = value.Font;
        buttonFont.Text = FormEditor.FontAsString(m_fontTitle);

        FormEditor.SetComboBoxValue(comboBoxHorizontalAlign, value.HorizontalAlign);

        checkBoxLimitInsideGraphMargins.Checked = value.LimitInsideGraphMargins;

        // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException if the offset is
        // outside the designer range of -1,000,000 to 1,000,000.
        numericUpDownOffsetX.Value = (decimal) value.Offset.X;
        numericUpDownOffsetY.Value = (decimal)value.Offset.Y;

        shadowEditor.Shadow = value.Shadow;
        checkBoxShowInLegendBox.Checked = value.ShowInLegendBox;

        FormEditor.SetComboBoxValue(comboBoxVerticalAlign, value.VerticalAlign);

        checkBoxVisible.Checked = value.Visible;
      }
    }

    #endregion

    #region PUBLIC FUNCTIONS

    /// <summary>
    /// Border, fill and shadow are written into the title's existing objects rather than replaced.
    /// </summary>
    public void Update(SeriesTitle title)
    {
      title.Text = textBoxText.Text;
      title.Angle = FormEditor.ParseDouble(numericTextBoxAngle.Text);

      borderEditor.ApplyTo(title.Border);
      title.Color = colorSelectorColor.Color;
      fillEditor.ApplyTo(title.Fill);

      title.Font = m_fontTitle;

      // Enum.Parse uses the item text, so each combo box entry must match an enum member name
      // exactly.
      title.HorizontalAlign = (AlignmentHorizontal)Enum.Parse(typeof(AlignmentHorizontal),comboBoxHorizontalAlign.SelectedItem.ToString());

      title.LimitInsideGraphMargins = checkBoxLimitInsideGraphMargins.Checked;

      title.Offset = new Point((int) numericUpDownOffsetX.Value, (int) numericUpDownOffsetY.Value);
      shadowEditor.ApplyTo(title.Shadow);

      title.ShowInLegendBox = checkBoxShowInLegendBox.Checked;

      title.VerticalAlign = (AlignmentVertical)Enum.Parse(typeof(AlignmentVertical),comboBoxVerticalAlign.SelectedItem.ToString());

      title.Visible = checkBoxVisible.Checked;
    }

    #endregion

    #region PROTECTED FUNCTIONS

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region MEMBER VARIABLES

    /// <summary>
    /// Stays null until Title is set or a font is chosen, and Update copies it as it is.
    /// </summary>
    private Font m_fontTitle = null;

    #endregion

    #region INTERFACE EVENTS

    /// <summary>
    /// The stored font and the button text change only when the dialog returns OK.
    /// </summary>
    private void buttonTitleFont_Click(object sender, EventArgs e)
    {
      if (fontDialog.ShowDialog() == DialogResult.OK)
      {
        m_fontTitle = fontDialog.Font;
        buttonFont.Text = FormEditor.FontAsString(m_fontTitle);
      }
    }

    #endregion
  }
}
