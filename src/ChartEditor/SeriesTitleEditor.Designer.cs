namespace Arction.LightningChartBasic.ChartEditor
{
  partial class SeriesTitleEditor
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.fontDialog = new System.Windows.Forms.FontDialog();
      this.groupBoxFill = new System.Windows.Forms.GroupBox();
      this.fillEditor = new Arction.LightningChartBasic.ChartEditor.FillEditor();
      this.label33 = new System.Windows.Forms.Label();
      this.checkBoxVisible = new System.Windows.Forms.CheckBox();
      this.label32 = new System.Windows.Forms.Label();
      this.checkBoxShowInLegendBox = new System.Windows.Forms.CheckBox();
      this.label31 = new System.Windows.Forms.Label();
      this.numericUpDownOffsetY = new System.Windows.Forms.NumericUpDown();
      this.label30 = new System.Windows.Forms.Label();
      this.numericUpDownOffsetX = new System.Windows.Forms.NumericUpDown();
      this.label29 = new System.Windows.Forms.Label();
      this.checkBoxLimitInsideGraphMargins = new System.Windows.Forms.CheckBox();
      this.comboBoxVerticalAlign = new System.Windows.Forms.ComboBox();
      this.label28 = new System.Windows.Forms.Label();
      this.comboBoxHorizontalAlign = new System.Windows.Forms.ComboBox();
      this.label27 = new System.Windows.Forms.Label();
      this.label26 = new System.Windows.Forms.Label();
      this.buttonFont = new System.Windows.Forms.Button();
      this.label25 = new System.Windows.Forms.Label();
      this.label24 = new System.Windows.Forms.Label();
      this.textBoxText = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.borderEditor = new Arction.LightningChartBasic.ChartEditor.BorderEditor();
      this.shadowEditor = new Arction.LightningChartBasic.ChartEditor.ShadowEditor();
      this.numericTextBoxAngle = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
      this.colorSelectorColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
      this.groupBoxFill.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetY)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetX)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxFill
      // 
      this.groupBoxFill.Controls.Add(this.fillEditor);
      this.groupBoxFill.Location = new System.Drawing.Point(227, 128);
      this.groupBoxFill.Name = "groupBoxFill";
      this.groupBoxFill.Size = new System.Drawing.Size(360, 204);
      this.groupBoxFill.TabIndex = 104;
      this.groupBoxFill.TabStop = false;
      this.groupBoxFill.Text = "Fill";
      // 
      // fillEditor
      // 
      this.fillEditor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.fillEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fillEditor.GradientColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.fillEditor.GradientDirection = Arction.LightningChartBasic.Direction.None;
      this.fillEditor.Location = new System.Drawing.Point(3, 16);
      this.fillEditor.Name = "fillEditor";
      this.fillEditor.Size = new System.Drawing.Size(354, 185);
      this.fillEditor.SmokeEffectAnimAngle = 0F;
      this.fillEditor.SmokeEffectAnimRate = 0F;
      this.fillEditor.SmokeEffectColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.fillEditor.SmokeEffectCutOnEdges = false;
      this.fillEditor.SmokeEffectDensity = 0F;
      this.fillEditor.SmokeEffectFadeAway = false;
      this.fillEditor.SmokeEffectParticleSize = 0F;
      this.fillEditor.SmokeEffectPrefill = false;
      this.fillEditor.Style = Arction.LightningChartBasic.RectFillStyle.None;
      this.fillEditor.TabIndex = 0;
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(3, 273);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(37, 13);
      this.label33.TabIndex = 103;
      this.label33.Text = "Visible";
      // 
      // checkBoxVisible
      // 
      this.checkBoxVisible.AutoSize = true;
      this.checkBoxVisible.Location = new System.Drawing.Point(137, 272);
      this.checkBoxVisible.Name = "checkBoxVisible";
      this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
      this.checkBoxVisible.TabIndex = 102;
      this.checkBoxVisible.UseVisualStyleBackColor = true;
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(2, 247);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(100, 13);
      this.label32.TabIndex = 101;
      this.label32.Text = "Show in legend box";
      // 
      // checkBoxShowInLegendBox
      // 
      this.checkBoxShowInLegendBox.AutoSize = true;
      this.checkBoxShowInLegendBox.Location = new System.Drawing.Point(137, 247);
      this.checkBoxShowInLegendBox.Name = "checkBoxShowInLegendBox";
      this.checkBoxShowInLegendBox.Size = new System.Drawing.Size(15, 14);
      this.checkBoxShowInLegendBox.TabIndex = 100;
      this.checkBoxShowInLegendBox.UseVisualStyleBackColor = true;
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(2, 221);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(43, 13);
      this.label31.TabIndex = 99;
      this.label31.Text = "Offset y";
      // 
      // numericUpDownOffsetY
      // 
      this.numericUpDownOffsetY.Location = new System.Drawing.Point(137, 219);
      this.numericUpDownOffsetY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numericUpDownOffsetY.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
      this.numericUpDownOffsetY.Name = "numericUpDownOffsetY";
      this.numericUpDownOffsetY.Size = new System.Drawing.Size(74, 20);
      this.numericUpDownOffsetY.TabIndex = 98;
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(2, 195);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(43, 13);
      this.label30.TabIndex = 97;
      this.label30.Text = "Offset x";
      // 
      // numericUpDownOffsetX
      // 
      this.numericUpDownOffsetX.Location = new System.Drawing.Point(137, 193);
      this.numericUpDownOffsetX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.numericUpDownOffsetX.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
      this.numericUpDownOffsetX.Name = "numericUpDownOffsetX";
      this.numericUpDownOffsetX.Size = new System.Drawing.Size(74, 20);
      this.numericUpDownOffsetX.TabIndex = 96;
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(2, 169);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(127, 13);
      this.label29.TabIndex = 95;
      this.label29.Text = "Limit inside graph margins";
      // 
      // checkBoxLimitInsideGraphMargins
      // 
      this.checkBoxLimitInsideGraphMargins.AutoSize = true;
      this.checkBoxLimitInsideGraphMargins.Location = new System.Drawing.Point(137, 169);
      this.checkBoxLimitInsideGraphMargins.Name = "checkBoxLimitInsideGraphMargins";
      this.checkBoxLimitInsideGraphMargins.Size = new System.Drawing.Size(15, 14);
      this.checkBoxLimitInsideGraphMargins.TabIndex = 94;
      this.checkBoxLimitInsideGraphMargins.UseVisualStyleBackColor = true;
      // 
      // comboBoxVerticalAlign
      // 
      this.comboBoxVerticalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxVerticalAlign.FormattingEnabled = true;
      this.comboBoxVerticalAlign.Items.AddRange(new object[] {
            "Top",
            "Center",
            "Bottom"});
      this.comboBoxVerticalAlign.Location = new System.Drawing.Point(137, 140);
      this.comboBoxVerticalAlign.Name = "comboBoxVerticalAlign";
      this.comboBoxVerticalAlign.Size = new System.Drawing.Size(74, 21);
      this.comboBoxVerticalAlign.TabIndex = 93;
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(3, 143);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(67, 13);
      this.label28.TabIndex = 92;
      this.label28.Text = "Vertical align";
      // 
      // comboBoxHorizontalAlign
      // 
      this.comboBoxHorizontalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHorizontalAlign.FormattingEnabled = true;
      this.comboBoxHorizontalAlign.Items.AddRange(new object[] {
            "Left",
            "Center",
            "Right"});
      this.comboBoxHorizontalAlign.Location = new System.Drawing.Point(137, 114);
      this.comboBoxHorizontalAlign.Name = "comboBoxHorizontalAlign";
      this.comboBoxHorizontalAlign.Size = new System.Drawing.Size(74, 21);
      this.comboBoxHorizontalAlign.TabIndex = 91;
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(3, 117);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(79, 13);
      this.label27.TabIndex = 90;
      this.label27.Text = "Horizontal align";
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(3, 39);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(28, 13);
      this.label26.TabIndex = 89;
      this.label26.Text = "Font";
      // 
      // buttonFont
      // 
      this.buttonFont.Location = new System.Drawing.Point(63, 34);
      this.buttonFont.Name = "buttonFont";
      this.buttonFont.Size = new System.Drawing.Size(150, 23);
      this.buttonFont.TabIndex = 88;
      this.buttonFont.UseVisualStyleBackColor = true;
      this.buttonFont.Click += new System.EventHandler(this.buttonTitleFont_Click);
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(3, 65);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(31, 13);
      this.label25.TabIndex = 87;
      this.label25.Text = "Color";
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(3, 91);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(34, 13);
      this.label24.TabIndex = 84;
      this.label24.Text = "Angle";
      // 
      // textBoxText
      // 
      this.textBoxText.Location = new System.Drawing.Point(63, 10);
      this.textBoxText.Name = "textBoxText";
      this.textBoxText.Size = new System.Drawing.Size(150, 20);
      this.textBoxText.TabIndex = 82;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(28, 13);
      this.label1.TabIndex = 81;
      this.label1.Text = "Text";
      // 
      // borderEditor
      // 
      this.borderEditor.BorderWidth = 0F;
      this.borderEditor.Color1 = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.borderEditor.Color2 = System.Drawing.SystemColors.Control;
      this.borderEditor.Location = new System.Drawing.Point(227, 0);
      this.borderEditor.Name = "borderEditor";
      this.borderEditor.Size = new System.Drawing.Size(184, 122);
      this.borderEditor.Style = Arction.LightningChartBasic.BorderType.None;
      this.borderEditor.TabIndex = 106;
      // 
      // shadowEditor
      // 
      this.shadowEditor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.shadowEditor.Location = new System.Drawing.Point(428, 1);
      this.shadowEditor.Name = "shadowEditor";
      this.shadowEditor.Offset = new System.Drawing.Point(0, 0);
      this.shadowEditor.ShadowVisible = false;
      this.shadowEditor.Size = new System.Drawing.Size(159, 121);
      this.shadowEditor.TabIndex = 105;
      // 
      // numericTextBoxAngle
      // 
      this.numericTextBoxAngle.Location = new System.Drawing.Point(137, 88);
      this.numericTextBoxAngle.Name = "numericTextBoxAngle";
      this.numericTextBoxAngle.Size = new System.Drawing.Size(74, 20);
      this.numericTextBoxAngle.TabIndex = 85;
      // 
      // colorSelectorColor
      // 
      this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
      this.colorSelectorColor.Location = new System.Drawing.Point(137, 61);
      this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
      this.colorSelectorColor.Name = "colorSelectorColor";
      this.colorSelectorColor.Size = new System.Drawing.Size(74, 22);
      this.colorSelectorColor.TabIndex = 107;
      // 
      // SeriesTitleEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.colorSelectorColor);
      this.Controls.Add(this.borderEditor);
      this.Controls.Add(this.shadowEditor);
      this.Controls.Add(this.groupBoxFill);
      this.Controls.Add(this.label33);
      this.Controls.Add(this.checkBoxVisible);
      this.Controls.Add(this.label32);
      this.Controls.Add(this.checkBoxShowInLegendBox);
      this.Controls.Add(this.label31);
      this.Controls.Add(this.numericUpDownOffsetY);
      this.Controls.Add(this.label30);
      this.Controls.Add(this.numericUpDownOffsetX);
      this.Controls.Add(this.label29);
      this.Controls.Add(this.checkBoxLimitInsideGraphMargins);
      this.Controls.Add(this.comboBoxVerticalAlign);
      this.Controls.Add(this.label28);
      this.Controls.Add(this.comboBoxHorizontalAlign);
      this.Controls.Add(this.label27);
      this.Controls.Add(this.label26);
      this.Controls.Add(this.buttonFont);
      this.Controls.Add(this.label25);
      this.Controls.Add(this.numericTextBoxAngle);
      this.Controls.Add(this.label24);
      this.Controls.Add(this.textBoxText);
      this.Controls.Add(this.label1);
      this.Name = "SeriesTitleEditor";
      this.Size = new System.Drawing.Size(593, 338);
      this.groupBoxFill.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetY)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffsetX)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.FontDialog fontDialog;
    private ShadowEditor shadowEditor;
    private System.Windows.Forms.GroupBox groupBoxFill;
    private FillEditor fillEditor;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.CheckBox checkBoxVisible;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.CheckBox checkBoxShowInLegendBox;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.NumericUpDown numericUpDownOffsetY;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.NumericUpDown numericUpDownOffsetX;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.CheckBox checkBoxLimitInsideGraphMargins;
    private System.Windows.Forms.ComboBox comboBoxVerticalAlign;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.ComboBox comboBoxHorizontalAlign;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Button buttonFont;
    private System.Windows.Forms.Label label25;
    private NumericTextBox numericTextBoxAngle;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.TextBox textBoxText;
    private System.Windows.Forms.Label label1;
    private BorderEditor borderEditor;
    private ColorSelector colorSelectorColor;
  }
}
