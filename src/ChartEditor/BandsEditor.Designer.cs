namespace Arction.LightningChartBasic.ChartEditor
{
    partial class BandsEditor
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
            this.tabControlBand = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.colorSelectorBorderColor = new ColorSelector();
            this.label11 = new System.Windows.Forms.Label();
            this.numericTextBoxValueEnd = new NumericTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.numericTextBoxValueBegin = new NumericTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxMouseResize = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxMouseMove = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxMouseInteraction = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericTextBoxBorderWidth = new NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxBlinkOnMouseOver = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxBinding = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxBehind = new System.Windows.Forms.CheckBox();
            this.tabPageFill = new System.Windows.Forms.TabPage();
            this.fillEditor = new FillEditor();
            this.tabPageTitle = new System.Windows.Forms.TabPage();
            this.seriesTitleEditor = new SeriesTitleEditor();
            this.splitContainerBands = new System.Windows.Forms.SplitContainer();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxBands = new System.Windows.Forms.ListBox();
            this.tabControlBand.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageFill.SuspendLayout();
            this.tabPageTitle.SuspendLayout();
            this.splitContainerBands.Panel1.SuspendLayout();
            this.splitContainerBands.Panel2.SuspendLayout();
            this.splitContainerBands.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlBand
            // 
            this.tabControlBand.Controls.Add(this.tabPageGeneral);
            this.tabControlBand.Controls.Add(this.tabPageFill);
            this.tabControlBand.Controls.Add(this.tabPageTitle);
            this.tabControlBand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBand.Location = new System.Drawing.Point(0, 0);
            this.tabControlBand.Name = "tabControlBand";
            this.tabControlBand.SelectedIndex = 0;
            this.tabControlBand.Size = new System.Drawing.Size(598, 365);
            this.tabControlBand.TabIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.colorSelectorBorderColor);
            this.tabPageGeneral.Controls.Add(this.label11);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxValueEnd);
            this.tabPageGeneral.Controls.Add(this.label10);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxValueBegin);
            this.tabPageGeneral.Controls.Add(this.label9);
            this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
            this.tabPageGeneral.Controls.Add(this.label8);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseResize);
            this.tabPageGeneral.Controls.Add(this.label7);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseMove);
            this.tabPageGeneral.Controls.Add(this.label6);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseInteraction);
            this.tabPageGeneral.Controls.Add(this.label5);
            this.tabPageGeneral.Controls.Add(this.numericTextBoxBorderWidth);
            this.tabPageGeneral.Controls.Add(this.label4);
            this.tabPageGeneral.Controls.Add(this.label3);
            this.tabPageGeneral.Controls.Add(this.checkBoxBlinkOnMouseOver);
            this.tabPageGeneral.Controls.Add(this.label2);
            this.tabPageGeneral.Controls.Add(this.comboBoxBinding);
            this.tabPageGeneral.Controls.Add(this.label1);
            this.tabPageGeneral.Controls.Add(this.checkBoxBehind);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(590, 339);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // colorSelectorBorderColor
            // 
            this.colorSelectorBorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorBorderColor.Location = new System.Drawing.Point(114, 87);
            this.colorSelectorBorderColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorBorderColor.Name = "colorSelectorBorderColor";
            this.colorSelectorBorderColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorBorderColor.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Value end";
            // 
            // numericTextBoxValueEnd
            // 
            this.numericTextBoxValueEnd.Location = new System.Drawing.Point(114, 32);
            this.numericTextBoxValueEnd.Name = "numericTextBoxValueEnd";
            this.numericTextBoxValueEnd.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxValueEnd.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Value begin";
            // 
            // numericTextBoxValueBegin
            // 
            this.numericTextBoxValueBegin.Location = new System.Drawing.Point(114, 6);
            this.numericTextBoxValueBegin.Name = "numericTextBoxValueBegin";
            this.numericTextBoxValueBegin.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxValueBegin.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(208, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Visible";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(317, 118);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 16;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(208, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Mouse resize";
            // 
            // checkBoxMouseResize
            // 
            this.checkBoxMouseResize.AutoSize = true;
            this.checkBoxMouseResize.Location = new System.Drawing.Point(317, 69);
            this.checkBoxMouseResize.Name = "checkBoxMouseResize";
            this.checkBoxMouseResize.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseResize.TabIndex = 14;
            this.checkBoxMouseResize.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(208, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Mouse move";
            // 
            // checkBoxMouseMove
            // 
            this.checkBoxMouseMove.AutoSize = true;
            this.checkBoxMouseMove.Location = new System.Drawing.Point(317, 49);
            this.checkBoxMouseMove.Name = "checkBoxMouseMove";
            this.checkBoxMouseMove.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseMove.TabIndex = 12;
            this.checkBoxMouseMove.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(208, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Mouse interaction";
            // 
            // checkBoxMouseInteraction
            // 
            this.checkBoxMouseInteraction.AutoSize = true;
            this.checkBoxMouseInteraction.Location = new System.Drawing.Point(317, 29);
            this.checkBoxMouseInteraction.Name = "checkBoxMouseInteraction";
            this.checkBoxMouseInteraction.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseInteraction.TabIndex = 10;
            this.checkBoxMouseInteraction.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Border width";
            // 
            // numericTextBoxBorderWidth
            // 
            this.numericTextBoxBorderWidth.Location = new System.Drawing.Point(114, 115);
            this.numericTextBoxBorderWidth.Name = "numericTextBoxBorderWidth";
            this.numericTextBoxBorderWidth.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxBorderWidth.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Border color";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Blink on mouse over";
            // 
            // checkBoxBlinkOnMouseOver
            // 
            this.checkBoxBlinkOnMouseOver.AutoSize = true;
            this.checkBoxBlinkOnMouseOver.Location = new System.Drawing.Point(317, 9);
            this.checkBoxBlinkOnMouseOver.Name = "checkBoxBlinkOnMouseOver";
            this.checkBoxBlinkOnMouseOver.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBlinkOnMouseOver.TabIndex = 4;
            this.checkBoxBlinkOnMouseOver.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Binding";
            // 
            // comboBoxBinding
            // 
            this.comboBoxBinding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBinding.FormattingEnabled = true;
            this.comboBoxBinding.Items.AddRange(new object[] {
            "XAxis",
            "YAxis"});
            this.comboBoxBinding.Location = new System.Drawing.Point(114, 58);
            this.comboBoxBinding.Name = "comboBoxBinding";
            this.comboBoxBinding.Size = new System.Drawing.Size(60, 21);
            this.comboBoxBinding.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(208, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Behind";
            // 
            // checkBoxBehind
            // 
            this.checkBoxBehind.AutoSize = true;
            this.checkBoxBehind.Location = new System.Drawing.Point(317, 98);
            this.checkBoxBehind.Name = "checkBoxBehind";
            this.checkBoxBehind.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBehind.TabIndex = 0;
            this.checkBoxBehind.UseVisualStyleBackColor = true;
            // 
            // tabPageFill
            // 
            this.tabPageFill.Controls.Add(this.fillEditor);
            this.tabPageFill.Location = new System.Drawing.Point(4, 22);
            this.tabPageFill.Name = "tabPageFill";
            this.tabPageFill.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFill.Size = new System.Drawing.Size(590, 339);
            this.tabPageFill.TabIndex = 1;
            this.tabPageFill.Text = "Fill";
            this.tabPageFill.UseVisualStyleBackColor = true;
            // 
            // fillEditor
            // 
            this.fillEditor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.GradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.GradientDirection = Direction.None;
            this.fillEditor.Location = new System.Drawing.Point(6, 6);
            this.fillEditor.Name = "fillEditor";
            this.fillEditor.Size = new System.Drawing.Size(353, 185);
            this.fillEditor.SmokeEffectAnimAngle = 0F;
            this.fillEditor.SmokeEffectAnimRate = 0F;
            this.fillEditor.SmokeEffectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.fillEditor.SmokeEffectCutOnEdges = false;
            this.fillEditor.SmokeEffectDensity = 0F;
            this.fillEditor.SmokeEffectFadeAway = false;
            this.fillEditor.SmokeEffectParticleSize = 0F;
            this.fillEditor.SmokeEffectPrefill = false;
            this.fillEditor.Style = RectFillStyle.None;
            this.fillEditor.TabIndex = 0;
            // 
            // tabPageTitle
            // 
            this.tabPageTitle.Controls.Add(this.seriesTitleEditor);
            this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitle.Name = "tabPageTitle";
            this.tabPageTitle.Size = new System.Drawing.Size(590, 339);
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
            // splitContainerBands
            // 
            this.splitContainerBands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBands.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBands.Name = "splitContainerBands";
            // 
            // splitContainerBands.Panel1
            // 
            this.splitContainerBands.Panel1.Controls.Add(this.buttonRemove);
            this.splitContainerBands.Panel1.Controls.Add(this.buttonAdd);
            this.splitContainerBands.Panel1.Controls.Add(this.listBoxBands);
            // 
            // splitContainerBands.Panel2
            // 
            this.splitContainerBands.Panel2.Controls.Add(this.tabControlBand);
            this.splitContainerBands.Size = new System.Drawing.Size(785, 365);
            this.splitContainerBands.SplitterDistance = 183;
            this.splitContainerBands.TabIndex = 1;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(105, 335);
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
            this.buttonAdd.Location = new System.Drawing.Point(3, 335);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxBands
            // 
            this.listBoxBands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxBands.FormattingEnabled = true;
            this.listBoxBands.IntegralHeight = false;
            this.listBoxBands.Location = new System.Drawing.Point(3, 1);
            this.listBoxBands.Name = "listBoxBands";
            this.listBoxBands.Size = new System.Drawing.Size(177, 328);
            this.listBoxBands.TabIndex = 0;
            this.listBoxBands.SelectedIndexChanged += new System.EventHandler(this.listBoxBands_SelectedIndexChanged);
            this.listBoxBands.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxBands_Format);
            // 
            // BandsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerBands);
            this.Name = "BandsEditor";
            this.Size = new System.Drawing.Size(785, 365);
            this.tabControlBand.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageFill.ResumeLayout(false);
            this.tabPageTitle.ResumeLayout(false);
            this.splitContainerBands.Panel1.ResumeLayout(false);
            this.splitContainerBands.Panel2.ResumeLayout(false);
            this.splitContainerBands.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlBand;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageFill;
        private FillEditor fillEditor;
        private System.Windows.Forms.TabPage tabPageTitle;
        private SeriesTitleEditor seriesTitleEditor;
        private System.Windows.Forms.CheckBox checkBoxBehind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxBinding;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxBlinkOnMouseOver;
        private System.Windows.Forms.Label label4;
        private NumericTextBox numericTextBoxBorderWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxMouseInteraction;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxMouseMove;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxMouseResize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.Label label10;
        private NumericTextBox numericTextBoxValueBegin;
        private System.Windows.Forms.Label label11;
        private NumericTextBox numericTextBoxValueEnd;
        private System.Windows.Forms.SplitContainer splitContainerBands;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxBands;
        private ColorSelector colorSelectorBorderColor;
    }
}
