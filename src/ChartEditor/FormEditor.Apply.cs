/*
 * Copies the values shown in the editor form's controls onto the chart held in m_chart.
 * buttonApply_Click is the single entry point: inside one batched update it hands each area (X
 * axis, Y axes, series, legend box, title and zoom settings, bands, constant lines, scroll bars)
 * to its own Apply method or sub-editor, and shows any exception in a message box. Fonts are not
 * read from controls; the font buttons keep the chosen Font in fields that the Apply methods later
 * write to the chart. Auto-apply runs an apply at once and starts m_timer, which this code stops
 * on failure, on unticking and on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class FormEditor : Form
    {
        #region Yucky Event Handlers

        /// <summary>
        /// Button Event Handler - Open Chart Title Font Dialog
        /// </summary>
        private void buttonChartTitleFont_Click(System.Object sender, System.EventArgs e)
        {
            // The same fontDialog instance serves all three font buttons, so it opens with
            // whichever font was last chosen from any of them. On Cancel the stored font and
            // button caption stay as they were.
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The font is only kept here; ApplyGeneral writes it to the chart title on the
                // next apply.
                m_fontChartTitle = fontDialog.Font;
                buttonChartTitleFont.Text = FontAsString(m_fontChartTitle);
            }
        }

        /// <summary>
        /// Button Event Handler - Open Legend Box Category Font Dialog
        /// </summary>
        private void buttonLegendBoxCategoryFont_Click(System.Object sender, System.EventArgs e)
        {
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Stored until ApplyLegendBox assigns it to LegendBox.CategoryFont.
                m_fontLegendBoxCategoryFont = fontDialog.Font;
                buttonLegendBoxCategoryFont.Text = FontAsString(m_fontLegendBoxCategoryFont);
            }
        }

        /// <summary>
        /// Button Event Handler - Open Legend Box Item Font Dialog
        /// </summary>
        private void buttonLegendBoxItemFont_Click(System.Object sender, System.EventArgs e)
        {
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // Stored until ApplyLegendBox assigns it to LegendBox.ItemFont.
                m_fontLegendBoxItemFont = fontDialog.Font;
                buttonLegendBoxItemFont.Text = FontAsString(m_fontLegendBoxItemFont);
            }
        }

        /// <summary>
        /// Also called directly with null arguments by checkBoxAutoApply_CheckedChanged; sender and
        /// e are never read.
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // With no chart, or a chart without an X axis, nothing is applied, and
            // BeginUpdate/EndUpdate are not called.
            if (m_chart == null || m_chart.XAxis == null) return;

            // The steps run in sequence, so if one throws, every later area keeps its old chart
            // values while earlier areas have already been changed.
            try
            {
                // Batches all property changes so the chart is not updated after each assignment.
                // EndUpdate runs in the finally block, whether or not a step throws.
                m_chart.BeginUpdate();

                // xaxis
                ApplyXAxis();

                // yaxis(s)
                yAxisEditor.ApplyToAttachedAxis();

                // series
                seriesEditor.ApplyToChart();

                // Update the YAxes Lists
                UpdateYAxesLists(false);

                // legend box
                ApplyLegendBox();

                // general
                ApplyGeneral();

                // overlay (annotations)
                ApplyOverlayLabels();

                // bands
                ApplyBands();

                // constant lines
                ApplyConstantLines();

                // scrollbars
                ApplyScrollBars();
            }
            catch (Exception exc)
            {
                // A failing apply turns auto-apply off: the timer is stopped and the check box
                // cleared, so the same error is not raised again on every timer run.
                if (m_timer.Enabled)
                {
                    m_timer.Stop();
                    // Clearing the box raises checkBoxAutoApply_CheckedChanged, which calls
                    // m_timer.Stop() a second time; the timer is already stopped.
                    checkBoxAutoApply.Checked = false;
                }
                // Shows the full exception text, including the stack trace, rather than only the
                // message.
                MessageBox.Show(exc.ToString());
            }
            finally
            {
                // Ends the batch update whether every Apply step finished or one threw.
                m_chart.EndUpdate();
            }

        }

        #endregion

        /// <summary>
        /// Every X axis property is overwritten from the form on each apply, whether or not the
        /// user changed that control. Each Enum.Parse maps the combo box item's text to the enum
        /// member of that name; an item text that is not a member name throws ArgumentException,
        /// and a combo box with no selection has a null SelectedItem and throws on ToString. Either
        /// exception reaches the catch in buttonApply_Click.
        /// </summary>
        private void ApplyXAxis()
        {
            m_chart.XAxis.AllowSeriesDragDrop = checkBoxAllowSeriesDragDrop.Checked;
            m_chart.XAxis.AutoDivSeparationPercent = ParseDouble(numericTextBoxAutoDivSeparationPercent.Text);
            m_chart.XAxis.AutoDivSpacing = checkBoxAutoDivSpacing.Checked;
            m_chart.XAxis.AutoFormatLabels = checkBoxLabelsAutoFormat.Checked;
            m_chart.XAxis.AxisColor = colorSelectorAxisColor.Color;
            // NumericUpDown.Value is a decimal; the cast to int drops any fractional part, so 2.7
            // becomes 2.
            m_chart.XAxis.AxisThickness = (int)numericUpDownXAxisThickness.Value;
            m_chart.XAxis.KeepDivCountOnRangeChange = checkBoxKeepDivisionCountOnRangeChange.Checked;
			m_chart.XAxis.DivisionReduction = checkBoxDivisionReduction.Checked;
            m_chart.XAxis.LabelsColor = colorSelectorLabelsColor.Color;
            // Comes from the m_fontXAxisLabels field rather than from a control, like the other
            // fonts.
            m_chart.XAxis.LabelsFont = m_fontXAxisLabels;
            m_chart.XAxis.LabelsPosition = (Alignment)Enum.Parse(typeof(Alignment), comboBoxLabelsPosition.SelectedItem.ToString());
            m_chart.XAxis.LabelsTimeFormat = textBoxLabelsTimeFormat.Text;
            m_chart.XAxis.LabelsVisible = checkBoxLabelsVisible.Checked;
            m_chart.XAxis.LabelTicksGap = (int)numericUpDownLabelsTickGap.Value;
            m_chart.XAxis.MajorDiv = ParseDouble(textBoxMajorDivisionValue.Text);
            m_chart.XAxis.MajorDivCount = (int)numericUpDownMajorDivCount.Value;
            m_chart.XAxis.MajorDivTickStyle.Alignment = (Alignment)Enum.Parse(typeof(Alignment), comboBoxMajorDivTickStyleAlignment.SelectedItem.ToString());
            m_chart.XAxis.MajorDivTickStyle.Color = colorSelectorMajorDivisionTickColor.Color;
            m_chart.XAxis.MajorDivTickStyle.LineLength = (int)numericUpDownMajorDivTickStyleLineLength.Value;
            m_chart.XAxis.MajorDivTickStyle.Visible = checkBoxMajorDivisionTickVisible.Checked;
            m_chart.XAxis.MajorGrid.Color = colorSelectorMajorDivGridLineColor.Color;
            m_chart.XAxis.MajorGrid.Pattern = (LinePattern)Enum.Parse(typeof(LinePattern), comboBoxMajorDivGridLineStyle.SelectedItem.ToString());
            m_chart.XAxis.MajorGrid.PatternScale = (int)numericUpDownMajorDivGridPatternScale.Value;
            m_chart.XAxis.MajorGrid.Visible = checkBoxMajorDivGridVisible.Checked;
            // Maximum is assigned before Minimum, so for a moment the axis holds the new maximum
            // together with the old minimum.
            m_chart.XAxis.Maximum = ParseDouble(numericTextBoxMaximum.Text);
            m_chart.XAxis.Minimum = ParseDouble(numericTextBoxMinimum.Text);
            m_chart.XAxis.MinorDivCount = (int)numericUpDownMinorDivGridDivisionCount.Value;
            m_chart.XAxis.MinorDivTickStyle.Alignment = (Alignment)Enum.Parse(typeof(Alignment), comboBoxMinorDivTickStyleAlignment.SelectedItem.ToString());
            m_chart.XAxis.MinorDivTickStyle.Color = colorSelectorMinorDivisionTickColor.Color;
            m_chart.XAxis.MinorDivTickStyle.LineLength = (int)numericUpDownMinorDivisionTickStyleLineLength.Value;
            m_chart.XAxis.MinorDivTickStyle.Visible = checkBoxMinorDivisionTickVisible.Checked;
            m_chart.XAxis.MinorGrid.Color = colorSelectorMinorDivGridLineColor.Color;
            m_chart.XAxis.MinorGrid.Pattern = (LinePattern)Enum.Parse(typeof(LinePattern), comboBoxMinorDivGridLineStyle.SelectedItem.ToString());
            m_chart.XAxis.MinorGrid.PatternScale = (int)numericUpDownMinorDivGridPatternScale.Value;
            m_chart.XAxis.MinorGrid.Visible = checkBoxMinorDivGridVisible.Checked;
            m_chart.XAxis.MouseDragSnapToDiv = checkBoxMouseDragSnapToDiv.Checked;
            m_chart.XAxis.MouseScaling = checkBoxMouseScaling.Checked;
            m_chart.XAxis.MouseScrolling = checkBoxMouseScrolling.Checked;
            m_chart.XAxis.Position = ParseDouble(numericTextBoxPosition.Text);
            // Nested settings (scale nibs, title, units) are copied by sub-editors into the axis's
            // existing objects instead of being replaced here.
            scaleNibsEditorXAxis.ApplyTo(m_chart.XAxis.ScaleNibs);
            m_chart.XAxis.ScrollingGap = ParseDouble(numericTextBoxScrollingGap.Text);
            m_chart.XAxis.ScrollMode = (XAxisScrollMode)Enum.Parse(typeof(XAxisScrollMode), comboBoxScrollMode.SelectedItem.ToString());
            m_chart.XAxis.SteppingInterval = ParseDouble(numericTextBoxSteppingInterval.Text);
            m_chart.XAxis.SweepingGap = ParseDouble(numericTextBoxSweepingGap.Text);
            axisTitleEditorTitle.ApplyTo(m_chart.XAxis.Title);
            axisTitleEditorUnits.ApplyTo(m_chart.XAxis.Units);
            m_chart.XAxis.ValueType = (XAxisValueType)Enum.Parse(typeof(XAxisValueType), comboBoxValueType.SelectedItem.ToString());
            m_chart.XAxis.VerticalAlign = (AlignmentVertical)Enum.Parse(typeof(AlignmentVertical), comboBoxVerticalAlign.SelectedItem.ToString());
            m_chart.XAxis.Visible = checkBoxVisible.Checked;
        }

        /// <summary>
        /// Writes every legend box setting from the form. Fill and Shadow are filled in by their
        /// sub-editors, and Offset is rebuilt as a new Point from the X and Y spinners.
        /// </summary>
        private void ApplyLegendBox()
        {
            m_chart.LegendBox.BorderColor = colorSelectorLegendBoxBorderColor.Color;
            m_chart.LegendBox.BorderWidth = (int)numericUpDownLegendBoxBorderWidth.Value;
            m_chart.LegendBox.Categorization = (LegendBoxCategorization)Enum.Parse(typeof(LegendBoxCategorization), comboBoxLegendBoxCategorization.SelectedItem.ToString());
            m_chart.LegendBox.CategoryColor = colorSelectorLegendBoxCategoryColor.Color;
            m_chart.LegendBox.CategoryFont = m_fontLegendBoxCategoryFont;
            m_chart.LegendBox.CheckBoxColor = colorSelectorLegendBoxCheckBoxColor.Color;
            m_chart.LegendBox.CheckMarkColor = colorSelectorLegendBoxCheckmarkColor.Color;
            fillEditorLegendBox.ApplyTo(m_chart.LegendBox.Fill);
            m_chart.LegendBox.ItemColor = colorSelectorLegendBoxItemColor.Color;
            m_chart.LegendBox.ItemFont = m_fontLegendBoxItemFont;
            m_chart.LegendBox.Layout = (LegendBoxLayout)Enum.Parse(typeof(LegendBoxLayout), comboBoxLegendBoxLayout.SelectedItem.ToString());
            // Both spinner values are truncated to int, so offsets 3.9 and -1.5 give Point(3, -1).
            m_chart.LegendBox.Offset = new Point((int)numericUpDownLegendBoxOffsetX.Value, (int)numericUpDownLegendBoxOffsetY.Value);
            m_chart.LegendBox.Position = (LegendBoxPosition)Enum.Parse(typeof(LegendBoxPosition), comboBoxLegendBoxPosition.SelectedItem.ToString());
            shadowEditorLegendBox.ApplyTo(m_chart.LegendBox.Shadow);
            m_chart.LegendBox.ShowCheckboxes = checkBoxLegendBoxShowCheckboxes.Checked;
            m_chart.LegendBox.UseSeriesTitlesColors = checkBoxLegendBoxUseSeriesTitlesColors.Checked;
            m_chart.LegendBox.Visible = checkBoxLegendBoxVisible.Checked;
        }

        /// <summary>
        /// Writes the stacked Y axes gap, the chart title and the zoom settings. The title's
        /// shadow, border and fill go through sub-editors, and the title font comes from
        /// m_fontChartTitle.
        /// </summary>
        private void ApplyGeneral()
        {
            m_chart.StackedYAxesGap = (int)numericUpDownStackedYAxesGap.Value;
            shadowEditorChartTitle.ApplyTo(m_chart.Title.Shadow);
            m_chart.Title.Align = (ChartTitleAlignment)Enum.Parse(typeof(ChartTitleAlignment), comboBoxTitleAlign.SelectedItem.ToString());
            m_chart.Title.Angle = ParseDouble(numericTextBoxTitleAngle.Text);
            borderEditorChartTitleBorder.ApplyTo(m_chart.Title.Border);
            m_chart.Title.Color = colorSelectorChartTitleColor.Color;
            fillEditorChartTitle.ApplyTo(m_chart.Title.Fill);
            m_chart.Title.Font = m_fontChartTitle;
            m_chart.Title.Text = textBoxChartTitleText.Text;
            m_chart.Title.Visible = checkBoxChartTitleVisible.Checked;
            m_chart.ZoomFactor = ParseDouble(numericTextBoxChartZoomFactor.Text);
            m_chart.ZoomRectLine.AntiAliasing = (LineAntialias)Enum.Parse(typeof(LineAntialias), comboBoxChartZoomRectangleAntialiasing.SelectedItem.ToString());
            m_chart.ZoomRectLine.Color = colorSelectorChartZoomRectLineColor.Color;
            m_chart.ZoomRectLine.Pattern = (LinePattern)Enum.Parse(typeof(LinePattern), comboBoxChartZoomRectangleLinePattern.SelectedItem.ToString());
            m_chart.ZoomRectLine.PatternScale = (int)numericUpDownChartZoomRectLineScale.Value;
            // ZoomRectLine.Width is a float, so ParseFloat is used here, where the other numeric
            // text boxes go through ParseDouble.
            m_chart.ZoomRectLine.Width = ParseFloat(numericTextBoxChartZoomRectLineWidth.Text);
        }

        private void ApplyOverlayLabels()
        {
        }

        /// <summary>
        /// Hands the chart's band collection to bandsEditor, which writes its own settings into it.
        /// </summary>
        private void ApplyBands()
        {
            bandsEditor.ApplyTo(m_chart.Bands);
        }

        /// <summary>
        /// Hands the chart's constant line collection to constantLinesEditor.
        /// </summary>
        private void ApplyConstantLines()
        {
            constantLinesEditor.ApplyTo(m_chart.ConstantLines);
        }

        /// <summary>
        /// Hands the chart's scroll bar collection to scrollBarEditor.
        /// </summary>
        private void ApplyScrollBars()
        {
            scrollBarEditor.ApplyTo(m_chart.ScrollBars);
        }

        /// <summary>
        /// Sets the text the Y axes list box shows for each item to that axis's title text. Each
        /// list item must be an AxisY; an item of any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private void listBoxYAxes_Format(System.Object sender, System.Windows.Forms.ListControlConvertEventArgs e)
        {
            e.Value = ((Arction.LightningChartBasic.Axes.AxisY)e.ListItem).Title.Text;
        }

        private void checkBoxAutoApply_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto-apply on applies the current form values at once, then starts the
            // timer.
            if (checkBoxAutoApply.Checked)
            {
                // A failure here is handled inside buttonApply_Click: the error is shown in a
                // message box and not passed back to this handler.
                buttonApply_Click(null, null);				
                m_timer.Start();
            }
            else m_timer.Stop();
        }

        /// <summary>
        /// Stops the timer so it does not keep running after the form has closed.
        /// </summary>
        private void FormEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_timer.Stop();
        }

        private void FormEditor_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Standard designer disposal pattern: when called from Dispose(), the container of
        /// designer-created components is disposed; the base Form then releases its own resources
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
