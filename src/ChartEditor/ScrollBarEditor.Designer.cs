namespace Arction.LightningChartBasic.ChartEditor
{
    partial class ScrollBarEditor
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

        private void InitializeComponent()
        {
            this.splitContainerScrollBars = new System.Windows.Forms.SplitContainer();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxScrollBars = new System.Windows.Forms.ListBox();
            this.tabControlScrollBarEditor = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDownRepeatIntervalms = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.numericUpDownAlignmentOffsetY = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownAlignmentOffsetX = new System.Windows.Forms.NumericUpDown();
            this.groupBoxBackgroundFill = new System.Windows.Forms.GroupBox();
            this.fillEditorBackground = new FillEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxKeyControlEnabled = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBoxAlignment = new System.Windows.Forms.ComboBox();
            this.tabPageLimits = new System.Windows.Forms.TabPage();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.numericTextBoxMouseWheelChange = new NumericTextBox();
            this.numericTextBoxMinimum = new NumericTextBox();
            this.numericTextBoxMaximum = new NumericTextBox();
            this.numericTextBoxValue = new NumericTextBox();
            this.numericTextBoxSmallChange = new NumericTextBox();
            this.numericTextBoxLargeChange = new NumericTextBox();
            this.tabPageBorder = new System.Windows.Forms.TabPage();
            this.borderEditor = new BorderEditor();
            this.tabPageButton = new System.Windows.Forms.TabPage();
            this.colorSelectorButtonColor2 = new ColorSelector();
            this.colorSelectorButtonColor1 = new ColorSelector();
            this.colorSelectorButtonBorderColor = new ColorSelector();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxButtonStyle = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxButtonGradientDirection = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownButtonHeight = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxButtonGradientFill = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxButtonAutosize = new System.Windows.Forms.CheckBox();
            this.groupBoxButtonIcon = new System.Windows.Forms.GroupBox();
            this.pointStyleEditorButtonIcon = new PointStyleEditor();
            this.numericTextBoxButtonBorderWidth = new NumericTextBox();
            this.tabPageScrollBox = new System.Windows.Forms.TabPage();
            this.colorSelectorScrollBoxColor2 = new ColorSelector();
            this.colorSelectorScrollBoxColor1 = new ColorSelector();
            this.colorSelectorScrollBoxBorderColor = new ColorSelector();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxScrollBoxStyle = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxScrollBoxLinearGradientDirection = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownScrollBoxHeight = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxScrollBoxGradientFill = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBoxScrollBoxAutosize = new System.Windows.Forms.CheckBox();
            this.numericTextBoxScrollBoxBorderWidth = new NumericTextBox();
            this.tabPageKeyControlFocusRectangle = new System.Windows.Forms.TabPage();
            this.lineStyleEditorKeyControlFocus = new LineStyleEditor();
            this.splitContainerScrollBars.Panel1.SuspendLayout();
            this.splitContainerScrollBars.Panel2.SuspendLayout();
            this.splitContainerScrollBars.SuspendLayout();
            this.tabControlScrollBarEditor.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatIntervalms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlignmentOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlignmentOffsetX)).BeginInit();
            this.groupBoxBackgroundFill.SuspendLayout();
            this.tabPageLimits.SuspendLayout();
            this.tabPageBorder.SuspendLayout();
            this.tabPageButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownButtonHeight)).BeginInit();
            this.groupBoxButtonIcon.SuspendLayout();
            this.tabPageScrollBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScrollBoxHeight)).BeginInit();
            this.tabPageKeyControlFocusRectangle.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerScrollBars
            // 
            this.splitContainerScrollBars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerScrollBars.Location = new System.Drawing.Point(0, 0);
            this.splitContainerScrollBars.Name = "splitContainerScrollBars";
            // 
            // splitContainerScrollBars.Panel1
            // 
            this.splitContainerScrollBars.Panel1.AutoScroll = true;
            this.splitContainerScrollBars.Panel1.Controls.Add(this.buttonRemove);
            this.splitContainerScrollBars.Panel1.Controls.Add(this.buttonAdd);
            this.splitContainerScrollBars.Panel1.Controls.Add(this.listBoxScrollBars);
            // 
            // splitContainerScrollBars.Panel2
            // 
            this.splitContainerScrollBars.Panel2.AutoScroll = true;
            this.splitContainerScrollBars.Panel2.Controls.Add(this.tabControlScrollBarEditor);
            this.splitContainerScrollBars.Size = new System.Drawing.Size(844, 313);
            this.splitContainerScrollBars.SplitterDistance = 171;
            this.splitContainerScrollBars.TabIndex = 1;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemove.Location = new System.Drawing.Point(88, 286);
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
            this.buttonAdd.Location = new System.Drawing.Point(3, 287);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxScrollBars
            // 
            this.listBoxScrollBars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxScrollBars.FormattingEnabled = true;
            this.listBoxScrollBars.IntegralHeight = false;
            this.listBoxScrollBars.Location = new System.Drawing.Point(3, 3);
            this.listBoxScrollBars.Name = "listBoxScrollBars";
            this.listBoxScrollBars.Size = new System.Drawing.Size(165, 278);
            this.listBoxScrollBars.TabIndex = 0;
            this.listBoxScrollBars.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxScrollBars_Format);
            // 
            // tabControlScrollBarEditor
            // 
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageGeneral);
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageLimits);
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageBorder);
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageButton);
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageScrollBox);
            this.tabControlScrollBarEditor.Controls.Add(this.tabPageKeyControlFocusRectangle);
            this.tabControlScrollBarEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlScrollBarEditor.Location = new System.Drawing.Point(0, 0);
            this.tabControlScrollBarEditor.Name = "tabControlScrollBarEditor";
            this.tabControlScrollBarEditor.SelectedIndex = 0;
            this.tabControlScrollBarEditor.Size = new System.Drawing.Size(669, 313);
            this.tabControlScrollBarEditor.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.Controls.Add(this.label27);
            this.tabPageGeneral.Controls.Add(this.numericUpDownRepeatIntervalms);
            this.tabPageGeneral.Controls.Add(this.label26);
            this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
            this.tabPageGeneral.Controls.Add(this.label25);
            this.tabPageGeneral.Controls.Add(this.numericUpDownAlignmentOffsetY);
            this.tabPageGeneral.Controls.Add(this.label24);
            this.tabPageGeneral.Controls.Add(this.numericUpDownAlignmentOffsetX);
            this.tabPageGeneral.Controls.Add(this.groupBoxBackgroundFill);
            this.tabPageGeneral.Controls.Add(this.label23);
            this.tabPageGeneral.Controls.Add(this.checkBoxKeyControlEnabled);
            this.tabPageGeneral.Controls.Add(this.label22);
            this.tabPageGeneral.Controls.Add(this.checkBoxEnabled);
            this.tabPageGeneral.Controls.Add(this.label21);
            this.tabPageGeneral.Controls.Add(this.comboBoxAlignment);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(633, 276);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 87);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(101, 13);
            this.label27.TabIndex = 33;
            this.label27.Text = "Repeat interval (ms)";
            // 
            // numericUpDownRepeatIntervalms
            // 
            this.numericUpDownRepeatIntervalms.Location = new System.Drawing.Point(132, 85);
            this.numericUpDownRepeatIntervalms.Name = "numericUpDownRepeatIntervalms";
            this.numericUpDownRepeatIntervalms.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownRepeatIntervalms.TabIndex = 32;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 151);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 13);
            this.label26.TabIndex = 31;
            this.label26.Text = "Visible";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(132, 151);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 30;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 61);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 13);
            this.label25.TabIndex = 29;
            this.label25.Text = "Alignment offset Y";
            // 
            // numericUpDownAlignmentOffsetY
            // 
            this.numericUpDownAlignmentOffsetY.Location = new System.Drawing.Point(132, 59);
            this.numericUpDownAlignmentOffsetY.Name = "numericUpDownAlignmentOffsetY";
            this.numericUpDownAlignmentOffsetY.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAlignmentOffsetY.TabIndex = 28;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 35);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 13);
            this.label24.TabIndex = 27;
            this.label24.Text = "Alignment offset X";
            // 
            // numericUpDownAlignmentOffsetX
            // 
            this.numericUpDownAlignmentOffsetX.Location = new System.Drawing.Point(132, 33);
            this.numericUpDownAlignmentOffsetX.Name = "numericUpDownAlignmentOffsetX";
            this.numericUpDownAlignmentOffsetX.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAlignmentOffsetX.TabIndex = 26;
            // 
            // groupBoxBackgroundFill
            // 
            this.groupBoxBackgroundFill.Controls.Add(this.fillEditorBackground);
            this.groupBoxBackgroundFill.Location = new System.Drawing.Point(230, 9);
            this.groupBoxBackgroundFill.Name = "groupBoxBackgroundFill";
            this.groupBoxBackgroundFill.Size = new System.Drawing.Size(360, 203);
            this.groupBoxBackgroundFill.TabIndex = 25;
            this.groupBoxBackgroundFill.TabStop = false;
            this.groupBoxBackgroundFill.Text = "Background fill";
            // 
            // fillEditorBackground
            // 
            this.fillEditorBackground.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.fillEditorBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillEditorBackground.GradientColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.fillEditorBackground.GradientDirection = Direction.None;
            this.fillEditorBackground.Location = new System.Drawing.Point(3, 16);
            this.fillEditorBackground.Name = "fillEditorBackground";
            this.fillEditorBackground.Size = new System.Drawing.Size(354, 184);
            this.fillEditorBackground.SmokeEffectAnimAngle = 0F;
            this.fillEditorBackground.SmokeEffectAnimRate = 0F;
            this.fillEditorBackground.SmokeEffectColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.fillEditorBackground.SmokeEffectCutOnEdges = false;
            this.fillEditorBackground.SmokeEffectDensity = 0F;
            this.fillEditorBackground.SmokeEffectFadeAway = false;
            this.fillEditorBackground.SmokeEffectParticleSize = 0F;
            this.fillEditorBackground.SmokeEffectPrefill = false;
            this.fillEditorBackground.Style = RectFillStyle.None;
            this.fillEditorBackground.TabIndex = 16;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 131);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 13);
            this.label23.TabIndex = 20;
            this.label23.Text = "Key control enabled";
            // 
            // checkBoxKeyControlEnabled
            // 
            this.checkBoxKeyControlEnabled.AutoSize = true;
            this.checkBoxKeyControlEnabled.Location = new System.Drawing.Point(132, 131);
            this.checkBoxKeyControlEnabled.Name = "checkBoxKeyControlEnabled";
            this.checkBoxKeyControlEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeyControlEnabled.TabIndex = 19;
            this.checkBoxKeyControlEnabled.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 111);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 13);
            this.label22.TabIndex = 18;
            this.label22.Text = "Enabled";
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(132, 111);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnabled.TabIndex = 17;
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 9);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "Alignment";
            // 
            // comboBoxAlignment
            // 
            this.comboBoxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlignment.FormattingEnabled = true;
            this.comboBoxAlignment.Items.AddRange(new object[] {
            "TopLeft",
            "BelowGraph",
            "GraphCenter",
            "AboveGraph"});
            this.comboBoxAlignment.Location = new System.Drawing.Point(109, 6);
            this.comboBoxAlignment.Name = "comboBoxAlignment";
            this.comboBoxAlignment.Size = new System.Drawing.Size(100, 21);
            this.comboBoxAlignment.TabIndex = 14;
            // 
            // tabPageLimits
            // 
            this.tabPageLimits.AutoScroll = true;
            this.tabPageLimits.Controls.Add(this.label33);
            this.tabPageLimits.Controls.Add(this.label32);
            this.tabPageLimits.Controls.Add(this.label31);
            this.tabPageLimits.Controls.Add(this.label30);
            this.tabPageLimits.Controls.Add(this.label29);
            this.tabPageLimits.Controls.Add(this.label28);
            this.tabPageLimits.Controls.Add(this.numericTextBoxMouseWheelChange);
            this.tabPageLimits.Controls.Add(this.numericTextBoxMinimum);
            this.tabPageLimits.Controls.Add(this.numericTextBoxMaximum);
            this.tabPageLimits.Controls.Add(this.numericTextBoxValue);
            this.tabPageLimits.Controls.Add(this.numericTextBoxSmallChange);
            this.tabPageLimits.Controls.Add(this.numericTextBoxLargeChange);
            this.tabPageLimits.Location = new System.Drawing.Point(4, 22);
            this.tabPageLimits.Name = "tabPageLimits";
            this.tabPageLimits.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLimits.Size = new System.Drawing.Size(633, 276);
            this.tabPageLimits.TabIndex = 1;
            this.tabPageLimits.Text = "Limits";
            this.tabPageLimits.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 139);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(109, 13);
            this.label33.TabIndex = 19;
            this.label33.Text = "Mouse wheel change";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 113);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(48, 13);
            this.label32.TabIndex = 17;
            this.label32.Text = "Minimum";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 87);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(51, 13);
            this.label31.TabIndex = 15;
            this.label31.Text = "Maximum";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 61);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(34, 13);
            this.label30.TabIndex = 13;
            this.label30.Text = "Value";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 35);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(71, 13);
            this.label29.TabIndex = 11;
            this.label29.Text = "Small change";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(73, 13);
            this.label28.TabIndex = 9;
            this.label28.Text = "Large change";
            // 
            // numericTextBoxMouseWheelChange
            // 
            this.numericTextBoxMouseWheelChange.AllowDecimalSeparator = false;
            this.numericTextBoxMouseWheelChange.Location = new System.Drawing.Point(126, 136);
            this.numericTextBoxMouseWheelChange.Name = "numericTextBoxMouseWheelChange";
            this.numericTextBoxMouseWheelChange.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxMouseWheelChange.TabIndex = 18;
            // 
            // numericTextBoxMinimum
            // 
            this.numericTextBoxMinimum.AllowDecimalSeparator = false;
            this.numericTextBoxMinimum.Location = new System.Drawing.Point(126, 110);
            this.numericTextBoxMinimum.Name = "numericTextBoxMinimum";
            this.numericTextBoxMinimum.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxMinimum.TabIndex = 16;
            // 
            // numericTextBoxMaximum
            // 
            this.numericTextBoxMaximum.AllowDecimalSeparator = false;
            this.numericTextBoxMaximum.Location = new System.Drawing.Point(126, 84);
            this.numericTextBoxMaximum.Name = "numericTextBoxMaximum";
            this.numericTextBoxMaximum.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxMaximum.TabIndex = 14;
            // 
            // numericTextBoxValue
            // 
            this.numericTextBoxValue.AllowDecimalSeparator = false;
            this.numericTextBoxValue.Location = new System.Drawing.Point(126, 58);
            this.numericTextBoxValue.Name = "numericTextBoxValue";
            this.numericTextBoxValue.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxValue.TabIndex = 12;
            // 
            // numericTextBoxSmallChange
            // 
            this.numericTextBoxSmallChange.AllowDecimalSeparator = false;
            this.numericTextBoxSmallChange.Location = new System.Drawing.Point(126, 32);
            this.numericTextBoxSmallChange.Name = "numericTextBoxSmallChange";
            this.numericTextBoxSmallChange.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxSmallChange.TabIndex = 10;
            // 
            // numericTextBoxLargeChange
            // 
            this.numericTextBoxLargeChange.AllowDecimalSeparator = false;
            this.numericTextBoxLargeChange.Location = new System.Drawing.Point(126, 6);
            this.numericTextBoxLargeChange.Name = "numericTextBoxLargeChange";
            this.numericTextBoxLargeChange.Size = new System.Drawing.Size(120, 20);
            this.numericTextBoxLargeChange.TabIndex = 8;
            // 
            // tabPageBorder
            // 
            this.tabPageBorder.AutoScroll = true;
            this.tabPageBorder.Controls.Add(this.borderEditor);
            this.tabPageBorder.Location = new System.Drawing.Point(4, 22);
            this.tabPageBorder.Name = "tabPageBorder";
            this.tabPageBorder.Size = new System.Drawing.Size(633, 276);
            this.tabPageBorder.TabIndex = 3;
            this.tabPageBorder.Text = "Border";
            this.tabPageBorder.UseVisualStyleBackColor = true;
            // 
            // borderEditor
            // 
            this.borderEditor.BorderWidth = 0F;
            this.borderEditor.Color1 = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.borderEditor.Color2 = System.Drawing.Color.Transparent;
            this.borderEditor.Location = new System.Drawing.Point(4, 4);
            this.borderEditor.Name = "borderEditor";
            this.borderEditor.Size = new System.Drawing.Size(157, 122);
            this.borderEditor.Style = BorderType.None;
            this.borderEditor.TabIndex = 0;
            // 
            // tabPageButton
            // 
            this.tabPageButton.AutoScroll = true;
            this.tabPageButton.Controls.Add(this.colorSelectorButtonColor2);
            this.tabPageButton.Controls.Add(this.colorSelectorButtonColor1);
            this.tabPageButton.Controls.Add(this.colorSelectorButtonBorderColor);
            this.tabPageButton.Controls.Add(this.label9);
            this.tabPageButton.Controls.Add(this.comboBoxButtonStyle);
            this.tabPageButton.Controls.Add(this.label8);
            this.tabPageButton.Controls.Add(this.comboBoxButtonGradientDirection);
            this.tabPageButton.Controls.Add(this.label7);
            this.tabPageButton.Controls.Add(this.numericUpDownButtonHeight);
            this.tabPageButton.Controls.Add(this.label6);
            this.tabPageButton.Controls.Add(this.comboBoxButtonGradientFill);
            this.tabPageButton.Controls.Add(this.label5);
            this.tabPageButton.Controls.Add(this.label4);
            this.tabPageButton.Controls.Add(this.label3);
            this.tabPageButton.Controls.Add(this.label2);
            this.tabPageButton.Controls.Add(this.label1);
            this.tabPageButton.Controls.Add(this.checkBoxButtonAutosize);
            this.tabPageButton.Controls.Add(this.groupBoxButtonIcon);
            this.tabPageButton.Controls.Add(this.numericTextBoxButtonBorderWidth);
            this.tabPageButton.Location = new System.Drawing.Point(4, 22);
            this.tabPageButton.Name = "tabPageButton";
            this.tabPageButton.Size = new System.Drawing.Size(661, 287);
            this.tabPageButton.TabIndex = 4;
            this.tabPageButton.Text = "Button";
            this.tabPageButton.UseVisualStyleBackColor = true;
            // 
            // colorSelectorButtonColor2
            // 
            this.colorSelectorButtonColor2.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorButtonColor2.Location = new System.Drawing.Point(164, 116);
            this.colorSelectorButtonColor2.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorButtonColor2.Name = "colorSelectorButtonColor2";
            this.colorSelectorButtonColor2.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorButtonColor2.TabIndex = 22;
            // 
            // colorSelectorButtonColor1
            // 
            this.colorSelectorButtonColor1.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorButtonColor1.Location = new System.Drawing.Point(164, 88);
            this.colorSelectorButtonColor1.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorButtonColor1.Name = "colorSelectorButtonColor1";
            this.colorSelectorButtonColor1.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorButtonColor1.TabIndex = 21;
            // 
            // colorSelectorButtonBorderColor
            // 
            this.colorSelectorButtonBorderColor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorButtonBorderColor.Location = new System.Drawing.Point(164, 31);
            this.colorSelectorButtonBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorButtonBorderColor.Name = "colorSelectorButtonBorderColor";
            this.colorSelectorButtonBorderColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorButtonBorderColor.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Style";
            // 
            // comboBoxButtonStyle
            // 
            this.comboBoxButtonStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonStyle.FormattingEnabled = true;
            this.comboBoxButtonStyle.Items.AddRange(new object[] {
            "Rectangle",
            "Oval"});
            this.comboBoxButtonStyle.Location = new System.Drawing.Point(129, 199);
            this.comboBoxButtonStyle.Name = "comboBoxButtonStyle";
            this.comboBoxButtonStyle.Size = new System.Drawing.Size(95, 21);
            this.comboBoxButtonStyle.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Linear gradient direction";
            // 
            // comboBoxButtonGradientDirection
            // 
            this.comboBoxButtonGradientDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonGradientDirection.FormattingEnabled = true;
            this.comboBoxButtonGradientDirection.Items.AddRange(new object[] {
            "None",
            "Right",
            "Up",
            "Left",
            "Down",
            "Vertical",
            "Horizontal"});
            this.comboBoxButtonGradientDirection.Location = new System.Drawing.Point(129, 172);
            this.comboBoxButtonGradientDirection.Name = "comboBoxButtonGradientDirection";
            this.comboBoxButtonGradientDirection.Size = new System.Drawing.Size(95, 21);
            this.comboBoxButtonGradientDirection.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 231);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Height";
            // 
            // numericUpDownButtonHeight
            // 
            this.numericUpDownButtonHeight.Location = new System.Drawing.Point(164, 229);
            this.numericUpDownButtonHeight.Name = "numericUpDownButtonHeight";
            this.numericUpDownButtonHeight.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownButtonHeight.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Gradient fill";
            // 
            // comboBoxButtonGradientFill
            // 
            this.comboBoxButtonGradientFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxButtonGradientFill.FormattingEnabled = true;
            this.comboBoxButtonGradientFill.Items.AddRange(new object[] {
            "Solid",
            "Linear",
            "Edge"});
            this.comboBoxButtonGradientFill.Location = new System.Drawing.Point(129, 145);
            this.comboBoxButtonGradientFill.Name = "comboBoxButtonGradientFill";
            this.comboBoxButtonGradientFill.Size = new System.Drawing.Size(95, 21);
            this.comboBoxButtonGradientFill.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Color2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Color1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Border width";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Border color";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Autosize";
            // 
            // checkBoxButtonAutosize
            // 
            this.checkBoxButtonAutosize.AutoSize = true;
            this.checkBoxButtonAutosize.Location = new System.Drawing.Point(164, 12);
            this.checkBoxButtonAutosize.Name = "checkBoxButtonAutosize";
            this.checkBoxButtonAutosize.Size = new System.Drawing.Size(15, 14);
            this.checkBoxButtonAutosize.TabIndex = 2;
            this.checkBoxButtonAutosize.UseVisualStyleBackColor = true;
            // 
            // groupBoxButtonIcon
            // 
            this.groupBoxButtonIcon.Controls.Add(this.pointStyleEditorButtonIcon);
            this.groupBoxButtonIcon.Location = new System.Drawing.Point(230, 3);
            this.groupBoxButtonIcon.Name = "groupBoxButtonIcon";
            this.groupBoxButtonIcon.Size = new System.Drawing.Size(428, 281);
            this.groupBoxButtonIcon.TabIndex = 1;
            this.groupBoxButtonIcon.TabStop = false;
            this.groupBoxButtonIcon.Text = "Icon";
            // 
            // pointStyleEditorButtonIcon
            // 
            this.pointStyleEditorButtonIcon.AutoScroll = true;
            this.pointStyleEditorButtonIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointStyleEditorButtonIcon.Location = new System.Drawing.Point(3, 16);
            this.pointStyleEditorButtonIcon.Name = "pointStyleEditorButtonIcon";
            this.pointStyleEditorButtonIcon.Size = new System.Drawing.Size(422, 262);
            this.pointStyleEditorButtonIcon.TabIndex = 0;
            // 
            // numericTextBoxButtonBorderWidth
            // 
            this.numericTextBoxButtonBorderWidth.Location = new System.Drawing.Point(164, 61);
            this.numericTextBoxButtonBorderWidth.Name = "numericTextBoxButtonBorderWidth";
            this.numericTextBoxButtonBorderWidth.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxButtonBorderWidth.TabIndex = 6;
            // 
            // tabPageScrollBox
            // 
            this.tabPageScrollBox.AutoScroll = true;
            this.tabPageScrollBox.Controls.Add(this.colorSelectorScrollBoxColor2);
            this.tabPageScrollBox.Controls.Add(this.colorSelectorScrollBoxColor1);
            this.tabPageScrollBox.Controls.Add(this.colorSelectorScrollBoxBorderColor);
            this.tabPageScrollBox.Controls.Add(this.label12);
            this.tabPageScrollBox.Controls.Add(this.comboBoxScrollBoxStyle);
            this.tabPageScrollBox.Controls.Add(this.label13);
            this.tabPageScrollBox.Controls.Add(this.comboBoxScrollBoxLinearGradientDirection);
            this.tabPageScrollBox.Controls.Add(this.label14);
            this.tabPageScrollBox.Controls.Add(this.numericUpDownScrollBoxHeight);
            this.tabPageScrollBox.Controls.Add(this.label15);
            this.tabPageScrollBox.Controls.Add(this.comboBoxScrollBoxGradientFill);
            this.tabPageScrollBox.Controls.Add(this.label16);
            this.tabPageScrollBox.Controls.Add(this.label17);
            this.tabPageScrollBox.Controls.Add(this.label18);
            this.tabPageScrollBox.Controls.Add(this.label19);
            this.tabPageScrollBox.Controls.Add(this.label20);
            this.tabPageScrollBox.Controls.Add(this.checkBoxScrollBoxAutosize);
            this.tabPageScrollBox.Controls.Add(this.numericTextBoxScrollBoxBorderWidth);
            this.tabPageScrollBox.Location = new System.Drawing.Point(4, 22);
            this.tabPageScrollBox.Name = "tabPageScrollBox";
            this.tabPageScrollBox.Size = new System.Drawing.Size(633, 276);
            this.tabPageScrollBox.TabIndex = 5;
            this.tabPageScrollBox.Text = "ScrollBox";
            this.tabPageScrollBox.UseVisualStyleBackColor = true;
            // 
            // colorSelectorScrollBoxColor2
            // 
            this.colorSelectorScrollBoxColor2.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorScrollBoxColor2.Location = new System.Drawing.Point(164, 116);
            this.colorSelectorScrollBoxColor2.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorScrollBoxColor2.Name = "colorSelectorScrollBoxColor2";
            this.colorSelectorScrollBoxColor2.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorScrollBoxColor2.TabIndex = 44;
            // 
            // colorSelectorScrollBoxColor1
            // 
            this.colorSelectorScrollBoxColor1.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorScrollBoxColor1.Location = new System.Drawing.Point(164, 88);
            this.colorSelectorScrollBoxColor1.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorScrollBoxColor1.Name = "colorSelectorScrollBoxColor1";
            this.colorSelectorScrollBoxColor1.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorScrollBoxColor1.TabIndex = 43;
            // 
            // colorSelectorScrollBoxBorderColor
            // 
            this.colorSelectorScrollBoxBorderColor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.colorSelectorScrollBoxBorderColor.Location = new System.Drawing.Point(164, 31);
            this.colorSelectorScrollBoxBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorScrollBoxBorderColor.Name = "colorSelectorScrollBoxBorderColor";
            this.colorSelectorScrollBoxBorderColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorScrollBoxBorderColor.TabIndex = 42;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 202);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 39;
            this.label12.Text = "Style";
            // 
            // comboBoxScrollBoxStyle
            // 
            this.comboBoxScrollBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScrollBoxStyle.FormattingEnabled = true;
            this.comboBoxScrollBoxStyle.Items.AddRange(new object[] {
            "Rectangle",
            "Oval"});
            this.comboBoxScrollBoxStyle.Location = new System.Drawing.Point(129, 199);
            this.comboBoxScrollBoxStyle.Name = "comboBoxScrollBoxStyle";
            this.comboBoxScrollBoxStyle.Size = new System.Drawing.Size(95, 21);
            this.comboBoxScrollBoxStyle.TabIndex = 38;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 175);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 13);
            this.label13.TabIndex = 37;
            this.label13.Text = "Linear gradient direction";
            // 
            // comboBoxScrollBoxLinearGradientDirection
            // 
            this.comboBoxScrollBoxLinearGradientDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScrollBoxLinearGradientDirection.FormattingEnabled = true;
            this.comboBoxScrollBoxLinearGradientDirection.Items.AddRange(new object[] {
            "None",
            "Right",
            "Up",
            "Left",
            "Down",
            "Vertical",
            "Horizontal"});
            this.comboBoxScrollBoxLinearGradientDirection.Location = new System.Drawing.Point(129, 172);
            this.comboBoxScrollBoxLinearGradientDirection.Name = "comboBoxScrollBoxLinearGradientDirection";
            this.comboBoxScrollBoxLinearGradientDirection.Size = new System.Drawing.Size(95, 21);
            this.comboBoxScrollBoxLinearGradientDirection.TabIndex = 36;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 231);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 13);
            this.label14.TabIndex = 35;
            this.label14.Text = "Height";
            // 
            // numericUpDownScrollBoxHeight
            // 
            this.numericUpDownScrollBoxHeight.Location = new System.Drawing.Point(164, 229);
            this.numericUpDownScrollBoxHeight.Name = "numericUpDownScrollBoxHeight";
            this.numericUpDownScrollBoxHeight.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownScrollBoxHeight.TabIndex = 34;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 148);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 33;
            this.label15.Text = "Gradient fill";
            // 
            // comboBoxScrollBoxGradientFill
            // 
            this.comboBoxScrollBoxGradientFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScrollBoxGradientFill.FormattingEnabled = true;
            this.comboBoxScrollBoxGradientFill.Items.AddRange(new object[] {
            "Solid",
            "Linear",
            "Edge"});
            this.comboBoxScrollBoxGradientFill.Location = new System.Drawing.Point(129, 145);
            this.comboBoxScrollBoxGradientFill.Name = "comboBoxScrollBoxGradientFill";
            this.comboBoxScrollBoxGradientFill.Size = new System.Drawing.Size(95, 21);
            this.comboBoxScrollBoxGradientFill.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 121);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 13);
            this.label16.TabIndex = 31;
            this.label16.Text = "Color2";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(37, 13);
            this.label17.TabIndex = 29;
            this.label17.Text = "Color1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 64);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(66, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "Border width";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 37);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 13);
            this.label19.TabIndex = 25;
            this.label19.Text = "Border color";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(3, 12);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 23;
            this.label20.Text = "Autosize";
            // 
            // checkBoxScrollBoxAutosize
            // 
            this.checkBoxScrollBoxAutosize.AutoSize = true;
            this.checkBoxScrollBoxAutosize.Location = new System.Drawing.Point(164, 12);
            this.checkBoxScrollBoxAutosize.Name = "checkBoxScrollBoxAutosize";
            this.checkBoxScrollBoxAutosize.Size = new System.Drawing.Size(15, 14);
            this.checkBoxScrollBoxAutosize.TabIndex = 22;
            this.checkBoxScrollBoxAutosize.UseVisualStyleBackColor = true;
            // 
            // numericTextBoxScrollBoxBorderWidth
            // 
            this.numericTextBoxScrollBoxBorderWidth.Location = new System.Drawing.Point(164, 61);
            this.numericTextBoxScrollBoxBorderWidth.Name = "numericTextBoxScrollBoxBorderWidth";
            this.numericTextBoxScrollBoxBorderWidth.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxScrollBoxBorderWidth.TabIndex = 26;
            // 
            // tabPageKeyControlFocusRectangle
            // 
            this.tabPageKeyControlFocusRectangle.AutoScroll = true;
            this.tabPageKeyControlFocusRectangle.Controls.Add(this.lineStyleEditorKeyControlFocus);
            this.tabPageKeyControlFocusRectangle.Location = new System.Drawing.Point(4, 22);
            this.tabPageKeyControlFocusRectangle.Name = "tabPageKeyControlFocusRectangle";
            this.tabPageKeyControlFocusRectangle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKeyControlFocusRectangle.Size = new System.Drawing.Size(633, 276);
            this.tabPageKeyControlFocusRectangle.TabIndex = 6;
            this.tabPageKeyControlFocusRectangle.Text = "Key control focus";
            this.tabPageKeyControlFocusRectangle.UseVisualStyleBackColor = true;
            // 
            // lineStyleEditorKeyControlFocus
            // 
            this.lineStyleEditorKeyControlFocus.Location = new System.Drawing.Point(7, 7);
            this.lineStyleEditorKeyControlFocus.Name = "lineStyleEditorKeyControlFocus";
            this.lineStyleEditorKeyControlFocus.Size = new System.Drawing.Size(325, 79);
            this.lineStyleEditorKeyControlFocus.TabIndex = 0;
            // 
            // ScrollBarEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainerScrollBars);
            this.Name = "ScrollBarEditor";
            this.Size = new System.Drawing.Size(844, 313);
            this.splitContainerScrollBars.Panel1.ResumeLayout(false);
            this.splitContainerScrollBars.Panel2.ResumeLayout(false);
            this.splitContainerScrollBars.ResumeLayout(false);
            this.tabControlScrollBarEditor.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatIntervalms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlignmentOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlignmentOffsetX)).EndInit();
            this.groupBoxBackgroundFill.ResumeLayout(false);
            this.tabPageLimits.ResumeLayout(false);
            this.tabPageLimits.PerformLayout();
            this.tabPageBorder.ResumeLayout(false);
            this.tabPageButton.ResumeLayout(false);
            this.tabPageButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownButtonHeight)).EndInit();
            this.groupBoxButtonIcon.ResumeLayout(false);
            this.tabPageScrollBox.ResumeLayout(false);
            this.tabPageScrollBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScrollBoxHeight)).EndInit();
            this.tabPageKeyControlFocusRectangle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlScrollBarEditor;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageLimits;
        private System.Windows.Forms.TabPage tabPageBorder;
        private BorderEditor borderEditor;
        private System.Windows.Forms.TabPage tabPageButton;
        private System.Windows.Forms.TabPage tabPageScrollBox;
        private System.Windows.Forms.GroupBox groupBoxButtonIcon;
        private System.Windows.Forms.CheckBox checkBoxButtonAutosize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private NumericTextBox numericTextBoxButtonBorderWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxButtonGradientFill;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownButtonHeight;
        private System.Windows.Forms.ComboBox comboBoxButtonGradientDirection;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBoxButtonStyle;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxScrollBoxStyle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxScrollBoxLinearGradientDirection;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownScrollBoxHeight;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxScrollBoxGradientFill;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private NumericTextBox numericTextBoxScrollBoxBorderWidth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBoxScrollBoxAutosize;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBoxAlignment;
        private FillEditor fillEditorBackground;
        private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox checkBoxKeyControlEnabled;
        private System.Windows.Forms.GroupBox groupBoxBackgroundFill;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownAlignmentOffsetY;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numericUpDownAlignmentOffsetX;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDownRepeatIntervalms;
        private System.Windows.Forms.Label label32;
        private NumericTextBox numericTextBoxMinimum;
        private System.Windows.Forms.Label label31;
        private NumericTextBox numericTextBoxMaximum;
        private System.Windows.Forms.Label label30;
        private NumericTextBox numericTextBoxValue;
        private System.Windows.Forms.Label label29;
        private NumericTextBox numericTextBoxSmallChange;
        private System.Windows.Forms.Label label28;
        private NumericTextBox numericTextBoxLargeChange;
        private System.Windows.Forms.Label label33;
        private NumericTextBox numericTextBoxMouseWheelChange;
        private System.Windows.Forms.SplitContainer splitContainerScrollBars;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxScrollBars;
        private System.Windows.Forms.TabPage tabPageKeyControlFocusRectangle;
        private LineStyleEditor lineStyleEditorKeyControlFocus;
        private PointStyleEditor pointStyleEditorButtonIcon;
        private ColorSelector colorSelectorButtonBorderColor;
        private ColorSelector colorSelectorButtonColor1;
        private ColorSelector colorSelectorButtonColor2;
        private ColorSelector colorSelectorScrollBoxColor2;
        private ColorSelector colorSelectorScrollBoxColor1;
        private ColorSelector colorSelectorScrollBoxBorderColor;
    }
}
