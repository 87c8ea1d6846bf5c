using System;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
    public class FormSeriesSelector : System.Windows.Forms.Form
    {
        /// <summary>
        /// Series created for adding to the chart (selected from the form).
        /// </summary>
        public Arction.LightningChartBasic.Series.SeriesBase Series
        {
            get
            {
                return m_createdSeries;
            }
        }

        private Arction.LightningChartBasic.Axes.AxisY m_axisY = null;

        private Arction.LightningChartBasic.Series.SeriesBase m_createdSeries = null;
        BarSeriesEditor m_bse = null;
        PointLineSeriesEditor m_plse = null;
        FreeformPointLineSeriesEditor m_ffplse = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormSeriesSelector(Arction.LightningChartBasic.Axes.AxisY axy)
        {
            InitializeComponent();

            m_axisY = axy;

            //create an instance of class BarSeriesEditor for BarSeries
            Arction.LightningChartBasic.Series.BarSeries bse = new Arction.LightningChartBasic.Series.BarSeries(m_axisY.m_owner, m_axisY);
            m_bse = new BarSeriesEditor(bse);
            m_bse.Dock = DockStyle.Fill;
            panelSeriesProperties.Controls.Add(m_bse);

            //create an instance of class PointLineSeriesEditor for PointLineSeries
            Arction.LightningChartBasic.Series.PointLineSeries seriesPointLine = new Arction.LightningChartBasic.Series.PointLineSeries(m_axisY.m_owner, m_axisY);
            m_plse = new PointLineSeriesEditor(seriesPointLine);
            m_plse.Dock = DockStyle.Fill;
            panelSeriesProperties.Controls.Add(m_plse);
            radioButtonSampleDataSeries.Visible = false;
            radioButtonSampleDataSeries.Enabled = false;

            //create an instance of class FreeformPointLineSeriesEditor for FreeformPointLineSeries
            Arction.LightningChartBasic.Series.FreeformPointLineSeries seriesFFPointLine = new Arction.LightningChartBasic.Series.FreeformPointLineSeries(m_axisY.m_owner, m_axisY);
            m_ffplse = new FreeformPointLineSeriesEditor(seriesFFPointLine);
            m_ffplse.Dock = DockStyle.Fill;
            panelSeriesProperties.Controls.Add(m_ffplse);

            ShowSelectedSeries();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            m_createdSeries = null;
            if (radioButtonPointLineSeries.Checked)
            {
                ((ISeriesEditorBase)m_plse).ApplyProperties();
                m_createdSeries = m_plse.Series;
            }
            else if (radioButtonFreeformPointLineSeries.Checked)
            {
                ((ISeriesEditorBase)m_ffplse).ApplyProperties();
                m_createdSeries = m_ffplse.Series;
            }
            else if (radioButtonBarSeries.Checked)
            {
                ((ISeriesEditorBase)m_bse).ApplyProperties();
                m_createdSeries = m_bse.Series;
            }

            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            m_createdSeries = null;
            Close();
        }

        private void radioButtonSeries_CheckedChanged(object sender, EventArgs e)
        {
            ShowSelectedSeries();
        }

        private void ShowSelectedSeries()
        {
            //Shows selected series properties
            int index = this.panelSeriesProperties.Controls.GetChildIndex(m_bse);
            this.panelSeriesProperties.Controls[index].Visible = this.radioButtonBarSeries.Checked;
            index = this.panelSeriesProperties.Controls.GetChildIndex(m_plse);
            this.panelSeriesProperties.Controls[index].Visible = this.radioButtonPointLineSeries.Checked;
            index = this.panelSeriesProperties.Controls.GetChildIndex(m_ffplse);
            this.panelSeriesProperties.Controls[index].Visible = this.radioButtonFreeformPointLineSeries.Checked;
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonBarSeries = new System.Windows.Forms.RadioButton();
            this.radioButtonFreeformPointLineSeries = new System.Windows.Forms.RadioButton();
            this.radioButtonSampleDataSeries = new System.Windows.Forms.RadioButton();
            this.radioButtonPointLineSeries = new System.Windows.Forms.RadioButton();
            this.panelSeriesProperties = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonBarSeries
            // 
            this.radioButtonBarSeries.AutoSize = true;
            this.radioButtonBarSeries.Location = new System.Drawing.Point(12, 35);
            this.radioButtonBarSeries.Name = "radioButtonBarSeries";
            this.radioButtonBarSeries.Size = new System.Drawing.Size(71, 17);
            this.radioButtonBarSeries.TabIndex = 7;
            this.radioButtonBarSeries.TabStop = true;
            this.radioButtonBarSeries.Text = "Bar series";
            this.radioButtonBarSeries.UseVisualStyleBackColor = true;
            this.radioButtonBarSeries.CheckedChanged += new System.EventHandler(this.radioButtonSeries_CheckedChanged);
            // 
            // radioButtonFreeformPointLineSeries
            // 
            this.radioButtonFreeformPointLineSeries.AutoSize = true;
            this.radioButtonFreeformPointLineSeries.Location = new System.Drawing.Point(149, 12);
            this.radioButtonFreeformPointLineSeries.Name = "radioButtonFreeformPointLineSeries";
            this.radioButtonFreeformPointLineSeries.Size = new System.Drawing.Size(135, 17);
            this.radioButtonFreeformPointLineSeries.TabIndex = 6;
            this.radioButtonFreeformPointLineSeries.TabStop = true;
            this.radioButtonFreeformPointLineSeries.Text = "Freeformpointline series";
            this.radioButtonFreeformPointLineSeries.UseVisualStyleBackColor = true;
            this.radioButtonFreeformPointLineSeries.CheckedChanged += new System.EventHandler(this.radioButtonSeries_CheckedChanged);
            // 
            // radioButtonSampleDataSeries
            // 
            this.radioButtonSampleDataSeries.AutoSize = true;
            this.radioButtonSampleDataSeries.Location = new System.Drawing.Point(149, 35);
            this.radioButtonSampleDataSeries.Name = "radioButtonSampleDataSeries";
            this.radioButtonSampleDataSeries.Size = new System.Drawing.Size(111, 17);
            this.radioButtonSampleDataSeries.TabIndex = 5;
            this.radioButtonSampleDataSeries.TabStop = true;
            this.radioButtonSampleDataSeries.Text = "Sampledata series";
            this.radioButtonSampleDataSeries.UseVisualStyleBackColor = true;
            this.radioButtonSampleDataSeries.CheckedChanged += new System.EventHandler(this.radioButtonSeries_CheckedChanged);
            // 
            // radioButtonPointLineSeries
            // 
            this.radioButtonPointLineSeries.AutoSize = true;
            this.radioButtonPointLineSeries.Location = new System.Drawing.Point(12, 12);
            this.radioButtonPointLineSeries.Name = "radioButtonPointLineSeries";
            this.radioButtonPointLineSeries.Size = new System.Drawing.Size(95, 17);
            this.radioButtonPointLineSeries.TabIndex = 4;
            this.radioButtonPointLineSeries.TabStop = true;
            this.radioButtonPointLineSeries.Text = "Pointline series";
            this.radioButtonPointLineSeries.UseVisualStyleBackColor = true;
            this.radioButtonPointLineSeries.CheckedChanged += new System.EventHandler(this.radioButtonSeries_CheckedChanged);
            // 
            // panelSeriesProperties
            // 
            this.panelSeriesProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSeriesProperties.AutoScroll = true;
            this.panelSeriesProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSeriesProperties.Location = new System.Drawing.Point(0, 70);
            this.panelSeriesProperties.Name = "panelSeriesProperties";
            this.panelSeriesProperties.Size = new System.Drawing.Size(644, 364);
            this.panelSeriesProperties.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(425, 437);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(104, 27);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(535, 437);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(104, 27);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSeriesSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(644, 467);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelSeriesProperties);
            this.Controls.Add(this.radioButtonBarSeries);
            this.Controls.Add(this.radioButtonFreeformPointLineSeries);
            this.Controls.Add(this.radioButtonSampleDataSeries);
            this.Controls.Add(this.radioButtonPointLineSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormSeriesSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Series Selector";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonBarSeries;
        private System.Windows.Forms.RadioButton radioButtonFreeformPointLineSeries;
        private System.Windows.Forms.RadioButton radioButtonSampleDataSeries;
        private System.Windows.Forms.RadioButton radioButtonPointLineSeries;
        private System.Windows.Forms.Panel panelSeriesProperties;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
