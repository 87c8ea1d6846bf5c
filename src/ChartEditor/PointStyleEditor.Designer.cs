namespace Arction.LightningChartBasic.ChartEditor
{
	partial class PointStyleEditor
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
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxShape = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericTextBoxWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericTextBoxHeight = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numericTextBoxAngle = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.numericTextBoxBorderWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.colorSelectorBorderColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBoxGradientFill = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBoxLinearGradientDirection = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.colorSelectorColor1 = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label10 = new System.Windows.Forms.Label();
			this.colorSelectorColor2 = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label11 = new System.Windows.Forms.Label();
			this.colorSelectorColor3 = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label12 = new System.Windows.Forms.Label();
			this.colorSelectorBitmapImageTintColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label13 = new System.Windows.Forms.Label();
			this.numericTextBoxBitmapAlphaLevel = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.checkBoxUseImageSize = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.pictureBoxBitmapImage = new System.Windows.Forms.PictureBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBitmapImage)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Shape";
			// 
			// comboBoxShape
			// 
			this.comboBoxShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxShape.FormattingEnabled = true;
			this.comboBoxShape.Location = new System.Drawing.Point(105, 3);
			this.comboBoxShape.Name = "comboBoxShape";
			this.comboBoxShape.Size = new System.Drawing.Size(95, 21);
			this.comboBoxShape.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Width";
			// 
			// numericTextBoxWidth
			// 
			this.numericTextBoxWidth.Location = new System.Drawing.Point(105, 29);
			this.numericTextBoxWidth.Name = "numericTextBoxWidth";
			this.numericTextBoxWidth.Size = new System.Drawing.Size(95, 20);
			this.numericTextBoxWidth.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Height";
			// 
			// numericTextBoxHeight
			// 
			this.numericTextBoxHeight.Location = new System.Drawing.Point(105, 55);
			this.numericTextBoxHeight.Name = "numericTextBoxHeight";
			this.numericTextBoxHeight.Size = new System.Drawing.Size(95, 20);
			this.numericTextBoxHeight.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Angle";
			// 
			// numericTextBoxAngle
			// 
			this.numericTextBoxAngle.Location = new System.Drawing.Point(105, 81);
			this.numericTextBoxAngle.Name = "numericTextBoxAngle";
			this.numericTextBoxAngle.Size = new System.Drawing.Size(95, 20);
			this.numericTextBoxAngle.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 110);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Border width";
			// 
			// numericTextBoxBorderWidth
			// 
			this.numericTextBoxBorderWidth.Location = new System.Drawing.Point(105, 107);
			this.numericTextBoxBorderWidth.Name = "numericTextBoxBorderWidth";
			this.numericTextBoxBorderWidth.Size = new System.Drawing.Size(95, 20);
			this.numericTextBoxBorderWidth.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 137);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Border color";
			// 
			// colorSelectorBorderColor
			// 
			this.colorSelectorBorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorBorderColor.Location = new System.Drawing.Point(105, 133);
			this.colorSelectorBorderColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorBorderColor.Name = "colorSelectorBorderColor";
			this.colorSelectorBorderColor.Size = new System.Drawing.Size(95, 22);
			this.colorSelectorBorderColor.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 163);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Gradient fill";
			// 
			// comboBoxGradientFill
			// 
			this.comboBoxGradientFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGradientFill.FormattingEnabled = true;
			this.comboBoxGradientFill.Location = new System.Drawing.Point(105, 159);
			this.comboBoxGradientFill.Name = "comboBoxGradientFill";
			this.comboBoxGradientFill.Size = new System.Drawing.Size(95, 21);
			this.comboBoxGradientFill.TabIndex = 13;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 189);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "Gradient direction";
			// 
			// comboBoxLinearGradientDirection
			// 
			this.comboBoxLinearGradientDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLinearGradientDirection.FormattingEnabled = true;
			this.comboBoxLinearGradientDirection.Location = new System.Drawing.Point(105, 185);
			this.comboBoxLinearGradientDirection.Name = "comboBoxLinearGradientDirection";
			this.comboBoxLinearGradientDirection.Size = new System.Drawing.Size(95, 21);
			this.comboBoxLinearGradientDirection.TabIndex = 15;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(212, 7);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 13);
			this.label9.TabIndex = 16;
			this.label9.Text = "Color 1";
			// 
			// colorSelectorColor1
			// 
			this.colorSelectorColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor1.Location = new System.Drawing.Point(312, 3);
			this.colorSelectorColor1.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor1.Name = "colorSelectorColor1";
			this.colorSelectorColor1.Size = new System.Drawing.Size(100, 22);
			this.colorSelectorColor1.TabIndex = 17;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(212, 33);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "Color 2";
			// 
			// colorSelectorColor2
			// 
			this.colorSelectorColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor2.Location = new System.Drawing.Point(312, 29);
			this.colorSelectorColor2.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor2.Name = "colorSelectorColor2";
			this.colorSelectorColor2.Size = new System.Drawing.Size(100, 22);
			this.colorSelectorColor2.TabIndex = 19;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(212, 59);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 13);
			this.label11.TabIndex = 20;
			this.label11.Text = "Color 3";
			// 
			// colorSelectorColor3
			// 
			this.colorSelectorColor3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor3.Location = new System.Drawing.Point(312, 55);
			this.colorSelectorColor3.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor3.Name = "colorSelectorColor3";
			this.colorSelectorColor3.Size = new System.Drawing.Size(100, 22);
			this.colorSelectorColor3.TabIndex = 21;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(212, 85);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(93, 13);
			this.label12.TabIndex = 22;
			this.label12.Text = "Bitmap tint color";
			// 
			// colorSelectorBitmapImageTintColor
			// 
			this.colorSelectorBitmapImageTintColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorBitmapImageTintColor.Location = new System.Drawing.Point(312, 81);
			this.colorSelectorBitmapImageTintColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorBitmapImageTintColor.Name = "colorSelectorBitmapImageTintColor";
			this.colorSelectorBitmapImageTintColor.Size = new System.Drawing.Size(100, 22);
			this.colorSelectorBitmapImageTintColor.TabIndex = 23;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(212, 110);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(98, 13);
			this.label13.TabIndex = 24;
			this.label13.Text = "Bitmap alpha level";
			// 
			// numericTextBoxBitmapAlphaLevel
			// 
			this.numericTextBoxBitmapAlphaLevel.AllowDecimalSeparator = false;
			this.numericTextBoxBitmapAlphaLevel.Location = new System.Drawing.Point(312, 107);
			this.numericTextBoxBitmapAlphaLevel.Name = "numericTextBoxBitmapAlphaLevel";
			this.numericTextBoxBitmapAlphaLevel.Size = new System.Drawing.Size(100, 20);
			this.numericTextBoxBitmapAlphaLevel.TabIndex = 25;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(212, 134);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 13);
			this.label14.TabIndex = 26;
			this.label14.Text = "Use image size";
			// 
			// checkBoxUseImageSize
			// 
			this.checkBoxUseImageSize.Location = new System.Drawing.Point(312, 134);
			this.checkBoxUseImageSize.Name = "checkBoxUseImageSize";
			this.checkBoxUseImageSize.Size = new System.Drawing.Size(15, 14);
			this.checkBoxUseImageSize.UseVisualStyleBackColor = true;
			this.checkBoxUseImageSize.TabIndex = 27;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(212, 162);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 13);
			this.label15.TabIndex = 28;
			this.label15.Text = "Bitmap image";
			// 
			// pictureBoxBitmapImage
			// 
			this.pictureBoxBitmapImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxBitmapImage.Location = new System.Drawing.Point(312, 159);
			this.pictureBoxBitmapImage.Name = "pictureBoxBitmapImage";
			this.pictureBoxBitmapImage.Size = new System.Drawing.Size(64, 64);
			this.pictureBoxBitmapImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxBitmapImage.TabIndex = 29;
			this.pictureBoxBitmapImage.TabStop = false;
			this.pictureBoxBitmapImage.WaitOnLoad = true;
			this.pictureBoxBitmapImage.Click += new System.EventHandler(this.pictureBoxBitmapImage_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Title = "Select image";
			// 
			// PointStyleEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label15);
			this.Controls.Add(this.pictureBoxBitmapImage);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.checkBoxUseImageSize);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.numericTextBoxBitmapAlphaLevel);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.colorSelectorBitmapImageTintColor);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.colorSelectorColor3);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.colorSelectorColor2);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.colorSelectorColor1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.comboBoxLinearGradientDirection);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.comboBoxGradientFill);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.colorSelectorBorderColor);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericTextBoxBorderWidth);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericTextBoxAngle);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericTextBoxHeight);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericTextBoxWidth);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxShape);
			this.Name = "PointStyleEditor";
			this.Size = new System.Drawing.Size(416, 262);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBitmapImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxShape;
		private System.Windows.Forms.Label label2;
		private NumericTextBox numericTextBoxWidth;
		private System.Windows.Forms.Label label3;
		private NumericTextBox numericTextBoxHeight;
		private System.Windows.Forms.Label label4;
		private NumericTextBox numericTextBoxAngle;
		private System.Windows.Forms.Label label5;
		private NumericTextBox numericTextBoxBorderWidth;
		private System.Windows.Forms.Label label6;
		private ColorSelector colorSelectorBorderColor;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBoxGradientFill;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox comboBoxLinearGradientDirection;
		private System.Windows.Forms.Label label9;
		private ColorSelector colorSelectorColor1;
		private System.Windows.Forms.Label label10;
		private ColorSelector colorSelectorColor2;
		private System.Windows.Forms.Label label11;
		private ColorSelector colorSelectorColor3;
		private System.Windows.Forms.Label label12;
		private ColorSelector colorSelectorBitmapImageTintColor;
		private System.Windows.Forms.Label label13;
		private NumericTextBox numericTextBoxBitmapAlphaLevel;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox checkBoxUseImageSize;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox pictureBoxBitmapImage;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
