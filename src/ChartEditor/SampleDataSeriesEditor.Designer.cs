namespace Arction.LightningChartBasic.ChartEditor
{
	partial class SampleDataSeriesEditor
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
			this.label21 = new System.Windows.Forms.Label();
			this.checkBoxLineVisible = new System.Windows.Forms.CheckBox();
			this.numericUpDownScrollModePointsKeepLevel = new System.Windows.Forms.NumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.checkBoxPointsVisible = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.tabControlSampleDataSeriesProperties = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.checkBoxVisible = new System.Windows.Forms.CheckBox();
			this.label57 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.checkBoxMouseInteraction = new System.Windows.Forms.CheckBox();
			this.label54 = new System.Windows.Forms.Label();
			this.checkBoxBlinkOnMouseOver = new System.Windows.Forms.CheckBox();
			this.tabPageLineStyle = new System.Windows.Forms.TabPage();
			this.lineStyleEditor = new Arction.LightningChartBasic.ChartEditor.LineStyleEditor();
			this.tabPagePointStyle = new System.Windows.Forms.TabPage();
			this.pointStyleEditor = new Arction.LightningChartBasic.ChartEditor.PointStyleEditor();
			this.tabPageTitle = new System.Windows.Forms.TabPage();
			this.seriesTitleEditorTitle = new Arction.LightningChartBasic.ChartEditor.SeriesTitleEditor();
			this.tabPageValues = new System.Windows.Forms.TabPage();
			this.dataGridViewValues = new System.Windows.Forms.DataGridView();
			this.Sample = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScrollModePointsKeepLevel)).BeginInit();
			this.tabControlSampleDataSeriesProperties.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageLineStyle.SuspendLayout();
			this.tabPagePointStyle.SuspendLayout();
			this.tabPageTitle.SuspendLayout();
			this.tabPageValues.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).BeginInit();
			this.SuspendLayout();
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(3, 149);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(142, 13);
			this.label21.TabIndex = 53;
			this.label21.Text = "Scrollmode points keep level";
			// 
			// checkBoxLineVisible
			// 
			this.checkBoxLineVisible.AutoSize = true;
			this.checkBoxLineVisible.Location = new System.Drawing.Point(156, 44);
			this.checkBoxLineVisible.Name = "checkBoxLineVisible";
			this.checkBoxLineVisible.Size = new System.Drawing.Size(15, 14);
			this.checkBoxLineVisible.TabIndex = 58;
			this.checkBoxLineVisible.UseVisualStyleBackColor = true;
			// 
			// numericUpDownScrollModePointsKeepLevel
			// 
			this.numericUpDownScrollModePointsKeepLevel.Location = new System.Drawing.Point(156, 147);
			this.numericUpDownScrollModePointsKeepLevel.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownScrollModePointsKeepLevel.Name = "numericUpDownScrollModePointsKeepLevel";
			this.numericUpDownScrollModePointsKeepLevel.Size = new System.Drawing.Size(120, 20);
			this.numericUpDownScrollModePointsKeepLevel.TabIndex = 54;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(3, 45);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(59, 13);
			this.label22.TabIndex = 57;
			this.label22.Text = "Line visible";
			// 
			// checkBoxPointsVisible
			// 
			this.checkBoxPointsVisible.AutoSize = true;
			this.checkBoxPointsVisible.Location = new System.Drawing.Point(156, 70);
			this.checkBoxPointsVisible.Name = "checkBoxPointsVisible";
			this.checkBoxPointsVisible.Size = new System.Drawing.Size(15, 14);
			this.checkBoxPointsVisible.TabIndex = 56;
			this.checkBoxPointsVisible.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(3, 71);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(68, 13);
			this.label23.TabIndex = 55;
			this.label23.Text = "Points visible";
			// 
			// tabControlSampleDataSeriesProperties
			// 
			this.tabControlSampleDataSeriesProperties.Controls.Add(this.tabPageGeneral);
			this.tabControlSampleDataSeriesProperties.Controls.Add(this.tabPageLineStyle);
			this.tabControlSampleDataSeriesProperties.Controls.Add(this.tabPagePointStyle);
			this.tabControlSampleDataSeriesProperties.Controls.Add(this.tabPageTitle);
			this.tabControlSampleDataSeriesProperties.Controls.Add(this.tabPageValues);
			this.tabControlSampleDataSeriesProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSampleDataSeriesProperties.Location = new System.Drawing.Point(0, 0);
			this.tabControlSampleDataSeriesProperties.Name = "tabControlSampleDataSeriesProperties";
			this.tabControlSampleDataSeriesProperties.SelectedIndex = 0;
			this.tabControlSampleDataSeriesProperties.Size = new System.Drawing.Size(614, 365);
			this.tabControlSampleDataSeriesProperties.TabIndex = 63;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.AutoScroll = true;
			this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
			this.tabPageGeneral.Controls.Add(this.label57);
			this.tabPageGeneral.Controls.Add(this.label55);
			this.tabPageGeneral.Controls.Add(this.checkBoxMouseInteraction);
			this.tabPageGeneral.Controls.Add(this.label54);
			this.tabPageGeneral.Controls.Add(this.checkBoxBlinkOnMouseOver);
			this.tabPageGeneral.Controls.Add(this.numericUpDownScrollModePointsKeepLevel);
			this.tabPageGeneral.Controls.Add(this.label23);
			this.tabPageGeneral.Controls.Add(this.label21);
			this.tabPageGeneral.Controls.Add(this.checkBoxPointsVisible);
			this.tabPageGeneral.Controls.Add(this.checkBoxLineVisible);
			this.tabPageGeneral.Controls.Add(this.label22);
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
			this.checkBoxVisible.TabIndex = 64;
			this.checkBoxVisible.UseVisualStyleBackColor = true;
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(3, 19);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(37, 13);
			this.label57.TabIndex = 63;
			this.label57.Text = "Visible";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(3, 123);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(91, 13);
			this.label55.TabIndex = 61;
			this.label55.Text = "Mouse interaction";
			// 
			// checkBoxMouseInteraction
			// 
			this.checkBoxMouseInteraction.AutoSize = true;
			this.checkBoxMouseInteraction.Location = new System.Drawing.Point(156, 123);
			this.checkBoxMouseInteraction.Name = "checkBoxMouseInteraction";
			this.checkBoxMouseInteraction.Size = new System.Drawing.Size(15, 14);
			this.checkBoxMouseInteraction.TabIndex = 62;
			this.checkBoxMouseInteraction.UseVisualStyleBackColor = true;
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(3, 97);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(103, 13);
			this.label54.TabIndex = 59;
			this.label54.Text = "Blink on mouse over";
			// 
			// checkBoxBlinkOnMouseOver
			// 
			this.checkBoxBlinkOnMouseOver.AutoSize = true;
			this.checkBoxBlinkOnMouseOver.Location = new System.Drawing.Point(156, 96);
			this.checkBoxBlinkOnMouseOver.Name = "checkBoxBlinkOnMouseOver";
			this.checkBoxBlinkOnMouseOver.Size = new System.Drawing.Size(15, 14);
			this.checkBoxBlinkOnMouseOver.TabIndex = 60;
			this.checkBoxBlinkOnMouseOver.UseVisualStyleBackColor = true;
			// 
			// tabPageLineStyle
			// 
			this.tabPageLineStyle.AutoScroll = true;
			this.tabPageLineStyle.Controls.Add(this.lineStyleEditor);
			this.tabPageLineStyle.Location = new System.Drawing.Point(4, 22);
			this.tabPageLineStyle.Name = "tabPageLineStyle";
			this.tabPageLineStyle.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLineStyle.Size = new System.Drawing.Size(606, 339);
			this.tabPageLineStyle.TabIndex = 1;
			this.tabPageLineStyle.Text = "Line Style";
			this.tabPageLineStyle.UseVisualStyleBackColor = true;
			// 
			// lineStyleEditor
			// 
			this.lineStyleEditor.Location = new System.Drawing.Point(7, 7);
			this.lineStyleEditor.Name = "lineStyleEditor";
			this.lineStyleEditor.Size = new System.Drawing.Size(326, 79);
			this.lineStyleEditor.TabIndex = 0;
			// 
			// tabPagePointStyle
			// 
			this.tabPagePointStyle.AutoScroll = true;
			this.tabPagePointStyle.Controls.Add(this.pointStyleEditor);
			this.tabPagePointStyle.Location = new System.Drawing.Point(4, 22);
			this.tabPagePointStyle.Name = "tabPagePointStyle";
			this.tabPagePointStyle.Size = new System.Drawing.Size(606, 339);
			this.tabPagePointStyle.TabIndex = 2;
			this.tabPagePointStyle.Text = "Point style";
			this.tabPagePointStyle.UseVisualStyleBackColor = true;
			// 
			// pointStyleEditor
			// 
			this.pointStyleEditor.AutoScroll = true;
			this.pointStyleEditor.Location = new System.Drawing.Point(4, 4);
			this.pointStyleEditor.Name = "pointStyleEditor";
			this.pointStyleEditor.Size = new System.Drawing.Size(416, 272);
			this.pointStyleEditor.TabIndex = 0;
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
			this.Sample});
			this.dataGridViewValues.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewValues.Location = new System.Drawing.Point(3, 3);
			this.dataGridViewValues.Name = "dataGridViewValues";
			this.dataGridViewValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewValues.Size = new System.Drawing.Size(600, 333);
			this.dataGridViewValues.TabIndex = 0;
			// 
			// Sample
			// 
			this.Sample.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Sample.HeaderText = "Sample";
			this.Sample.Name = "Sample";
			// 
			// SampleDataSeriesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.tabControlSampleDataSeriesProperties);
			this.Name = "SampleDataSeriesEditor";
			this.Size = new System.Drawing.Size(614, 365);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownScrollModePointsKeepLevel)).EndInit();
			this.tabControlSampleDataSeriesProperties.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.tabPageLineStyle.ResumeLayout(false);
			this.tabPagePointStyle.ResumeLayout(false);
			this.tabPageTitle.ResumeLayout(false);
			this.tabPageValues.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox checkBoxLineVisible;
		private System.Windows.Forms.NumericUpDown numericUpDownScrollModePointsKeepLevel;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.CheckBox checkBoxPointsVisible;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabControl tabControlSampleDataSeriesProperties;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageLineStyle;
		private System.Windows.Forms.TabPage tabPagePointStyle;
		private System.Windows.Forms.TabPage tabPageTitle;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.CheckBox checkBoxBlinkOnMouseOver;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.CheckBox checkBoxMouseInteraction;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.Label label57;
		private SeriesTitleEditor seriesTitleEditorTitle;
		private LineStyleEditor lineStyleEditor;
		private PointStyleEditor pointStyleEditor;
		private System.Windows.Forms.TabPage tabPageValues;
		private System.Windows.Forms.DataGridView dataGridViewValues;
		private System.Windows.Forms.DataGridViewTextBoxColumn Sample;
	}
}
