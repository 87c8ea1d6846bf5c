namespace Arction.LightningChartBasic.ChartEditor
{
	partial class ScaleNibsEditor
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
			this.numericTextBoxHeight = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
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
			this.colorSelectorColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor.Location = new System.Drawing.Point(76, 3);
			this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor.Name = "colorSelectorColor";
			this.colorSelectorColor.Size = new System.Drawing.Size(60, 22);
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
			this.numericTextBoxWidth.AllowDecimalSeparator = false;
			this.numericTextBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericTextBoxWidth.Location = new System.Drawing.Point(76, 29);
			this.numericTextBoxWidth.Name = "numericTextBoxWidth";
			this.numericTextBoxWidth.Size = new System.Drawing.Size(60, 20);
			this.numericTextBoxWidth.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Height";
			// 
			// numericTextBoxHeight
			// 
			this.numericTextBoxHeight.AllowDecimalSeparator = false;
			this.numericTextBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericTextBoxHeight.Location = new System.Drawing.Point(76, 53);
			this.numericTextBoxHeight.Name = "numericTextBoxHeight";
			this.numericTextBoxHeight.Size = new System.Drawing.Size(60, 20);
			this.numericTextBoxHeight.TabIndex = 5;
			// 
			// ScaleNibsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numericTextBoxHeight);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericTextBoxWidth);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.colorSelectorColor);
			this.Controls.Add(this.label1);
			this.Name = "ScaleNibsEditor";
			this.Size = new System.Drawing.Size(139, 76);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private ColorSelector colorSelectorColor;
		private System.Windows.Forms.Label label2;
		private NumericTextBox numericTextBoxWidth;
		private System.Windows.Forms.Label label3;
		private NumericTextBox numericTextBoxHeight;
	}
}
