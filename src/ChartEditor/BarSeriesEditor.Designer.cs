namespace Arction.LightningChartBasic.ChartEditor
{
	partial class BarSeriesEditor
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlBarSeriesProperties = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.checkBoxVisible = new System.Windows.Forms.CheckBox();
			this.labelVisible = new System.Windows.Forms.Label();
			this.checkBoxBlinkOnMouseOver = new System.Windows.Forms.CheckBox();
			this.labelBlinkOnMouseOver = new System.Windows.Forms.Label();
			this.checkBoxMouseInteraction = new System.Windows.Forms.CheckBox();
			this.labelMouseInteraction = new System.Windows.Forms.Label();
			this.numericUpDownBarWidth = new System.Windows.Forms.NumericUpDown();
			this.labelBarWidth = new System.Windows.Forms.Label();
			this.numericTextBoxBorderWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.labelBorderWidth = new System.Windows.Forms.Label();
			this.colorSelectorBorderColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.labelBorderColor = new System.Windows.Forms.Label();
			this.tabPageFill = new System.Windows.Forms.TabPage();
			this.fillEditor = new Arction.LightningChartBasic.ChartEditor.FillEditor();
			this.tabPageShadow = new System.Windows.Forms.TabPage();
			this.shadowEditor = new Arction.LightningChartBasic.ChartEditor.ShadowEditor();
			this.tabPageTitle = new System.Windows.Forms.TabPage();
			this.seriesTitleEditorTitle = new Arction.LightningChartBasic.ChartEditor.SeriesTitleEditor();
			this.tabPageValues = new System.Windows.Forms.TabPage();
			this.dataGridViewValues = new System.Windows.Forms.DataGridView();
			this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BarText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabControlBarSeriesProperties.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBarWidth)).BeginInit();
			this.tabPageFill.SuspendLayout();
			this.tabPageShadow.SuspendLayout();
			this.tabPageTitle.SuspendLayout();
			this.tabPageValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlBarSeriesProperties
			// 
			this.tabControlBarSeriesProperties.Controls.Add(this.tabPageGeneral);
			this.tabControlBarSeriesProperties.Controls.Add(this.tabPageFill);
			this.tabControlBarSeriesProperties.Controls.Add(this.tabPageShadow);
			this.tabControlBarSeriesProperties.Controls.Add(this.tabPageTitle);
			this.tabControlBarSeriesProperties.Controls.Add(this.tabPageValues);
			this.tabControlBarSeriesProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlBarSeriesProperties.Location = new System.Drawing.Point(0, 0);
			this.tabControlBarSeriesProperties.Name = "tabControlBarSeriesProperties";
			this.tabControlBarSeriesProperties.SelectedIndex = 0;
			this.tabControlBarSeriesProperties.Size = new System.Drawing.Size(614, 365);
			this.tabControlBarSeriesProperties.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.AutoScroll = true;
			this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
			this.tabPageGeneral.Controls.Add(this.labelVisible);
			this.tabPageGeneral.Controls.Add(this.checkBoxBlinkOnMouseOver);
			this.tabPageGeneral.Controls.Add(this.labelBlinkOnMouseOver);
			this.tabPageGeneral.Controls.Add(this.checkBoxMouseInteraction);
			this.tabPageGeneral.Controls.Add(this.labelMouseInteraction);
			this.tabPageGeneral.Controls.Add(this.numericUpDownBarWidth);
			this.tabPageGeneral.Controls.Add(this.labelBarWidth);
			this.tabPageGeneral.Controls.Add(this.numericTextBoxBorderWidth);
			this.tabPageGeneral.Controls.Add(this.labelBorderWidth);
			this.tabPageGeneral.Controls.Add(this.colorSelectorBorderColor);
			this.tabPageGeneral.Controls.Add(this.labelBorderColor);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(606, 339);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// checkBoxVisible
			// 
			this.checkBoxVisible.AutoSize = true;
			this.checkBoxVisible.Location = new System.Drawing.Point(156, 18);
			this.checkBoxVisible.Name = "checkBoxVisible";
			this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
			this.checkBoxVisible.TabIndex = 1;
			this.checkBoxVisible.UseVisualStyleBackColor = true;
			// 
			// labelVisible
			// 
			this.labelVisible.AutoSize = true;
			this.labelVisible.Location = new System.Drawing.Point(3, 19);
			this.labelVisible.Name = "labelVisible";
			this.labelVisible.Size = new System.Drawing.Size(37, 13);
			this.labelVisible.TabIndex = 0;
			this.labelVisible.Text = "Visible";
			// 
			// checkBoxBlinkOnMouseOver
			// 
			this.checkBoxBlinkOnMouseOver.AutoSize = true;
			this.checkBoxBlinkOnMouseOver.Location = new System.Drawing.Point(156, 44);
			this.checkBoxBlinkOnMouseOver.Name = "checkBoxBlinkOnMouseOver";
			this.checkBoxBlinkOnMouseOver.Size = new System.Drawing.Size(15, 14);
			this.checkBoxBlinkOnMouseOver.TabIndex = 3;
			this.checkBoxBlinkOnMouseOver.UseVisualStyleBackColor = true;
			// 
			// labelBlinkOnMouseOver
			// 
			this.labelBlinkOnMouseOver.AutoSize = true;
			this.labelBlinkOnMouseOver.Location = new System.Drawing.Point(3, 45);
			this.labelBlinkOnMouseOver.Name = "labelBlinkOnMouseOver";
			this.labelBlinkOnMouseOver.Size = new System.Drawing.Size(103, 13);
			this.labelBlinkOnMouseOver.TabIndex = 2;
			this.labelBlinkOnMouseOver.Text = "Blink on mouse over";
			// 
			// checkBoxMouseInteraction
			// 
			this.checkBoxMouseInteraction.AutoSize = true;
			this.checkBoxMouseInteraction.Location = new System.Drawing.Point(156, 70);
			this.checkBoxMouseInteraction.Name = "checkBoxMouseInteraction";
			this.checkBoxMouseInteraction.Size = new System.Drawing.Size(15, 14);
			this.checkBoxMouseInteraction.TabIndex = 5;
			this.checkBoxMouseInteraction.UseVisualStyleBackColor = true;
			// 
			// labelMouseInteraction
			// 
			this.labelMouseInteraction.AutoSize = true;
			this.labelMouseInteraction.Location = new System.Drawing.Point(3, 71);
			this.labelMouseInteraction.Name = "labelMouseInteraction";
			this.labelMouseInteraction.Size = new System.Drawing.Size(91, 13);
			this.labelMouseInteraction.TabIndex = 4;
			this.labelMouseInteraction.Text = "Mouse interaction";
			// 
			// numericUpDownBarWidth
			// 
			this.numericUpDownBarWidth.Location = new System.Drawing.Point(156, 95);
			this.numericUpDownBarWidth.Maximum = new decimal(new int[] {
			100000,
			0,
			0,
			0});
			this.numericUpDownBarWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownBarWidth.Name = "numericUpDownBarWidth";
			this.numericUpDownBarWidth.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownBarWidth.TabIndex = 7;
			this.numericUpDownBarWidth.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// labelBarWidth
			// 
			this.labelBarWidth.AutoSize = true;
			this.labelBarWidth.Location = new System.Drawing.Point(3, 97);
			this.labelBarWidth.Name = "labelBarWidth";
			this.labelBarWidth.Size = new System.Drawing.Size(53, 13);
			this.labelBarWidth.TabIndex = 6;
			this.labelBarWidth.Text = "Bar width";
			// 
			// numericTextBoxBorderWidth
			// 
			this.numericTextBoxBorderWidth.Location = new System.Drawing.Point(156, 121);
			this.numericTextBoxBorderWidth.Name = "numericTextBoxBorderWidth";
			this.numericTextBoxBorderWidth.Size = new System.Drawing.Size(120, 20);
			this.numericTextBoxBorderWidth.TabIndex = 9;
			// 
			// labelBorderWidth
			// 
			this.labelBorderWidth.AutoSize = true;
			this.labelBorderWidth.Location = new System.Drawing.Point(3, 123);
			this.labelBorderWidth.Name = "labelBorderWidth";
			this.labelBorderWidth.Size = new System.Drawing.Size(67, 13);
			this.labelBorderWidth.TabIndex = 8;
			this.labelBorderWidth.Text = "Border width";
			// 
			// colorSelectorBorderColor
			// 
			this.colorSelectorBorderColor.Location = new System.Drawing.Point(156, 147);
			this.colorSelectorBorderColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorBorderColor.Name = "colorSelectorBorderColor";
			this.colorSelectorBorderColor.Size = new System.Drawing.Size(74, 22);
			this.colorSelectorBorderColor.TabIndex = 11;
			// 
			// labelBorderColor
			// 
			this.labelBorderColor.AutoSize = true;
			this.labelBorderColor.Location = new System.Drawing.Point(3, 150);
			this.labelBorderColor.Name = "labelBorderColor";
			this.labelBorderColor.Size = new System.Drawing.Size(64, 13);
			this.labelBorderColor.TabIndex = 10;
			this.labelBorderColor.Text = "Border color";
			// 
			// tabPageFill
			// 
			this.tabPageFill.AutoScroll = true;
			this.tabPageFill.Controls.Add(this.fillEditor);
			this.tabPageFill.Location = new System.Drawing.Point(4, 22);
			this.tabPageFill.Name = "tabPageFill";
			this.tabPageFill.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFill.Size = new System.Drawing.Size(606, 339);
			this.tabPageFill.TabIndex = 1;
			this.tabPageFill.Text = "Fill";
			this.tabPageFill.UseVisualStyleBackColor = true;
			// 
			// fillEditor
			// 
			this.fillEditor.Location = new System.Drawing.Point(7, 7);
			this.fillEditor.Name = "fillEditor";
			this.fillEditor.Size = new System.Drawing.Size(353, 185);
			this.fillEditor.TabIndex = 0;
			// 
			// tabPageShadow
			// 
			this.tabPageShadow.AutoScroll = true;
			this.tabPageShadow.Controls.Add(this.shadowEditor);
			this.tabPageShadow.Location = new System.Drawing.Point(4, 22);
			this.tabPageShadow.Name = "tabPageShadow";
			this.tabPageShadow.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageShadow.Size = new System.Drawing.Size(606, 339);
			this.tabPageShadow.TabIndex = 2;
			this.tabPageShadow.Text = "Shadow";
			this.tabPageShadow.UseVisualStyleBackColor = true;
			// 
			// shadowEditor
			// 
			this.shadowEditor.Location = new System.Drawing.Point(7, 7);
			this.shadowEditor.Name = "shadowEditor";
			this.shadowEditor.Size = new System.Drawing.Size(159, 121);
			this.shadowEditor.TabIndex = 0;
			// 
			// tabPageTitle
			// 
			this.tabPageTitle.Controls.Add(this.seriesTitleEditorTitle);
			this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
			this.tabPageTitle.Name = "tabPageTitle";
			this.tabPageTitle.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageTitle.Size = new System.Drawing.Size(606, 339);
			this.tabPageTitle.TabIndex = 3;
			this.tabPageTitle.Text = "Title";
			this.tabPageTitle.UseVisualStyleBackColor = true;
			// 
			// seriesTitleEditorTitle
			// 
			this.seriesTitleEditorTitle.AutoScroll = true;
			this.seriesTitleEditorTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.seriesTitleEditorTitle.Location = new System.Drawing.Point(3, 3);
			this.seriesTitleEditorTitle.Name = "seriesTitleEditorTitle";
			this.seriesTitleEditorTitle.Size = new System.Drawing.Size(600, 333);
			this.seriesTitleEditorTitle.TabIndex = 0;
			// 
			// tabPageValues
			// 
			this.tabPageValues.Controls.Add(this.dataGridViewValues);
			this.tabPageValues.Location = new System.Drawing.Point(4, 22);
			this.tabPageValues.Name = "tabPageValues";
			this.tabPageValues.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageValues.Size = new System.Drawing.Size(606, 339);
			this.tabPageValues.TabIndex = 4;
			this.tabPageValues.Text = "Values";
			this.tabPageValues.UseVisualStyleBackColor = true;
			// 
			// dataGridViewValues
			// 
			this.dataGridViewValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.X,
			this.Y,
			this.BarText});
			this.dataGridViewValues.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewValues.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewValues.Name = "dataGridViewValues";
			this.dataGridViewValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewValues.Size = new System.Drawing.Size(600, 333);
			this.dataGridViewValues.TabIndex = 0;
			// 
			// X
			// 
			this.X.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.X.HeaderText = "X";
			this.X.Name = "X";
			// 
			// Y
			// 
			this.Y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Y.HeaderText = "Y";
			this.Y.Name = "Y";
			// 
			// BarText
			// 
			this.BarText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.BarText.HeaderText = "Text";
			this.BarText.Name = "BarText";
			// 
			// BarSeriesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.tabControlBarSeriesProperties);
			this.Name = "BarSeriesEditor";
			this.Size = new System.Drawing.Size(614, 365);
			this.tabControlBarSeriesProperties.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBarWidth)).EndInit();
			this.tabPageFill.ResumeLayout(false);
			this.tabPageShadow.ResumeLayout(false);
			this.tabPageTitle.ResumeLayout(false);
			this.tabPageValues.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControlBarSeriesProperties;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.Label labelVisible;
		private System.Windows.Forms.CheckBox checkBoxBlinkOnMouseOver;
		private System.Windows.Forms.Label labelBlinkOnMouseOver;
		private System.Windows.Forms.CheckBox checkBoxMouseInteraction;
		private System.Windows.Forms.Label labelMouseInteraction;
		private System.Windows.Forms.NumericUpDown numericUpDownBarWidth;
		private System.Windows.Forms.Label labelBarWidth;
		private NumericTextBox numericTextBoxBorderWidth;
		private System.Windows.Forms.Label labelBorderWidth;
		private ColorSelector colorSelectorBorderColor;
		private System.Windows.Forms.Label labelBorderColor;
		private System.Windows.Forms.TabPage tabPageFill;
		private FillEditor fillEditor;
		private System.Windows.Forms.TabPage tabPageShadow;
		private ShadowEditor shadowEditor;
		private System.Windows.Forms.TabPage tabPageTitle;
		private SeriesTitleEditor seriesTitleEditorTitle;
		private System.Windows.Forms.TabPage tabPageValues;
		private System.Windows.Forms.DataGridView dataGridViewValues;
		private System.Windows.Forms.DataGridViewTextBoxColumn X;
		private System.Windows.Forms.DataGridViewTextBoxColumn Y;
		private System.Windows.Forms.DataGridViewTextBoxColumn BarText;
	}
}
