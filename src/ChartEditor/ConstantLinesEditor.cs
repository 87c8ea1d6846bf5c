/*
 * Lets the user edit a chart's constant lines: a list box on the left holds a working list of the
 * lines, and the tab pages on the right show the fields of the selected one. Setting Chart fills
 * the working list, and a CurrencyManager over that list tracks the selection. Each change of
 * selection first writes the control values back into the line that was shown, then loads the
 * newly selected line. ApplyTo saves the selected line and copies the working list into a caller's
 * list, while Add and Remove edit the working list and move the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.ChartEditor
{
	internal class ConstantLinesEditor : System.Windows.Forms.UserControl
	{
		private LineStyleEditor lineStyleEditor;
		private System.Windows.Forms.CheckBox checkBoxBehind;
		private System.Windows.Forms.Label label1;
		private NumericTextBox numericTextBoxValue;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabControlConstantLine;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageLineStyle;
		private System.Windows.Forms.TabPage tabPageTitle;
		private SeriesTitleEditor seriesTitleEditor;
		private System.Windows.Forms.CheckBox checkBoxBlinkOnMouseOver;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainerConstantLines;
        private System.Windows.Forms.ListBox listBoxConstantLines;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Passed to each line that Add creates.
        /// </summary>
        private LightningChartBasic m_chart = null;
        // Stores y-axis for which constant lines are modified.
        private Arction.LightningChartBasic.Axes.AxisY m_axisY = null;
        /// <summary>
        /// Tracks the selected index in m_constantLines; Position is -1 while the list is empty.
        /// </summary>
        private CurrencyManager m_constantLineListManager = null;

        public LightningChartBasic Chart
        {
            set
            {
                m_chart = value;
                // The working list holds the chart's own line objects, so SaveTo writes straight
                // into them; m_chart must be non-null here, and Refresh makes the list box show
                // the new contents.
                m_constantLines.Clear();
                for (int i = 0; i < m_chart.ConstantLines.Count; i++)
                    m_constantLines.Add(m_chart.ConstantLines[i]);
                m_constantLineListManager.Refresh();
                ShowSelectedConstantLine();
            }
        }

        /// <summary>
        /// Sets y-axis.
        /// </summary>
        public Arction.LightningChartBasic.Axes.AxisY YAxis
        {
            set
            {
                m_axisY = value;
            }
        }

        public ConstantLinesEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // The list box takes its BindingContext from this control and is bound to the same
            // list, so it shares this CurrencyManager and choosing an item moves Position.
            m_constantLineListManager = (CurrencyManager)this.BindingContext[m_constantLines];
            m_constantLineListManager.PositionChanged += new EventHandler(m_constantLineListManager_PositionChanged);
            listBoxConstantLines.DataSource = m_constantLines;
            // The Format handler replaces this text with the axis title and the line title.
            listBoxConstantLines.DisplayMember = "Title.Text";
		}

        /// <summary>
        /// Field initializers run before the constructor body, so this list already exists when the
        /// constructor binds to it.
        /// </summary>
        List<ConstantLine> m_constantLines = new List<ConstantLine>();

        // The line whose values the controls currently show.
        private ConstantLine m_shownConstantLine = null;

        void m_constantLineListManager_PositionChanged(object sender, EventArgs e)
        {
            // When this fires Position already points at the new item, so the shown line is the
            // previous selection and its edits are saved before the controls are overwritten. The
            // Contains test skips a line that Remove has just taken out, and the inequality skips
            // saving when the same line is shown again.
            if (m_shownConstantLine != null && m_shownConstantLine != GetSelectedConstantLine() && m_constantLines.Contains(m_shownConstantLine))
                SaveTo(m_shownConstantLine);
            ShowSelectedConstantLine();
        }

        private void ShowSelectedConstantLine()
        {
            ConstantLine constantLine = GetSelectedConstantLine();
            // With nothing selected the controls keep their last values and m_shownConstantLine is
            // not cleared.
            if (constantLine != null)
            {
                checkBoxBehind.Checked = constantLine.Behind;
                checkBoxBlinkOnMouseOver.Checked = constantLine.BlinkOnMouseOver;
                lineStyleEditor.LineStyle = constantLine.LineStyle;
                seriesTitleEditor.Title = constantLine.Title;
                numericTextBoxValue.Text = constantLine.Value.ToString();
                checkBoxVisible.Checked = constantLine.Visible;
                m_shownConstantLine = constantLine;
            }
        }

        public void ApplyTo(List<ConstantLine> value)
        {
            // Saves first so edits to the selected line that are still only in the controls are
            // not lost.
            Save();
            // The caller's list ends up holding the same line objects as the working list, in the
            // same order.
            value.Clear();
            for (int i = 0; i < m_constantLines.Count; i++)
                value.Add(m_constantLines[i]);
        }

        private void Save()
        {
            ConstantLine constantLine = GetSelectedConstantLine();
            if (constantLine != null)
            {
                SaveTo(constantLine);
                // Refresh redraws the list box text, which can change once the title is saved.
                m_constantLineListManager.Refresh();
            }
        }

        private void SaveTo(ConstantLine constantLine)
        {
            constantLine.Behind = checkBoxBehind.Checked;
            constantLine.BlinkOnMouseOver = checkBoxBlinkOnMouseOver.Checked;
            lineStyleEditor.ApplyTo(constantLine.LineStyle);
            seriesTitleEditor.Update(constantLine.Title);
            constantLine.Value = FormEditor.ParseDouble(numericTextBoxValue.Text);
            constantLine.Visible = checkBoxVisible.Checked;
        }

        private ConstantLine GetSelectedConstantLine()
        {
            // Position is -1 when nothing is selected, so callers must handle a null result.
            if (m_constantLineListManager.Position != -1)
                return (ConstantLine)m_constantLineListManager.List[m_constantLineListManager.Position];
            else
                return null;
        }

        private void listBoxConstantLine_Format(object sender, ListControlConvertEventArgs e)
        {
            ConstantLine constantLine = (ConstantLine)e.ListItem;
            // For an axis titled A and a line titled B the item reads "A | B"; the line's axis
            // must be set, since its Title is read here.
            e.Value = constantLine.m_axisY.Title.Text + " | " + constantLine.Title.Text;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Once two lines are listed the button is disabled and nothing is added; Remove
            // enables it again.
            if (m_constantLineListManager.Count >= 2)
            {
                buttonAdd.Enabled = false;
                return;
            }
            // Saves the current line before the selection moves to the new one.
            Save();
            m_constantLines.Add(new ConstantLine(m_chart, m_axisY));
            // Selecting the last index fires PositionChanged, which shows the new line in the
            // controls.
            m_constantLineListManager.Position = m_constantLineListManager.Count - 1;
            m_constantLineListManager.Refresh();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Uses the count before removal: with two or fewer lines, one removal leaves room to
            // add again.
            buttonAdd.Enabled = (m_constantLineListManager.Count <= 2);

            int position = m_constantLineListManager.Position;
            if (position < 0)
                return;

            m_constantLineListManager.RemoveAt(position);
            // Selects the item before the removed one: removing index 3 selects 2, removing index
            // 0 keeps 0. If the list is now empty no position is set.
            if (m_constantLineListManager.List.Count > 0)
                m_constantLineListManager.Position = position > 0 ? position - 1 : 0;
            m_constantLineListManager.Refresh();
            ShowSelectedConstantLine();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lineStyleEditor = new LineStyleEditor();
            this.checkBoxBehind = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericTextBoxValue = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabControlConstantLine = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxBlinkOnMouseOver = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageLineStyle = new System.Windows.Forms.TabPage();
            this.tabPageTitle = new System.Windows.Forms.TabPage();
            this.seriesTitleEditor = new SeriesTitleEditor();
            this.splitContainerConstantLines = new System.Windows.Forms.SplitContainer();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxConstantLines = new System.Windows.Forms.ListBox();
            this.tabControlConstantLine.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageLineStyle.SuspendLayout();
            this.tabPageTitle.SuspendLayout();
            this.splitContainerConstantLines.Panel1.SuspendLayout();
            this.splitContainerConstantLines.Panel2.SuspendLayout();
            this.splitContainerConstantLines.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineStyleEditor
            // 
            this.lineStyleEditor.Location = new System.Drawing.Point(6, 6);
            this.lineStyleEditor.Name = "lineStyleEditor";
            this.lineStyleEditor.Size = new System.Drawing.Size(330, 81);
            this.lineStyleEditor.TabIndex = 0;
            // 
            // checkBoxBehind
            // 
            this.checkBoxBehind.AutoSize = true;
            this.checkBoxBehind.Location = new System.Drawing.Point(115, 9);
            this.checkBoxBehind.Name = "checkBoxBehind";
            this.checkBoxBehind.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBehind.TabIndex = 2;
            this.checkBoxBehind.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Behind";
            // 
            // numericTextBoxValue
            // 
            this.numericTextBoxValue.Location = new System.Drawing.Point(115, 48);
            this.numericTextBoxValue.Name = "numericTextBoxValue";
            this.numericTextBoxValue.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxValue.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Value";
            // 
            // tabControlConstantLine
            // 
            this.tabControlConstantLine.Controls.Add(this.tabPageGeneral);
            this.tabControlConstantLine.Controls.Add(this.tabPageLineStyle);
            this.tabControlConstantLine.Controls.Add(this.tabPageTitle);
            this.tabControlConstantLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlConstantLine.Location = new System.Drawing.Point(0, 0);
            this.tabControlConstantLine.Name = "tabControlConstantLine";
            this.tabControlConstantLine.SelectedIndex = 0;
            this.tabControlConstantLine.Size = new System.Drawing.Size(606, 370);
            this.tabControlConstantLine.TabIndex = 6;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
            this.tabPageGeneral.Controls.Add(this.label4);
            this.tabPageGeneral.Controls.Add(this.checkBoxBlinkOnMouseOver);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxValue);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.checkBoxBehind);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(598, 344);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(115, 74);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 8;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Visible";
            // 
            // checkBoxBlinkOnMouseOver
            // 
            this.checkBoxBlinkOnMouseOver.AutoSize = true;
            this.checkBoxBlinkOnMouseOver.Location = new System.Drawing.Point(115, 28);
            this.checkBoxBlinkOnMouseOver.Name = "checkBoxBlinkOnMouseOver";
            this.checkBoxBlinkOnMouseOver.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBlinkOnMouseOver.TabIndex = 6;
            this.checkBoxBlinkOnMouseOver.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Blink on mouse over";
            // 
            // tabPageLineStyle
            // 
            this.tabPageLineStyle.AutoScroll = true;
            this.tabPageLineStyle.Controls.Add(this.lineStyleEditor);
            this.tabPageLineStyle.Location = new System.Drawing.Point(4, 22);
            this.tabPageLineStyle.Name = "tabPageLineStyle";
            this.tabPageLineStyle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLineStyle.Size = new System.Drawing.Size(598, 344);
            this.tabPageLineStyle.TabIndex = 1;
            this.tabPageLineStyle.Text = "Line style";
            this.tabPageLineStyle.UseVisualStyleBackColor = true;
            // 
            // tabPageTitle
            // 
            this.tabPageTitle.AutoScroll = true;
            this.tabPageTitle.Controls.Add(this.seriesTitleEditor);
            this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitle.Name = "tabPageTitle";
            this.tabPageTitle.Size = new System.Drawing.Size(598, 344);
            this.tabPageTitle.TabIndex = 2;
            this.tabPageTitle.Text = "Title";
            this.tabPageTitle.UseVisualStyleBackColor = true;
            // 
            // seriesTitleEditor
            // 
            this.seriesTitleEditor.AutoScroll = true;
            this.seriesTitleEditor.Location = new System.Drawing.Point(4, 4);
            this.seriesTitleEditor.Name = "seriesTitleEditor";
            this.seriesTitleEditor.Size = new System.Drawing.Size(593, 338);
            this.seriesTitleEditor.TabIndex = 0;
            // 
            // splitContainerConstantLines
            // 
            this.splitContainerConstantLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerConstantLines.Location = new System.Drawing.Point(0, 0);
            this.splitContainerConstantLines.Name = "splitContainerConstantLines";
            // 
            // splitContainerConstantLines.Panel1
            // 
            this.splitContainerConstantLines.Panel1.Controls.Add(this.buttonRemove);
            this.splitContainerConstantLines.Panel1.Controls.Add(this.buttonAdd);
            this.splitContainerConstantLines.Panel1.Controls.Add(this.listBoxConstantLines);
            // 
            // splitContainerConstantLines.Panel2
            // 
            this.splitContainerConstantLines.Panel2.AutoScroll = true;
            this.splitContainerConstantLines.Panel2.Controls.Add(this.tabControlConstantLine);
            this.splitContainerConstantLines.Size = new System.Drawing.Size(778, 370);
            this.splitContainerConstantLines.SplitterDistance = 168;
            this.splitContainerConstantLines.TabIndex = 7;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemove.Location = new System.Drawing.Point(85, 343);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 2;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAdd.Location = new System.Drawing.Point(3, 343);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxConstantLines
            // 
            this.listBoxConstantLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxConstantLines.FormattingEnabled = true;
            this.listBoxConstantLines.IntegralHeight = false;
            this.listBoxConstantLines.Location = new System.Drawing.Point(0, 4);
            this.listBoxConstantLines.Name = "listBoxConstantLines";
            this.listBoxConstantLines.Size = new System.Drawing.Size(166, 333);
            this.listBoxConstantLines.TabIndex = 0;
            this.listBoxConstantLines.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxConstantLine_Format);
            // 
            // ConstantLinesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainerConstantLines);
            this.Name = "ConstantLinesEditor";
            this.Size = new System.Drawing.Size(778, 370);
            this.tabControlConstantLine.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageLineStyle.ResumeLayout(false);
            this.tabPageTitle.ResumeLayout(false);
            this.splitContainerConstantLines.Panel1.ResumeLayout(false);
            this.splitContainerConstantLines.Panel2.ResumeLayout(false);
            this.splitContainerConstantLines.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
