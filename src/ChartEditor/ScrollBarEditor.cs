/*
 * Edits a chart's scroll bars in a master-detail editor. The list box on the left is bound through
 * a CurrencyManager to a working list, m_scrollBars. The tab pages on the right show the selected
 * bar: ShowSelectedScrollBar copies a bar's values into the controls, and SaveTo copies them back.
 * When the selection moves, the bar that was shown is saved first and then the new one is loaded.
 * The Chart setter must run before ApplyTo, because it fills the working list and holds the chart
 * that new bars are created with. ApplyTo saves the current selection and copies the working list
 * into the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using SlimDX;
using SlimDX.Direct3D9;

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class ScrollBarEditor : UserControl
    {
        /// <summary>
        /// Tracks the selected position in m_scrollBars and raises PositionChanged; the list box is
        /// bound to the same list, so both share this one selection.
        /// </summary>
        CurrencyManager m_scrollBarListManager = null;
        /// <summary>
        /// The working list edited by this control; it holds the bars read from the chart plus any
        /// added here.
        /// </summary>
        List<ScrollBar> m_scrollBars = new List<ScrollBar>();
        // The bar whose values the controls currently show.
        ScrollBar m_shownScrollBar = null;

        public ScrollBarEditor()
        {
            InitializeComponent();
            // The manager comes from the BindingContext for the list object, which is the same one
            // the list box binds to next, so selection in the list box and Position stay in step.
            m_scrollBarListManager = (CurrencyManager)this.BindingContext[m_scrollBars];
            m_scrollBarListManager.PositionChanged += new EventHandler(m_scrollBarListManager_PositionChanged);
            listBoxScrollBars.DataSource = m_scrollBars;
            listBoxScrollBars.DisplayMember = "Title.Text";
        }

        LightningChartBasic m_chart = null;
        public LightningChartBasic Chart
        {
            set
            {
                // Replaces the working list with the chart's current bars, then refreshes the
                // binding so the list box shows them, and loads the selected bar into the
                // controls.
                m_chart = value;
                m_scrollBars.Clear();
                for (int axisIndex = 0; axisIndex < m_chart.ScrollBars.Count; axisIndex++)
                    m_scrollBars.Add(m_chart.ScrollBars[axisIndex]);
                m_scrollBarListManager.Refresh();

                ShowSelectedScrollBar();
            }
        }

        /// <summary>
        /// Runs whenever the selection moves. The edits in the controls belong to m_shownScrollBar,
        /// so they are written back before the controls are reloaded. A bar that was just removed
        /// is no longer in the list and is skipped, and re-selecting the same bar saves nothing.
        /// </summary>
        private void m_scrollBarListManager_PositionChanged(object sender, EventArgs e)
        {
            if (m_shownScrollBar != null && m_shownScrollBar != GetSelectedScrollBar() && m_scrollBars.Contains(m_shownScrollBar))
                SaveTo(m_shownScrollBar);
            ShowSelectedScrollBar();
        }

        /// <summary>
        /// Does nothing when nothing is selected (Position -1, for example on an empty list), so
        /// the controls keep their last values and m_shownScrollBar still refers to the last bar
        /// shown.
        /// </summary>
        private void ShowSelectedScrollBar()
        {
            ScrollBar selectedScrollBar = GetSelectedScrollBar();
            if (selectedScrollBar != null)
            {
                FormEditor.SetComboBoxValue(comboBoxAlignment, selectedScrollBar.Alignment);
                fillEditorBackground.Fill = selectedScrollBar.BackgroundFill;
                borderEditor.Border = selectedScrollBar.Border;
                
                checkBoxButtonAutosize.Checked = selectedScrollBar.ButtonOptions.AutoSize;
                colorSelectorButtonBorderColor.Color = selectedScrollBar.ButtonOptions.BorderColor;
                numericTextBoxButtonBorderWidth.Text = selectedScrollBar.ButtonOptions.BorderWidth.ToString();
                colorSelectorButtonColor1.Color = selectedScrollBar.ButtonOptions.Color1;
                colorSelectorButtonColor2.Color = selectedScrollBar.ButtonOptions.Color2;
                FormEditor.SetComboBoxValue(comboBoxButtonGradientFill, selectedScrollBar.ButtonOptions.GradientFill);
                // NumericUpDown.Value throws if the value lies outside the control's
                // Minimum..Maximum range. The defaults of 0..100 apply to the height and interval
                // boxes too; the offset boxes widen their range to take the bar's offset.
                numericUpDownButtonHeight.Value = (decimal)selectedScrollBar.ButtonOptions.Height;
                pointStyleEditorButtonIcon.Style = selectedScrollBar.ButtonOptions.Icon;
                FormEditor.SetComboBoxValue(comboBoxButtonGradientDirection, selectedScrollBar.ButtonOptions.LinearGradientDirection);
                FormEditor.SetComboBoxValue(comboBoxButtonStyle, selectedScrollBar.ButtonOptions.Style);

                checkBoxEnabled.Checked = selectedScrollBar.Enabled;
                checkBoxKeyControlEnabled.Checked = selectedScrollBar.KeyControlEnabled;

                lineStyleEditorKeyControlFocus.LineStyle = selectedScrollBar.KeyControlFocus;

                numericTextBoxLargeChange.Text = selectedScrollBar.LargeChange.ToString();
                numericTextBoxSmallChange.Text = selectedScrollBar.SmallChange.ToString();
                numericTextBoxValue.Text = selectedScrollBar.Value.ToString();
                numericTextBoxMaximum.Text = selectedScrollBar.Maximum.ToString();
                numericTextBoxMinimum.Text = selectedScrollBar.Minimum.ToString();
                numericTextBoxMouseWheelChange.Text = selectedScrollBar.MouseWheelChange.ToString();

                numericUpDownRepeatIntervalms.Value = (decimal)selectedScrollBar.RepeatIntervalMs;
                // The range only ever widens to take the offset. For example, with an offset X of
                // -20 and a Minimum of 0, Minimum becomes -20 before Value is set, so the
                // assignment cannot fall outside the range; the range is never narrowed again
                // afterwards.
                numericUpDownAlignmentOffsetX.Minimum = Math.Min(numericUpDownAlignmentOffsetX.Minimum, (decimal)selectedScrollBar.Offset.X);
                numericUpDownAlignmentOffsetX.Maximum = Math.Max(numericUpDownAlignmentOffsetX.Maximum, (decimal)selectedScrollBar.Offset.X);
                numericUpDownAlignmentOffsetX.Value = (decimal)selectedScrollBar.Offset.X;
                numericUpDownAlignmentOffsetY.Minimum = Math.Min(numericUpDownAlignmentOffsetY.Minimum, (decimal)selectedScrollBar.Offset.Y);
                numericUpDownAlignmentOffsetY.Maximum = Math.Max(numericUpDownAlignmentOffsetY.Maximum, (decimal)selectedScrollBar.Offset.Y);
                numericUpDownAlignmentOffsetY.Value = (decimal)selectedScrollBar.Offset.Y;

                checkBoxScrollBoxAutosize.Checked = selectedScrollBar.ScrollBoxOptions.AutoSize;
                colorSelectorScrollBoxBorderColor.Color = selectedScrollBar.ScrollBoxOptions.BorderColor;
                numericTextBoxScrollBoxBorderWidth.Text = selectedScrollBar.ScrollBoxOptions.BorderWidth.ToString();
                colorSelectorScrollBoxColor1.Color = selectedScrollBar.ScrollBoxOptions.Color1;
                colorSelectorScrollBoxColor2.Color = selectedScrollBar.ScrollBoxOptions.Color2;
                FormEditor.SetComboBoxValue(comboBoxScrollBoxGradientFill, selectedScrollBar.ScrollBoxOptions.GradientFill);
                numericUpDownScrollBoxHeight.Value = (decimal)selectedScrollBar.ScrollBoxOptions.Height;
                FormEditor.SetComboBoxValue(comboBoxScrollBoxLinearGradientDirection, selectedScrollBar.ScrollBoxOptions.LinearGradientDirection);
                FormEditor.SetComboBoxValue(comboBoxScrollBoxStyle, selectedScrollBar.ScrollBoxOptions.Style);

                checkBoxVisible.Checked = selectedScrollBar.Visible;
                // Set last, after every control is filled, so that PositionChanged saves only a
                // bar whose values were fully loaded.
                m_shownScrollBar = selectedScrollBar;
            }
        }

        /// <summary>
        /// Commits the open edits and then replaces the caller's list with the working list in
        /// order; an empty working list leaves the caller's list empty.
        /// </summary>
        public void ApplyTo(List<ScrollBar> value)
        {
            Save();

            value.Clear();
            for (int axisIndex = 0; axisIndex < m_scrollBars.Count; axisIndex++)
                value.Add(m_scrollBars[axisIndex]);
        }

        private void Save()
        {
            ScrollBar scrollBar = GetSelectedScrollBar();

            if (scrollBar != null)
            {
                SaveTo(scrollBar);

                // Refresh re-runs the Format handler, so the list box label picks up a changed
                // Minimum or Maximum.
                m_scrollBarListManager.Refresh();
            }
        }

        private void SaveTo(ScrollBar scrollBar)
        {
            // The combo box items are enum member names, so Enum.Parse turns the selected text
            // back into the value; the same pattern is used for every combo box below.
            scrollBar.Alignment = (ScrollBarAlignment)Enum.Parse(typeof(ScrollBarAlignment), comboBoxAlignment.SelectedItem.ToString());
            fillEditorBackground.ApplyTo(scrollBar.BackgroundFill);
            borderEditor.ApplyTo(scrollBar.Border);
            scrollBar.ButtonOptions.AutoSize = checkBoxButtonAutosize.Checked;
            scrollBar.ButtonOptions.BorderColor = colorSelectorButtonBorderColor.Color;
            scrollBar.ButtonOptions.BorderWidth = FormEditor.ParseFloat(numericTextBoxButtonBorderWidth.Text);
            scrollBar.ButtonOptions.Color1 = colorSelectorButtonColor1.Color;
            scrollBar.ButtonOptions.Color2 = colorSelectorButtonColor2.Color;
            scrollBar.ButtonOptions.GradientFill = (GradientFill)Enum.Parse(typeof(GradientFill), comboBoxButtonGradientFill.SelectedItem.ToString());
            // The NumericUpDown value is a decimal and is cast to int for the bar.
            scrollBar.ButtonOptions.Height = (int)numericUpDownButtonHeight.Value;
            pointStyleEditorButtonIcon.ApplyTo(scrollBar.ButtonOptions.Icon);
            scrollBar.ButtonOptions.LinearGradientDirection = (Direction)Enum.Parse(typeof(Direction), comboBoxButtonGradientDirection.SelectedItem.ToString());
            scrollBar.ButtonOptions.Style = (ScrollButtonStyle)Enum.Parse(typeof(ScrollButtonStyle), comboBoxButtonStyle.SelectedItem.ToString());

            scrollBar.Enabled = checkBoxEnabled.Checked;
            scrollBar.KeyControlEnabled = checkBoxKeyControlEnabled.Checked;
                
            lineStyleEditorKeyControlFocus.ApplyTo(scrollBar.KeyControlFocus);
                
            // The limit fields are read as unsigned whole numbers, which matches the text boxes
            // being set to reject a decimal separator.
            scrollBar.LargeChange = FormEditor.ParseUlong(numericTextBoxLargeChange.Text);
            scrollBar.SmallChange = FormEditor.ParseUlong(numericTextBoxSmallChange.Text);
            scrollBar.Value = FormEditor.ParseUlong(numericTextBoxValue.Text);
            scrollBar.Maximum = FormEditor.ParseUlong(numericTextBoxMaximum.Text);
            scrollBar.Minimum = FormEditor.ParseUlong(numericTextBoxMinimum.Text);
            scrollBar.MouseWheelChange = FormEditor.ParseUlong(numericTextBoxMouseWheelChange.Text);

            scrollBar.RepeatIntervalMs = (int)numericUpDownRepeatIntervalms.Value;
            scrollBar.Offset = new Point((int)numericUpDownAlignmentOffsetX.Value, (int)numericUpDownAlignmentOffsetY.Value);

            scrollBar.ScrollBoxOptions.AutoSize = checkBoxScrollBoxAutosize.Checked;
            scrollBar.ScrollBoxOptions.BorderColor = colorSelectorScrollBoxBorderColor.Color;
            scrollBar.ScrollBoxOptions.BorderWidth = FormEditor.ParseFloat(numericTextBoxScrollBoxBorderWidth.Text);
            scrollBar.ScrollBoxOptions.Color1 = colorSelectorScrollBoxColor1.Color;
            scrollBar.ScrollBoxOptions.Color2 = colorSelectorScrollBoxColor2.Color;
            scrollBar.ScrollBoxOptions.GradientFill = (GradientFill)Enum.Parse(typeof(GradientFill), comboBoxScrollBoxGradientFill.SelectedItem.ToString());
            scrollBar.ScrollBoxOptions.Height = (int)numericUpDownScrollBoxHeight.Value;
            scrollBar.ScrollBoxOptions.LinearGradientDirection = (Direction)Enum.Parse(typeof(Direction), comboBoxScrollBoxLinearGradientDirection.SelectedItem.ToString());
            scrollBar.ScrollBoxOptions.Style = (ScrollButtonStyle)Enum.Parse(typeof(ScrollButtonStyle), comboBoxScrollBoxStyle.SelectedItem.ToString());

            scrollBar.Visible = checkBoxVisible.Checked;
        }

        private ScrollBar GetSelectedScrollBar()
        {
            // Position is -1 when the bound list is empty.
            if (m_scrollBarListManager.Position != -1)
                return (ScrollBar)m_scrollBarListManager.List[m_scrollBarListManager.Position];
            return null;
        }

        private void listBoxScrollBars_Format(object sender, ListControlConvertEventArgs e)
        {
            ScrollBar scrollBar = (ScrollBar)e.ListItem;
            // Overrides the DisplayMember text, so each entry reads as its range; for example,
            // Minimum 0 and Maximum 100 shows as "0..100".
            e.Value = scrollBar.Minimum.ToString() + ".." + scrollBar.Maximum.ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // At most two bars are allowed. A click that finds two or more bars only disables the
            // button; the second bar can still be added, and it is the next click that turns the
            // button off.
            if (2 <= m_scrollBarListManager.Count)
            {
                buttonAdd.Enabled = false;
            }
            else
            {
                // Saves the shown bar before the new one is selected, so its edits are not lost
                // when the controls are reloaded.
                Save();

                m_scrollBars.Add(new ScrollBar(m_chart));
                // Selects the new last item. For example, with one bar at position 0, the count
                // becomes 2 and the position 1; the position change raises PositionChanged, which
                // loads the new bar into the controls.
                m_scrollBarListManager.Position = m_scrollBarListManager.Count - 1;
                m_scrollBarListManager.Refresh();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // The count is read before removal, so the button is enabled when two or fewer bars
            // existed.
            buttonAdd.Enabled = (m_scrollBarListManager.Count <= 2);

            int index = m_scrollBarListManager.Position;
            if (0 <= index)
            {
                // After removal, the bar before the removed one is selected. Removing index 1
                // selects 0, and removing index 0 keeps 0. If the list becomes empty, the position
                // is not set and ShowSelectedScrollBar leaves the controls as they were.
                m_scrollBarListManager.RemoveAt(index);
                if (0 < m_scrollBarListManager.List.Count)
                    m_scrollBarListManager.Position = (0 < index) ? index - 1 : 0;
                m_scrollBarListManager.Refresh();
                ShowSelectedScrollBar();
            }
        }
    }
}
