namespace Arction.LightningChartBasic.ChartEditor
{
    partial class ColorSelector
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDownColorAlpha = new System.Windows.Forms.NumericUpDown();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.panelColor = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownColorAlpha
            // 
            this.numericUpDownColorAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownColorAlpha.Location = new System.Drawing.Point(21, 1);
            this.numericUpDownColorAlpha.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDownColorAlpha.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownColorAlpha.Name = "numericUpDownColorAlpha";
            this.numericUpDownColorAlpha.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericUpDownColorAlpha.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownColorAlpha.TabIndex = 1;
            this.numericUpDownColorAlpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelColor
            // 
            this.panelColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelColor.BackColor = System.Drawing.Color.White;
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(0, 1);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(21, 20);
            this.panelColor.TabIndex = 0;
            this.panelColor.Click += new System.EventHandler(this.panelColor_Click);
            // 
            // ColorSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.numericUpDownColorAlpha);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ColorSelector";
            this.Size = new System.Drawing.Size(60, 21);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColorAlpha)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numericUpDownColorAlpha;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Panel panelColor;
    }
}
