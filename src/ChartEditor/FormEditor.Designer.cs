namespace Arction.LightningChartBasic.ChartEditor
{
    partial class FormEditor
    {
        
        private void InitializeComponent()
        {
            this.tabControlAxisProperties = new System.Windows.Forms.TabControl();
            this.tabPageSeriesEditor = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listBoxSeriesEditorYAxes = new System.Windows.Forms.ListBox();
            this.label82 = new System.Windows.Forms.Label();
            this.seriesEditor = new Arction.LightningChartBasic.ChartEditor.SeriesEditor();
            this.label83 = new System.Windows.Forms.Label();
            this.tabPageXAxis = new System.Windows.Forms.TabPage();
            this.tabControlXAxisProperties = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxScaleNibsEditorXAxis = new System.Windows.Forms.GroupBox();
            this.scaleNibsEditorXAxis = new Arction.LightningChartBasic.ChartEditor.ScaleNibsEditor();
            this.colorSelectorAxisColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.groupBoxLabels = new System.Windows.Forms.GroupBox();
            this.colorSelectorLabelsColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.buttonLabelsFont = new System.Windows.Forms.Button();
            this.textBoxLabelsNumberFormat = new System.Windows.Forms.TextBox();
            this.comboBoxLabelsPosition = new System.Windows.Forms.ComboBox();
            this.numericUpDownLabelsTickGap = new System.Windows.Forms.NumericUpDown();
            this.textBoxLabelsTimeFormat = new System.Windows.Forms.TextBox();
            this.checkBoxLabelsVisible = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxLabelsAutoFormat = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.label80 = new System.Windows.Forms.Label();
            this.comboBoxVerticalAlign = new System.Windows.Forms.ComboBox();
            this.label79 = new System.Windows.Forms.Label();
            this.comboBoxValueType = new System.Windows.Forms.ComboBox();
            this.numericTextBoxSweepingGap = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkBoxAllowSeriesDragDrop = new System.Windows.Forms.CheckBox();
            this.numericTextBoxSteppingInterval = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.numericTextBoxAutoDivSeparationPercent = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBoxAutoDivSpacing = new System.Windows.Forms.CheckBox();
            this.comboBoxScrollMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericTextBoxScrollingGap = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.numericTextBoxPosition = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.checkBoxMouseScrolling = new System.Windows.Forms.CheckBox();
            this.numericUpDownXAxisThickness = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxMouseScaling = new System.Windows.Forms.CheckBox();
            this.checkBoxKeepDivisionCountOnRangeChange = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxMouseDragSnapToDiv = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numericTextBoxMinimum = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.numericTextBoxMaximum = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPageTitle = new System.Windows.Forms.TabPage();
            this.axisTitleEditorTitle = new Arction.LightningChartBasic.ChartEditor.AxisTitleEditor();
            this.tabPageDivisions = new System.Windows.Forms.TabPage();
            this.groupBoxMajorDivision = new System.Windows.Forms.GroupBox();
            this.colorSelectorMajorDivGridLineColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorMajorDivisionTickColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericUpDownMajorDivGridPatternScale = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMajorDivCount = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMajorDivGridLineStyle = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBoxMajorDivGridVisible = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.checkBoxMajorDivisionTickVisible = new System.Windows.Forms.CheckBox();
            this.textBoxMajorDivisionValue = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.numericUpDownMajorDivTickStyleLineLength = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBoxMajorDivTickStyleAlignment = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBoxMinorDivision = new System.Windows.Forms.GroupBox();
            this.colorSelectorMinorDivGridLineColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorMinorDivisionTickColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericUpDownMinorDivGridDivisionCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMinorDivGridPatternScale = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMinorDivGridLineStyle = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.checkBoxMinorDivGridVisible = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBoxMinorDivTickStyleAlignment = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.checkBoxMinorDivisionTickVisible = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.numericUpDownMinorDivisionTickStyleLineLength = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.tabPageTriggering = new System.Windows.Forms.TabPage();
            this.comboBoxTriggeringSeriesType = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.numericUpDownTriggeringLineSeriesIndex = new System.Windows.Forms.NumericUpDown();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.checkBoxTriggeringActive = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.groupBoxXAxisStaticMinorGridOptions = new System.Windows.Forms.GroupBox();
            this.colorSelectorTriggeringStaticMinorGridOptionsColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.checkBoxTriggeringStaticMinorGridOptionsVisible = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.comboBoxTriggeringStaticMinorGridOptionsPattern = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.checkBoxTriggeringStaticMinorGridOptionsBehind = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBoxStaticMajorGridOptions = new System.Windows.Forms.GroupBox();
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.checkBoxTriggeringStaticMajorGridOptionsVisible = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBoxTriggeringStaticMajorGridOptionsPattern = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind = new System.Windows.Forms.CheckBox();
            this.label50 = new System.Windows.Forms.Label();
            this.comboBoxTriggeringEdge = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.numericTextBoxTriggeringLevel = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.numericTextBoxTriggeringXPosition = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.tabPageUnits = new System.Windows.Forms.TabPage();
            this.axisTitleEditorUnits = new Arction.LightningChartBasic.ChartEditor.AxisTitleEditor();
            this.tabPageYAxes = new System.Windows.Forms.TabPage();
            this.splitContainerYAxes = new System.Windows.Forms.SplitContainer();
            this.listBoxYAxes = new System.Windows.Forms.ListBox();
            this.buttonRemoveYAxis = new System.Windows.Forms.Button();
            this.buttonAddYAxis = new System.Windows.Forms.Button();
            this.yAxisEditor = new Arction.LightningChartBasic.ChartEditor.YAxisEditor();
            this.tabPageLegendBox = new System.Windows.Forms.TabPage();
            this.colorSelectorLegendBoxItemColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorLegendBoxCheckmarkColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorLegendBoxCheckBoxColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorLegendBoxCategoryColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorLegendBoxBorderColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.label99 = new System.Windows.Forms.Label();
            this.checkBoxLegendBoxVisible = new System.Windows.Forms.CheckBox();
            this.label98 = new System.Windows.Forms.Label();
            this.checkBoxLegendBoxUseSeriesTitlesColors = new System.Windows.Forms.CheckBox();
            this.label97 = new System.Windows.Forms.Label();
            this.checkBoxLegendBoxShowCheckboxes = new System.Windows.Forms.CheckBox();
            this.label96 = new System.Windows.Forms.Label();
            this.comboBoxLegendBoxPosition = new System.Windows.Forms.ComboBox();
            this.numericUpDownLegendBoxOffsetY = new System.Windows.Forms.NumericUpDown();
            this.label95 = new System.Windows.Forms.Label();
            this.numericUpDownLegendBoxOffsetX = new System.Windows.Forms.NumericUpDown();
            this.label94 = new System.Windows.Forms.Label();
            this.comboBoxLegendBoxLayout = new System.Windows.Forms.ComboBox();
            this.label93 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.buttonLegendBoxItemFont = new System.Windows.Forms.Button();
            this.label92 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.buttonLegendBoxCategoryFont = new System.Windows.Forms.Button();
            this.label87 = new System.Windows.Forms.Label();
            this.comboBoxLegendBoxCategorization = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.numericUpDownLegendBoxBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.groupBoxLegendBoxFillEditor = new System.Windows.Forms.GroupBox();
            this.fillEditorLegendBox = new Arction.LightningChartBasic.ChartEditor.FillEditor();
            this.shadowEditorLegendBox = new Arction.LightningChartBasic.ChartEditor.ShadowEditor();
            this.tabPageOverlayLabels = new System.Windows.Forms.TabPage();
            this.overlayLabelEditor = new Arction.LightningChartBasic.ChartEditor.OverlayLabelEditor();
            this.tabPageChartGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxChartZoom = new System.Windows.Forms.GroupBox();
            this.groupBoxZoomRectLine = new System.Windows.Forms.GroupBox();
            this.colorSelectorChartZoomRectLineColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericTextBoxChartZoomRectLineWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.numericUpDownChartZoomRectLineScale = new System.Windows.Forms.NumericUpDown();
            this.label110 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.comboBoxChartZoomRectangleLinePattern = new System.Windows.Forms.ComboBox();
            this.label108 = new System.Windows.Forms.Label();
            this.comboBoxChartZoomRectangleAntialiasing = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.numericTextBoxChartZoomFactor = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.numericUpDownStackedYAxesGap = new System.Windows.Forms.NumericUpDown();
            this.label105 = new System.Windows.Forms.Label();
            this.groupBoxChartTitle = new System.Windows.Forms.GroupBox();
            this.colorSelectorChartTitleColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonChartTitleFont = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.checkBoxChartTitleVisible = new System.Windows.Forms.CheckBox();
            this.textBoxChartTitleText = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.borderEditorChartTitleBorder = new Arction.LightningChartBasic.ChartEditor.BorderEditor();
            this.comboBoxTitleAlign = new System.Windows.Forms.ComboBox();
            this.label100 = new System.Windows.Forms.Label();
            this.numericTextBoxTitleAngle = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.groupBoxTitleFill = new System.Windows.Forms.GroupBox();
            this.fillEditorChartTitle = new Arction.LightningChartBasic.ChartEditor.FillEditor();
            this.shadowEditorChartTitle = new Arction.LightningChartBasic.ChartEditor.ShadowEditor();
            this.tabPageBands = new System.Windows.Forms.TabPage();
            this.splitContainerBands = new System.Windows.Forms.SplitContainer();
            this.label67 = new System.Windows.Forms.Label();
            this.listBoxBandsYAxes = new System.Windows.Forms.ListBox();
            this.bandsEditor = new Arction.LightningChartBasic.ChartEditor.BandsEditor();
            this.tabPageConstantLines = new System.Windows.Forms.TabPage();
            this.splitContainerConstantLines = new System.Windows.Forms.SplitContainer();
            this.label68 = new System.Windows.Forms.Label();
            this.listBoxConstantLinesYAxes = new System.Windows.Forms.ListBox();
            this.constantLinesEditor = new Arction.LightningChartBasic.ChartEditor.ConstantLinesEditor();
            this.tabPageScrollBar = new System.Windows.Forms.TabPage();
            this.scrollBarEditor = new Arction.LightningChartBasic.ChartEditor.ScrollBarEditor();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.checkBoxAutoApply = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.checkBoxDivisionReduction = new System.Windows.Forms.CheckBox();
            this.tabControlAxisProperties.SuspendLayout();
            this.tabPageSeriesEditor.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPageXAxis.SuspendLayout();
            this.tabControlXAxisProperties.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxScaleNibsEditorXAxis.SuspendLayout();
            this.groupBoxLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelsTickGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXAxisThickness)).BeginInit();
            this.tabPageTitle.SuspendLayout();
            this.tabPageDivisions.SuspendLayout();
            this.groupBoxMajorDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivGridPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivTickStyleLineLength)).BeginInit();
            this.groupBoxMinorDivision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivGridDivisionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivGridPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivisionTickStyleLineLength)).BeginInit();
            this.tabPageTriggering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringLineSeriesIndex)).BeginInit();
            this.groupBoxXAxisStaticMinorGridOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount)).BeginInit();
            this.groupBoxStaticMajorGridOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount)).BeginInit();
            this.tabPageUnits.SuspendLayout();
            this.tabPageYAxes.SuspendLayout();
            this.splitContainerYAxes.Panel1.SuspendLayout();
            this.splitContainerYAxes.Panel2.SuspendLayout();
            this.splitContainerYAxes.SuspendLayout();
            this.tabPageLegendBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxBorderWidth)).BeginInit();
            this.groupBoxLegendBoxFillEditor.SuspendLayout();
            this.tabPageOverlayLabels.SuspendLayout();
            this.tabPageChartGeneral.SuspendLayout();
            this.groupBoxChartZoom.SuspendLayout();
            this.groupBoxZoomRectLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChartZoomRectLineScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStackedYAxesGap)).BeginInit();
            this.groupBoxChartTitle.SuspendLayout();
            this.groupBoxTitleFill.SuspendLayout();
            this.tabPageBands.SuspendLayout();
            this.splitContainerBands.Panel1.SuspendLayout();
            this.splitContainerBands.Panel2.SuspendLayout();
            this.splitContainerBands.SuspendLayout();
            this.tabPageConstantLines.SuspendLayout();
            this.splitContainerConstantLines.Panel1.SuspendLayout();
            this.splitContainerConstantLines.Panel2.SuspendLayout();
            this.splitContainerConstantLines.SuspendLayout();
            this.tabPageScrollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlAxisProperties
            // 
            this.tabControlAxisProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlAxisProperties.Controls.Add(this.tabPageSeriesEditor);
            this.tabControlAxisProperties.Controls.Add(this.tabPageXAxis);
            this.tabControlAxisProperties.Controls.Add(this.tabPageYAxes);
            this.tabControlAxisProperties.Controls.Add(this.tabPageLegendBox);
            this.tabControlAxisProperties.Controls.Add(this.tabPageOverlayLabels);
            this.tabControlAxisProperties.Controls.Add(this.tabPageChartGeneral);
            this.tabControlAxisProperties.Controls.Add(this.tabPageBands);
            this.tabControlAxisProperties.Controls.Add(this.tabPageConstantLines);
            this.tabControlAxisProperties.Controls.Add(this.tabPageScrollBar);
            this.tabControlAxisProperties.Location = new System.Drawing.Point(0, 0);
            this.tabControlAxisProperties.Name = "tabControlAxisProperties";
            this.tabControlAxisProperties.SelectedIndex = 0;
            this.tabControlAxisProperties.Size = new System.Drawing.Size(924, 483);
            this.tabControlAxisProperties.TabIndex = 0;
            // 
            // tabPageSeriesEditor
            // 
            this.tabPageSeriesEditor.AutoScroll = true;
            this.tabPageSeriesEditor.Controls.Add(this.splitContainer2);
            this.tabPageSeriesEditor.Location = new System.Drawing.Point(4, 22);
            this.tabPageSeriesEditor.Name = "tabPageSeriesEditor";
            this.tabPageSeriesEditor.Size = new System.Drawing.Size(916, 457);
            this.tabPageSeriesEditor.TabIndex = 2;
            this.tabPageSeriesEditor.Text = "Series editor";
            this.tabPageSeriesEditor.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.listBoxSeriesEditorYAxes);
            this.splitContainer2.Panel1.Controls.Add(this.label82);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.seriesEditor);
            this.splitContainer2.Panel2.Controls.Add(this.label83);
            this.splitContainer2.Size = new System.Drawing.Size(916, 457);
            this.splitContainer2.SplitterDistance = 129;
            this.splitContainer2.TabIndex = 5;
            // 
            // listBoxSeriesEditorYAxes
            // 
            this.listBoxSeriesEditorYAxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxSeriesEditorYAxes.FormattingEnabled = true;
            this.listBoxSeriesEditorYAxes.HorizontalScrollbar = true;
            this.listBoxSeriesEditorYAxes.IntegralHeight = false;
            this.listBoxSeriesEditorYAxes.Location = new System.Drawing.Point(3, 19);
            this.listBoxSeriesEditorYAxes.MinimumSize = new System.Drawing.Size(25, 4);
            this.listBoxSeriesEditorYAxes.Name = "listBoxSeriesEditorYAxes";
            this.listBoxSeriesEditorYAxes.Size = new System.Drawing.Size(123, 435);
            this.listBoxSeriesEditorYAxes.TabIndex = 1;
            this.listBoxSeriesEditorYAxes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxYAxes_Format);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(5, 3);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(39, 13);
            this.label82.TabIndex = 2;
            this.label82.Text = "Y axes";
            // 
            // seriesEditor
            // 
            this.seriesEditor.AutoScroll = true;
            this.seriesEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriesEditor.Location = new System.Drawing.Point(0, 0);
            this.seriesEditor.Name = "seriesEditor";
            this.seriesEditor.Size = new System.Drawing.Size(783, 457);
            this.seriesEditor.TabIndex = 0;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(3, 3);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(36, 13);
            this.label83.TabIndex = 4;
            this.label83.Text = "Series";
            // 
            // tabPageXAxis
            // 
            this.tabPageXAxis.AutoScroll = true;
            this.tabPageXAxis.Controls.Add(this.tabControlXAxisProperties);
            this.tabPageXAxis.Location = new System.Drawing.Point(4, 22);
            this.tabPageXAxis.Name = "tabPageXAxis";
            this.tabPageXAxis.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageXAxis.Size = new System.Drawing.Size(916, 457);
            this.tabPageXAxis.TabIndex = 0;
            this.tabPageXAxis.Text = "X Axis";
            this.tabPageXAxis.UseVisualStyleBackColor = true;
            // 
            // tabControlXAxisProperties
            // 
            this.tabControlXAxisProperties.Controls.Add(this.tabPageGeneral);
            this.tabControlXAxisProperties.Controls.Add(this.tabPageTitle);
            this.tabControlXAxisProperties.Controls.Add(this.tabPageDivisions);
            this.tabControlXAxisProperties.Controls.Add(this.tabPageTriggering);
            this.tabControlXAxisProperties.Controls.Add(this.tabPageUnits);
            this.tabControlXAxisProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlXAxisProperties.Location = new System.Drawing.Point(3, 3);
            this.tabControlXAxisProperties.Margin = new System.Windows.Forms.Padding(1);
            this.tabControlXAxisProperties.Name = "tabControlXAxisProperties";
            this.tabControlXAxisProperties.SelectedIndex = 0;
            this.tabControlXAxisProperties.Size = new System.Drawing.Size(910, 451);
            this.tabControlXAxisProperties.TabIndex = 78;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.Controls.Add(this.label69);
            this.tabPageGeneral.Controls.Add(this.checkBoxDivisionReduction);
            this.tabPageGeneral.Controls.Add(this.groupBoxScaleNibsEditorXAxis);
            this.tabPageGeneral.Controls.Add(this.colorSelectorAxisColor);
            this.tabPageGeneral.Controls.Add(this.groupBoxLabels);
            this.tabPageGeneral.Controls.Add(this.label81);
            this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
            this.tabPageGeneral.Controls.Add(this.label80);
            this.tabPageGeneral.Controls.Add(this.comboBoxVerticalAlign);
            this.tabPageGeneral.Controls.Add(this.label79);
            this.tabPageGeneral.Controls.Add(this.comboBoxValueType);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxSweepingGap);
            this.tabPageGeneral.Controls.Add(this.label29);
            this.tabPageGeneral.Controls.Add(this.checkBoxAllowSeriesDragDrop);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxSteppingInterval);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.label28);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxAutoDivSeparationPercent);
            this.tabPageGeneral.Controls.Add(this.label27);
            this.tabPageGeneral.Controls.Add(this.checkBoxAutoDivSpacing);
            this.tabPageGeneral.Controls.Add(this.comboBoxScrollMode);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxScrollingGap);
            this.tabPageGeneral.Controls.Add(this.label4);
            this.tabPageGeneral.Controls.Add(this.label26);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxPosition);
            this.tabPageGeneral.Controls.Add(this.label25);
            this.tabPageGeneral.Controls.Add(this.label10);
            this.tabPageGeneral.Controls.Add(this.label24);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseScrolling);
            this.tabPageGeneral.Controls.Add(this.numericUpDownXAxisThickness);
            this.tabPageGeneral.Controls.Add(this.label23);
            this.tabPageGeneral.Controls.Add(this.label11);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseScaling);
            this.tabPageGeneral.Controls.Add(this.checkBoxKeepDivisionCountOnRangeChange);
            this.tabPageGeneral.Controls.Add(this.label22);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseDragSnapToDiv);
            this.tabPageGeneral.Controls.Add(this.label12);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxMinimum);
            this.tabPageGeneral.Controls.Add(this.label21);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxMaximum);
            this.tabPageGeneral.Controls.Add(this.label20);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Margin = new System.Windows.Forms.Padding(1);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(902, 425);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxScaleNibsEditorXAxis
            // 
            this.groupBoxScaleNibsEditorXAxis.Controls.Add(this.scaleNibsEditorXAxis);
            this.groupBoxScaleNibsEditorXAxis.Location = new System.Drawing.Point(432, 7);
            this.groupBoxScaleNibsEditorXAxis.Name = "groupBoxScaleNibsEditorXAxis";
            this.groupBoxScaleNibsEditorXAxis.Size = new System.Drawing.Size(145, 98);
            this.groupBoxScaleNibsEditorXAxis.TabIndex = 87;
            this.groupBoxScaleNibsEditorXAxis.TabStop = false;
            this.groupBoxScaleNibsEditorXAxis.Text = "Scale nibs";
            // 
            // scaleNibsEditorXAxis
            // 
            this.scaleNibsEditorXAxis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleNibsEditorXAxis.Location = new System.Drawing.Point(3, 16);
            this.scaleNibsEditorXAxis.Name = "scaleNibsEditorXAxis";
            this.scaleNibsEditorXAxis.Size = new System.Drawing.Size(139, 79);
            this.scaleNibsEditorXAxis.TabIndex = 86;
            // 
            // colorSelectorAxisColor
            // 
            this.colorSelectorAxisColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorAxisColor.Location = new System.Drawing.Point(366, 334);
            this.colorSelectorAxisColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorAxisColor.Name = "colorSelectorAxisColor";
            this.colorSelectorAxisColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorAxisColor.TabIndex = 85;
            // 
            // groupBoxLabels
            // 
            this.groupBoxLabels.Controls.Add(this.colorSelectorLabelsColor);
            this.groupBoxLabels.Controls.Add(this.buttonLabelsFont);
            this.groupBoxLabels.Controls.Add(this.textBoxLabelsNumberFormat);
            this.groupBoxLabels.Controls.Add(this.comboBoxLabelsPosition);
            this.groupBoxLabels.Controls.Add(this.numericUpDownLabelsTickGap);
            this.groupBoxLabels.Controls.Add(this.textBoxLabelsTimeFormat);
            this.groupBoxLabels.Controls.Add(this.checkBoxLabelsVisible);
            this.groupBoxLabels.Controls.Add(this.label13);
            this.groupBoxLabels.Controls.Add(this.label18);
            this.groupBoxLabels.Controls.Add(this.label17);
            this.groupBoxLabels.Controls.Add(this.label16);
            this.groupBoxLabels.Controls.Add(this.label19);
            this.groupBoxLabels.Controls.Add(this.label15);
            this.groupBoxLabels.Controls.Add(this.label14);
            this.groupBoxLabels.Controls.Add(this.checkBoxLabelsAutoFormat);
            this.groupBoxLabels.Controls.Add(this.label9);
            this.groupBoxLabels.Location = new System.Drawing.Point(236, 7);
            this.groupBoxLabels.Name = "groupBoxLabels";
            this.groupBoxLabels.Size = new System.Drawing.Size(190, 226);
            this.groupBoxLabels.TabIndex = 84;
            this.groupBoxLabels.TabStop = false;
            this.groupBoxLabels.Text = "Labels";
            // 
            // colorSelectorLabelsColor
            // 
            this.colorSelectorLabelsColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLabelsColor.Location = new System.Drawing.Point(121, 90);
            this.colorSelectorLabelsColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLabelsColor.Name = "colorSelectorLabelsColor";
            this.colorSelectorLabelsColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorLabelsColor.TabIndex = 30;
            // 
            // buttonLabelsFont
            // 
            this.buttonLabelsFont.Location = new System.Drawing.Point(40, 116);
            this.buttonLabelsFont.Name = "buttonLabelsFont";
            this.buttonLabelsFont.Size = new System.Drawing.Size(141, 23);
            this.buttonLabelsFont.TabIndex = 19;
            this.buttonLabelsFont.UseVisualStyleBackColor = true;
            this.buttonLabelsFont.Click += new System.EventHandler(this.buttonLabelsFont_Click);
            // 
            // textBoxLabelsNumberFormat
            // 
            this.textBoxLabelsNumberFormat.Location = new System.Drawing.Point(121, 145);
            this.textBoxLabelsNumberFormat.Name = "textBoxLabelsNumberFormat";
            this.textBoxLabelsNumberFormat.Size = new System.Drawing.Size(60, 20);
            this.textBoxLabelsNumberFormat.TabIndex = 21;
            this.textBoxLabelsNumberFormat.Text = "0.0";
            // 
            // comboBoxLabelsPosition
            // 
            this.comboBoxLabelsPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelsPosition.FormattingEnabled = true;
            this.comboBoxLabelsPosition.Items.AddRange(new object[] {
            "Near",
            "Center",
            "Far"});
            this.comboBoxLabelsPosition.Location = new System.Drawing.Point(121, 64);
            this.comboBoxLabelsPosition.Name = "comboBoxLabelsPosition";
            this.comboBoxLabelsPosition.Size = new System.Drawing.Size(60, 21);
            this.comboBoxLabelsPosition.TabIndex = 22;
            // 
            // numericUpDownLabelsTickGap
            // 
            this.numericUpDownLabelsTickGap.Location = new System.Drawing.Point(121, 197);
            this.numericUpDownLabelsTickGap.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownLabelsTickGap.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownLabelsTickGap.Name = "numericUpDownLabelsTickGap";
            this.numericUpDownLabelsTickGap.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownLabelsTickGap.TabIndex = 28;
            // 
            // textBoxLabelsTimeFormat
            // 
            this.textBoxLabelsTimeFormat.Location = new System.Drawing.Point(121, 171);
            this.textBoxLabelsTimeFormat.Name = "textBoxLabelsTimeFormat";
            this.textBoxLabelsTimeFormat.Size = new System.Drawing.Size(60, 20);
            this.textBoxLabelsTimeFormat.TabIndex = 25;
            this.textBoxLabelsTimeFormat.Text = "0.0";
            // 
            // checkBoxLabelsVisible
            // 
            this.checkBoxLabelsVisible.AutoSize = true;
            this.checkBoxLabelsVisible.Location = new System.Drawing.Point(121, 24);
            this.checkBoxLabelsVisible.Name = "checkBoxLabelsVisible";
            this.checkBoxLabelsVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLabelsVisible.TabIndex = 26;
            this.checkBoxLabelsVisible.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 95);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Color";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "Visible";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 174);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Time format";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 23;
            this.label16.Text = "Position";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 199);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 13);
            this.label19.TabIndex = 29;
            this.label19.Text = "Tick gap";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 148);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Number format";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 121);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Font";
            // 
            // checkBoxLabelsAutoFormat
            // 
            this.checkBoxLabelsAutoFormat.AutoSize = true;
            this.checkBoxLabelsAutoFormat.Location = new System.Drawing.Point(121, 44);
            this.checkBoxLabelsAutoFormat.Name = "checkBoxLabelsAutoFormat";
            this.checkBoxLabelsAutoFormat.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLabelsAutoFormat.TabIndex = 8;
            this.checkBoxLabelsAutoFormat.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Auto format";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(8, 340);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(37, 13);
            this.label81.TabIndex = 83;
            this.label81.Text = "Visible";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(195, 340);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 82;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(8, 315);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(67, 13);
            this.label80.TabIndex = 81;
            this.label80.Text = "Vertical align";
            // 
            // comboBoxVerticalAlign
            // 
            this.comboBoxVerticalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerticalAlign.FormattingEnabled = true;
            this.comboBoxVerticalAlign.Items.AddRange(new object[] {
            "Top",
            "Center",
            "Bottom"});
            this.comboBoxVerticalAlign.Location = new System.Drawing.Point(126, 312);
            this.comboBoxVerticalAlign.Name = "comboBoxVerticalAlign";
            this.comboBoxVerticalAlign.Size = new System.Drawing.Size(84, 21);
            this.comboBoxVerticalAlign.TabIndex = 80;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(8, 290);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(57, 13);
            this.label79.TabIndex = 79;
            this.label79.Text = "Value type";
            // 
            // comboBoxValueType
            // 
            this.comboBoxValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValueType.FormattingEnabled = true;
            this.comboBoxValueType.Items.AddRange(new object[] {
            "Number",
            "Time"});
            this.comboBoxValueType.Location = new System.Drawing.Point(126, 287);
            this.comboBoxValueType.Name = "comboBoxValueType";
            this.comboBoxValueType.Size = new System.Drawing.Size(84, 21);
            this.comboBoxValueType.TabIndex = 78;
            // 
            // numericTextBoxSweepingGap
            // 
            this.numericTextBoxSweepingGap.Location = new System.Drawing.Point(126, 262);
            this.numericTextBoxSweepingGap.Name = "numericTextBoxSweepingGap";
            this.numericTextBoxSweepingGap.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxSweepingGap.TabIndex = 77;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 265);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(75, 13);
            this.label29.TabIndex = 76;
            this.label29.Text = "Sweeping gap";
            // 
            // checkBoxAllowSeriesDragDrop
            // 
            this.checkBoxAllowSeriesDragDrop.AutoSize = true;
            this.checkBoxAllowSeriesDragDrop.Location = new System.Drawing.Point(195, 16);
            this.checkBoxAllowSeriesDragDrop.Name = "checkBoxAllowSeriesDragDrop";
            this.checkBoxAllowSeriesDragDrop.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAllowSeriesDragDrop.TabIndex = 2;
            this.checkBoxAllowSeriesDragDrop.UseVisualStyleBackColor = true;
            // 
            // numericTextBoxSteppingInterval
            // 
            this.numericTextBoxSteppingInterval.Location = new System.Drawing.Point(126, 237);
            this.numericTextBoxSteppingInterval.Name = "numericTextBoxSteppingInterval";
            this.numericTextBoxSteppingInterval.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxSteppingInterval.TabIndex = 75;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Allow series drag drop";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 240);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(86, 13);
            this.label28.TabIndex = 74;
            this.label28.Text = "Stepping interval";
            // 
            // numericTextBoxAutoDivSeparationPercent
            // 
            this.numericTextBoxAutoDivSeparationPercent.Location = new System.Drawing.Point(366, 285);
            this.numericTextBoxAutoDivSeparationPercent.Name = "numericTextBoxAutoDivSeparationPercent";
            this.numericTextBoxAutoDivSeparationPercent.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxAutoDivSeparationPercent.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 215);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(59, 13);
            this.label27.TabIndex = 73;
            this.label27.Text = "Scrollmode";
            // 
            // checkBoxAutoDivSpacing
            // 
            this.checkBoxAutoDivSpacing.AutoSize = true;
            this.checkBoxAutoDivSpacing.Location = new System.Drawing.Point(366, 312);
            this.checkBoxAutoDivSpacing.Name = "checkBoxAutoDivSpacing";
            this.checkBoxAutoDivSpacing.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoDivSpacing.TabIndex = 5;
            this.checkBoxAutoDivSpacing.UseVisualStyleBackColor = true;
            // 
            // comboBoxScrollMode
            // 
            this.comboBoxScrollMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScrollMode.FormattingEnabled = true;
            this.comboBoxScrollMode.Location = new System.Drawing.Point(126, 212);
            this.comboBoxScrollMode.Name = "comboBoxScrollMode";
            this.comboBoxScrollMode.Size = new System.Drawing.Size(84, 21);
            this.comboBoxScrollMode.TabIndex = 72;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(242, 313);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Auto div spacing";
            // 
            // numericTextBoxScrollingGap
            // 
            this.numericTextBoxScrollingGap.Location = new System.Drawing.Point(126, 187);
            this.numericTextBoxScrollingGap.Name = "numericTextBoxScrollingGap";
            this.numericTextBoxScrollingGap.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxScrollingGap.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(242, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Auto div separation %";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 190);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 13);
            this.label26.TabIndex = 70;
            this.label26.Text = "Scrolling gap";
            // 
            // numericTextBoxPosition
            // 
            this.numericTextBoxPosition.Location = new System.Drawing.Point(126, 162);
            this.numericTextBoxPosition.Name = "numericTextBoxPosition";
            this.numericTextBoxPosition.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxPosition.TabIndex = 69;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 165);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 13);
            this.label25.TabIndex = 68;
            this.label25.Text = "Position (on Y axis)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(242, 338);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Axis color";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 91);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 13);
            this.label24.TabIndex = 67;
            this.label24.Text = "Mouse scrolling";
            // 
            // checkBoxMouseScrolling
            // 
            this.checkBoxMouseScrolling.AutoSize = true;
            this.checkBoxMouseScrolling.Location = new System.Drawing.Point(195, 91);
            this.checkBoxMouseScrolling.Name = "checkBoxMouseScrolling";
            this.checkBoxMouseScrolling.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseScrolling.TabIndex = 66;
            this.checkBoxMouseScrolling.UseVisualStyleBackColor = true;
            // 
            // numericUpDownXAxisThickness
            // 
            this.numericUpDownXAxisThickness.Location = new System.Drawing.Point(366, 361);
            this.numericUpDownXAxisThickness.Name = "numericUpDownXAxisThickness";
            this.numericUpDownXAxisThickness.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownXAxisThickness.TabIndex = 12;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 66);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 65;
            this.label23.Text = "Mouse scaling";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(242, 363);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Axis thickness";
            // 
            // checkBoxMouseScaling
            // 
            this.checkBoxMouseScaling.AutoSize = true;
            this.checkBoxMouseScaling.Location = new System.Drawing.Point(195, 66);
            this.checkBoxMouseScaling.Name = "checkBoxMouseScaling";
            this.checkBoxMouseScaling.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseScaling.TabIndex = 64;
            this.checkBoxMouseScaling.UseVisualStyleBackColor = true;
            // 
            // checkBoxKeepDivisionCountOnRangeChange
            // 
            this.checkBoxKeepDivisionCountOnRangeChange.AutoSize = true;
            this.checkBoxKeepDivisionCountOnRangeChange.Location = new System.Drawing.Point(195, 116);
            this.checkBoxKeepDivisionCountOnRangeChange.Name = "checkBoxKeepDivisionCountOnRangeChange";
            this.checkBoxKeepDivisionCountOnRangeChange.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeepDivisionCountOnRangeChange.TabIndex = 14;
            this.checkBoxKeepDivisionCountOnRangeChange.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 41);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(118, 13);
            this.label22.TabIndex = 63;
            this.label22.Text = "Mouse drag snap to div";
            // 
            // checkBoxMouseDragSnapToDiv
            // 
            this.checkBoxMouseDragSnapToDiv.AutoSize = true;
            this.checkBoxMouseDragSnapToDiv.Location = new System.Drawing.Point(195, 41);
            this.checkBoxMouseDragSnapToDiv.Name = "checkBoxMouseDragSnapToDiv";
            this.checkBoxMouseDragSnapToDiv.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseDragSnapToDiv.TabIndex = 62;
            this.checkBoxMouseDragSnapToDiv.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 116);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(184, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Keep division count on range change";
            // 
            // numericTextBoxMinimum
            // 
            this.numericTextBoxMinimum.Location = new System.Drawing.Point(128, 387);
            this.numericTextBoxMinimum.Name = "numericTextBoxMinimum";
            this.numericTextBoxMinimum.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxMinimum.TabIndex = 60;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 390);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 13);
            this.label21.TabIndex = 59;
            this.label21.Text = "Minimum";
            // 
            // numericTextBoxMaximum
            // 
            this.numericTextBoxMaximum.Location = new System.Drawing.Point(128, 362);
            this.numericTextBoxMaximum.Name = "numericTextBoxMaximum";
            this.numericTextBoxMaximum.Size = new System.Drawing.Size(84, 20);
            this.numericTextBoxMaximum.TabIndex = 58;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 365);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 13);
            this.label20.TabIndex = 57;
            this.label20.Text = "Maximum";
            // 
            // tabPageTitle
            // 
            this.tabPageTitle.AutoScroll = true;
            this.tabPageTitle.Controls.Add(this.axisTitleEditorTitle);
            this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitle.Name = "tabPageTitle";
            this.tabPageTitle.Size = new System.Drawing.Size(902, 425);
            this.tabPageTitle.TabIndex = 4;
            this.tabPageTitle.Text = "Title";
            this.tabPageTitle.UseVisualStyleBackColor = true;
            // 
            // axisTitleEditorTitle
            // 
            this.axisTitleEditorTitle.Location = new System.Drawing.Point(4, 4);
            this.axisTitleEditorTitle.Name = "axisTitleEditorTitle";
            this.axisTitleEditorTitle.Size = new System.Drawing.Size(581, 379);
            this.axisTitleEditorTitle.TabIndex = 0;
            // 
            // tabPageDivisions
            // 
            this.tabPageDivisions.AutoScroll = true;
            this.tabPageDivisions.Controls.Add(this.groupBoxMajorDivision);
            this.tabPageDivisions.Controls.Add(this.groupBoxMinorDivision);
            this.tabPageDivisions.Location = new System.Drawing.Point(4, 22);
            this.tabPageDivisions.Name = "tabPageDivisions";
            this.tabPageDivisions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDivisions.Size = new System.Drawing.Size(902, 425);
            this.tabPageDivisions.TabIndex = 1;
            this.tabPageDivisions.Text = "Div/Grid";
            this.tabPageDivisions.UseVisualStyleBackColor = true;
            // 
            // groupBoxMajorDivision
            // 
            this.groupBoxMajorDivision.Controls.Add(this.colorSelectorMajorDivGridLineColor);
            this.groupBoxMajorDivision.Controls.Add(this.colorSelectorMajorDivisionTickColor);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorDivGridPatternScale);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorDivCount);
            this.groupBoxMajorDivision.Controls.Add(this.comboBoxMajorDivGridLineStyle);
            this.groupBoxMajorDivision.Controls.Add(this.label48);
            this.groupBoxMajorDivision.Controls.Add(this.label46);
            this.groupBoxMajorDivision.Controls.Add(this.label44);
            this.groupBoxMajorDivision.Controls.Add(this.label42);
            this.groupBoxMajorDivision.Controls.Add(this.checkBoxMajorDivGridVisible);
            this.groupBoxMajorDivision.Controls.Add(this.label41);
            this.groupBoxMajorDivision.Controls.Add(this.label32);
            this.groupBoxMajorDivision.Controls.Add(this.checkBoxMajorDivisionTickVisible);
            this.groupBoxMajorDivision.Controls.Add(this.textBoxMajorDivisionValue);
            this.groupBoxMajorDivision.Controls.Add(this.label31);
            this.groupBoxMajorDivision.Controls.Add(this.label38);
            this.groupBoxMajorDivision.Controls.Add(this.numericUpDownMajorDivTickStyleLineLength);
            this.groupBoxMajorDivision.Controls.Add(this.label30);
            this.groupBoxMajorDivision.Controls.Add(this.comboBoxMajorDivTickStyleAlignment);
            this.groupBoxMajorDivision.Controls.Add(this.label33);
            this.groupBoxMajorDivision.Location = new System.Drawing.Point(6, 18);
            this.groupBoxMajorDivision.Name = "groupBoxMajorDivision";
            this.groupBoxMajorDivision.Size = new System.Drawing.Size(188, 332);
            this.groupBoxMajorDivision.TabIndex = 56;
            this.groupBoxMajorDivision.TabStop = false;
            this.groupBoxMajorDivision.Text = "Major division";
            // 
            // colorSelectorMajorDivGridLineColor
            // 
            this.colorSelectorMajorDivGridLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMajorDivGridLineColor.Location = new System.Drawing.Point(123, 234);
            this.colorSelectorMajorDivGridLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMajorDivGridLineColor.Name = "colorSelectorMajorDivGridLineColor";
            this.colorSelectorMajorDivGridLineColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorMajorDivGridLineColor.TabIndex = 51;
            // 
            // colorSelectorMajorDivisionTickColor
            // 
            this.colorSelectorMajorDivisionTickColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMajorDivisionTickColor.Location = new System.Drawing.Point(122, 146);
            this.colorSelectorMajorDivisionTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMajorDivisionTickColor.Name = "colorSelectorMajorDivisionTickColor";
            this.colorSelectorMajorDivisionTickColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorMajorDivisionTickColor.TabIndex = 50;
            // 
            // numericUpDownMajorDivGridPatternScale
            // 
            this.numericUpDownMajorDivGridPatternScale.Location = new System.Drawing.Point(123, 296);
            this.numericUpDownMajorDivGridPatternScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMajorDivGridPatternScale.Name = "numericUpDownMajorDivGridPatternScale";
            this.numericUpDownMajorDivGridPatternScale.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMajorDivGridPatternScale.TabIndex = 49;
            this.numericUpDownMajorDivGridPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownMajorDivCount
            // 
            this.numericUpDownMajorDivCount.Location = new System.Drawing.Point(122, 56);
            this.numericUpDownMajorDivCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMajorDivCount.Name = "numericUpDownMajorDivCount";
            this.numericUpDownMajorDivCount.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMajorDivCount.TabIndex = 48;
            this.numericUpDownMajorDivCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // comboBoxMajorDivGridLineStyle
            // 
            this.comboBoxMajorDivGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMajorDivGridLineStyle.FormattingEnabled = true;
            this.comboBoxMajorDivGridLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxMajorDivGridLineStyle.Location = new System.Drawing.Point(97, 265);
            this.comboBoxMajorDivGridLineStyle.Name = "comboBoxMajorDivGridLineStyle";
            this.comboBoxMajorDivGridLineStyle.Size = new System.Drawing.Size(85, 21);
            this.comboBoxMajorDivGridLineStyle.TabIndex = 47;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(7, 268);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(81, 13);
            this.label48.TabIndex = 46;
            this.label48.Text = "Grid line pattern";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(7, 298);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(90, 13);
            this.label46.TabIndex = 45;
            this.label46.Text = "Grid pattern scale";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(7, 238);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(71, 13);
            this.label44.TabIndex = 43;
            this.label44.Text = "Grid line color";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(7, 208);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(58, 13);
            this.label42.TabIndex = 42;
            this.label42.Text = "Grid visible";
            // 
            // checkBoxMajorDivGridVisible
            // 
            this.checkBoxMajorDivGridVisible.AutoSize = true;
            this.checkBoxMajorDivGridVisible.Checked = true;
            this.checkBoxMajorDivGridVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMajorDivGridVisible.Location = new System.Drawing.Point(123, 208);
            this.checkBoxMajorDivGridVisible.Name = "checkBoxMajorDivGridVisible";
            this.checkBoxMajorDivGridVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMajorDivGridVisible.TabIndex = 41;
            this.checkBoxMajorDivGridVisible.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(7, 58);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(74, 13);
            this.label41.TabIndex = 39;
            this.label41.Text = "Division count";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 148);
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
            this.checkBoxMajorDivisionTickVisible.Location = new System.Drawing.Point(122, 117);
            this.checkBoxMajorDivisionTickVisible.Name = "checkBoxMajorDivisionTickVisible";
            this.checkBoxMajorDivisionTickVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxMajorDivisionTickVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMajorDivisionTickVisible.TabIndex = 30;
            this.checkBoxMajorDivisionTickVisible.UseVisualStyleBackColor = true;
            // 
            // textBoxMajorDivisionValue
            // 
            this.textBoxMajorDivisionValue.Location = new System.Drawing.Point(122, 25);
            this.textBoxMajorDivisionValue.Name = "textBoxMajorDivisionValue";
            this.textBoxMajorDivisionValue.Size = new System.Drawing.Size(60, 20);
            this.textBoxMajorDivisionValue.TabIndex = 36;
            this.textBoxMajorDivisionValue.Text = "1";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 118);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 29;
            this.label31.Text = "Tick visible";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 28);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(73, 13);
            this.label38.TabIndex = 35;
            this.label38.Text = "Division value";
            // 
            // numericUpDownMajorDivTickStyleLineLength
            // 
            this.numericUpDownMajorDivTickStyleLineLength.Location = new System.Drawing.Point(122, 86);
            this.numericUpDownMajorDivTickStyleLineLength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMajorDivTickStyleLineLength.Name = "numericUpDownMajorDivTickStyleLineLength";
            this.numericUpDownMajorDivTickStyleLineLength.Size = new System.Drawing.Size(60, 20);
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
            this.label30.Location = new System.Drawing.Point(6, 88);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(103, 13);
            this.label30.TabIndex = 27;
            this.label30.Text = "Tick style line length";
            // 
            // comboBoxMajorDivTickStyleAlignment
            // 
            this.comboBoxMajorDivTickStyleAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMajorDivTickStyleAlignment.FormattingEnabled = true;
            this.comboBoxMajorDivTickStyleAlignment.Items.AddRange(new object[] {
            "Near",
            "Center",
            "Far"});
            this.comboBoxMajorDivTickStyleAlignment.Location = new System.Drawing.Point(122, 175);
            this.comboBoxMajorDivTickStyleAlignment.Name = "comboBoxMajorDivTickStyleAlignment";
            this.comboBoxMajorDivTickStyleAlignment.Size = new System.Drawing.Size(60, 21);
            this.comboBoxMajorDivTickStyleAlignment.TabIndex = 34;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(7, 178);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(100, 13);
            this.label33.TabIndex = 33;
            this.label33.Text = "Tick style alignment";
            // 
            // groupBoxMinorDivision
            // 
            this.groupBoxMinorDivision.Controls.Add(this.colorSelectorMinorDivGridLineColor);
            this.groupBoxMinorDivision.Controls.Add(this.colorSelectorMinorDivisionTickColor);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorDivGridDivisionCount);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorDivGridPatternScale);
            this.groupBoxMinorDivision.Controls.Add(this.comboBoxMinorDivGridLineStyle);
            this.groupBoxMinorDivision.Controls.Add(this.label49);
            this.groupBoxMinorDivision.Controls.Add(this.label47);
            this.groupBoxMinorDivision.Controls.Add(this.label45);
            this.groupBoxMinorDivision.Controls.Add(this.label43);
            this.groupBoxMinorDivision.Controls.Add(this.checkBoxMinorDivGridVisible);
            this.groupBoxMinorDivision.Controls.Add(this.label40);
            this.groupBoxMinorDivision.Controls.Add(this.comboBoxMinorDivTickStyleAlignment);
            this.groupBoxMinorDivision.Controls.Add(this.label37);
            this.groupBoxMinorDivision.Controls.Add(this.label34);
            this.groupBoxMinorDivision.Controls.Add(this.checkBoxMinorDivisionTickVisible);
            this.groupBoxMinorDivision.Controls.Add(this.label35);
            this.groupBoxMinorDivision.Controls.Add(this.numericUpDownMinorDivisionTickStyleLineLength);
            this.groupBoxMinorDivision.Controls.Add(this.label36);
            this.groupBoxMinorDivision.Location = new System.Drawing.Point(200, 18);
            this.groupBoxMinorDivision.Name = "groupBoxMinorDivision";
            this.groupBoxMinorDivision.Size = new System.Drawing.Size(188, 332);
            this.groupBoxMinorDivision.TabIndex = 61;
            this.groupBoxMinorDivision.TabStop = false;
            this.groupBoxMinorDivision.Text = "Minor division";
            // 
            // colorSelectorMinorDivGridLineColor
            // 
            this.colorSelectorMinorDivGridLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMinorDivGridLineColor.Location = new System.Drawing.Point(123, 202);
            this.colorSelectorMinorDivGridLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMinorDivGridLineColor.Name = "colorSelectorMinorDivGridLineColor";
            this.colorSelectorMinorDivGridLineColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorMinorDivGridLineColor.TabIndex = 65;
            // 
            // colorSelectorMinorDivisionTickColor
            // 
            this.colorSelectorMinorDivisionTickColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorMinorDivisionTickColor.Location = new System.Drawing.Point(123, 86);
            this.colorSelectorMinorDivisionTickColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorMinorDivisionTickColor.Name = "colorSelectorMinorDivisionTickColor";
            this.colorSelectorMinorDivisionTickColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorMinorDivisionTickColor.TabIndex = 64;
            // 
            // numericUpDownMinorDivGridDivisionCount
            // 
            this.numericUpDownMinorDivGridDivisionCount.Location = new System.Drawing.Point(123, 146);
            this.numericUpDownMinorDivGridDivisionCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMinorDivGridDivisionCount.Name = "numericUpDownMinorDivGridDivisionCount";
            this.numericUpDownMinorDivGridDivisionCount.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMinorDivGridDivisionCount.TabIndex = 63;
            // 
            // numericUpDownMinorDivGridPatternScale
            // 
            this.numericUpDownMinorDivGridPatternScale.Location = new System.Drawing.Point(123, 266);
            this.numericUpDownMinorDivGridPatternScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMinorDivGridPatternScale.Name = "numericUpDownMinorDivGridPatternScale";
            this.numericUpDownMinorDivGridPatternScale.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMinorDivGridPatternScale.TabIndex = 62;
            this.numericUpDownMinorDivGridPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBoxMinorDivGridLineStyle
            // 
            this.comboBoxMinorDivGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinorDivGridLineStyle.FormattingEnabled = true;
            this.comboBoxMinorDivGridLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxMinorDivGridLineStyle.Location = new System.Drawing.Point(95, 235);
            this.comboBoxMinorDivGridLineStyle.Name = "comboBoxMinorDivGridLineStyle";
            this.comboBoxMinorDivGridLineStyle.Size = new System.Drawing.Size(88, 21);
            this.comboBoxMinorDivGridLineStyle.TabIndex = 48;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 238);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(81, 13);
            this.label49.TabIndex = 47;
            this.label49.Text = "Grid line pattern";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 268);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 13);
            this.label47.TabIndex = 46;
            this.label47.Text = "Grid pattern scale";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 208);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(71, 13);
            this.label45.TabIndex = 44;
            this.label45.Text = "Grid line color";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 178);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(58, 13);
            this.label43.TabIndex = 43;
            this.label43.Text = "Grid visible";
            // 
            // checkBoxMinorDivGridVisible
            // 
            this.checkBoxMinorDivGridVisible.AutoSize = true;
            this.checkBoxMinorDivGridVisible.Checked = true;
            this.checkBoxMinorDivGridVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMinorDivGridVisible.Location = new System.Drawing.Point(125, 177);
            this.checkBoxMinorDivGridVisible.Name = "checkBoxMinorDivGridVisible";
            this.checkBoxMinorDivGridVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMinorDivGridVisible.TabIndex = 61;
            this.checkBoxMinorDivGridVisible.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 148);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(74, 13);
            this.label40.TabIndex = 38;
            this.label40.Text = "Division count";
            // 
            // comboBoxMinorDivTickStyleAlignment
            // 
            this.comboBoxMinorDivTickStyleAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMinorDivTickStyleAlignment.FormattingEnabled = true;
            this.comboBoxMinorDivTickStyleAlignment.Items.AddRange(new object[] {
            "Near",
            "Center",
            "Far"});
            this.comboBoxMinorDivTickStyleAlignment.Location = new System.Drawing.Point(123, 115);
            this.comboBoxMinorDivTickStyleAlignment.Name = "comboBoxMinorDivTickStyleAlignment";
            this.comboBoxMinorDivTickStyleAlignment.Size = new System.Drawing.Size(60, 21);
            this.comboBoxMinorDivTickStyleAlignment.TabIndex = 58;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 118);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(100, 13);
            this.label37.TabIndex = 57;
            this.label37.Text = "Tick style alignment";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 88);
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
            this.checkBoxMinorDivisionTickVisible.Location = new System.Drawing.Point(123, 58);
            this.checkBoxMinorDivisionTickVisible.Name = "checkBoxMinorDivisionTickVisible";
            this.checkBoxMinorDivisionTickVisible.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxMinorDivisionTickVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMinorDivisionTickVisible.TabIndex = 30;
            this.checkBoxMinorDivisionTickVisible.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 58);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 13);
            this.label35.TabIndex = 29;
            this.label35.Text = "Tick visible";
            // 
            // numericUpDownMinorDivisionTickStyleLineLength
            // 
            this.numericUpDownMinorDivisionTickStyleLineLength.Location = new System.Drawing.Point(123, 24);
            this.numericUpDownMinorDivisionTickStyleLineLength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownMinorDivisionTickStyleLineLength.Name = "numericUpDownMinorDivisionTickStyleLineLength";
            this.numericUpDownMinorDivisionTickStyleLineLength.Size = new System.Drawing.Size(60, 20);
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
            this.label36.Location = new System.Drawing.Point(6, 28);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(103, 13);
            this.label36.TabIndex = 27;
            this.label36.Text = "Tick style line length";
            // 
            // tabPageTriggering
            // 
            this.tabPageTriggering.AutoScroll = true;
            this.tabPageTriggering.Controls.Add(this.comboBoxTriggeringSeriesType);
            this.tabPageTriggering.Controls.Add(this.label66);
            this.tabPageTriggering.Controls.Add(this.numericUpDownTriggeringLineSeriesIndex);
            this.tabPageTriggering.Controls.Add(this.label65);
            this.tabPageTriggering.Controls.Add(this.label64);
            this.tabPageTriggering.Controls.Add(this.label63);
            this.tabPageTriggering.Controls.Add(this.checkBoxTriggeringActive);
            this.tabPageTriggering.Controls.Add(this.label62);
            this.tabPageTriggering.Controls.Add(this.groupBoxXAxisStaticMinorGridOptions);
            this.tabPageTriggering.Controls.Add(this.groupBoxStaticMajorGridOptions);
            this.tabPageTriggering.Controls.Add(this.comboBoxTriggeringEdge);
            this.tabPageTriggering.Controls.Add(this.label39);
            this.tabPageTriggering.Controls.Add(this.numericTextBoxTriggeringLevel);
            this.tabPageTriggering.Controls.Add(this.numericTextBoxTriggeringXPosition);
            this.tabPageTriggering.Location = new System.Drawing.Point(4, 22);
            this.tabPageTriggering.Name = "tabPageTriggering";
            this.tabPageTriggering.Size = new System.Drawing.Size(902, 425);
            this.tabPageTriggering.TabIndex = 2;
            this.tabPageTriggering.Text = "Triggering";
            this.tabPageTriggering.UseVisualStyleBackColor = true;
            // 
            // comboBoxTriggeringSeriesType
            // 
            this.comboBoxTriggeringSeriesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggeringSeriesType.FormattingEnabled = true;
            this.comboBoxTriggeringSeriesType.Items.AddRange(new object[] {
            "PointLineSeries",
            "SampleDataSeries"});
            this.comboBoxTriggeringSeriesType.Location = new System.Drawing.Point(102, 53);
            this.comboBoxTriggeringSeriesType.Name = "comboBoxTriggeringSeriesType";
            this.comboBoxTriggeringSeriesType.Size = new System.Drawing.Size(110, 21);
            this.comboBoxTriggeringSeriesType.TabIndex = 62;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(3, 56);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(93, 13);
            this.label66.TabIndex = 61;
            this.label66.Text = "Trigger series type";
            // 
            // numericUpDownTriggeringLineSeriesIndex
            // 
            this.numericUpDownTriggeringLineSeriesIndex.Location = new System.Drawing.Point(314, 7);
            this.numericUpDownTriggeringLineSeriesIndex.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTriggeringLineSeriesIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.numericUpDownTriggeringLineSeriesIndex.Name = "numericUpDownTriggeringLineSeriesIndex";
            this.numericUpDownTriggeringLineSeriesIndex.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTriggeringLineSeriesIndex.TabIndex = 55;
            this.numericUpDownTriggeringLineSeriesIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(223, 9);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(85, 13);
            this.label65.TabIndex = 54;
            this.label65.Text = "Line series index";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(3, 83);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(65, 13);
            this.label64.TabIndex = 60;
            this.label64.Text = "Trigger level";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(223, 35);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(64, 13);
            this.label63.TabIndex = 58;
            this.label63.Text = "X position %";
            // 
            // checkBoxTriggeringActive
            // 
            this.checkBoxTriggeringActive.AutoSize = true;
            this.checkBoxTriggeringActive.Location = new System.Drawing.Point(102, 34);
            this.checkBoxTriggeringActive.Name = "checkBoxTriggeringActive";
            this.checkBoxTriggeringActive.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTriggeringActive.TabIndex = 56;
            this.checkBoxTriggeringActive.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(3, 34);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(37, 13);
            this.label62.TabIndex = 55;
            this.label62.Text = "Active";
            // 
            // groupBoxXAxisStaticMinorGridOptions
            // 
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.colorSelectorTriggeringStaticMinorGridOptionsColor);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.checkBoxTriggeringStaticMinorGridOptionsVisible);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label56);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label57);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.comboBoxTriggeringStaticMinorGridOptionsPattern);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label58);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label59);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label60);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.checkBoxTriggeringStaticMinorGridOptionsBehind);
            this.groupBoxXAxisStaticMinorGridOptions.Controls.Add(this.label61);
            this.groupBoxXAxisStaticMinorGridOptions.Location = new System.Drawing.Point(187, 106);
            this.groupBoxXAxisStaticMinorGridOptions.Name = "groupBoxXAxisStaticMinorGridOptions";
            this.groupBoxXAxisStaticMinorGridOptions.Size = new System.Drawing.Size(191, 167);
            this.groupBoxXAxisStaticMinorGridOptions.TabIndex = 54;
            this.groupBoxXAxisStaticMinorGridOptions.TabStop = false;
            this.groupBoxXAxisStaticMinorGridOptions.Text = "Static minor grid options";
            // 
            // colorSelectorTriggeringStaticMinorGridOptionsColor
            // 
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.Location = new System.Drawing.Point(127, 59);
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.Name = "colorSelectorTriggeringStaticMinorGridOptionsColor";
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorTriggeringStaticMinorGridOptionsColor.TabIndex = 54;
            // 
            // checkBoxTriggeringStaticMinorGridOptionsVisible
            // 
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.AutoSize = true;
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.Location = new System.Drawing.Point(127, 19);
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.Name = "checkBoxTriggeringStaticMinorGridOptionsVisible";
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.TabIndex = 53;
            this.checkBoxTriggeringStaticMinorGridOptionsVisible.UseVisualStyleBackColor = true;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 20);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(37, 13);
            this.label56.TabIndex = 52;
            this.label56.Text = "Visible";
            // 
            // numericUpDownTriggeringStaticMinorGridOptionsPatternScale
            // 
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.Location = new System.Drawing.Point(127, 141);
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.Name = "numericUpDownTriggeringStaticMinorGridOptionsPatternScale";
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.TabIndex = 51;
            this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 143);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(69, 13);
            this.label57.TabIndex = 50;
            this.label57.Text = "Pattern scale";
            // 
            // comboBoxTriggeringStaticMinorGridOptionsPattern
            // 
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.FormattingEnabled = true;
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.Location = new System.Drawing.Point(107, 114);
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.Name = "comboBoxTriggeringStaticMinorGridOptionsPattern";
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.Size = new System.Drawing.Size(80, 21);
            this.comboBoxTriggeringStaticMinorGridOptionsPattern.TabIndex = 49;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 117);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(41, 13);
            this.label58.TabIndex = 48;
            this.label58.Text = "Pattern";
            // 
            // numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount
            // 
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount.Location = new System.Drawing.Point(127, 88);
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount.Name = "numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount";
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount.TabIndex = 36;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(6, 90);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 13);
            this.label59.TabIndex = 35;
            this.label59.Text = "Div count";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(6, 64);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(31, 13);
            this.label60.TabIndex = 34;
            this.label60.Text = "Color";
            // 
            // checkBoxTriggeringStaticMinorGridOptionsBehind
            // 
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.AutoSize = true;
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.Location = new System.Drawing.Point(127, 39);
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.Name = "checkBoxTriggeringStaticMinorGridOptionsBehind";
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.TabIndex = 1;
            this.checkBoxTriggeringStaticMinorGridOptionsBehind.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 40);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(40, 13);
            this.label61.TabIndex = 0;
            this.label61.Text = "Behind";
            // 
            // groupBoxStaticMajorGridOptions
            // 
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.checkBoxTriggeringStaticMajorGridOptionsVisible);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label55);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label54);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.comboBoxTriggeringStaticMajorGridOptionsPattern);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label53);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label52);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label51);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.checkBoxTriggeringStaticMajorGrixOptionsBehind);
            this.groupBoxStaticMajorGridOptions.Controls.Add(this.label50);
            this.groupBoxStaticMajorGridOptions.Location = new System.Drawing.Point(6, 106);
            this.groupBoxStaticMajorGridOptions.Name = "groupBoxStaticMajorGridOptions";
            this.groupBoxStaticMajorGridOptions.Size = new System.Drawing.Size(175, 167);
            this.groupBoxStaticMajorGridOptions.TabIndex = 24;
            this.groupBoxStaticMajorGridOptions.TabStop = false;
            this.groupBoxStaticMajorGridOptions.Text = "Static major grid options";
            // 
            // colorSelectorTriggeringStaticMajorXAxisGridOptionsColor
            // 
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.Location = new System.Drawing.Point(108, 60);
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.Name = "colorSelectorTriggeringStaticMajorXAxisGridOptionsColor";
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorTriggeringStaticMajorXAxisGridOptionsColor.TabIndex = 54;
            // 
            // checkBoxTriggeringStaticMajorGridOptionsVisible
            // 
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.AutoSize = true;
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.Location = new System.Drawing.Point(108, 19);
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.Name = "checkBoxTriggeringStaticMajorGridOptionsVisible";
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.TabIndex = 53;
            this.checkBoxTriggeringStaticMajorGridOptionsVisible.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 20);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(37, 13);
            this.label55.TabIndex = 52;
            this.label55.Text = "Visible";
            // 
            // numericUpDownTriggeringStaticMajorGridOptionsPatternScale
            // 
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.Location = new System.Drawing.Point(108, 141);
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.Name = "numericUpDownTriggeringStaticMajorGridOptionsPatternScale";
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.TabIndex = 51;
            this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 143);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(69, 13);
            this.label54.TabIndex = 50;
            this.label54.Text = "Pattern scale";
            // 
            // comboBoxTriggeringStaticMajorGridOptionsPattern
            // 
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.FormattingEnabled = true;
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.Location = new System.Drawing.Point(88, 114);
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.Name = "comboBoxTriggeringStaticMajorGridOptionsPattern";
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.Size = new System.Drawing.Size(80, 21);
            this.comboBoxTriggeringStaticMajorGridOptionsPattern.TabIndex = 49;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 117);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(41, 13);
            this.label53.TabIndex = 48;
            this.label53.Text = "Pattern";
            // 
            // numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount
            // 
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount.Location = new System.Drawing.Point(108, 88);
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount.Name = "numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount";
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount.TabIndex = 36;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 90);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 13);
            this.label52.TabIndex = 35;
            this.label52.Text = "Div count";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 64);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(31, 13);
            this.label51.TabIndex = 34;
            this.label51.Text = "Color";
            // 
            // checkBoxTriggeringStaticMajorGrixOptionsBehind
            // 
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.AutoSize = true;
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.Location = new System.Drawing.Point(108, 39);
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.Name = "checkBoxTriggeringStaticMajorGrixOptionsBehind";
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.TabIndex = 1;
            this.checkBoxTriggeringStaticMajorGrixOptionsBehind.UseVisualStyleBackColor = true;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 40);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(40, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "Behind";
            // 
            // comboBoxTriggeringEdge
            // 
            this.comboBoxTriggeringEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggeringEdge.FormattingEnabled = true;
            this.comboBoxTriggeringEdge.Items.AddRange(new object[] {
            "Raising",
            "Falling"});
            this.comboBoxTriggeringEdge.Location = new System.Drawing.Point(102, 7);
            this.comboBoxTriggeringEdge.Name = "comboBoxTriggeringEdge";
            this.comboBoxTriggeringEdge.Size = new System.Drawing.Size(110, 21);
            this.comboBoxTriggeringEdge.TabIndex = 23;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(3, 10);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(81, 13);
            this.label39.TabIndex = 5;
            this.label39.Text = "Triggering edge";
            // 
            // numericTextBoxTriggeringLevel
            // 
            this.numericTextBoxTriggeringLevel.Location = new System.Drawing.Point(102, 80);
            this.numericTextBoxTriggeringLevel.Name = "numericTextBoxTriggeringLevel";
            this.numericTextBoxTriggeringLevel.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxTriggeringLevel.TabIndex = 59;
            // 
            // numericTextBoxTriggeringXPosition
            // 
            this.numericTextBoxTriggeringXPosition.Location = new System.Drawing.Point(314, 32);
            this.numericTextBoxTriggeringXPosition.Name = "numericTextBoxTriggeringXPosition";
            this.numericTextBoxTriggeringXPosition.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxTriggeringXPosition.TabIndex = 57;
            // 
            // tabPageUnits
            // 
            this.tabPageUnits.AutoScroll = true;
            this.tabPageUnits.Controls.Add(this.axisTitleEditorUnits);
            this.tabPageUnits.Location = new System.Drawing.Point(4, 22);
            this.tabPageUnits.Name = "tabPageUnits";
            this.tabPageUnits.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnits.Size = new System.Drawing.Size(902, 425);
            this.tabPageUnits.TabIndex = 3;
            this.tabPageUnits.Text = "Units";
            this.tabPageUnits.UseVisualStyleBackColor = true;
            // 
            // axisTitleEditorUnits
            // 
            this.axisTitleEditorUnits.Location = new System.Drawing.Point(7, 7);
            this.axisTitleEditorUnits.Name = "axisTitleEditorUnits";
            this.axisTitleEditorUnits.Size = new System.Drawing.Size(581, 379);
            this.axisTitleEditorUnits.TabIndex = 0;
            // 
            // tabPageYAxes
            // 
            this.tabPageYAxes.AutoScroll = true;
            this.tabPageYAxes.Controls.Add(this.splitContainerYAxes);
            this.tabPageYAxes.Location = new System.Drawing.Point(4, 22);
            this.tabPageYAxes.Name = "tabPageYAxes";
            this.tabPageYAxes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageYAxes.Size = new System.Drawing.Size(916, 457);
            this.tabPageYAxes.TabIndex = 1;
            this.tabPageYAxes.Text = "Y axes";
            this.tabPageYAxes.UseVisualStyleBackColor = true;
            // 
            // splitContainerYAxes
            // 
            this.splitContainerYAxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerYAxes.Location = new System.Drawing.Point(3, 3);
            this.splitContainerYAxes.Name = "splitContainerYAxes";
            // 
            // splitContainerYAxes.Panel1
            // 
            this.splitContainerYAxes.Panel1.AutoScroll = true;
            this.splitContainerYAxes.Panel1.Controls.Add(this.listBoxYAxes);
            this.splitContainerYAxes.Panel1.Controls.Add(this.buttonRemoveYAxis);
            this.splitContainerYAxes.Panel1.Controls.Add(this.buttonAddYAxis);
            // 
            // splitContainerYAxes.Panel2
            // 
            this.splitContainerYAxes.Panel2.AutoScroll = true;
            this.splitContainerYAxes.Panel2.Controls.Add(this.yAxisEditor);
            this.splitContainerYAxes.Size = new System.Drawing.Size(910, 451);
            this.splitContainerYAxes.SplitterDistance = 180;
            this.splitContainerYAxes.TabIndex = 4;
            // 
            // listBoxYAxes
            // 
            this.listBoxYAxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxYAxes.FormattingEnabled = true;
            this.listBoxYAxes.HorizontalScrollbar = true;
            this.listBoxYAxes.IntegralHeight = false;
            this.listBoxYAxes.Location = new System.Drawing.Point(0, 0);
            this.listBoxYAxes.MinimumSize = new System.Drawing.Size(25, 4);
            this.listBoxYAxes.Name = "listBoxYAxes";
            this.listBoxYAxes.Size = new System.Drawing.Size(180, 418);
            this.listBoxYAxes.TabIndex = 0;
            this.listBoxYAxes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxYAxes_Format);
            // 
            // buttonRemoveYAxis
            // 
            this.buttonRemoveYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveYAxis.Location = new System.Drawing.Point(110, 424);
            this.buttonRemoveYAxis.Name = "buttonRemoveYAxis";
            this.buttonRemoveYAxis.Size = new System.Drawing.Size(67, 23);
            this.buttonRemoveYAxis.TabIndex = 2;
            this.buttonRemoveYAxis.Text = "Remove";
            this.buttonRemoveYAxis.UseVisualStyleBackColor = true;
            this.buttonRemoveYAxis.Click += new System.EventHandler(this.buttonRemoveYAxis_Click);
            // 
            // buttonAddYAxis
            // 
            this.buttonAddYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddYAxis.Location = new System.Drawing.Point(3, 424);
            this.buttonAddYAxis.Name = "buttonAddYAxis";
            this.buttonAddYAxis.Size = new System.Drawing.Size(67, 23);
            this.buttonAddYAxis.TabIndex = 1;
            this.buttonAddYAxis.Text = "Add";
            this.buttonAddYAxis.UseVisualStyleBackColor = true;
            this.buttonAddYAxis.Click += new System.EventHandler(this.buttonAddYAxis_Click);
            // 
            // yAxisEditor
            // 
            this.yAxisEditor.AutoScroll = true;
            this.yAxisEditor.Axis = null;
            this.yAxisEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisEditor.Enabled = false;
            this.yAxisEditor.Location = new System.Drawing.Point(0, 0);
            this.yAxisEditor.Name = "yAxisEditor";
            this.yAxisEditor.Size = new System.Drawing.Size(726, 451);
            this.yAxisEditor.TabIndex = 3;
            // 
            // tabPageLegendBox
            // 
            this.tabPageLegendBox.AutoScroll = true;
            this.tabPageLegendBox.Controls.Add(this.colorSelectorLegendBoxItemColor);
            this.tabPageLegendBox.Controls.Add(this.colorSelectorLegendBoxCheckmarkColor);
            this.tabPageLegendBox.Controls.Add(this.colorSelectorLegendBoxCheckBoxColor);
            this.tabPageLegendBox.Controls.Add(this.colorSelectorLegendBoxCategoryColor);
            this.tabPageLegendBox.Controls.Add(this.colorSelectorLegendBoxBorderColor);
            this.tabPageLegendBox.Controls.Add(this.label99);
            this.tabPageLegendBox.Controls.Add(this.checkBoxLegendBoxVisible);
            this.tabPageLegendBox.Controls.Add(this.label98);
            this.tabPageLegendBox.Controls.Add(this.checkBoxLegendBoxUseSeriesTitlesColors);
            this.tabPageLegendBox.Controls.Add(this.label97);
            this.tabPageLegendBox.Controls.Add(this.checkBoxLegendBoxShowCheckboxes);
            this.tabPageLegendBox.Controls.Add(this.label96);
            this.tabPageLegendBox.Controls.Add(this.comboBoxLegendBoxPosition);
            this.tabPageLegendBox.Controls.Add(this.numericUpDownLegendBoxOffsetY);
            this.tabPageLegendBox.Controls.Add(this.label95);
            this.tabPageLegendBox.Controls.Add(this.numericUpDownLegendBoxOffsetX);
            this.tabPageLegendBox.Controls.Add(this.label94);
            this.tabPageLegendBox.Controls.Add(this.comboBoxLegendBoxLayout);
            this.tabPageLegendBox.Controls.Add(this.label93);
            this.tabPageLegendBox.Controls.Add(this.label91);
            this.tabPageLegendBox.Controls.Add(this.buttonLegendBoxItemFont);
            this.tabPageLegendBox.Controls.Add(this.label92);
            this.tabPageLegendBox.Controls.Add(this.label90);
            this.tabPageLegendBox.Controls.Add(this.label89);
            this.tabPageLegendBox.Controls.Add(this.label88);
            this.tabPageLegendBox.Controls.Add(this.buttonLegendBoxCategoryFont);
            this.tabPageLegendBox.Controls.Add(this.label87);
            this.tabPageLegendBox.Controls.Add(this.comboBoxLegendBoxCategorization);
            this.tabPageLegendBox.Controls.Add(this.label86);
            this.tabPageLegendBox.Controls.Add(this.numericUpDownLegendBoxBorderWidth);
            this.tabPageLegendBox.Controls.Add(this.label85);
            this.tabPageLegendBox.Controls.Add(this.label84);
            this.tabPageLegendBox.Controls.Add(this.groupBoxLegendBoxFillEditor);
            this.tabPageLegendBox.Controls.Add(this.shadowEditorLegendBox);
            this.tabPageLegendBox.Location = new System.Drawing.Point(4, 22);
            this.tabPageLegendBox.Name = "tabPageLegendBox";
            this.tabPageLegendBox.Size = new System.Drawing.Size(916, 457);
            this.tabPageLegendBox.TabIndex = 3;
            this.tabPageLegendBox.Text = "Legend box";
            this.tabPageLegendBox.UseVisualStyleBackColor = true;
            // 
            // colorSelectorLegendBoxItemColor
            // 
            this.colorSelectorLegendBoxItemColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLegendBoxItemColor.Location = new System.Drawing.Point(100, 209);
            this.colorSelectorLegendBoxItemColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLegendBoxItemColor.Name = "colorSelectorLegendBoxItemColor";
            this.colorSelectorLegendBoxItemColor.Size = new System.Drawing.Size(104, 22);
            this.colorSelectorLegendBoxItemColor.TabIndex = 39;
            // 
            // colorSelectorLegendBoxCheckmarkColor
            // 
            this.colorSelectorLegendBoxCheckmarkColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLegendBoxCheckmarkColor.Location = new System.Drawing.Point(101, 180);
            this.colorSelectorLegendBoxCheckmarkColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLegendBoxCheckmarkColor.Name = "colorSelectorLegendBoxCheckmarkColor";
            this.colorSelectorLegendBoxCheckmarkColor.Size = new System.Drawing.Size(103, 22);
            this.colorSelectorLegendBoxCheckmarkColor.TabIndex = 38;
            // 
            // colorSelectorLegendBoxCheckBoxColor
            // 
            this.colorSelectorLegendBoxCheckBoxColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLegendBoxCheckBoxColor.Location = new System.Drawing.Point(101, 150);
            this.colorSelectorLegendBoxCheckBoxColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLegendBoxCheckBoxColor.Name = "colorSelectorLegendBoxCheckBoxColor";
            this.colorSelectorLegendBoxCheckBoxColor.Size = new System.Drawing.Size(103, 22);
            this.colorSelectorLegendBoxCheckBoxColor.TabIndex = 37;
            // 
            // colorSelectorLegendBoxCategoryColor
            // 
            this.colorSelectorLegendBoxCategoryColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLegendBoxCategoryColor.Location = new System.Drawing.Point(100, 93);
            this.colorSelectorLegendBoxCategoryColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLegendBoxCategoryColor.Name = "colorSelectorLegendBoxCategoryColor";
            this.colorSelectorLegendBoxCategoryColor.Size = new System.Drawing.Size(104, 22);
            this.colorSelectorLegendBoxCategoryColor.TabIndex = 36;
            // 
            // colorSelectorLegendBoxBorderColor
            // 
            this.colorSelectorLegendBoxBorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorLegendBoxBorderColor.Location = new System.Drawing.Point(100, 11);
            this.colorSelectorLegendBoxBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorLegendBoxBorderColor.Name = "colorSelectorLegendBoxBorderColor";
            this.colorSelectorLegendBoxBorderColor.Size = new System.Drawing.Size(104, 22);
            this.colorSelectorLegendBoxBorderColor.TabIndex = 35;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(217, 321);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(37, 13);
            this.label99.TabIndex = 34;
            this.label99.Text = "Visible";
            // 
            // checkBoxLegendBoxVisible
            // 
            this.checkBoxLegendBoxVisible.AutoSize = true;
            this.checkBoxLegendBoxVisible.Location = new System.Drawing.Point(383, 321);
            this.checkBoxLegendBoxVisible.Name = "checkBoxLegendBoxVisible";
            this.checkBoxLegendBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLegendBoxVisible.TabIndex = 33;
            this.checkBoxLegendBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(217, 269);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(111, 13);
            this.label98.TabIndex = 32;
            this.label98.Text = "Use series titles colors";
            // 
            // checkBoxLegendBoxUseSeriesTitlesColors
            // 
            this.checkBoxLegendBoxUseSeriesTitlesColors.AutoSize = true;
            this.checkBoxLegendBoxUseSeriesTitlesColors.Location = new System.Drawing.Point(383, 268);
            this.checkBoxLegendBoxUseSeriesTitlesColors.Name = "checkBoxLegendBoxUseSeriesTitlesColors";
            this.checkBoxLegendBoxUseSeriesTitlesColors.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLegendBoxUseSeriesTitlesColors.TabIndex = 31;
            this.checkBoxLegendBoxUseSeriesTitlesColors.UseVisualStyleBackColor = true;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(217, 294);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(95, 13);
            this.label97.TabIndex = 30;
            this.label97.Text = "Show checkboxes";
            // 
            // checkBoxLegendBoxShowCheckboxes
            // 
            this.checkBoxLegendBoxShowCheckboxes.AutoSize = true;
            this.checkBoxLegendBoxShowCheckboxes.Location = new System.Drawing.Point(383, 294);
            this.checkBoxLegendBoxShowCheckboxes.Name = "checkBoxLegendBoxShowCheckboxes";
            this.checkBoxLegendBoxShowCheckboxes.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLegendBoxShowCheckboxes.TabIndex = 29;
            this.checkBoxLegendBoxShowCheckboxes.UseVisualStyleBackColor = true;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(6, 321);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(44, 13);
            this.label96.TabIndex = 28;
            this.label96.Text = "Position";
            // 
            // comboBoxLegendBoxPosition
            // 
            this.comboBoxLegendBoxPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegendBoxPosition.FormattingEnabled = true;
            this.comboBoxLegendBoxPosition.Items.AddRange(new object[] {
            "TopLeft",
            "TopCenter",
            "TopRight",
            "LeftCenter",
            "RightCenter",
            "BottomLeft",
            "BottomCenter",
            "BottomRight"});
            this.comboBoxLegendBoxPosition.Location = new System.Drawing.Point(100, 318);
            this.comboBoxLegendBoxPosition.Name = "comboBoxLegendBoxPosition";
            this.comboBoxLegendBoxPosition.Size = new System.Drawing.Size(104, 21);
            this.comboBoxLegendBoxPosition.TabIndex = 27;
            // 
            // numericUpDownLegendBoxOffsetY
            // 
            this.numericUpDownLegendBoxOffsetY.Location = new System.Drawing.Point(100, 292);
            this.numericUpDownLegendBoxOffsetY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownLegendBoxOffsetY.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownLegendBoxOffsetY.Name = "numericUpDownLegendBoxOffsetY";
            this.numericUpDownLegendBoxOffsetY.Size = new System.Drawing.Size(104, 20);
            this.numericUpDownLegendBoxOffsetY.TabIndex = 26;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(6, 294);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(43, 13);
            this.label95.TabIndex = 25;
            this.label95.Text = "Offset y";
            // 
            // numericUpDownLegendBoxOffsetX
            // 
            this.numericUpDownLegendBoxOffsetX.Location = new System.Drawing.Point(100, 266);
            this.numericUpDownLegendBoxOffsetX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownLegendBoxOffsetX.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownLegendBoxOffsetX.Name = "numericUpDownLegendBoxOffsetX";
            this.numericUpDownLegendBoxOffsetX.Size = new System.Drawing.Size(104, 20);
            this.numericUpDownLegendBoxOffsetX.TabIndex = 24;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(7, 268);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(43, 13);
            this.label94.TabIndex = 23;
            this.label94.Text = "Offset x";
            // 
            // comboBoxLegendBoxLayout
            // 
            this.comboBoxLegendBoxLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegendBoxLayout.FormattingEnabled = true;
            this.comboBoxLegendBoxLayout.Items.AddRange(new object[] {
            "Horizontal",
            "HorizontalRowSpan",
            "Vertical",
            "VerticalColumnSpan"});
            this.comboBoxLegendBoxLayout.Location = new System.Drawing.Point(294, 239);
            this.comboBoxLegendBoxLayout.Name = "comboBoxLegendBoxLayout";
            this.comboBoxLegendBoxLayout.Size = new System.Drawing.Size(104, 21);
            this.comboBoxLegendBoxLayout.TabIndex = 22;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(215, 242);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(39, 13);
            this.label93.TabIndex = 21;
            this.label93.Text = "Layout";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(8, 242);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(48, 13);
            this.label91.TabIndex = 20;
            this.label91.Text = "Item font";
            // 
            // buttonLegendBoxItemFont
            // 
            this.buttonLegendBoxItemFont.Location = new System.Drawing.Point(100, 237);
            this.buttonLegendBoxItemFont.Name = "buttonLegendBoxItemFont";
            this.buttonLegendBoxItemFont.Size = new System.Drawing.Size(104, 23);
            this.buttonLegendBoxItemFont.TabIndex = 19;
            this.buttonLegendBoxItemFont.UseVisualStyleBackColor = true;
            this.buttonLegendBoxItemFont.Click += new System.EventHandler(this.buttonLegendBoxItemFont_Click);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(8, 213);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(53, 13);
            this.label92.TabIndex = 18;
            this.label92.Text = "Item color";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(8, 184);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(87, 13);
            this.label90.TabIndex = 16;
            this.label90.Text = "Checkmark color";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(8, 155);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(81, 13);
            this.label89.TabIndex = 14;
            this.label89.Text = "Checkbox color";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(8, 126);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(70, 13);
            this.label88.TabIndex = 12;
            this.label88.Text = "Category font";
            // 
            // buttonLegendBoxCategoryFont
            // 
            this.buttonLegendBoxCategoryFont.Location = new System.Drawing.Point(100, 121);
            this.buttonLegendBoxCategoryFont.Name = "buttonLegendBoxCategoryFont";
            this.buttonLegendBoxCategoryFont.Size = new System.Drawing.Size(104, 23);
            this.buttonLegendBoxCategoryFont.TabIndex = 11;
            this.buttonLegendBoxCategoryFont.UseVisualStyleBackColor = true;
            this.buttonLegendBoxCategoryFont.Click += new System.EventHandler(this.buttonLegendBoxCategoryFont_Click);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(8, 97);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(75, 13);
            this.label87.TabIndex = 10;
            this.label87.Text = "Category color";
            // 
            // comboBoxLegendBoxCategorization
            // 
            this.comboBoxLegendBoxCategorization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLegendBoxCategorization.FormattingEnabled = true;
            this.comboBoxLegendBoxCategorization.Items.AddRange(new object[] {
            "None",
            "YAxes",
            "SeriesType"});
            this.comboBoxLegendBoxCategorization.Location = new System.Drawing.Point(101, 65);
            this.comboBoxLegendBoxCategorization.Name = "comboBoxLegendBoxCategorization";
            this.comboBoxLegendBoxCategorization.Size = new System.Drawing.Size(103, 21);
            this.comboBoxLegendBoxCategorization.TabIndex = 8;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(8, 68);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(74, 13);
            this.label86.TabIndex = 7;
            this.label86.Text = "Categorization";
            // 
            // numericUpDownLegendBoxBorderWidth
            // 
            this.numericUpDownLegendBoxBorderWidth.Location = new System.Drawing.Point(101, 37);
            this.numericUpDownLegendBoxBorderWidth.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownLegendBoxBorderWidth.Name = "numericUpDownLegendBoxBorderWidth";
            this.numericUpDownLegendBoxBorderWidth.Size = new System.Drawing.Size(103, 20);
            this.numericUpDownLegendBoxBorderWidth.TabIndex = 6;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(8, 39);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(66, 13);
            this.label85.TabIndex = 5;
            this.label85.Text = "Border width";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(8, 13);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(64, 13);
            this.label84.TabIndex = 3;
            this.label84.Text = "Border color";
            // 
            // groupBoxLegendBoxFillEditor
            // 
            this.groupBoxLegendBoxFillEditor.Controls.Add(this.fillEditorLegendBox);
            this.groupBoxLegendBoxFillEditor.Location = new System.Drawing.Point(210, 8);
            this.groupBoxLegendBoxFillEditor.Name = "groupBoxLegendBoxFillEditor";
            this.groupBoxLegendBoxFillEditor.Size = new System.Drawing.Size(360, 200);
            this.groupBoxLegendBoxFillEditor.TabIndex = 2;
            this.groupBoxLegendBoxFillEditor.TabStop = false;
            this.groupBoxLegendBoxFillEditor.Text = "Fill";
            // 
            // fillEditorLegendBox
            // 
            this.fillEditorLegendBox.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorLegendBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillEditorLegendBox.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorLegendBox.GradientDirection = Arction.LightningChartBasic.Direction.None;
            this.fillEditorLegendBox.Location = new System.Drawing.Point(3, 16);
            this.fillEditorLegendBox.Name = "fillEditorLegendBox";
            this.fillEditorLegendBox.Size = new System.Drawing.Size(354, 181);
            this.fillEditorLegendBox.SmokeEffectAnimAngle = 0F;
            this.fillEditorLegendBox.SmokeEffectAnimRate = 0F;
            this.fillEditorLegendBox.SmokeEffectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorLegendBox.SmokeEffectCutOnEdges = false;
            this.fillEditorLegendBox.SmokeEffectDensity = 0F;
            this.fillEditorLegendBox.SmokeEffectFadeAway = false;
            this.fillEditorLegendBox.SmokeEffectParticleSize = 0F;
            this.fillEditorLegendBox.SmokeEffectPrefill = false;
            this.fillEditorLegendBox.Style = Arction.LightningChartBasic.RectFillStyle.None;
            this.fillEditorLegendBox.TabIndex = 0;
            // 
            // shadowEditorLegendBox
            // 
            this.shadowEditorLegendBox.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.shadowEditorLegendBox.Location = new System.Drawing.Point(434, 220);
            this.shadowEditorLegendBox.Name = "shadowEditorLegendBox";
            this.shadowEditorLegendBox.Offset = new System.Drawing.Point(0, 0);
            this.shadowEditorLegendBox.ShadowVisible = false;
            this.shadowEditorLegendBox.Size = new System.Drawing.Size(136, 119);
            this.shadowEditorLegendBox.TabIndex = 1;
            // 
            // tabPageOverlayLabels
            // 
            this.tabPageOverlayLabels.Controls.Add(this.overlayLabelEditor);
            this.tabPageOverlayLabels.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverlayLabels.Name = "tabPageOverlayLabels";
            this.tabPageOverlayLabels.Size = new System.Drawing.Size(916, 457);
            this.tabPageOverlayLabels.TabIndex = 4;
            this.tabPageOverlayLabels.Text = "Overlay labels";
            this.tabPageOverlayLabels.UseVisualStyleBackColor = true;
            // 
            // overlayLabelEditor
            // 
            this.overlayLabelEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overlayLabelEditor.Location = new System.Drawing.Point(0, 0);
            this.overlayLabelEditor.Name = "overlayLabelEditor";
            this.overlayLabelEditor.Size = new System.Drawing.Size(916, 457);
            this.overlayLabelEditor.TabIndex = 0;
            // 
            // tabPageChartGeneral
            // 
            this.tabPageChartGeneral.AutoScroll = true;
            this.tabPageChartGeneral.Controls.Add(this.groupBoxChartZoom);
            this.tabPageChartGeneral.Controls.Add(this.numericUpDownStackedYAxesGap);
            this.tabPageChartGeneral.Controls.Add(this.label105);
            this.tabPageChartGeneral.Controls.Add(this.groupBoxChartTitle);
            this.tabPageChartGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageChartGeneral.Name = "tabPageChartGeneral";
            this.tabPageChartGeneral.Size = new System.Drawing.Size(916, 457);
            this.tabPageChartGeneral.TabIndex = 5;
            this.tabPageChartGeneral.Text = "General";
            this.tabPageChartGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxChartZoom
            // 
            this.groupBoxChartZoom.Controls.Add(this.groupBoxZoomRectLine);
            this.groupBoxChartZoom.Controls.Add(this.numericTextBoxChartZoomFactor);
            this.groupBoxChartZoom.Controls.Add(this.label106);
            this.groupBoxChartZoom.Location = new System.Drawing.Point(3, 34);
            this.groupBoxChartZoom.Name = "groupBoxChartZoom";
            this.groupBoxChartZoom.Size = new System.Drawing.Size(534, 115);
            this.groupBoxChartZoom.TabIndex = 6;
            this.groupBoxChartZoom.TabStop = false;
            this.groupBoxChartZoom.Text = "Zooming";
            // 
            // groupBoxZoomRectLine
            // 
            this.groupBoxZoomRectLine.Controls.Add(this.colorSelectorChartZoomRectLineColor);
            this.groupBoxZoomRectLine.Controls.Add(this.numericTextBoxChartZoomRectLineWidth);
            this.groupBoxZoomRectLine.Controls.Add(this.label111);
            this.groupBoxZoomRectLine.Controls.Add(this.numericUpDownChartZoomRectLineScale);
            this.groupBoxZoomRectLine.Controls.Add(this.label110);
            this.groupBoxZoomRectLine.Controls.Add(this.label109);
            this.groupBoxZoomRectLine.Controls.Add(this.comboBoxChartZoomRectangleLinePattern);
            this.groupBoxZoomRectLine.Controls.Add(this.label108);
            this.groupBoxZoomRectLine.Controls.Add(this.comboBoxChartZoomRectangleAntialiasing);
            this.groupBoxZoomRectLine.Controls.Add(this.label107);
            this.groupBoxZoomRectLine.Location = new System.Drawing.Point(184, 15);
            this.groupBoxZoomRectLine.Name = "groupBoxZoomRectLine";
            this.groupBoxZoomRectLine.Size = new System.Drawing.Size(344, 95);
            this.groupBoxZoomRectLine.TabIndex = 2;
            this.groupBoxZoomRectLine.TabStop = false;
            this.groupBoxZoomRectLine.Text = "Rectangle line";
            // 
            // colorSelectorChartZoomRectLineColor
            // 
            this.colorSelectorChartZoomRectLineColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorChartZoomRectLineColor.Location = new System.Drawing.Point(82, 65);
            this.colorSelectorChartZoomRectLineColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorChartZoomRectLineColor.Name = "colorSelectorChartZoomRectLineColor";
            this.colorSelectorChartZoomRectLineColor.Size = new System.Drawing.Size(100, 22);
            this.colorSelectorChartZoomRectLineColor.TabIndex = 106;
            // 
            // numericTextBoxChartZoomRectLineWidth
            // 
            this.numericTextBoxChartZoomRectLineWidth.Location = new System.Drawing.Point(273, 13);
            this.numericTextBoxChartZoomRectLineWidth.Name = "numericTextBoxChartZoomRectLineWidth";
            this.numericTextBoxChartZoomRectLineWidth.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxChartZoomRectLineWidth.TabIndex = 105;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(198, 16);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(35, 13);
            this.label111.TabIndex = 104;
            this.label111.Text = "Width";
            // 
            // numericUpDownChartZoomRectLineScale
            // 
            this.numericUpDownChartZoomRectLineScale.Location = new System.Drawing.Point(273, 41);
            this.numericUpDownChartZoomRectLineScale.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownChartZoomRectLineScale.Name = "numericUpDownChartZoomRectLineScale";
            this.numericUpDownChartZoomRectLineScale.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownChartZoomRectLineScale.TabIndex = 103;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(198, 43);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(69, 13);
            this.label110.TabIndex = 102;
            this.label110.Text = "Pattern scale";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(6, 72);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(31, 13);
            this.label109.TabIndex = 100;
            this.label109.Text = "Color";
            // 
            // comboBoxChartZoomRectangleLinePattern
            // 
            this.comboBoxChartZoomRectangleLinePattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartZoomRectangleLinePattern.FormattingEnabled = true;
            this.comboBoxChartZoomRectangleLinePattern.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxChartZoomRectangleLinePattern.Location = new System.Drawing.Point(82, 40);
            this.comboBoxChartZoomRectangleLinePattern.Name = "comboBoxChartZoomRectangleLinePattern";
            this.comboBoxChartZoomRectangleLinePattern.Size = new System.Drawing.Size(100, 21);
            this.comboBoxChartZoomRectangleLinePattern.TabIndex = 99;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(6, 43);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(41, 13);
            this.label108.TabIndex = 98;
            this.label108.Text = "Pattern";
            // 
            // comboBoxChartZoomRectangleAntialiasing
            // 
            this.comboBoxChartZoomRectangleAntialiasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChartZoomRectangleAntialiasing.FormattingEnabled = true;
            this.comboBoxChartZoomRectangleAntialiasing.Items.AddRange(new object[] {
            "None",
            "Normal"});
            this.comboBoxChartZoomRectangleAntialiasing.Location = new System.Drawing.Point(82, 13);
            this.comboBoxChartZoomRectangleAntialiasing.Name = "comboBoxChartZoomRectangleAntialiasing";
            this.comboBoxChartZoomRectangleAntialiasing.Size = new System.Drawing.Size(100, 21);
            this.comboBoxChartZoomRectangleAntialiasing.TabIndex = 97;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(6, 16);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(60, 13);
            this.label107.TabIndex = 96;
            this.label107.Text = "Antialiasing";
            // 
            // numericTextBoxChartZoomFactor
            // 
            this.numericTextBoxChartZoomFactor.Location = new System.Drawing.Point(67, 51);
            this.numericTextBoxChartZoomFactor.Name = "numericTextBoxChartZoomFactor";
            this.numericTextBoxChartZoomFactor.Size = new System.Drawing.Size(75, 20);
            this.numericTextBoxChartZoomFactor.TabIndex = 1;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(9, 54);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(37, 13);
            this.label106.TabIndex = 0;
            this.label106.Text = "Factor";
            // 
            // numericUpDownStackedYAxesGap
            // 
            this.numericUpDownStackedYAxesGap.Location = new System.Drawing.Point(143, 8);
            this.numericUpDownStackedYAxesGap.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownStackedYAxesGap.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.numericUpDownStackedYAxesGap.Name = "numericUpDownStackedYAxesGap";
            this.numericUpDownStackedYAxesGap.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownStackedYAxesGap.TabIndex = 5;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(7, 10);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(103, 13);
            this.label105.TabIndex = 4;
            this.label105.Text = "Stacked Y axes gap";
            // 
            // groupBoxChartTitle
            // 
            this.groupBoxChartTitle.Controls.Add(this.colorSelectorChartTitleColor);
            this.groupBoxChartTitle.Controls.Add(this.label1);
            this.groupBoxChartTitle.Controls.Add(this.buttonChartTitleFont);
            this.groupBoxChartTitle.Controls.Add(this.label104);
            this.groupBoxChartTitle.Controls.Add(this.checkBoxChartTitleVisible);
            this.groupBoxChartTitle.Controls.Add(this.textBoxChartTitleText);
            this.groupBoxChartTitle.Controls.Add(this.label103);
            this.groupBoxChartTitle.Controls.Add(this.label102);
            this.groupBoxChartTitle.Controls.Add(this.borderEditorChartTitleBorder);
            this.groupBoxChartTitle.Controls.Add(this.comboBoxTitleAlign);
            this.groupBoxChartTitle.Controls.Add(this.label100);
            this.groupBoxChartTitle.Controls.Add(this.numericTextBoxTitleAngle);
            this.groupBoxChartTitle.Controls.Add(this.label101);
            this.groupBoxChartTitle.Controls.Add(this.groupBoxTitleFill);
            this.groupBoxChartTitle.Controls.Add(this.shadowEditorChartTitle);
            this.groupBoxChartTitle.Location = new System.Drawing.Point(3, 150);
            this.groupBoxChartTitle.Name = "groupBoxChartTitle";
            this.groupBoxChartTitle.Size = new System.Drawing.Size(534, 304);
            this.groupBoxChartTitle.TabIndex = 3;
            this.groupBoxChartTitle.TabStop = false;
            this.groupBoxChartTitle.Text = "Title";
            // 
            // colorSelectorChartTitleColor
            // 
            this.colorSelectorChartTitleColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorChartTitleColor.Location = new System.Drawing.Point(256, 13);
            this.colorSelectorChartTitleColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorChartTitleColor.Name = "colorSelectorChartTitleColor";
            this.colorSelectorChartTitleColor.Size = new System.Drawing.Size(100, 22);
            this.colorSelectorChartTitleColor.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Font";
            // 
            // buttonChartTitleFont
            // 
            this.buttonChartTitleFont.Location = new System.Drawing.Point(41, 68);
            this.buttonChartTitleFont.Name = "buttonChartTitleFont";
            this.buttonChartTitleFont.Size = new System.Drawing.Size(133, 23);
            this.buttonChartTitleFont.TabIndex = 103;
            this.buttonChartTitleFont.UseVisualStyleBackColor = true;
            this.buttonChartTitleFont.Click += new System.EventHandler(this.buttonChartTitleFont_Click);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(201, 73);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(37, 13);
            this.label104.TabIndex = 102;
            this.label104.Text = "Visible";
            // 
            // checkBoxChartTitleVisible
            // 
            this.checkBoxChartTitleVisible.AutoSize = true;
            this.checkBoxChartTitleVisible.Location = new System.Drawing.Point(256, 73);
            this.checkBoxChartTitleVisible.Name = "checkBoxChartTitleVisible";
            this.checkBoxChartTitleVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChartTitleVisible.TabIndex = 101;
            this.checkBoxChartTitleVisible.UseVisualStyleBackColor = true;
            // 
            // textBoxChartTitleText
            // 
            this.textBoxChartTitleText.Location = new System.Drawing.Point(74, 16);
            this.textBoxChartTitleText.Name = "textBoxChartTitleText";
            this.textBoxChartTitleText.Size = new System.Drawing.Size(100, 20);
            this.textBoxChartTitleText.TabIndex = 100;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(7, 19);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(28, 13);
            this.label103.TabIndex = 99;
            this.label103.Text = "Text";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(201, 18);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(31, 13);
            this.label102.TabIndex = 98;
            this.label102.Text = "Color";
            // 
            // borderEditorChartTitleBorder
            // 
            this.borderEditorChartTitleBorder.BorderWidth = 0F;
            this.borderEditorChartTitleBorder.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.borderEditorChartTitleBorder.Color2 = System.Drawing.Color.Transparent;
            this.borderEditorChartTitleBorder.Location = new System.Drawing.Point(374, 13);
            this.borderEditorChartTitleBorder.Name = "borderEditorChartTitleBorder";
            this.borderEditorChartTitleBorder.Size = new System.Drawing.Size(154, 122);
            this.borderEditorChartTitleBorder.Style = Arction.LightningChartBasic.BorderType.None;
            this.borderEditorChartTitleBorder.TabIndex = 96;
            // 
            // comboBoxTitleAlign
            // 
            this.comboBoxTitleAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTitleAlign.FormattingEnabled = true;
            this.comboBoxTitleAlign.Items.AddRange(new object[] {
            "TopLeft",
            "TopLeftMargin",
            "TopCenter",
            "TopRightMargin",
            "TopRight",
            "LeftCenter",
            "RightCenter",
            "BottomLeft",
            "BottomLeftMargin",
            "BottomCenter",
            "BottomRightMargin",
            "BottomRight"});
            this.comboBoxTitleAlign.Location = new System.Drawing.Point(256, 42);
            this.comboBoxTitleAlign.Name = "comboBoxTitleAlign";
            this.comboBoxTitleAlign.Size = new System.Drawing.Size(100, 21);
            this.comboBoxTitleAlign.TabIndex = 95;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(201, 45);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(30, 13);
            this.label100.TabIndex = 94;
            this.label100.Text = "Align";
            // 
            // numericTextBoxTitleAngle
            // 
            this.numericTextBoxTitleAngle.Location = new System.Drawing.Point(74, 42);
            this.numericTextBoxTitleAngle.Name = "numericTextBoxTitleAngle";
            this.numericTextBoxTitleAngle.Size = new System.Drawing.Size(100, 20);
            this.numericTextBoxTitleAngle.TabIndex = 93;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(8, 46);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(34, 13);
            this.label101.TabIndex = 92;
            this.label101.Text = "Angle";
            // 
            // groupBoxTitleFill
            // 
            this.groupBoxTitleFill.Controls.Add(this.fillEditorChartTitle);
            this.groupBoxTitleFill.Location = new System.Drawing.Point(9, 98);
            this.groupBoxTitleFill.Name = "groupBoxTitleFill";
            this.groupBoxTitleFill.Size = new System.Drawing.Size(359, 200);
            this.groupBoxTitleFill.TabIndex = 2;
            this.groupBoxTitleFill.TabStop = false;
            this.groupBoxTitleFill.Text = "Fill";
            // 
            // fillEditorChartTitle
            // 
            this.fillEditorChartTitle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorChartTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillEditorChartTitle.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorChartTitle.GradientDirection = Arction.LightningChartBasic.Direction.None;
            this.fillEditorChartTitle.Location = new System.Drawing.Point(3, 16);
            this.fillEditorChartTitle.Name = "fillEditorChartTitle";
            this.fillEditorChartTitle.Size = new System.Drawing.Size(353, 181);
            this.fillEditorChartTitle.SmokeEffectAnimAngle = 0F;
            this.fillEditorChartTitle.SmokeEffectAnimRate = 0F;
            this.fillEditorChartTitle.SmokeEffectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditorChartTitle.SmokeEffectCutOnEdges = false;
            this.fillEditorChartTitle.SmokeEffectDensity = 0F;
            this.fillEditorChartTitle.SmokeEffectFadeAway = false;
            this.fillEditorChartTitle.SmokeEffectParticleSize = 0F;
            this.fillEditorChartTitle.SmokeEffectPrefill = false;
            this.fillEditorChartTitle.Style = Arction.LightningChartBasic.RectFillStyle.None;
            this.fillEditorChartTitle.TabIndex = 1;
            // 
            // shadowEditorChartTitle
            // 
            this.shadowEditorChartTitle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.shadowEditorChartTitle.Location = new System.Drawing.Point(374, 176);
            this.shadowEditorChartTitle.Name = "shadowEditorChartTitle";
            this.shadowEditorChartTitle.Offset = new System.Drawing.Point(0, 0);
            this.shadowEditorChartTitle.ShadowVisible = false;
            this.shadowEditorChartTitle.Size = new System.Drawing.Size(154, 119);
            this.shadowEditorChartTitle.TabIndex = 0;
            // 
            // tabPageBands
            // 
            this.tabPageBands.AutoScroll = true;
            this.tabPageBands.Controls.Add(this.splitContainerBands);
            this.tabPageBands.Location = new System.Drawing.Point(4, 22);
            this.tabPageBands.Name = "tabPageBands";
            this.tabPageBands.Size = new System.Drawing.Size(916, 457);
            this.tabPageBands.TabIndex = 6;
            this.tabPageBands.Text = "Bands";
            this.tabPageBands.UseVisualStyleBackColor = true;
            // 
            // splitContainerBands
            // 
            this.splitContainerBands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBands.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBands.Name = "splitContainerBands";
            // 
            // splitContainerBands.Panel1
            // 
            this.splitContainerBands.Panel1.Controls.Add(this.label67);
            this.splitContainerBands.Panel1.Controls.Add(this.listBoxBandsYAxes);
            // 
            // splitContainerBands.Panel2
            // 
            this.splitContainerBands.Panel2.Controls.Add(this.bandsEditor);
            this.splitContainerBands.Size = new System.Drawing.Size(916, 457);
            this.splitContainerBands.SplitterDistance = 122;
            this.splitContainerBands.TabIndex = 0;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(3, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(39, 13);
            this.label67.TabIndex = 3;
            this.label67.Text = "Y axes";
            // 
            // listBoxBandsYAxes
            // 
            this.listBoxBandsYAxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxBandsYAxes.FormattingEnabled = true;
            this.listBoxBandsYAxes.IntegralHeight = false;
            this.listBoxBandsYAxes.Location = new System.Drawing.Point(0, 16);
            this.listBoxBandsYAxes.Name = "listBoxBandsYAxes";
            this.listBoxBandsYAxes.Size = new System.Drawing.Size(122, 438);
            this.listBoxBandsYAxes.TabIndex = 0;
            this.listBoxBandsYAxes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxYAxes_Format);
            // 
            // bandsEditor
            // 
            this.bandsEditor.AutoScroll = true;
            this.bandsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bandsEditor.Location = new System.Drawing.Point(0, 0);
            this.bandsEditor.Name = "bandsEditor";
            this.bandsEditor.Size = new System.Drawing.Size(790, 457);
            this.bandsEditor.TabIndex = 0;
            // 
            // tabPageConstantLines
            // 
            this.tabPageConstantLines.Controls.Add(this.splitContainerConstantLines);
            this.tabPageConstantLines.Location = new System.Drawing.Point(4, 22);
            this.tabPageConstantLines.Name = "tabPageConstantLines";
            this.tabPageConstantLines.Size = new System.Drawing.Size(916, 457);
            this.tabPageConstantLines.TabIndex = 7;
            this.tabPageConstantLines.Text = "ConstantLines";
            this.tabPageConstantLines.UseVisualStyleBackColor = true;
            // 
            // splitContainerConstantLines
            // 
            this.splitContainerConstantLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerConstantLines.Location = new System.Drawing.Point(0, 0);
            this.splitContainerConstantLines.Name = "splitContainerConstantLines";
            // 
            // splitContainerConstantLines.Panel1
            // 
            this.splitContainerConstantLines.Panel1.AutoScroll = true;
            this.splitContainerConstantLines.Panel1.Controls.Add(this.label68);
            this.splitContainerConstantLines.Panel1.Controls.Add(this.listBoxConstantLinesYAxes);
            // 
            // splitContainerConstantLines.Panel2
            // 
            this.splitContainerConstantLines.Panel2.AutoScroll = true;
            this.splitContainerConstantLines.Panel2.Controls.Add(this.constantLinesEditor);
            this.splitContainerConstantLines.Size = new System.Drawing.Size(916, 457);
            this.splitContainerConstantLines.SplitterDistance = 135;
            this.splitContainerConstantLines.TabIndex = 1;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(7, 1);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(39, 13);
            this.label68.TabIndex = 5;
            this.label68.Text = "Y axes";
            // 
            // listBoxConstantLinesYAxes
            // 
            this.listBoxConstantLinesYAxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxConstantLinesYAxes.FormattingEnabled = true;
            this.listBoxConstantLinesYAxes.IntegralHeight = false;
            this.listBoxConstantLinesYAxes.Location = new System.Drawing.Point(4, 17);
            this.listBoxConstantLinesYAxes.Name = "listBoxConstantLinesYAxes";
            this.listBoxConstantLinesYAxes.Size = new System.Drawing.Size(127, 438);
            this.listBoxConstantLinesYAxes.TabIndex = 4;
            this.listBoxConstantLinesYAxes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxYAxes_Format);
            // 
            // constantLinesEditor
            // 
            this.constantLinesEditor.AutoScroll = true;
            this.constantLinesEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.constantLinesEditor.Location = new System.Drawing.Point(0, 0);
            this.constantLinesEditor.Name = "constantLinesEditor";
            this.constantLinesEditor.Size = new System.Drawing.Size(777, 457);
            this.constantLinesEditor.TabIndex = 0;
            // 
            // tabPageScrollBar
            // 
            this.tabPageScrollBar.Controls.Add(this.scrollBarEditor);
            this.tabPageScrollBar.Location = new System.Drawing.Point(4, 22);
            this.tabPageScrollBar.Name = "tabPageScrollBar";
            this.tabPageScrollBar.Size = new System.Drawing.Size(916, 457);
            this.tabPageScrollBar.TabIndex = 8;
            this.tabPageScrollBar.Text = "ScrollBar";
            this.tabPageScrollBar.UseVisualStyleBackColor = true;
            // 
            // scrollBarEditor
            // 
            this.scrollBarEditor.AutoScroll = true;
            this.scrollBarEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollBarEditor.Location = new System.Drawing.Point(0, 0);
            this.scrollBarEditor.Name = "scrollBarEditor";
            this.scrollBarEditor.Size = new System.Drawing.Size(916, 457);
            this.scrollBarEditor.TabIndex = 0;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(768, 485);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 27);
            this.buttonApply.TabIndex = 79;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(849, 485);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 27);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Auto div spacing";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Auto div separation %";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Allow series drag drop";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(27, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Title";
            // 
            // checkBoxAutoApply
            // 
            this.checkBoxAutoApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAutoApply.AutoSize = true;
            this.checkBoxAutoApply.Location = new System.Drawing.Point(686, 493);
            this.checkBoxAutoApply.Name = "checkBoxAutoApply";
            this.checkBoxAutoApply.Size = new System.Drawing.Size(76, 17);
            this.checkBoxAutoApply.TabIndex = 80;
            this.checkBoxAutoApply.Text = "Auto apply";
            this.checkBoxAutoApply.UseVisualStyleBackColor = true;
            this.checkBoxAutoApply.CheckedChanged += new System.EventHandler(this.checkBoxAutoApply_CheckedChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 140);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(91, 13);
            this.label69.TabIndex = 89;
            this.label69.Text = "Division reduction";
            // 
            // checkBoxDivisionReduction
            // 
            this.checkBoxDivisionReduction.AutoSize = true;
            this.checkBoxDivisionReduction.Location = new System.Drawing.Point(195, 139);
            this.checkBoxDivisionReduction.Name = "checkBoxDivisionReduction";
            this.checkBoxDivisionReduction.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDivisionReduction.TabIndex = 88;
            this.checkBoxDivisionReduction.UseVisualStyleBackColor = true;
            // 
            // FormEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(928, 513);
            this.Controls.Add(this.checkBoxAutoApply);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControlAxisProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Editor";
            this.Load += new System.EventHandler(this.FormEditor_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEditor_FormClosed);
            this.tabControlAxisProperties.ResumeLayout(false);
            this.tabPageSeriesEditor.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tabPageXAxis.ResumeLayout(false);
            this.tabControlXAxisProperties.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.groupBoxScaleNibsEditorXAxis.ResumeLayout(false);
            this.groupBoxLabels.ResumeLayout(false);
            this.groupBoxLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelsTickGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXAxisThickness)).EndInit();
            this.tabPageTitle.ResumeLayout(false);
            this.tabPageDivisions.ResumeLayout(false);
            this.groupBoxMajorDivision.ResumeLayout(false);
            this.groupBoxMajorDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivGridPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMajorDivTickStyleLineLength)).EndInit();
            this.groupBoxMinorDivision.ResumeLayout(false);
            this.groupBoxMinorDivision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivGridDivisionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivGridPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinorDivisionTickStyleLineLength)).EndInit();
            this.tabPageTriggering.ResumeLayout(false);
            this.tabPageTriggering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringLineSeriesIndex)).EndInit();
            this.groupBoxXAxisStaticMinorGridOptions.ResumeLayout(false);
            this.groupBoxXAxisStaticMinorGridOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMinorGridOptionsPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount)).EndInit();
            this.groupBoxStaticMajorGridOptions.ResumeLayout(false);
            this.groupBoxStaticMajorGridOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMajorGridOptionsPatternScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount)).EndInit();
            this.tabPageUnits.ResumeLayout(false);
            this.tabPageYAxes.ResumeLayout(false);
            this.splitContainerYAxes.Panel1.ResumeLayout(false);
            this.splitContainerYAxes.Panel2.ResumeLayout(false);
            this.splitContainerYAxes.ResumeLayout(false);
            this.tabPageLegendBox.ResumeLayout(false);
            this.tabPageLegendBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegendBoxBorderWidth)).EndInit();
            this.groupBoxLegendBoxFillEditor.ResumeLayout(false);
            this.tabPageOverlayLabels.ResumeLayout(false);
            this.tabPageChartGeneral.ResumeLayout(false);
            this.tabPageChartGeneral.PerformLayout();
            this.groupBoxChartZoom.ResumeLayout(false);
            this.groupBoxChartZoom.PerformLayout();
            this.groupBoxZoomRectLine.ResumeLayout(false);
            this.groupBoxZoomRectLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownChartZoomRectLineScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStackedYAxesGap)).EndInit();
            this.groupBoxChartTitle.ResumeLayout(false);
            this.groupBoxChartTitle.PerformLayout();
            this.groupBoxTitleFill.ResumeLayout(false);
            this.tabPageBands.ResumeLayout(false);
            this.splitContainerBands.Panel1.ResumeLayout(false);
            this.splitContainerBands.Panel1.PerformLayout();
            this.splitContainerBands.Panel2.ResumeLayout(false);
            this.splitContainerBands.ResumeLayout(false);
            this.tabPageConstantLines.ResumeLayout(false);
            this.splitContainerConstantLines.Panel1.ResumeLayout(false);
            this.splitContainerConstantLines.Panel1.PerformLayout();
            this.splitContainerConstantLines.Panel2.ResumeLayout(false);
            this.splitContainerConstantLines.ResumeLayout(false);
            this.tabPageScrollBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
