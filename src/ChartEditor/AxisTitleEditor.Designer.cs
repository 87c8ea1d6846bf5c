namespace Arction.LightningChartBasic.ChartEditor
{
    partial class AxisTitleEditor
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
            this.groupBoxFill = new System.Windows.Forms.GroupBox();
            this.fillEditor = new FillEditor();
            this.numericUpDownDistanceToAxis = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.shadowEditor = new ShadowEditor();
            this.borderEditor = new BorderEditor();
            this.numericTextBoxAngle = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorSelectorColor = new ColorSelector();
            this.groupBoxFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistanceToAxis)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVerticalAlign
            // 
            this.comboBoxVerticalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVerticalAlign.FormattingEnabled = true;
            this.comboBoxVerticalAlign.Items.AddRange(new object[] {
            "Top",
            "Center",
            "Bottom"});
            this.comboBoxVerticalAlign.Location = new System.Drawing.Point(112, 137);
            this.comboBoxVerticalAlign.Name = "comboBoxVerticalAlign";
            this.comboBoxVerticalAlign.Size = new System.Drawing.Size(100, 21);
            this.comboBoxVerticalAlign.TabIndex = 118;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 140);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 13);
            this.label28.TabIndex = 117;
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
            this.comboBoxHorizontalAlign.Location = new System.Drawing.Point(112, 110);
            this.comboBoxHorizontalAlign.Name = "comboBoxHorizontalAlign";
            this.comboBoxHorizontalAlign.Size = new System.Drawing.Size(100, 21);
            this.comboBoxHorizontalAlign.TabIndex = 116;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(4, 113);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(79, 13);
            this.label27.TabIndex = 115;
            this.label27.Text = "Horizontal align";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(4, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(28, 13);
            this.label26.TabIndex = 114;
            this.label26.Text = "Font";
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(60, 81);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(152, 23);
            this.buttonFont.TabIndex = 113;
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(3, 57);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(31, 13);
            this.label25.TabIndex = 112;
            this.label25.Text = "Color";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(4, 29);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 13);
            this.label24.TabIndex = 109;
            this.label24.Text = "Angle";
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new System.Drawing.Point(112, 0);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(100, 20);
            this.textBoxText.TabIndex = 108;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 107;
            this.label1.Text = "Text";
            // 
            // groupBoxFill
            // 
            this.groupBoxFill.Controls.Add(this.fillEditor);
            this.groupBoxFill.Location = new System.Drawing.Point(7, 169);
            this.groupBoxFill.Name = "groupBoxFill";
            this.groupBoxFill.Size = new System.Drawing.Size(360, 204);
            this.groupBoxFill.TabIndex = 121;
            this.groupBoxFill.TabStop = false;
            this.groupBoxFill.Text = "Fill";
            // 
            // fillEditor
            // 
            this.fillEditor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.GradientDirection = Arction.LightningChartBasic.Direction.None;
            this.fillEditor.Location = new System.Drawing.Point(4, 14);
            this.fillEditor.Name = "fillEditor";
            this.fillEditor.Size = new System.Drawing.Size(353, 188);
            this.fillEditor.SmokeEffectAnimAngle = 0F;
            this.fillEditor.SmokeEffectAnimRate = 0F;
            this.fillEditor.SmokeEffectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.SmokeEffectCutOnEdges = false;
            this.fillEditor.SmokeEffectDensity = 0F;
            this.fillEditor.SmokeEffectFadeAway = false;
            this.fillEditor.SmokeEffectParticleSize = 0F;
            this.fillEditor.SmokeEffectPrefill = false;
            this.fillEditor.Style = Arction.LightningChartBasic.RectFillStyle.None;
            this.fillEditor.TabIndex = 0;
            // 
            // numericUpDownDistanceToAxis
            // 
            this.numericUpDownDistanceToAxis.Location = new System.Drawing.Point(306, 138);
            this.numericUpDownDistanceToAxis.Name = "numericUpDownDistanceToAxis";
            this.numericUpDownDistanceToAxis.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDistanceToAxis.TabIndex = 122;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 123;
            this.label2.Text = "Distance to axis";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(512, 140);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 124;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(384, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "Visible";
            // 
            // shadowEditor
            // 
            this.shadowEditor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.shadowEditor.Location = new System.Drawing.Point(218, 3);
            this.shadowEditor.Name = "shadowEditor";
            this.shadowEditor.Offset = new System.Drawing.Point(0, 0);
            this.shadowEditor.ShadowVisible = false;
            this.shadowEditor.Size = new System.Drawing.Size(146, 123);
            this.shadowEditor.TabIndex = 120;
            // 
            // borderEditor
            // 
            this.borderEditor.BorderWidth = 0F;
            this.borderEditor.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.borderEditor.Color2 = System.Drawing.SystemColors.Control;
            this.borderEditor.Location = new System.Drawing.Point(370, 3);
            this.borderEditor.Name = "borderEditor";
            this.borderEditor.Size = new System.Drawing.Size(205, 123);
            this.borderEditor.Style = Arction.LightningChartBasic.BorderType.None;
            this.borderEditor.TabIndex = 119;
            // 
            // numericTextBoxAngle
            // 
            this.numericTextBoxAngle.Location = new System.Drawing.Point(112, 26);
            this.numericTextBoxAngle.Name = "numericTextBoxAngle";
            this.numericTextBoxAngle.Size = new System.Drawing.Size(100, 20);
            this.numericTextBoxAngle.TabIndex = 110;
            // 
            // colorSelectorColor
            // 
            this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorColor.Location = new System.Drawing.Point(112, 50);
            this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorColor.Name = "colorSelectorColor";
            this.colorSelectorColor.Size = new System.Drawing.Size(100, 22);
            this.colorSelectorColor.TabIndex = 126;
            // 
            // AxisTitleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorSelectorColor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxVisible);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownDistanceToAxis);
            this.Controls.Add(this.groupBoxFill);
            this.Controls.Add(this.shadowEditor);
            this.Controls.Add(this.borderEditor);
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
            this.Name = "AxisTitleEditor";
            this.Size = new System.Drawing.Size(581, 379);
            this.groupBoxFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDistanceToAxis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BorderEditor borderEditor;
        private System.Windows.Forms.ComboBox comboBoxVerticalAlign;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comboBoxHorizontalAlign;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.Label label25;
        private Arction.LightningChartBasic.ChartEditor.NumericTextBox numericTextBoxAngle;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label label1;
        private Arction.LightningChartBasic.ChartEditor.ShadowEditor shadowEditor;
        private System.Windows.Forms.GroupBox groupBoxFill;
        private FillEditor fillEditor;
        private System.Windows.Forms.NumericUpDown numericUpDownDistanceToAxis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FontDialog fontDialog;
        private ColorSelector colorSelectorColor;
    }
}
