/*
 * Binds one AxisY to the tabbed controls built in InitializeComponent. Setting Axis copies each
 * axis property into its control, or disables the whole editor when the axis is null.
 * ApplyToAttachedAxis writes the control values back onto that same axis object. Edits stay in the
 * controls until ApplyToAttachedAxis is called. The chosen label font is kept in a field between
 * those two steps. The scale-nib and title/units sub-editors are given the axis's sub-objects on
 * load and write into them on apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;

namespace Arction.LightningChartBasic.ChartEditor
{
    partial class YAxisEditor : UserControl
    {
        /// <summary>
        /// InitializeComponent has to run first so the controls exist. The following
        /// InvalidateControls call then sees no axis and leaves the editor disabled until Axis is
        /// assigned.
        /// </summary>
        public YAxisEditor()
        {
            InitializeComponent();

            InvalidateControls();
        }


        /// <summary>
        /// The axis being edited; null means there is nothing to edit and the editor stays
        /// disabled.
        /// </summary>
        private global::Arction.LightningChartBasic.Axes.AxisY m_axisY = null;
        /// <summary>
        /// Each assignment reloads every control from the new axis, so values typed for the
        /// previous axis but not applied are discarded.
        /// </summary>
        public global::Arction.LightningChartBasic.Axes.AxisY Axis
        {
            set { m_axisY = value; InvalidateControls(); }
            get { return m_axisY; }
        }
        /// <summary>
        /// Copies axis values into the controls. When the axis is null it only disables the editor,
        /// and the values from the last axis stay on screen. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside its designer Minimum/Maximum. For example, a
        /// MajorDivCount or MinorDivCount above 1000, a tick line length above 20, or a negative
        /// AxisThickness would make this load throw.
        /// </summary>
        private void InvalidateControls()
        {
            if (m_axisY == null)
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
                FormEditor.SetComboBoxValue(comboBoxHorizontalAlignment, m_axisY.Alignment);
                checkBoxAllowAutoYFit.Checked = m_axisY.AllowAutoYFit;
                checkBoxAllowSeriesDragDrop.Checked = m_axisY.AllowSeriesDragDrop;
                numericTextBoxAutoDivSeparationPercent.Text = m_axisY.AutoDivSeparationPercent.ToString();
                checkBoxAutoDivSpacing.Checked = m_axisY.AutoDivSpacing;
                colorSelectorAxisLineColor.Color = m_axisY.AxisColor;
                numericUpDownAxisLineThickness.Value = m_axisY.AxisThickness;
                checkBoxKeepDivisionCountOnRangeChange.Checked = m_axisY.KeepDivCountOnRangeChange;
                checkBoxDivisionReduction.Checked = m_axisY.DivisionReduction;
                colorSelectorAxisLabelColor.Color = m_axisY.LabelsColor;
                // The axis font is held in the field as well as shown on the button. An apply
                // without a new font choice then writes the same font back to the axis.
                m_fontLabel = m_axisY.LabelsFont;
                buttonLabelFont.Text = FormEditor.FontAsString(m_fontLabel);
                textBoxTitleLabelsFormat.Text = m_axisY.LabelsFormat;
                checkBoxLabelsVisible.Checked = m_axisY.LabelsVisible;
                numericUpDownAxisLabelTickGap.Value = m_axisY.LabelTicksGap;
                checkBoxTitleAutoFormatLabels.Checked = m_axisY.AutoFormatLabels;
                numericTextBoxMajorDivisionValue.Text = m_axisY.MajorDiv.ToString();
                numericUpDownMajorDivisionCount.Value = m_axisY.MajorDivCount;
                FormEditor.SetComboBoxValue(comboBoxMajorTickStyleAlignment, m_axisY.MajorDivTickStyle.Alignment);
                colorSelectorMajorDivisionTickColor.Color = m_axisY.MajorDivTickStyle.Color;
                numericUpDownMajorDivTickStyleLineLength.Value = m_axisY.MajorDivTickStyle.LineLength;
                checkBoxMajorDivisionTickVisible.Checked = m_axisY.MajorDivTickStyle.Visible;
                colorSelectorMajorGridLineColor.Color = m_axisY.MajorGrid.Color;
                FormEditor.SetComboBoxValue(comboBoxMajorGridLineStyle, m_axisY.MajorGrid.Pattern);
                numericUpDownMajorGridPatternScale.Value = m_axisY.MajorGrid.PatternScale;
                checkBoxMajorGridVisible.Checked = m_axisY.MajorGrid.Visible;
                numericTextBoxMinimum.Text = m_axisY.Minimum.ToString();
                numericTextBoxMaximum.Text = m_axisY.Maximum.ToString();
                // The mini scale has no dedicated controls; the PropertyGrid shows it, and
                // ApplyToAttachedAxis casts the grid's SelectedObject back to MiniScale and
                // assigns it.
                propertyGridMiniScale.SelectedObject = m_axisY.MiniScale;
                numericUpDownMinorGridDivisionCount.Value = m_axisY.MinorDivCount;
                FormEditor.SetComboBoxValue(comboBoxMinorTickStyleAlignment, m_axisY.MinorDivTickStyle.Alignment);
                colorSelectorMinorDivisionTickColor.Color = m_axisY.MinorDivTickStyle.Color;
                numericUpDownMinorDivisionTickStyleLineLength.Value = m_axisY.MinorDivTickStyle.LineLength;
                checkBoxMinorDivisionTickVisible.Checked = m_axisY.MinorDivTickStyle.Visible;
                colorSelectorMinorGridLineColor.Color = m_axisY.MinorGrid.Color;
                FormEditor.SetComboBoxValue(comboBoxMinorGridLineStyle, m_axisY.MinorGrid.Pattern);
                numericUpDownMinorGridPatternScale.Value = m_axisY.MinorGrid.PatternScale;
                checkBoxMinorGridVisible.Checked = m_axisY.MinorGrid.Visible;
                checkBoxMouseDragSnapToDiv.Checked = m_axisY.MouseDragSnapToDiv;
                checkBoxMouseScaling.Checked = m_axisY.MouseScaling;
                checkBoxMouseScrolling.Checked = m_axisY.MouseScrolling;
                numericTextBoxPosition.Text = m_axisY.Position.ToString();
                numericUpDownPositionOffset.Value = m_axisY.PositionOffset;
                // The nested editor is given the axis's own ScaleNibs object, and
                // ApplyToAttachedAxis later calls ApplyTo on that same object.
                scaleNibsEditor.ScaleNibs = m_axisY.ScaleNibs;
                checkBoxReversed.Checked = m_axisY.Reversed;
                axisTitleEditorTitle.Title = m_axisY.Title;
                axisTitleEditorUnits.Title = m_axisY.Units;
                checkBoxVisible.Checked = m_axisY.Visible;
            }
        }

        /// <summary>
        /// Label font used before any axis is attached; it is replaced on load and whenever the
        /// font dialog returns OK.
        /// </summary>
        private Font m_fontLabel = new Font(FontFamily.GenericSansSerif, 9);
        private Font m_fontUnit = new Font(FontFamily.GenericSansSerif, 12);
        /// <summary>
        /// Only an OK result replaces the stored font and the button caption. Cancelling keeps the
        /// previous font, and nothing reaches the axis until ApplyToAttachedAxis runs.
        /// </summary>
        private void buttonLabelFont_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == fontDialog.ShowDialog())
            {
                m_fontLabel = fontDialog.Font;
                buttonLabelFont.Text = FormEditor.FontAsString(m_fontLabel);
            }
        }



        /// <summary>
        /// Writes every control value onto the attached axis and does nothing when no axis is
        /// attached. Each drop-down must have a selected item, because SelectedItem.ToString() is
        /// called on it directly. The decimal values from the NumericUpDowns are cast to int.
        /// </summary>
        public void ApplyToAttachedAxis()
        {
            if (m_axisY == null) return;

            // Enum.Parse relies on the combo item text ("Left", "Center", "Right") matching
            // AlignmentHorizontal member names exactly; any other text throws ArgumentException.
            m_axisY.Alignment = (AlignmentHorizontal)Enum.Parse(typeof(AlignmentHorizontal), comboBoxHorizontalAlignment.SelectedItem.ToString());
            m_axisY.AllowAutoYFit = checkBoxAllowAutoYFit.Checked;
            m_axisY.AllowSeriesDragDrop = checkBoxAllowSeriesDragDrop.Checked;
            // The text of the NumericTextBox is turned into a double by FormEditor.ParseDouble;
            // the same route is used for MajorDiv, Minimum, Maximum and Position.
            m_axisY.AutoDivSeparationPercent = FormEditor.ParseDouble(numericTextBoxAutoDivSeparationPercent.Text);
            m_axisY.AutoDivSpacing = checkBoxAutoDivSpacing.Checked;
            m_axisY.AxisColor = colorSelectorAxisLineColor.Color;
            m_axisY.AxisThickness = (int)numericUpDownAxisLineThickness.Value;
            m_axisY.KeepDivCountOnRangeChange = checkBoxKeepDivisionCountOnRangeChange.Checked;
            m_axisY.DivisionReduction = checkBoxDivisionReduction.Checked;
            m_axisY.LabelsColor = colorSelectorAxisLabelColor.Color;
            // Uses the stored font field rather than anything on the button, whose text is only a
            // caption made by FormEditor.FontAsString.
            m_axisY.LabelsFont = m_fontLabel;
            m_axisY.LabelsFormat = textBoxTitleLabelsFormat.Text;
            m_axisY.LabelsVisible = checkBoxLabelsVisible.Checked;
            m_axisY.LabelTicksGap = (int)numericUpDownAxisLabelTickGap.Value;
            m_axisY.AutoFormatLabels = checkBoxTitleAutoFormatLabels.Checked;
            m_axisY.MajorDiv = FormEditor.ParseDouble(numericTextBoxMajorDivisionValue.Text);
            m_axisY.MajorDivCount = (int)numericUpDownMajorDivisionCount.Value;
            // The items "Near", "Center" and "Far" are parsed by name into Alignment, so renaming
            // an item or enum member breaks the parse.
            m_axisY.MajorDivTickStyle.Alignment = (Alignment)Enum.Parse(typeof(Alignment), comboBoxMajorTickStyleAlignment.SelectedItem.ToString());
            m_axisY.MajorDivTickStyle.Color = colorSelectorMajorDivisionTickColor.Color;
            m_axisY.MajorDivTickStyle.LineLength = (int)numericUpDownMajorDivTickStyleLineLength.Value;
            m_axisY.MajorDivTickStyle.Visible = checkBoxMajorDivisionTickVisible.Checked;
            m_axisY.MajorGrid.Color = colorSelectorMajorGridLineColor.Color;
            // The items "Solid", "Dot", "Dash" and "DashDot" are parsed by name into LinePattern;
            // the minor grid combo at the later line uses the same list.
            m_axisY.MajorGrid.Pattern = (LinePattern)Enum.Parse(typeof(LinePattern), comboBoxMajorGridLineStyle.SelectedItem.ToString());
            m_axisY.MajorGrid.PatternScale = (int)numericUpDownMajorGridPatternScale.Value;
            m_axisY.MajorGrid.Visible = checkBoxMajorGridVisible.Checked;
            // Minimum is assigned before Maximum, each from its own text box.
            m_axisY.Minimum = FormEditor.ParseDouble(numericTextBoxMinimum.Text);
            m_axisY.Maximum = FormEditor.ParseDouble(numericTextBoxMaximum.Text);
            m_axisY.MiniScale = (MiniScale)propertyGridMiniScale.SelectedObject;
            m_axisY.MinorDivCount = (int)numericUpDownMinorGridDivisionCount.Value;
            m_axisY.MinorDivTickStyle.Alignment = (Alignment)Enum.Parse(typeof(Alignment), comboBoxMinorTickStyleAlignment.SelectedItem.ToString());
            m_axisY.MinorDivTickStyle.Color = colorSelectorMinorDivisionTickColor.Color;
            m_axisY.MinorDivTickStyle.LineLength = (int)numericUpDownMinorDivisionTickStyleLineLength.Value;
            m_axisY.MinorDivTickStyle.Visible = checkBoxMinorDivisionTickVisible.Checked;
            m_axisY.MinorGrid.Color = colorSelectorMinorGridLineColor.Color;
            m_axisY.MinorGrid.Pattern = (LinePattern)Enum.Parse(typeof(LinePattern), comboBoxMinorGridLineStyle.SelectedItem.ToString());
            m_axisY.MinorGrid.PatternScale = (int)numericUpDownMinorGridPatternScale.Value;
            m_axisY.MinorGrid.Visible = checkBoxMinorGridVisible.Checked;
            m_axisY.MouseDragSnapToDiv = checkBoxMouseDragSnapToDiv.Checked;
            m_axisY.MouseScaling = checkBoxMouseScaling.Checked;
            m_axisY.MouseScrolling = checkBoxMouseScrolling.Checked;
            m_axisY.Position = FormEditor.ParseDouble(numericTextBoxPosition.Text);
            m_axisY.PositionOffset = (int)numericUpDownPositionOffset.Value;
            // Unlike the scalar properties, scale nibs, title and units are not replaced. Each
            // sub-editor writes its values into the object the axis already holds.
            scaleNibsEditor.ApplyTo(m_axisY.ScaleNibs);
            m_axisY.Reversed = checkBoxReversed.Checked;
            axisTitleEditorTitle.ApplyTo(m_axisY.Title);
            axisTitleEditorUnits.ApplyTo(m_axisY.Units);
            m_axisY.Visible = checkBoxVisible.Checked;
        }
    }
}
