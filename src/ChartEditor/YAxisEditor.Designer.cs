namespace Arction.LightningChartBasic.ChartEditor
{
    partial class YAxisEditor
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
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownPositionOffset = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxHorizontalAlignment = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.tabControlYAxis = new System.Windows.Forms.TabControl();
            this.tabPagePositionAlignment = new System.Windows.Forms.TabPage();
            this.groupBoxScaleNibs = new System.Windows.Forms.GroupBox();
            this.scaleNibsEditor = new global::Arction.LightningChartBasic.ChartEditor.ScaleNibsEditor();
            this.colorSelectorAxisLineColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericTextBoxPosition = new global::Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.checkBoxAllowSeriesDragDrop = new System.Windows.Forms.CheckBox();
            this.numericUpDownAxisLabelTickGap = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownAxisLineThickness = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tabPageTitle = new System.Windows.Forms.TabPage();
            this.axisTitleEditorTitle = new global::Arction.LightningChartBasic.ChartEditor.AxisTitleEditor();
            this.tabPageUnits = new System.Windows.Forms.TabPage();
            this.axisTitleEditorUnits = new global::Arction.LightningChartBasic.ChartEditor.AxisTitleEditor();
            this.tabPageValues = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxAllowAutoYFit = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxReversed = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericTextBoxMaximum = new global::Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.numericTextBoxMinimum = new global::Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.tabPageLabels = new System.Windows.Forms.TabPage();
            this.colorSelectorAxisLabelColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.buttonLabelFont = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.checkBoxLabelsVisible = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxTitleAutoFormatLabels = new System.Windows.Forms.CheckBox();
            this.textBoxTitleLabelsFormat = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDivision = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxDivisionReduction = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.checkBoxKeepDivisionCountOnRangeChange = new System.Windows.Forms.CheckBox();
            this.groupBoxMinorDivision = new System.Windows.Forms.GroupBox();
            this.colorSelectorMinorDivisionTickColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorMinorGridLineColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericUpDownMinorGridDivisionCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinorGridPatternScale = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMinorGridLineStyle = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.checkBoxMinorGridVisible = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBoxMinorTickStyleAlignment = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.checkBoxMinorDivisionTickVisible = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownMinorDivisionTickStyleLineLength = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBoxMajorDivision = new System.Windows.Forms.GroupBox();
            this.colorSelectorMajorGridLineColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorMajorDivisionTickColor = new global::Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericUpDownMajorGridPatternScale = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMajorDivisionCount = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMajorGridLineStyle = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBoxMajorGridVisible = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.numericTextBoxMajorDivisionValue = new global::Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.checkBoxMajorDivisionTickVisible = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.numericUpDownMajorDivTickStyleLineLength = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBoxMajorTickStyleAlignment = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.checkBoxMouseDragSnapToDiv = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkBoxMouseScrolling = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBoxMouseScaling = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.numericTextBoxAutoDivSeparationPercent = new global::Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxAutoDivSpacing = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageMiniScale = new System.Windows.Forms.TabPage();
            this.propertyGridMiniScale = new System.Windows.Forms.PropertyGrid();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPositionOffset)).BeginInit();
            this.tabControlYAxis.SuspendLayout();
            this.tabPagePositionAlignment.SuspendLayout();
            this.groupBoxScaleNibs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLabelTickGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLineThickness)).BeginInit();
            this.tabPageTitle.SuspendLayout();
            this.tabPageUnits.SuspendLayout();
            this.tabPageValues.SuspendLayout();
            this.tabPageLabels.SuspendLayout();
            this.tabPageDivision.SuspendLayout();
            this.groupBoxMinorDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorGridDivisionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorGridPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivisionTickStyleLineLength)).BeginInit();
            this.groupBoxMajorDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorGridPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivisionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivTickStyleLineLength)).BeginInit();
            this.tabPageMiniScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Position (%)";
            // 
            // numericUpDownPositionOffset
            // 
            this.numericUpDownPositionOffset.Location = new System.Drawing.Point(155, 36);
            this.numericUpDownPositionOffset.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPositionOffset.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownPositionOffset.Name = "numericUpDownPositionOffset";
            this.numericUpDownPositionOffset.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPositionOffset.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Position offset";
            // 
            // comboBoxHorizontalAlignment
            // 
            this.comboBoxHorizontalAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHorizontalAlignment.FormattingEnabled = true;
            this.comboBoxHorizontalAlignment.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
            this.comboBoxHorizontalAlignment.Location = new System.Drawing.Point(155, 66);
            this.comboBoxHorizontalAlignment.Name = "comboBoxHorizontalAlignment";
            this.comboBoxHorizontalAlignment.Size = new System.Drawing.Size(60, 21);
            this.comboBoxHorizontalAlignment.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Horizontal alignment";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Visible";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Checked = true;
            this.checkBoxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible.Location = new System.Drawing.Point(155, 97);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 18;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // tabControlYAxis
            // 
            this.tabControlYAxis.Controls.Add(this.tabPagePositionAlignment);
            this.tabControlYAxis.Controls.Add(this.tabPageTitle);
            this.tabControlYAxis.Controls.Add(this.tabPageUnits);
            this.tabControlYAxis.Controls.Add(this.tabPageValues);
            this.tabControlYAxis.Controls.Add(this.tabPageLabels);
            this.tabControlYAxis.Controls.Add(this.tabPageDivision);
            this.tabControlYAxis.Controls.Add(this.tabPageMiniScale);
            this.tabControlYAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlYAxis.Location = new System.Drawing.Point(0, 0);
            this.tabControlYAxis.Name = "tabControlYAxis";
            this.tabControlYAxis.SelectedIndex = 0;
            this.tabControlYAxis.Size = new System.Drawing.Size(717, 403);
            this.tabControlYAxis.TabIndex = 25;
            // 
            // tabPagePositionAlignment
            // 
            this.tabPagePositionAlignment.AutoScroll = true;
            this.tabPagePositionAlignment.Controls.Add(this.groupBoxScaleNibs);
            this.tabPagePositionAlignment.Controls.Add(this.colorSelectorAxisLineColor);
            this.tabPagePositionAlignment.Controls.Add(this.numericTextBoxPosition);
            this.tabPagePositionAlignment.Controls.Add(this.label52);
            this.tabPagePositionAlignment.Controls.Add(this.checkBoxAllowSeriesDragDrop);
            this.tabPagePositionAlignment.Controls.Add(this.numericUpDownAxisLabelTickGap);
            this.tabPagePositionAlignment.Controls.Add(this.label25);
            this.tabPagePositionAlignment.Controls.Add(this.numericUpDownAxisLineThickness);
            this.tabPagePositionAlignment.Controls.Add(this.label24);
            this.tabPagePositionAlignment.Controls.Add(this.label23);
            this.tabPagePositionAlignment.Controls.Add(this.label4);
            this.tabPagePositionAlignment.Controls.Add(this.checkBoxVisible);
            this.tabPagePositionAlignment.Controls.Add(this.label9);
            this.tabPagePositionAlignment.Controls.Add(this.numericUpDownPositionOffset);
            this.tabPagePositionAlignment.Controls.Add(this.label5);
            this.tabPagePositionAlignment.Controls.Add(this.comboBoxHorizontalAlignment);
            this.tabPagePositionAlignment.Controls.Add(this.label6);
            this.tabPagePositionAlignment.Location = new System.Drawing.Point(4, 22);
            this.tabPagePositionAlignment.Name = "tabPagePositionAlignment";
            this.tabPagePositionAlignment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositionAlignment.Size = new System.Drawing.Size(709, 377);
            this.tabPagePositionAlignment.TabIndex = 0;
            this.tabPagePositionAlignment.Text = "Position/Alignment";
            this.tabPagePositionAlignment.UseVisualStyleBackColor = true;
            // 
            // groupBoxScaleNibs
            // 
            this.groupBoxScaleNibs.Controls.Add(this.scaleNibsEditor);
            this.groupBoxScaleNibs.Location = new System.Drawing.Point(240, 6);
            this.groupBoxScaleNibs.Name = "groupBoxScaleNibs";
            this.groupBoxScaleNibs.Size = new System.Drawing.Size(156, 95);
            this.groupBoxScaleNibs.TabIndex = 30;
            this.groupBoxScaleNibs.TabStop = false;
            this.groupBoxScaleNibs.Text = "Scale nibs";
            // 
            // scaleNibsEditor
            // 
            this.scaleNibsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleNibsEditor.Location = new System.Drawing.Point(3, 16);
            this.scaleNibsEditor.Name = "scaleNibsEditor";
            this.scaleNibsEditor.Size = new System.Drawing.Size(150, 76);
            this.scaleNibsEditor.TabIndex = 29;
            // 
            // colorSelectorAxisLineColor
            // 
            this.colorSelectorAxisLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorAxisLineColor.Location = new System.Drawing.Point(155, 122);
            this.colorSelectorAxisLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorAxisLineColor.Name = "colorSelectorAxisLineColor";
            this.colorSelectorAxisLineColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorAxisLineColor.TabIndex = 28;
            // 
            // numericTextBoxPosition
            // 
            this.numericTextBoxPosition.Location = new System.Drawing.Point(155, 10);
            this.numericTextBoxPosition.Name = "numericTextBoxPosition";
            this.numericTextBoxPosition.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxPosition.TabIndex = 27;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 209);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(112, 13);
            this.label52.TabIndex = 26;
            this.label52.Text = "Allow series drag/drop";
            // 
            // checkBoxAllowSeriesDragDrop
            // 
            this.checkBoxAllowSeriesDragDrop.AutoSize = true;
            this.checkBoxAllowSeriesDragDrop.Checked = true;
            this.checkBoxAllowSeriesDragDrop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowSeriesDragDrop.Location = new System.Drawing.Point(155, 212);
            this.checkBoxAllowSeriesDragDrop.Name = "checkBoxAllowSeriesDragDrop";
            this.checkBoxAllowSeriesDragDrop.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAllowSeriesDragDrop.TabIndex = 25;
            this.checkBoxAllowSeriesDragDrop.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAxisLabelTickGap
            // 
            this.numericUpDownAxisLabelTickGap.Location = new System.Drawing.Point(155, 179);
            this.numericUpDownAxisLabelTickGap.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAxisLabelTickGap.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownAxisLabelTickGap.Name = "numericUpDownAxisLabelTickGap";
            this.numericUpDownAxisLabelTickGap.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownAxisLabelTickGap.TabIndex = 24;
            this.numericUpDownAxisLabelTickGap.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 181);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 13);
            this.label25.TabIndex = 23;
            this.label25.Text = "Axis label tick gap";
            // 
            // numericUpDownAxisLineThickness
            // 
            this.numericUpDownAxisLineThickness.Location = new System.Drawing.Point(155, 153);
            this.numericUpDownAxisLineThickness.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownAxisLineThickness.Name = "numericUpDownAxisLineThickness";
            this.numericUpDownAxisLineThickness.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownAxisLineThickness.TabIndex = 22;
            this.numericUpDownAxisLineThickness.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 153);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(93, 13);
            this.label24.TabIndex = 21;
            this.label24.Text = "Axis line thickness";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 125);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(71, 13);
            this.label23.TabIndex = 19;
            this.label23.Text = "Axis line color";
            // 
            // tabPageTitle
            // 
            this.tabPageTitle.AutoScroll = true;
            this.tabPageTitle.Controls.Add(this.axisTitleEditorTitle);
            this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitle.Name = "tabPageTitle";
            this.tabPageTitle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTitle.Size = new System.Drawing.Size(709, 377);
            this.tabPageTitle.TabIndex = 1;
            this.tabPageTitle.Text = "Title";
            this.tabPageTitle.UseVisualStyleBackColor = true;
            // 
            // axisTitleEditorTitle
            // 
            this.axisTitleEditorTitle.AutoScroll = true;
            this.axisTitleEditorTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisTitleEditorTitle.Location = new System.Drawing.Point(3, 3);
            this.axisTitleEditorTitle.Name = "axisTitleEditorTitle";
            this.axisTitleEditorTitle.Size = new System.Drawing.Size(703, 371);
            this.axisTitleEditorTitle.TabIndex = 49;
            // 
            // tabPageUnits
            // 
            this.tabPageUnits.AutoScroll = true;
            this.tabPageUnits.Controls.Add(this.axisTitleEditorUnits);
            this.tabPageUnits.Location = new System.Drawing.Point(4, 22);
            this.tabPageUnits.Name = "tabPageUnits";
            this.tabPageUnits.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnits.Size = new System.Drawing.Size(709, 377);
            this.tabPageUnits.TabIndex = 2;
            this.tabPageUnits.Text = "Units";
            this.tabPageUnits.UseVisualStyleBackColor = true;
            // 
            // axisTitleEditorUnits
            // 
            this.axisTitleEditorUnits.AutoScroll = true;
            this.axisTitleEditorUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axisTitleEditorUnits.Location = new System.Drawing.Point(3, 3);
            this.axisTitleEditorUnits.Name = "axisTitleEditorUnits";
            this.axisTitleEditorUnits.Size = new System.Drawing.Size(703, 371);
            this.axisTitleEditorUnits.TabIndex = 0;
            // 
            // tabPageValues
            // 
            this.tabPageValues.AutoScroll = true;
            this.tabPageValues.Controls.Add(this.label2);
            this.tabPageValues.Controls.Add(this.checkBoxAllowAutoYFit);
            this.tabPageValues.Controls.Add(this.label3);
            this.tabPageValues.Controls.Add(this.checkBoxReversed);
            this.tabPageValues.Controls.Add(this.label8);
            this.tabPageValues.Controls.Add(this.label7);
            this.tabPageValues.Controls.Add(this.numericTextBoxMaximum);
            this.tabPageValues.Controls.Add(this.numericTextBoxMinimum);
            this.tabPageValues.Location = new System.Drawing.Point(4, 22);
            this.tabPageValues.Name = "tabPageValues";
            this.tabPageValues.Size = new System.Drawing.Size(709, 377);
            this.tabPageValues.TabIndex = 5;
            this.tabPageValues.Text = "Values";
            this.tabPageValues.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Allow auto Y fit";
            // 
            // checkBoxAllowAutoYFit
            // 
            this.checkBoxAllowAutoYFit.AutoSize = true;
            this.checkBoxAllowAutoYFit.Checked = true;
            this.checkBoxAllowAutoYFit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAllowAutoYFit.Location = new System.Drawing.Point(102, 96);
            this.checkBoxAllowAutoYFit.Name = "checkBoxAllowAutoYFit";
            this.checkBoxAllowAutoYFit.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAllowAutoYFit.TabIndex = 31;
            this.checkBoxAllowAutoYFit.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Reversed";
            // 
            // checkBoxReversed
            // 
            this.checkBoxReversed.AutoSize = true;
            this.checkBoxReversed.Location = new System.Drawing.Point(102, 69);
            this.checkBoxReversed.Name = "checkBoxReversed";
            this.checkBoxReversed.Size = new System.Drawing.Size(15, 14);
            this.checkBoxReversed.TabIndex = 30;
            this.checkBoxReversed.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "Maximum";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Minimum";
            // 
            // numericTextBoxMaximum
            // 
            this.numericTextBoxMaximum.Location = new System.Drawing.Point(102, 39);
            this.numericTextBoxMaximum.Name = "numericTextBoxMaximum";
            this.numericTextBoxMaximum.Size = new System.Drawing.Size(91, 20);
            this.numericTextBoxMaximum.TabIndex = 27;
            // 
            // numericTextBoxMinimum
            // 
            this.numericTextBoxMinimum.Location = new System.Drawing.Point(102, 12);
            this.numericTextBoxMinimum.Name = "numericTextBoxMinimum";
            this.numericTextBoxMinimum.Size = new System.Drawing.Size(91, 20);
            this.numericTextBoxMinimum.TabIndex = 26;
            // 
            // tabPageLabels
            // 
            this.tabPageLabels.AutoScroll = true;
            this.tabPageLabels.Controls.Add(this.colorSelectorAxisLabelColor);
            this.tabPageLabels.Controls.Add(this.buttonLabelFont);
            this.tabPageLabels.Controls.Add(this.label55);
            this.tabPageLabels.Controls.Add(this.label54);
            this.tabPageLabels.Controls.Add(this.checkBoxLabelsVisible);
            this.tabPageLabels.Controls.Add(this.label26);
            this.tabPageLabels.Controls.Add(this.label12);
            this.tabPageLabels.Controls.Add(this.checkBoxTitleAutoFormatLabels);
            this.tabPageLabels.Controls.Add(this.textBoxTitleLabelsFormat);
            this.tabPageLabels.Controls.Add(this.label1);
            this.tabPageLabels.Location = new System.Drawing.Point(4, 22);
            this.tabPageLabels.Name = "tabPageLabels";
            this.tabPageLabels.Size = new System.Drawing.Size(709, 377);
            this.tabPageLabels.TabIndex = 4;
            this.tabPageLabels.Text = "Labels";
            this.tabPageLabels.UseVisualStyleBackColor = true;
            // 
            // colorSelectorAxisLabelColor
            // 
            this.colorSelectorAxisLabelColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorAxisLabelColor.Location = new System.Drawing.Point(112, 120);
            this.colorSelectorAxisLabelColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorAxisLabelColor.Name = "colorSelectorAxisLabelColor";
            this.colorSelectorAxisLabelColor.Size = new System.Drawing.Size(126, 22);
            this.colorSelectorAxisLabelColor.TabIndex = 59;
            // 
            // buttonLabelFont
            // 
            this.buttonLabelFont.Location = new System.Drawing.Point(112, 90);
            this.buttonLabelFont.Name = "buttonLabelFont";
            this.buttonLabelFont.Size = new System.Drawing.Size(126, 23);
            this.buttonLabelFont.TabIndex = 58;
            this.buttonLabelFont.UseVisualStyleBackColor = true;
            this.buttonLabelFont.Click += new System.EventHandler(this.buttonLabelFont_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(3, 95);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(59, 13);
            this.label55.TabIndex = 57;
            this.label55.Text = "Labels font";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(3, 124);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(64, 13);
            this.label54.TabIndex = 55;
            this.label54.Text = "Labels color";
            // 
            // checkBoxLabelsVisible
            // 
            this.checkBoxLabelsVisible.AutoSize = true;
            this.checkBoxLabelsVisible.Checked = true;
            this.checkBoxLabelsVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLabelsVisible.Location = new System.Drawing.Point(112, 8);
            this.checkBoxLabelsVisible.Name = "checkBoxLabelsVisible";
            this.checkBoxLabelsVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLabelsVisible.TabIndex = 54;
            this.checkBoxLabelsVisible.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 13);
            this.label26.TabIndex = 53;
            this.label26.Text = "Labels visible";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "Autoformat labels";
            // 
            // checkBoxTitleAutoFormatLabels
            // 
            this.checkBoxTitleAutoFormatLabels.AutoSize = true;
            this.checkBoxTitleAutoFormatLabels.Checked = true;
            this.checkBoxTitleAutoFormatLabels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTitleAutoFormatLabels.Location = new System.Drawing.Point(112, 37);
            this.checkBoxTitleAutoFormatLabels.Name = "checkBoxTitleAutoFormatLabels";
            this.checkBoxTitleAutoFormatLabels.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTitleAutoFormatLabels.TabIndex = 51;
            this.checkBoxTitleAutoFormatLabels.UseVisualStyleBackColor = true;
            // 
            // textBoxTitleLabelsFormat
            // 
            this.textBoxTitleLabelsFormat.Location = new System.Drawing.Point(112, 63);
            this.textBoxTitleLabelsFormat.Name = "textBoxTitleLabelsFormat";
            this.textBoxTitleLabelsFormat.Size = new System.Drawing.Size(56, 20);
            this.textBoxTitleLabelsFormat.TabIndex = 49;
            this.textBoxTitleLabelsFormat.Text = "0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 50;
            this.label1.Text = "Labels format";
            // 
            // tabPageDivision
            // 
            this.tabPageDivision.AutoScroll = true;
            this.tabPageDivision.Controls.Add(this.label13);
            this.tabPageDivision.Controls.Add(this.checkBoxDivisionReduction);
            this.tabPageDivision.Controls.Add(this.label53);
            this.tabPageDivision.Controls.Add(this.checkBoxKeepDivisionCountOnRangeChange);
            this.tabPageDivision.Controls.Add(this.groupBoxMinorDivision);
            this.tabPageDivision.Controls.Add(this.groupBoxMajorDivision);
            this.tabPageDivision.Controls.Add(this.checkBoxMouseDragSnapToDiv);
            this.tabPageDivision.Controls.Add(this.label29);
            this.tabPageDivision.Controls.Add(this.checkBoxMouseScrolling);
            this.tabPageDivision.Controls.Add(this.label28);
            this.tabPageDivision.Controls.Add(this.checkBoxMouseScaling);
            this.tabPageDivision.Controls.Add(this.label27);
            this.tabPageDivision.Controls.Add(this.numericTextBoxAutoDivSeparationPercent);
            this.tabPageDivision.Controls.Add(this.label11);
            this.tabPageDivision.Controls.Add(this.checkBoxAutoDivSpacing);
            this.tabPageDivision.Controls.Add(this.label10);
            this.tabPageDivision.Location = new System.Drawing.Point(4, 22);
            this.tabPageDivision.Name = "tabPageDivision";
            this.tabPageDivision.Size = new System.Drawing.Size(709, 377);
            this.tabPageDivision.TabIndex = 3;
            this.tabPageDivision.Text = "Division/Grid";
            this.tabPageDivision.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 13);
            this.label13.TabIndex = 60;
            this.label13.Text = "Division reduction";
            // 
            // checkBoxDivisionReduction
            // 
            this.checkBoxDivisionReduction.AutoSize = true;
            this.checkBoxDivisionReduction.Location = new System.Drawing.Point(193, 71);
            this.checkBoxDivisionReduction.Name = "checkBoxDivisionReduction";
            this.checkBoxDivisionReduction.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDivisionReduction.TabIndex = 59;
            this.checkBoxDivisionReduction.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 51);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(184, 13);
            this.label53.TabIndex = 58;
            this.label53.Text = "Keep division count on range change";
            // 
            // checkBoxKeepDivisionCountOnRangeChange
            // 
            this.checkBoxKeepDivisionCountOnRangeChange.AutoSize = true;
            this.checkBoxKeepDivisionCountOnRangeChange.Location = new System.Drawing.Point(193, 53);
            this.checkBoxKeepDivisionCountOnRangeChange.Name = "checkBoxKeepDivisionCountOnRangeChange";
            this.checkBoxKeepDivisionCountOnRangeChange.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeepDivisionCountOnRangeChange.TabIndex = 57;
            this.checkBoxKeepDivisionCountOnRangeChange.UseVisualStyleBackColor = true;
            // 
            // groupBoxMinorDivision
            // 
            this.groupBoxMinorDivision.Controls.Add(this.colorSelectorMinorDivisionTickColor);
            this.groupBoxMinorDivision.Controls.Add(this.colorSelectorMinorGridLineColor);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorGridDivisionCount);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorGridPatternScale);
            this.groupBoxMinorDivision.Controls.Add(this.comboBoxMinorGridLineStyle);
            this.groupBoxMinorDivision.Controls.Add(this.label49);
            this.groupBoxMinorDivision.Controls.Add(this.label47);
            this.groupBoxMinorDivision.Controls.Add(this.label45);
            this.groupBoxMinorDivision.Controls.Add(this.label43);
            this.groupBoxMinorDivision.Controls.Add(this.checkBoxMinorGridVisible);
            this.groupBoxMinorDivision.Controls.Add(this.label40);
            this.groupBoxMinorDivision.Controls.Add(this.comboBoxMinorTickStyleAlignment);
            this.groupBoxMinorDivision.Controls.Add(this.label37);
            this.groupBoxMinorDivision.Controls.Add(this.label34);
            this.groupBoxMinorDivision.Controls.Add(this.checkBoxMinorDivisionTickVisible);
            this.groupBoxMinorDivision.Controls.Add(this.label35);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorDivisionTickStyleLineLength);
            this.groupBoxMinorDivision.Controls.Add(this.label36);
            this.groupBoxMinorDivision.Location = new System.Drawing.Point(250, 92);
            this.groupBoxMinorDivision.Name = "groupBoxMinorDivision";
            this.groupBoxMinorDivision.Size = new System.Drawing.Size(212, 277);
            this.groupBoxMinorDivision.TabIndex = 56;
            this.groupBoxMinorDivision.TabStop = false;
            this.groupBoxMinorDivision.Text = "Minor division";
            // 
            // colorSelectorMinorDivisionTickColor
            // 
            this.colorSelectorMinorDivisionTickColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMinorDivisionTickColor.Location = new System.Drawing.Point(123, 94);
            this.colorSelectorMinorDivisionTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMinorDivisionTickColor.Name = "colorSelectorMinorDivisionTickColor";
            this.colorSelectorMinorDivisionTickColor.Size = new System.Drawing.Size(77, 22);
            this.colorSelectorMinorDivisionTickColor.TabIndex = 65;
            // 
            // colorSelectorMinorGridLineColor
            // 
            this.colorSelectorMinorGridLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMinorGridLineColor.Location = new System.Drawing.Point(123, 169);
            this.colorSelectorMinorGridLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMinorGridLineColor.Name = "colorSelectorMinorGridLineColor";
            this.colorSelectorMinorGridLineColor.Size = new System.Drawing.Size(77, 22);
            this.colorSelectorMinorGridLineColor.TabIndex = 64;
            // 
            // numericUpDownMinorGridDivisionCount
            // 
            this.numericUpDownMinorGridDivisionCount.Location = new System.Drawing.Point(123, 22);
            this.numericUpDownMinorGridDivisionCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMinorGridDivisionCount.Name = "numericUpDownMinorGridDivisionCount";
            this.numericUpDownMinorGridDivisionCount.Size = new System.Drawing.Size(77, 20);
            this.numericUpDownMinorGridDivisionCount.TabIndex = 63;
            // 
            // numericUpDownMinorGridPatternScale
            // 
            this.numericUpDownMinorGridPatternScale.Location = new System.Drawing.Point(123, 221);
            this.numericUpDownMinorGridPatternScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMinorGridPatternScale.Name = "numericUpDownMinorGridPatternScale";
            this.numericUpDownMinorGridPatternScale.Size = new System.Drawing.Size(77, 20);
            this.numericUpDownMinorGridPatternScale.TabIndex = 62;
            this.numericUpDownMinorGridPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxMinorGridLineStyle
            // 
            this.comboBoxMinorGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinorGridLineStyle.FormattingEnabled = true;
            this.comboBoxMinorGridLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxMinorGridLineStyle.Location = new System.Drawing.Point(123, 196);
            this.comboBoxMinorGridLineStyle.Name = "comboBoxMinorGridLineStyle";
            this.comboBoxMinorGridLineStyle.Size = new System.Drawing.Size(77, 21);
            this.comboBoxMinorGridLineStyle.TabIndex = 48;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(7, 199);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(81, 13);
            this.label49.TabIndex = 47;
            this.label49.Text = "Grid line pattern";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(7, 224);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 13);
            this.label47.TabIndex = 46;
            this.label47.Text = "Grid pattern scale";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(7, 174);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(71, 13);
            this.label45.TabIndex = 44;
            this.label45.Text = "Grid line color";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 149);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(58, 13);
            this.label43.TabIndex = 43;
            this.label43.Text = "Grid visible";
            // 
            // checkBoxMinorGridVisible
            // 
            this.checkBoxMinorGridVisible.AutoSize = true;
            this.checkBoxMinorGridVisible.Checked = true;
            this.checkBoxMinorGridVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMinorGridVisible.Location = new System.Drawing.Point(123, 149);
            this.checkBoxMinorGridVisible.Name = "checkBoxMinorGridVisible";
            this.checkBoxMinorGridVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMinorGridVisible.TabIndex = 61;
            this.checkBoxMinorGridVisible.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(7, 24);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(74, 13);
            this.label40.TabIndex = 38;
            this.label40.Text = "Division count";
            // 
            // comboBoxMinorTickStyleAlignment
            // 
            this.comboBoxMinorTickStyleAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinorTickStyleAlignment.FormattingEnabled = true;
            this.comboBoxMinorTickStyleAlignment.Items.AddRange(new object[] {
            "Near",
            "Center",
            "Far"});
            this.comboBoxMinorTickStyleAlignment.Location = new System.Drawing.Point(123, 121);
            this.comboBoxMinorTickStyleAlignment.Name = "comboBoxMinorTickStyleAlignment";
            this.comboBoxMinorTickStyleAlignment.Size = new System.Drawing.Size(77, 21);
            this.comboBoxMinorTickStyleAlignment.TabIndex = 58;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(7, 124);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 13);
            this.label37.TabIndex = 57;
            this.label37.Text = "Tick style alignment";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(7, 99);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(54, 13);
            this.label34.TabIndex = 31;
            this.label34.Text = "Tick color";
            // 
            // checkBoxMinorDivisionTickVisible
            // 
            this.checkBoxMinorDivisionTickVisible.AutoSize = true;
            this.checkBoxMinorDivisionTickVisible.Checked = true;
            this.checkBoxMinorDivisionTickVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMinorDivisionTickVisible.Location = new System.Drawing.Point(123, 74);
            this.checkBoxMinorDivisionTickVisible.Name = "checkBoxMinorDivisionTickVisible";
            this.checkBoxMinorDivisionTickVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxMinorDivisionTickVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMinorDivisionTickVisible.TabIndex = 30;
            this.checkBoxMinorDivisionTickVisible.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(7, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 13);
            this.label35.TabIndex = 29;
            this.label35.Text = "Tick visible";
            // 
            // numericUpDownMinorDivisionTickStyleLineLength
            // 
            this.numericUpDownMinorDivisionTickStyleLineLength.Location = new System.Drawing.Point(123, 47);
            this.numericUpDownMinorDivisionTickStyleLineLength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMinorDivisionTickStyleLineLength.Name = "numericUpDownMinorDivisionTickStyleLineLength";
            this.numericUpDownMinorDivisionTickStyleLineLength.Size = new System.Drawing.Size(77, 20);
            this.numericUpDownMinorDivisionTickStyleLineLength.TabIndex = 28;
            this.numericUpDownMinorDivisionTickStyleLineLength.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(7, 49);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 13);
            this.label36.TabIndex = 27;
            this.label36.Text = "Tick style line length";
            // 
            // groupBoxMajorDivision
            // 
            this.groupBoxMajorDivision.Controls.Add(this.colorSelectorMajorGridLineColor);
            this.groupBoxMajorDivision.Controls.Add(this.colorSelectorMajorDivisionTickColor);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorGridPatternScale);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorDivisionCount);
            this.groupBoxMajorDivision.Controls.Add(this.comboBoxMajorGridLineStyle);
            this.groupBoxMajorDivision.Controls.Add(this.label48);
            this.groupBoxMajorDivision.Controls.Add(this.label46);
            this.groupBoxMajorDivision.Controls.Add(this.label44);
            this.groupBoxMajorDivision.Controls.Add(this.label42);
            this.groupBoxMajorDivision.Controls.Add(this.checkBoxMajorGridVisible);
            this.groupBoxMajorDivision.Controls.Add(this.label41);
            this.groupBoxMajorDivision.Controls.Add(this.numericTextBoxMajorDivisionValue);
            this.groupBoxMajorDivision.Controls.Add(this.label38);
            this.groupBoxMajorDivision.Controls.Add(this.label32);
            this.groupBoxMajorDivision.Controls.Add(this.checkBoxMajorDivisionTickVisible);
            this.groupBoxMajorDivision.Controls.Add(this.label31);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorDivTickStyleLineLength);
            this.groupBoxMajorDivision.Controls.Add(this.label30);
            this.groupBoxMajorDivision.Controls.Add(this.comboBoxMajorTickStyleAlignment);
            this.groupBoxMajorDivision.Controls.Add(this.label33);
            this.groupBoxMajorDivision.Location = new System.Drawing.Point(3, 92);
            this.groupBoxMajorDivision.Name = "groupBoxMajorDivision";
            this.groupBoxMajorDivision.Size = new System.Drawing.Size(226, 277);
            this.groupBoxMajorDivision.TabIndex = 55;
            this.groupBoxMajorDivision.TabStop = false;
            this.groupBoxMajorDivision.Text = "Major division";
            // 
            // colorSelectorMajorGridLineColor
            // 
            this.colorSelectorMajorGridLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMajorGridLineColor.Location = new System.Drawing.Point(128, 192);
            this.colorSelectorMajorGridLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMajorGridLineColor.Name = "colorSelectorMajorGridLineColor";
            this.colorSelectorMajorGridLineColor.Size = new System.Drawing.Size(80, 22);
            this.colorSelectorMajorGridLineColor.TabIndex = 51;
            // 
            // colorSelectorMajorDivisionTickColor
            // 
            this.colorSelectorMajorDivisionTickColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMajorDivisionTickColor.Location = new System.Drawing.Point(128, 118);
            this.colorSelectorMajorDivisionTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMajorDivisionTickColor.Name = "colorSelectorMajorDivisionTickColor";
            this.colorSelectorMajorDivisionTickColor.Size = new System.Drawing.Size(80, 22);
            this.colorSelectorMajorDivisionTickColor.TabIndex = 50;
            // 
            // numericUpDownMajorGridPatternScale
            // 
            this.numericUpDownMajorGridPatternScale.Location = new System.Drawing.Point(128, 247);
            this.numericUpDownMajorGridPatternScale.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownMajorGridPatternScale.Name = "numericUpDownMajorGridPatternScale";
            this.numericUpDownMajorGridPatternScale.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMajorGridPatternScale.TabIndex = 49;
            this.numericUpDownMajorGridPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownMajorDivisionCount
            // 
            this.numericUpDownMajorDivisionCount.Location = new System.Drawing.Point(128, 47);
            this.numericUpDownMajorDivisionCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMajorDivisionCount.Name = "numericUpDownMajorDivisionCount";
            this.numericUpDownMajorDivisionCount.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMajorDivisionCount.TabIndex = 48;
            this.numericUpDownMajorDivisionCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // comboBoxMajorGridLineStyle
            // 
            this.comboBoxMajorGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMajorGridLineStyle.FormattingEnabled = true;
            this.comboBoxMajorGridLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxMajorGridLineStyle.Location = new System.Drawing.Point(128, 221);
            this.comboBoxMajorGridLineStyle.Name = "comboBoxMajorGridLineStyle";
            this.comboBoxMajorGridLineStyle.Size = new System.Drawing.Size(80, 21);
            this.comboBoxMajorGridLineStyle.TabIndex = 47;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 224);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(81, 13);
            this.label48.TabIndex = 46;
            this.label48.Text = "Grid line pattern";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(5, 249);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(90, 13);
            this.label46.TabIndex = 45;
            this.label46.Text = "Grid pattern scale";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 199);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(71, 13);
            this.label44.TabIndex = 43;
            this.label44.Text = "Grid line color";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 174);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(58, 13);
            this.label42.TabIndex = 42;
            this.label42.Text = "Grid visible";
            // 
            // checkBoxMajorGridVisible
            // 
            this.checkBoxMajorGridVisible.AutoSize = true;
            this.checkBoxMajorGridVisible.Checked = true;
            this.checkBoxMajorGridVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMajorGridVisible.Location = new System.Drawing.Point(128, 173);
            this.checkBoxMajorGridVisible.Name = "checkBoxMajorGridVisible";
            this.checkBoxMajorGridVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMajorGridVisible.TabIndex = 41;
            this.checkBoxMajorGridVisible.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 49);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 13);
            this.label41.TabIndex = 39;
            this.label41.Text = "Division count";
            // 
            // numericTextBoxMajorDivisionValue
            // 
            this.numericTextBoxMajorDivisionValue.Location = new System.Drawing.Point(128, 21);
            this.numericTextBoxMajorDivisionValue.Name = "numericTextBoxMajorDivisionValue";
            this.numericTextBoxMajorDivisionValue.Size = new System.Drawing.Size(80, 20);
            this.numericTextBoxMajorDivisionValue.TabIndex = 36;
            this.numericTextBoxMajorDivisionValue.Text = "1";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 24);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(73, 13);
            this.label38.TabIndex = 35;
            this.label38.Text = "Division value";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 124);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(54, 13);
            this.label32.TabIndex = 31;
            this.label32.Text = "Tick color";
            // 
            // checkBoxMajorDivisionTickVisible
            // 
            this.checkBoxMajorDivisionTickVisible.AutoSize = true;
            this.checkBoxMajorDivisionTickVisible.Checked = true;
            this.checkBoxMajorDivisionTickVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMajorDivisionTickVisible.Location = new System.Drawing.Point(128, 99);
            this.checkBoxMajorDivisionTickVisible.Name = "checkBoxMajorDivisionTickVisible";
            this.checkBoxMajorDivisionTickVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxMajorDivisionTickVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMajorDivisionTickVisible.TabIndex = 30;
            this.checkBoxMajorDivisionTickVisible.UseVisualStyleBackColor = true;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(5, 99);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 29;
            this.label31.Text = "Tick visible";
            // 
            // numericUpDownMajorDivTickStyleLineLength
            // 
            this.numericUpDownMajorDivTickStyleLineLength.Location = new System.Drawing.Point(128, 72);
            this.numericUpDownMajorDivTickStyleLineLength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMajorDivTickStyleLineLength.Name = "numericUpDownMajorDivTickStyleLineLength";
            this.numericUpDownMajorDivTickStyleLineLength.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMajorDivTickStyleLineLength.TabIndex = 28;
            this.numericUpDownMajorDivTickStyleLineLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 74);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(103, 13);
            this.label30.TabIndex = 27;
            this.label30.Text = "Tick style line length";
            // 
            // comboBoxMajorTickStyleAlignment
            // 
            this.comboBoxMajorTickStyleAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMajorTickStyleAlignment.FormattingEnabled = true;
            this.comboBoxMajorTickStyleAlignment.Items.AddRange(new object[] {
            "Near",
            "Center",
            "Far"});
            this.comboBoxMajorTickStyleAlignment.Location = new System.Drawing.Point(128, 146);
            this.comboBoxMajorTickStyleAlignment.Name = "comboBoxMajorTickStyleAlignment";
            this.comboBoxMajorTickStyleAlignment.Size = new System.Drawing.Size(80, 21);
            this.comboBoxMajorTickStyleAlignment.TabIndex = 34;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(5, 149);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 13);
            this.label33.TabIndex = 33;
            this.label33.Text = "Tick style alignment";
            // 
            // checkBoxMouseDragSnapToDiv
            // 
            this.checkBoxMouseDragSnapToDiv.AutoSize = true;
            this.checkBoxMouseDragSnapToDiv.Location = new System.Drawing.Point(403, 57);
            this.checkBoxMouseDragSnapToDiv.Name = "checkBoxMouseDragSnapToDiv";
            this.checkBoxMouseDragSnapToDiv.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseDragSnapToDiv.TabIndex = 54;
            this.checkBoxMouseDragSnapToDiv.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(256, 57);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(118, 13);
            this.label29.TabIndex = 53;
            this.label29.Text = "Mouse drag snap to div";
            // 
            // checkBoxMouseScrolling
            // 
            this.checkBoxMouseScrolling.AutoSize = true;
            this.checkBoxMouseScrolling.Checked = true;
            this.checkBoxMouseScrolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMouseScrolling.Location = new System.Drawing.Point(403, 33);
            this.checkBoxMouseScrolling.Name = "checkBoxMouseScrolling";
            this.checkBoxMouseScrolling.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseScrolling.TabIndex = 52;
            this.checkBoxMouseScrolling.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(256, 33);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 13);
            this.label28.TabIndex = 51;
            this.label28.Text = "Mouse scrolling";
            // 
            // checkBoxMouseScaling
            // 
            this.checkBoxMouseScaling.AutoSize = true;
            this.checkBoxMouseScaling.Checked = true;
            this.checkBoxMouseScaling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMouseScaling.Location = new System.Drawing.Point(403, 9);
            this.checkBoxMouseScaling.Name = "checkBoxMouseScaling";
            this.checkBoxMouseScaling.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseScaling.TabIndex = 50;
            this.checkBoxMouseScaling.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(256, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(75, 13);
            this.label27.TabIndex = 49;
            this.label27.Text = "Mouse scaling";
            // 
            // numericTextBoxAutoDivSeparationPercent
            // 
            this.numericTextBoxAutoDivSeparationPercent.Location = new System.Drawing.Point(193, 27);
            this.numericTextBoxAutoDivSeparationPercent.Name = "numericTextBoxAutoDivSeparationPercent";
            this.numericTextBoxAutoDivSeparationPercent.Size = new System.Drawing.Size(36, 20);
            this.numericTextBoxAutoDivSeparationPercent.TabIndex = 25;
            this.numericTextBoxAutoDivSeparationPercent.Text = "50";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Auto div separation percent";
            // 
            // checkBoxAutoDivSpacing
            // 
            this.checkBoxAutoDivSpacing.AutoSize = true;
            this.checkBoxAutoDivSpacing.Checked = true;
            this.checkBoxAutoDivSpacing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoDivSpacing.Location = new System.Drawing.Point(193, 10);
            this.checkBoxAutoDivSpacing.Name = "checkBoxAutoDivSpacing";
            this.checkBoxAutoDivSpacing.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoDivSpacing.TabIndex = 24;
            this.checkBoxAutoDivSpacing.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Auto div spacing";
            // 
            // tabPageMiniScale
            // 
            this.tabPageMiniScale.Controls.Add(this.propertyGridMiniScale);
            this.tabPageMiniScale.Location = new System.Drawing.Point(4, 22);
            this.tabPageMiniScale.Name = "tabPageMiniScale";
            this.tabPageMiniScale.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMiniScale.Size = new System.Drawing.Size(709, 377);
            this.tabPageMiniScale.TabIndex = 6;
            this.tabPageMiniScale.Text = "Mini scale";
            this.tabPageMiniScale.UseVisualStyleBackColor = true;
            // 
            // propertyGridMiniScale
            // 
            this.propertyGridMiniScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridMiniScale.Location = new System.Drawing.Point(3, 3);
            this.propertyGridMiniScale.Name = "propertyGridMiniScale";
            this.propertyGridMiniScale.Size = new System.Drawing.Size(703, 371);
            this.propertyGridMiniScale.TabIndex = 0;
            // 
            // YAxisEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControlYAxis);
            this.Name = "YAxisEditor";
            this.Size = new System.Drawing.Size(717, 403);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPositionOffset)).EndInit();
            this.tabControlYAxis.ResumeLayout(false);
            this.tabPagePositionAlignment.ResumeLayout(false);
            this.tabPagePositionAlignment.PerformLayout();
            this.groupBoxScaleNibs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLabelTickGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAxisLineThickness)).EndInit();
            this.tabPageTitle.ResumeLayout(false);
            this.tabPageUnits.ResumeLayout(false);
            this.tabPageValues.ResumeLayout(false);
            this.tabPageValues.PerformLayout();
            this.tabPageLabels.ResumeLayout(false);
            this.tabPageLabels.PerformLayout();
            this.tabPageDivision.ResumeLayout(false);
            this.tabPageDivision.PerformLayout();
            this.groupBoxMinorDivision.ResumeLayout(false);
            this.groupBoxMinorDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorGridDivisionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorGridPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivisionTickStyleLineLength)).EndInit();
            this.groupBoxMajorDivision.ResumeLayout(false);
            this.groupBoxMajorDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorGridPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivisionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivTickStyleLineLength)).EndInit();
            this.tabPageMiniScale.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownPositionOffset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxHorizontalAlignment;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.TabControl tabControlYAxis;
        private System.Windows.Forms.TabPage tabPagePositionAlignment;
        private System.Windows.Forms.TabPage tabPageTitle;
        private System.Windows.Forms.TabPage tabPageUnits;
        private System.Windows.Forms.TabPage tabPageDivision;
        private System.Windows.Forms.Label label11;
        private global::Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxAutoDivSeparationPercent;
        private System.Windows.Forms.CheckBox checkBoxAutoDivSpacing;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownAxisLineThickness;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownAxisLabelTickGap;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numericUpDownMajorDivTickStyleLineLength;
        private System.Windows.Forms.CheckBox checkBoxMajorDivisionTickVisible;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBoxMajorTickStyleAlignment;
        private System.Windows.Forms.CheckBox checkBoxMouseScrolling;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBoxMouseScaling;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBoxMouseDragSnapToDiv;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBoxMajorDivision;
        private System.Windows.Forms.GroupBox groupBoxMinorDivision;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox checkBoxMinorDivisionTickVisible;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numericUpDownMinorDivisionTickStyleLineLength;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBoxMinorTickStyleAlignment;
        private System.Windows.Forms.Label label37;
        private global::Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxMajorDivisionValue;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox checkBoxMinorGridVisible;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox checkBoxMajorGridVisible;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox comboBoxMinorGridLineStyle;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox comboBoxMajorGridLineStyle;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox checkBoxAllowSeriesDragDrop;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox checkBoxKeepDivisionCountOnRangeChange;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.NumericUpDown numericUpDownMajorDivisionCount;
        private System.Windows.Forms.NumericUpDown numericUpDownMajorGridPatternScale;
        private System.Windows.Forms.NumericUpDown numericUpDownMinorGridPatternScale;
        private System.Windows.Forms.NumericUpDown numericUpDownMinorGridDivisionCount;
        private global::Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxPosition;
        private global::Arction.LightningChartBasic.ChartEditor.AxisTitleEditor axisTitleEditorTitle;
        private System.Windows.Forms.TabPage tabPageLabels;
        private System.Windows.Forms.Button buttonLabelFont;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox checkBoxLabelsVisible;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBoxTitleAutoFormatLabels;
        private System.Windows.Forms.TextBox textBoxTitleLabelsFormat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageValues;
        private global::Arction.LightningChartBasic.ChartEditor.AxisTitleEditor axisTitleEditorUnits;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxAllowAutoYFit;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxReversed;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private global::Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxMaximum;
        private global::Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxMinimum;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorAxisLabelColor;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorMajorGridLineColor;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorMajorDivisionTickColor;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorMinorDivisionTickColor;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorMinorGridLineColor;
        private global::Arction.LightningChartBasic.ChartEditor.ColorSelector colorSelectorAxisLineColor;
        private System.Windows.Forms.GroupBox groupBoxScaleNibs;
        private global::Arction.LightningChartBasic.ChartEditor.ScaleNibsEditor scaleNibsEditor;
        private System.Windows.Forms.TabPage tabPageMiniScale;
        private System.Windows.Forms.PropertyGrid propertyGridMiniScale;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxDivisionReduction;
    }
}
