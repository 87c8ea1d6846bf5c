using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.Printing
{
	/// <summary>
	/// Print preview dialog of the chart. The pages are drawn by a Printer made with the preview
	/// control, and the Print button prints through the same Printer.
	/// </summary>
	internal class Preview : Form
	{
		/// <summary>
		/// Printer that draws the pages, both for the preview and for printing.
		/// </summary>
		private Printer m_printer = null;

		/// <summary>
		/// The document's own print controller. Mono's preview control leaves its preview
		/// controller on the document, so the Print button puts this one back.
		/// </summary>
		private PrintController m_printController = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PrintPreviewControl printPreviewControl;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.Button buttonClose;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="chart">Chart to preview and print.</param>
		internal Preview(LightningChartBasic chart)
		{
			InitializeComponent();
			m_printController = printDocument.PrintController;

			// The preview control shows printDocument (set in InitializeComponent), and the
			// Printer draws on that document's pages.
			m_printer = new Printer(printPreviewControl, chart, new PageSettings(), printDocument);

			// Turns the printer to preview mode (margin guides) before the control first asks
			// for the pages, which happens when it is painted.
			m_printer.RenderPreview();
		}

		/// <summary>
		/// Called by the chart when it has drawn the image to capture; handed on to the printer.
		/// </summary>
		internal void RenderFinishedOnChart()
		{
			m_printer.RenderFinishedOnChart();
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
			this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// printPreviewControl
			// 
			this.printPreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printPreviewControl.Document = this.printDocument;
			this.printPreviewControl.Location = new System.Drawing.Point(0, 0);
			this.printPreviewControl.Name = "printPreviewControl";
			this.printPreviewControl.Size = new System.Drawing.Size(634, 520);
			this.printPreviewControl.TabIndex = 0;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonPrint);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 520);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(634, 33);
			this.panelButtons.TabIndex = 1;
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrint.Location = new System.Drawing.Point(415, 3);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(104, 27);
			this.buttonPrint.TabIndex = 0;
			this.buttonPrint.Text = "Print";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(525, 3);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(104, 27);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// Preview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 553);
			this.Controls.Add(this.printPreviewControl);
			this.Controls.Add(this.panelButtons);
			this.Name = "Preview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Preview";
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private void buttonPrint_Click(object sender, EventArgs e)
		{
			// Prints with the settings the preview was drawn with, so the paper gets what is
			// shown. Printer.Print leaves preview mode; the preview pages already drawn stay.
			printDocument.PrintController = m_printController;
			m_printer.Print(m_printer.m_bUseBackgroundFill, m_printer.m_bUseGraphFill, m_printer.m_bDoubleResolution,
							m_printer.m_header, m_printer.m_footer, m_printer.m_bKeepAspectRatio);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
