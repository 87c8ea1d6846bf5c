namespace Arction.LightningChartBasic.ChartEditor
{
	partial class ShadowEditor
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
			this.groupBoxShadow = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxVisible = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.colorSelectorColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
			this.label3 = new System.Windows.Forms.Label();
			this.numericTextBoxOffsetX = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.numericTextBoxOffsetY = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
			this.groupBoxShadow.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxShadow
			// 
			this.groupBoxShadow.Controls.Add(this.numericTextBoxOffsetY);
			this.groupBoxShadow.Controls.Add(this.label4);
			this.groupBoxShadow.Controls.Add(this.numericTextBoxOffsetX);
			this.groupBoxShadow.Controls.Add(this.label3);
			this.groupBoxShadow.Controls.Add(this.colorSelectorColor);
			this.groupBoxShadow.Controls.Add(this.label2);
			this.groupBoxShadow.Controls.Add(this.checkBoxVisible);
			this.groupBoxShadow.Controls.Add(this.label1);
			this.groupBoxShadow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxShadow.Location = new System.Drawing.Point(0, 0);
			this.groupBoxShadow.Name = "groupBoxShadow";
			this.groupBoxShadow.Size = new System.Drawing.Size(136, 119);
			this.groupBoxShadow.TabIndex = 0;
			this.groupBoxShadow.TabStop = false;
			this.groupBoxShadow.Text = "Shadow";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Visible";
			// 
			// checkBoxVisible
			// 
			this.checkBoxVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxVisible.Location = new System.Drawing.Point(71, 19);
			this.checkBoxVisible.Name = "checkBoxVisible";
			this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
			this.checkBoxVisible.TabIndex = 1;
			this.checkBoxVisible.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Color";
			// 
			// colorSelectorColor
			// 
			this.colorSelectorColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.colorSelectorColor.Location = new System.Drawing.Point(71, 38);
			this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
			this.colorSelectorColor.Name = "colorSelectorColor";
			this.colorSelectorColor.Size = new System.Drawing.Size(60, 22);
			this.colorSelectorColor.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Offset X";
			// 
			// numericTextBoxOffsetX
			// 
			this.numericTextBoxOffsetX.AllowDecimalSeparator = false;
			this.numericTextBoxOffsetX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericTextBoxOffsetX.Location = new System.Drawing.Point(71, 64);
			this.numericTextBoxOffsetX.Name = "numericTextBoxOffsetX";
			this.numericTextBoxOffsetX.Size = new System.Drawing.Size(60, 20);
			this.numericTextBoxOffsetX.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Offset Y";
			// 
			// numericTextBoxOffsetY
			// 
			this.numericTextBoxOffsetY.AllowDecimalSeparator = false;
			this.numericTextBoxOffsetY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericTextBoxOffsetY.Location = new System.Drawing.Point(71, 89);
			this.numericTextBoxOffsetY.Name = "numericTextBoxOffsetY";
			this.numericTextBoxOffsetY.Size = new System.Drawing.Size(60, 20);
			this.numericTextBoxOffsetY.TabIndex = 7;
			// 
			// ShadowEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxShadow);
			this.Name = "ShadowEditor";
			this.Size = new System.Drawing.Size(136, 119);
			this.groupBoxShadow.ResumeLayout(false);
			this.groupBoxShadow.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxShadow;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox checkBoxVisible;
		private System.Windows.Forms.Label label2;
		private ColorSelector colorSelectorColor;
		private System.Windows.Forms.Label label3;
		private NumericTextBox numericTextBoxOffsetX;
		private System.Windows.Forms.Label label4;
		private NumericTextBox numericTextBoxOffsetY;
	}
}
