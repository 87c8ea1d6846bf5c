namespace Arction.LightningChartBasic.ChartEditor
{
	partial class LineStyleEditor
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
			this.colorSelectorColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label2 = new System.Windows.Forms.Label();
			this.numericTextBoxWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericTextBoxPatternScale = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxPattern = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBoxAntiAliasing = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Color";
			// 
			// colorSelectorColor
			// 
			this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor.Location = new System.Drawing.Point(80, 3);
			this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor.Name = "colorSelectorColor";
			this.colorSelectorColor.Size = new System.Drawing.Size(80, 22);
			this.colorSelectorColor.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Width";
			// 
			// numericTextBoxWidth
			// 
			this.numericTextBoxWidth.Location = new System.Drawing.Point(80, 29);
			this.numericTextBoxWidth.Name = "numericTextBoxWidth";
			this.numericTextBoxWidth.Size = new System.Drawing.Size(80, 20);
			this.numericTextBoxWidth.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Pattern scale";
			// 
			// numericTextBoxPatternScale
			// 
			this.numericTextBoxPatternScale.AllowDecimalSeparator = false;
			this.numericTextBoxPatternScale.Location = new System.Drawing.Point(80, 55);
			this.numericTextBoxPatternScale.Name = "numericTextBoxPatternScale";
			this.numericTextBoxPatternScale.Size = new System.Drawing.Size(80, 20);
			this.numericTextBoxPatternScale.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(170, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Pattern";
			// 
			// comboBoxPattern
			// 
			this.comboBoxPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPattern.FormattingEnabled = true;
			this.comboBoxPattern.Location = new System.Drawing.Point(245, 3);
			this.comboBoxPattern.Name = "comboBoxPattern";
			this.comboBoxPattern.Size = new System.Drawing.Size(77, 21);
			this.comboBoxPattern.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(170, 32);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Anti-aliasing";
			// 
			// comboBoxAntiAliasing
			// 
			this.comboBoxAntiAliasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAntiAliasing.FormattingEnabled = true;
			this.comboBoxAntiAliasing.Location = new System.Drawing.Point(245, 29);
			this.comboBoxAntiAliasing.Name = "comboBoxAntiAliasing";
			this.comboBoxAntiAliasing.Size = new System.Drawing.Size(77, 21);
			this.comboBoxAntiAliasing.TabIndex = 9;
			// 
			// LineStyleEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxAntiAliasing);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxPattern);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericTextBoxPatternScale);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericTextBoxWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.colorSelectorColor);
			this.Controls.Add(this.label1);
			this.Name = "LineStyleEditor";
			this.Size = new System.Drawing.Size(325, 79);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private ColorSelector colorSelectorColor;
		private System.Windows.Forms.Label label2;
		private NumericTextBox numericTextBoxWidth;
		private System.Windows.Forms.Label label3;
		private NumericTextBox numericTextBoxPatternScale;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxPattern;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBoxAntiAliasing;
	}
}
