/*
 * Shows a Windows Forms dialog whose constructor builds, through InitializeComponent, one list
 * view of ten fixed chart-type entries shown in List mode.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.CreateWizard
{
	/// -------------------------------------------------------------------
	/// <summary>
	/// Form for LightningChart data selection.
	/// </summary>
	internal class FormWizard : System.Windows.Forms.Form
	{		
		/// -------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public FormWizard()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
    
		/// -------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; during finalization
			// (disposing false) they are skipped and only the base form cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// -------------------------------------------------------------------
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					  new ListViewItem("Line"),
																					  new ListViewItem("PointLine"),
																					  new ListViewItem("Points (scatter)"),
																					  new ListViewItem("Bars"),
																					  new ListViewItem("Line (SampleData)"),
																					  new ListViewItem("PointLine(sampledata)"),
																					  new ListViewItem("Points (SampleData)"),
																					  new ListViewItem("Line (Freeform)"),
																					  new ListViewItem("PointLine (Freeform)"),
																					  new ListViewItem("Points (Freeform)")});
			this.listView1.Location = new System.Drawing.Point(12, 12);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(357, 171);
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.List;
			// 
			// FormWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 482);
			this.Controls.Add(this.listView1);
			this.Name = "FormWizard";
			this.Text = "FormWizard";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Holds designer-created components; it stays null here because InitializeComponent adds
		/// none, which the null check in Dispose tolerates.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listView1;
	}
}
