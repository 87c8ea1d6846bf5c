namespace Arction.LightningChartBasic.ChartEditor
{
    partial class SeriesEditor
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
            this.buttonRemoveSeries = new System.Windows.Forms.Button();
            this.buttonAddSeries = new System.Windows.Forms.Button();
            this.listBoxSeries = new System.Windows.Forms.ListBox();
            this.panelSeriesContainer = new System.Windows.Forms.Panel();
            this.splitContainerSeries = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainerSeries.Panel1.SuspendLayout();
            this.splitContainerSeries.Panel2.SuspendLayout();
            this.splitContainerSeries.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRemoveSeries
            // 
            this.buttonRemoveSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveSeries.Location = new System.Drawing.Point(64, 375);
            this.buttonRemoveSeries.Name = "buttonRemoveSeries";
            this.buttonRemoveSeries.Size = new System.Drawing.Size(55, 23);
            this.buttonRemoveSeries.TabIndex = 5;
            this.buttonRemoveSeries.Text = "Remove";
            this.buttonRemoveSeries.UseVisualStyleBackColor = true;
            this.buttonRemoveSeries.Click += new System.EventHandler(this.buttonRemoveSeries_Click);
            // 
            // buttonAddSeries
            // 
            this.buttonAddSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddSeries.Location = new System.Drawing.Point(3, 375);
            this.buttonAddSeries.Name = "buttonAddSeries";
            this.buttonAddSeries.Size = new System.Drawing.Size(55, 23);
            this.buttonAddSeries.TabIndex = 4;
            this.buttonAddSeries.Text = "Add...";
            this.buttonAddSeries.UseVisualStyleBackColor = true;
            this.buttonAddSeries.Click += new System.EventHandler(this.buttonAddSeries_Click);
            // 
            // listBoxSeries
            // 
            this.listBoxSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxSeries.FormattingEnabled = true;
            this.listBoxSeries.HorizontalScrollbar = true;
            this.listBoxSeries.IntegralHeight = false;
            this.listBoxSeries.Location = new System.Drawing.Point(0, 19);
            this.listBoxSeries.Name = "listBoxSeries";
            this.listBoxSeries.Size = new System.Drawing.Size(123, 353);
            this.listBoxSeries.TabIndex = 3;
            this.listBoxSeries.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxSeries_Format);
            // 
            // panelSeriesContainer
            // 
            this.panelSeriesContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeriesContainer.AutoScroll = true;
            this.panelSeriesContainer.Location = new System.Drawing.Point(0, 19);
            this.panelSeriesContainer.Name = "panelSeriesContainer";
            this.panelSeriesContainer.Size = new System.Drawing.Size(568, 382);
            this.panelSeriesContainer.TabIndex = 6;
            // 
            // splitContainerSeries
            // 
            this.splitContainerSeries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSeries.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSeries.Name = "splitContainerSeries";
            // 
            // splitContainerSeries.Panel1
            // 
            this.splitContainerSeries.Panel1.AutoScroll = true;
            this.splitContainerSeries.Panel1.Controls.Add(this.label1);
            this.splitContainerSeries.Panel1.Controls.Add(this.listBoxSeries);
            this.splitContainerSeries.Panel1.Controls.Add(this.buttonRemoveSeries);
            this.splitContainerSeries.Panel1.Controls.Add(this.buttonAddSeries);
            // 
            // splitContainerSeries.Panel2
            // 
            this.splitContainerSeries.Panel2.AutoScroll = true;
            this.splitContainerSeries.Panel2.Controls.Add(this.panelSeriesContainer);
            this.splitContainerSeries.Size = new System.Drawing.Size(695, 401);
            this.splitContainerSeries.SplitterDistance = 123;
            this.splitContainerSeries.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Series";
            // 
            // SeriesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.splitContainerSeries);
            this.Name = "SeriesEditor";
            this.Size = new System.Drawing.Size(695, 401);
            this.splitContainerSeries.Panel1.ResumeLayout(false);
            this.splitContainerSeries.Panel1.PerformLayout();
            this.splitContainerSeries.Panel2.ResumeLayout(false);
            this.splitContainerSeries.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonRemoveSeries;
        private System.Windows.Forms.Button buttonAddSeries;
        private System.Windows.Forms.ListBox listBoxSeries;
        private System.Windows.Forms.Panel panelSeriesContainer;
        private System.Windows.Forms.SplitContainer splitContainerSeries;
        private System.Windows.Forms.Label label1;
    }
}
