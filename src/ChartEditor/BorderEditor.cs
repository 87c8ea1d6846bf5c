/*
 * Provides a Windows Forms control for editing a chart Border through two color selectors, a style
 * drop-down and a width text box. The values live only in those controls. The write-only Border
 * property loads a Border into them, and ApplyTo reads them back into a Border, so callers load
 * first, let the user edit, then apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
	internal class BorderEditor : System.Windows.Forms.UserControl
	{
		#region members		
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.ComboBox comboBoxBorderStyle;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private NumericTextBox numericTextBoxBorderWidth;
		private System.Windows.Forms.GroupBox groupBoxBorder;
		private ColorSelector colorSelectorBorderColor2;
		private ColorSelector colorSelectorBorderColor1;
		private System.ComponentModel.IContainer components = null;

		#endregion members


		public BorderEditor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region Dispose and InitializeComponent



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		override protected void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label33 = new System.Windows.Forms.Label();
            this.comboBoxBorderStyle = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBoxBorder = new System.Windows.Forms.GroupBox();
            this.colorSelectorBorderColor2 = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorBorderColor1 = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericTextBoxBorderWidth = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.groupBoxBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(3, 100);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(66, 13);
            this.label33.TabIndex = 54;
            this.label33.Text = "Border width";
            // 
            // comboBoxBorderStyle
            // 
            this.comboBoxBorderStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBorderStyle.FormattingEnabled = true;
            this.comboBoxBorderStyle.Items.AddRange(new object[] {
            "None",
            "Inner",
            "Outer"});
            this.comboBoxBorderStyle.Location = new System.Drawing.Point(94, 70);
            this.comboBoxBorderStyle.Name = "comboBoxBorderStyle";
            this.comboBoxBorderStyle.Size = new System.Drawing.Size(60, 21);
            this.comboBoxBorderStyle.TabIndex = 52;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(3, 73);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(62, 13);
            this.label32.TabIndex = 51;
            this.label32.Text = "Border style";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(3, 46);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 13);
            this.label30.TabIndex = 49;
            this.label30.Text = "Border color2";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(3, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 13);
            this.label29.TabIndex = 47;
            this.label29.Text = "Border color1";
            // 
            // groupBoxBorder
            // 
            this.groupBoxBorder.Controls.Add(this.colorSelectorBorderColor2);
            this.groupBoxBorder.Controls.Add(this.colorSelectorBorderColor1);
            this.groupBoxBorder.Controls.Add(this.label33);
            this.groupBoxBorder.Controls.Add(this.comboBoxBorderStyle);
            this.groupBoxBorder.Controls.Add(this.label32);
            this.groupBoxBorder.Controls.Add(this.label30);
            this.groupBoxBorder.Controls.Add(this.label29);
            this.groupBoxBorder.Controls.Add(this.numericTextBoxBorderWidth);
            this.groupBoxBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBorder.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBorder.Name = "groupBoxBorder";
            this.groupBoxBorder.Size = new System.Drawing.Size(157, 122);
            this.groupBoxBorder.TabIndex = 55;
            this.groupBoxBorder.TabStop = false;
            this.groupBoxBorder.Text = "Border";
            // 
            // colorSelectorBorderColor2
            // 
            this.colorSelectorBorderColor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSelectorBorderColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorBorderColor2.Location = new System.Drawing.Point(94, 43);
            this.colorSelectorBorderColor2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.colorSelectorBorderColor2.Name = "colorSelectorBorderColor2";
            this.colorSelectorBorderColor2.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorBorderColor2.TabIndex = 56;
            // 
            // colorSelectorBorderColor1
            // 
            this.colorSelectorBorderColor1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.colorSelectorBorderColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorBorderColor1.Location = new System.Drawing.Point(94, 16);
            this.colorSelectorBorderColor1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.colorSelectorBorderColor1.Name = "colorSelectorBorderColor1";
            this.colorSelectorBorderColor1.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorBorderColor1.TabIndex = 55;
            // 
            // numericTextBoxBorderWidth
            // 
            this.numericTextBoxBorderWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericTextBoxBorderWidth.Location = new System.Drawing.Point(94, 97);
            this.numericTextBoxBorderWidth.Name = "numericTextBoxBorderWidth";
            this.numericTextBoxBorderWidth.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxBorderWidth.TabIndex = 53;
            // 
            // BorderEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxBorder);
            this.Name = "BorderEditor";
            this.Size = new System.Drawing.Size(157, 122);
            this.groupBoxBorder.ResumeLayout(false);
            this.groupBoxBorder.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion Designer generated code
		#endregion Dispose and InitializeComponent


		#region Properties


		public Color Color1
		{
			get
			{				
				return colorSelectorBorderColor1.Color;
			}
			set
			{
				colorSelectorBorderColor1.Color = value;								
			}
		}

		public Color Color2
		{
			get
			{				
				return colorSelectorBorderColor2.Color;
			}
			set
			{
				colorSelectorBorderColor2.Color = value;								
			}
		}

		public BorderType Style
		{
			get
			{
				// The selected text is parsed as a BorderType name, so the items None, Inner and
				// Outer must match enum member names or Enum.Parse throws; with nothing selected
				// the style is None.
				if(null != comboBoxBorderStyle.SelectedItem)
					return (BorderType)System.Enum.Parse(typeof(BorderType), comboBoxBorderStyle.SelectedItem.ToString());
				return BorderType.None;
			}
			set
			{
				FormEditor.SetComboBoxValue(comboBoxBorderStyle, value);
			}
		}
		
	
		public float BorderWidth
		{
			get
			{
                // An empty box reads as width 0; any other text goes through
                // FormEditor.ParseFloat.
                if (null != numericTextBoxBorderWidth.Text && 0 < numericTextBoxBorderWidth.Text.Length)
					return FormEditor.ParseFloat(numericTextBoxBorderWidth.Text);
				return 0;
			}
			set
			{
				numericTextBoxBorderWidth.Text = value.ToString();
			}
		}

		public Arction.LightningChartBasic.Border Border
		{			
			set
			{
				Color1 = value.Color1;
				Color2 = value.Color2;
				Style = value.Style;
				// The border width is cast to float for the text box, and ApplyTo later writes
				// that float back.
				BorderWidth = (float)value.Width;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Reads through the properties, so an unselected style becomes None and an empty width
		/// becomes 0 on the target border.
		/// </summary>
		public void ApplyTo(Arction.LightningChartBasic.Border border)
		{
			border.Color1 = Color1;
			border.Color2 = Color2;
			border.Style = Style;			
			border.Width = BorderWidth;
		}


		#endregion Methods		
	}
}
