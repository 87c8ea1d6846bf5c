/*
 * Edits a chart Fill through a WinForms panel. Assigning the Fill property copies a fill's values
 * into the controls, and ApplyTo later writes the controls' current values back into a given Fill.
 * Between those two calls the controls hold all the state. The public properties only read or
 * write the controls, parsing enum values from combo box item text and float values from numeric
 * text boxes. The style combo box and the tab control drive each other, so choosing Bitmap or
 * SmokeEffect shows its tab and clicking a tab chooses its style.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
    /// <summary>
    /// editor for fill
    /// </summary>
    internal class FillEditor : UserControl
    {
        #region Controls
        private System.Windows.Forms.ComboBox comboBoxStyle;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.ComboBox comboBoxGradientDirection;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TabControl tabControlFillStyles;
        private System.Windows.Forms.TabPage tabPageSmokeEffect;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox checkBoxSmokeEffectPrefill;
        private NumericTextBox numericTextBoxSmokeEffectParticleSize;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.CheckBox checkBoxSmokeEffectFadeAway;
        private NumericTextBox numericTextBoxSmokeEffectDensity;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.CheckBox checkBoxSmokeEffectCutOnEdges;
        private System.Windows.Forms.Label label47;
        private NumericTextBox numericTextBoxSmokeEffectAnimAngle;
        private System.Windows.Forms.Label label46;
        private NumericTextBox numericTextBoxSmokeEffectAnimRate;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TabPage tabPageBitmap;
        private System.Windows.Forms.ComboBox comboBoxBitmapLayout;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the image that ApplyTo copies into the bitmap fill; the Fill setter or a file
        /// chosen in pictureBoxBitmap_Click fills it.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxBitmap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownBitmapImageAlpha;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Only its title is set, so no file type filter limits what the user can pick.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ColorSelector colorSelectorColor;
        private ColorSelector colorSelectorGradientColor;
        private ColorSelector colorSelectorImageTintColor;
        private ColorSelector colorSelectorSmokeEffectColor;
        #endregion

        #region Properties

        public System.Drawing.Color Color
        {
            get
            {
                return this.colorSelectorColor.Color;
            }
            set
            {
                this.colorSelectorColor.Color = value;
            }
        }
        public System.Drawing.Color GradientColor
        {
            get
            {
                return this.colorSelectorGradientColor.Color;
            }
            set
            {
                this.colorSelectorGradientColor.Color = value;
            }
        }
        /// <summary>
        /// Parses the selected item's text as a Direction name, so each item string must match an
        /// enum member. With nothing selected it returns Direction.None without parsing.
        /// </summary>
        public Direction GradientDirection
        {
            get
            {
                if (this.comboBoxGradientDirection.SelectedItem != null)
                    return (Direction)Enum.Parse(typeof(Direction), this.comboBoxGradientDirection.SelectedItem.ToString());
                return Direction.None;
            }
            set
            {
                FormEditor.SetComboBoxValue(this.comboBoxGradientDirection, value);
            }
        }
        /// <summary>
        /// Parsed the same way as GradientDirection: the combo items are the RectFillStyle names,
        /// and with no selection it yields RectFillStyle.None.
        /// </summary>
        public RectFillStyle Style
        {
            get
            {

                if (this.comboBoxStyle.SelectedItem != null)
                    return (RectFillStyle)Enum.Parse(typeof(RectFillStyle), this.comboBoxStyle.SelectedItem.ToString());
                return RectFillStyle.None;
            }
            set
            {
                FormEditor.SetComboBoxValue(this.comboBoxStyle, value);

            }
        }
        /// <summary>
        /// The getter and setter both use the current culture, so text written by the setter parses
        /// back. Text that does not parse as a float, such as an empty box or "abc", makes
        /// float.TryParse set val to 0. The getter then returns 0 rather than throwing, and the
        /// other float properties follow the same rule.
        /// </summary>
        public float SmokeEffectAnimAngle
        {
            get
            {

                float val = 0f;
                float.TryParse(this.numericTextBoxSmokeEffectAnimAngle.Text, out val);
                return val;
            }
            set
            {
                this.numericTextBoxSmokeEffectAnimAngle.Text = value.ToString();
            }
        }
        public float SmokeEffectAnimRate
        {
            get
            {

                float val = 0f;
                float.TryParse(this.numericTextBoxSmokeEffectAnimRate.Text, out val);
                return val;
            }
            set
            {
                this.numericTextBoxSmokeEffectAnimRate.Text = value.ToString();
            }
        }
        public System.Drawing.Color SmokeEffectColor
        {
            get
            {
                return this.colorSelectorSmokeEffectColor.Color;
            }
            set
            {
                this.colorSelectorSmokeEffectColor.Color = value;
            }
        }
        public bool SmokeEffectCutOnEdges
        {
            get
            {
                return this.checkBoxSmokeEffectCutOnEdges.Checked;
            }
            set
            {
                this.checkBoxSmokeEffectCutOnEdges.Checked = value;
            }
        }
        public float SmokeEffectDensity
        {
            get
            {

                float val = 0f;
                float.TryParse(this.numericTextBoxSmokeEffectDensity.Text, out val);
                return val;
            }
            set
            {
                this.numericTextBoxSmokeEffectDensity.Text = value.ToString();
            }
        }
        public bool SmokeEffectFadeAway
        {
            get
            {
                return this.checkBoxSmokeEffectFadeAway.Checked;
            }
            set
            {
                this.checkBoxSmokeEffectFadeAway.Checked = value;
            }
        }
        public float SmokeEffectParticleSize
        {
            get
            {

                float val = 0f;
                float.TryParse(this.numericTextBoxSmokeEffectParticleSize.Text, out val);
                return val;
            }
            set
            {
                this.numericTextBoxSmokeEffectParticleSize.Text = value.ToString();
            }
        }
        public bool SmokeEffectPrefill
        {
            get
            {
                return this.checkBoxSmokeEffectPrefill.Checked;
            }
            set
            {
                this.checkBoxSmokeEffectPrefill.Checked = value;
            }
        }
        /// <summary>
        /// Write-only: the editor keeps no reference to the assigned Fill, so edits reach a fill
        /// only through ApplyTo.
        /// </summary>
        public Fill Fill
        {
            set
            {
                // bitmap
                if (value.Bitmap != null)
                {
                    // Reached only when the fill has a bitmap; otherwise the image, alpha, tint
                    // and layout controls keep whatever they showed before.
                    this.pictureBoxBitmap.Image = value.Bitmap.Image;
                    this.numericUpDownBitmapImageAlpha.Value = value.Bitmap.ImageAlpha;
                    this.colorSelectorImageTintColor.Color = value.Bitmap.ImageTintColor;
                    FormEditor.SetComboBoxValue(this.comboBoxBitmapLayout, value.Bitmap.Layout);
                }
                this.Color = value.Color;
                this.GradientColor = value.GradientColor;
                this.GradientDirection = value.GradientDirection;
                this.SmokeEffectAnimAngle = value.SmokeEffect.AnimAngle;
                this.SmokeEffectAnimRate = value.SmokeEffect.AnimRate;
                this.SmokeEffectColor = value.SmokeEffect.Color;
                this.SmokeEffectCutOnEdges = value.SmokeEffect.CutOnEdges;
                this.SmokeEffectDensity = value.SmokeEffect.Density;
                this.SmokeEffectFadeAway = value.SmokeEffect.FadeAway;
                this.SmokeEffectParticleSize = value.SmokeEffect.ParticleSize;
                this.SmokeEffectPrefill = value.SmokeEffect.Prefill;
                // Style is assigned after all other values, so any tab switch made by the style
                // combo's handler happens once the controls already hold the new fill.
                this.Style = value.Style;
            }
        }
        #endregion

        #region Control special code
        private System.ComponentModel.IContainer components = null;

        public FillEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the editor's state into value, reusing its existing BitmapFill and SmokeEffect
        /// objects. A new BitmapFill is created only when the style is Bitmap, an image is loaded
        /// and value has no bitmap.
        /// </summary>
        public void ApplyTo(Fill value)
        {
            // filling
            BitmapFill bmp = value.Bitmap;
            // Requires a selected style, because unlike the Style getter this parse has no check
            // for an empty selection.
            RectFillStyle style = (RectFillStyle)Enum.Parse(typeof(RectFillStyle), comboBoxStyle.SelectedItem.ToString());
            // Bitmap settings are copied only for the Bitmap style with an image present. For any
            // other style, bmp stays as value.Bitmap and its settings are left as they were.
            if (style == RectFillStyle.Bitmap && this.pictureBoxBitmap.Image != null)
            {
                if (bmp == null)
                    bmp = new BitmapFill(null);
                bmp.Image = this.pictureBoxBitmap.Image;
                // The up-down box is limited to 0 through 255, so the value fits a byte.
                bmp.ImageAlpha = (byte)this.numericUpDownBitmapImageAlpha.Value;
                bmp.ImageTintColor = this.colorSelectorImageTintColor.Color;
                // With no selected layout the bitmap fill keeps its current layout; loading a fill
                // with a bitmap sets one.
                if (this.comboBoxBitmapLayout.SelectedItem != null)
                    bmp.Layout = (BitmapFillLayout)Enum.Parse(typeof(BitmapFillLayout), this.comboBoxBitmapLayout.SelectedItem.ToString());
            }
            // This is either the fill's own bitmap or the one created above, so a fill without a
            // bitmap gains one only through that branch.
            value.Bitmap = bmp;
            value.Color = this.Color;
            value.GradientColor = this.GradientColor;
            value.GradientDirection = this.GradientDirection;
            value.SmokeEffect.AnimAngle = this.SmokeEffectAnimAngle;
            value.SmokeEffect.AnimRate = this.SmokeEffectAnimRate;
            value.SmokeEffect.Color = this.SmokeEffectColor;
            value.SmokeEffect.CutOnEdges = this.SmokeEffectCutOnEdges;
            value.SmokeEffect.Density = this.SmokeEffectDensity;
            value.SmokeEffect.FadeAway = this.SmokeEffectFadeAway;
            value.SmokeEffect.ParticleSize = this.SmokeEffectParticleSize;
            value.SmokeEffect.Prefill = this.SmokeEffectPrefill;
            value.Style = this.Style;
        }

        #region EventHandlers
        /// <summary>
        /// Keeps the tab control in step with the chosen style. ColorOnly and None have no page of
        /// their own, so the tabs are disabled, while Bitmap and SmokeEffect enable them and bring
        /// their page forward. Changing the selected tab raises
        /// tabControlFillStyles_SelectedIndexChanged, which maps that page back to this same style.
        /// </summary>
        private void comboBoxStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((RectFillStyle)Enum.Parse(typeof(RectFillStyle), comboBoxStyle.SelectedItem.ToString()))
            {
                case RectFillStyle.Bitmap:
                    this.tabControlFillStyles.Enabled = true;
                    this.tabControlFillStyles.SelectedTab = this.tabPageBitmap;
                    break;
                case RectFillStyle.ColorOnly:
                case RectFillStyle.None:
                    this.tabControlFillStyles.Enabled = false;
                    break;
                case RectFillStyle.SmokeEffect:
                    this.tabControlFillStyles.Enabled = true;
                    this.tabControlFillStyles.SelectedTab = this.tabPageSmokeEffect;
                    break;
            }
        }

        /// <summary>
        /// The reverse mapping: clicking the SmokeEffect tab while Bitmap is chosen switches the
        /// style to SmokeEffect. The tab control is disabled for None and ColorOnly, so the user
        /// can click a tab only while Bitmap or SmokeEffect is chosen.
        /// </summary>
        private void tabControlFillStyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // change fillstyle according to the tab
            if (this.tabControlFillStyles.SelectedTab == this.tabPageBitmap)
                FormEditor.SetComboBoxValue(this.comboBoxStyle, RectFillStyle.Bitmap);
            else if (this.tabControlFillStyles.SelectedTab == this.tabPageSmokeEffect)
                FormEditor.SetComboBoxValue(this.comboBoxStyle, RectFillStyle.SmokeEffect);
        }

        /// <summary>
        /// WaitOnLoad is set on the picture box, so assigning ImageLocation loads the file before
        /// this handler returns and Image is ready for ApplyTo. Cancelling the dialog leaves the
        /// current image unchanged.
        /// </summary>
        private void pictureBoxBitmap_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.pictureBoxBitmap.ImageLocation = this.openFileDialog.FileName;
            }
        }


        #endregion

        /// <summary>
        /// Disposes the component container when disposing is true and one exists, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Creates and positions the child controls and subscribes the three event handlers. The
        /// combo box item strings double as the enum names that Enum.Parse expects, so renaming an
        /// item changes what the properties can parse. The Bitmap page is added to the tab control
        /// first, so it is the page at index 0, which SelectedIndex selects initially.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxStyle = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.comboBoxGradientDirection = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.tabControlFillStyles = new System.Windows.Forms.TabControl();
            this.tabPageBitmap = new System.Windows.Forms.TabPage();
            this.colorSelectorImageTintColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.numericUpDownBitmapImageAlpha = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxBitmap = new System.Windows.Forms.PictureBox();
            this.comboBoxBitmapLayout = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageSmokeEffect = new System.Windows.Forms.TabPage();
            this.colorSelectorSmokeEffectColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.label52 = new System.Windows.Forms.Label();
            this.checkBoxSmokeEffectPrefill = new System.Windows.Forms.CheckBox();
            this.numericTextBoxSmokeEffectParticleSize = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.checkBoxSmokeEffectFadeAway = new System.Windows.Forms.CheckBox();
            this.numericTextBoxSmokeEffectDensity = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.checkBoxSmokeEffectCutOnEdges = new System.Windows.Forms.CheckBox();
            this.label47 = new System.Windows.Forms.Label();
            this.numericTextBoxSmokeEffectAnimAngle = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.numericTextBoxSmokeEffectAnimRate = new Arction.LightningChartBasic.ChartEditor.NumericTextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorSelectorColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.colorSelectorGradientColor = new Arction.LightningChartBasic.ChartEditor.ColorSelector();
            this.tabControlFillStyles.SuspendLayout();
            this.tabPageBitmap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitmapImageAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBitmap)).BeginInit();
            this.tabPageSmokeEffect.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxStyle
            // 
            this.comboBoxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStyle.Items.AddRange(new object[] {
            "None",
            "ColorOnly",
            "Bitmap",
            "SmokeEffect"});
            this.comboBoxStyle.Location = new System.Drawing.Point(241, 30);
            this.comboBoxStyle.Name = "comboBoxStyle";
            this.comboBoxStyle.Size = new System.Drawing.Size(110, 21);
            this.comboBoxStyle.TabIndex = 39;
            this.comboBoxStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxStyle_SelectedIndexChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(184, 33);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(30, 13);
            this.label53.TabIndex = 38;
            this.label53.Text = "Style";
            // 
            // comboBoxGradientDirection
            // 
            this.comboBoxGradientDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGradientDirection.Items.AddRange(new object[] {
            "None",
            "Right",
            "Up",
            "Left",
            "Down",
            "Vertical",
            "Horizontal"});
            this.comboBoxGradientDirection.Location = new System.Drawing.Point(278, 3);
            this.comboBoxGradientDirection.Name = "comboBoxGradientDirection";
            this.comboBoxGradientDirection.Size = new System.Drawing.Size(73, 21);
            this.comboBoxGradientDirection.TabIndex = 36;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(184, 6);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(90, 13);
            this.label44.TabIndex = 35;
            this.label44.Text = "Gradient direction";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(-1, 35);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(73, 13);
            this.label42.TabIndex = 34;
            this.label42.Text = "Gradient color";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(-1, 6);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(31, 13);
            this.label43.TabIndex = 32;
            this.label43.Text = "Color";
            // 
            // tabControlFillStyles
            // 
            this.tabControlFillStyles.Controls.Add(this.tabPageBitmap);
            this.tabControlFillStyles.Controls.Add(this.tabPageSmokeEffect);
            this.tabControlFillStyles.Location = new System.Drawing.Point(0, 55);
            this.tabControlFillStyles.Name = "tabControlFillStyles";
            this.tabControlFillStyles.SelectedIndex = 0;
            this.tabControlFillStyles.Size = new System.Drawing.Size(353, 127);
            this.tabControlFillStyles.TabIndex = 40;
            this.tabControlFillStyles.SelectedIndexChanged += new System.EventHandler(this.tabControlFillStyles_SelectedIndexChanged);
            // 
            // tabPageBitmap
            // 
            this.tabPageBitmap.Controls.Add(this.colorSelectorImageTintColor);
            this.tabPageBitmap.Controls.Add(this.numericUpDownBitmapImageAlpha);
            this.tabPageBitmap.Controls.Add(this.label3);
            this.tabPageBitmap.Controls.Add(this.label2);
            this.tabPageBitmap.Controls.Add(this.pictureBoxBitmap);
            this.tabPageBitmap.Controls.Add(this.comboBoxBitmapLayout);
            this.tabPageBitmap.Controls.Add(this.label1);
            this.tabPageBitmap.Location = new System.Drawing.Point(4, 22);
            this.tabPageBitmap.Name = "tabPageBitmap";
            this.tabPageBitmap.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBitmap.Size = new System.Drawing.Size(345, 101);
            this.tabPageBitmap.TabIndex = 1;
            this.tabPageBitmap.Text = "Bitmap";
            this.tabPageBitmap.UseVisualStyleBackColor = true;
            // 
            // colorSelectorImageTintColor
            // 
            this.colorSelectorImageTintColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorImageTintColor.Location = new System.Drawing.Point(97, 9);
            this.colorSelectorImageTintColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorImageTintColor.Name = "colorSelectorImageTintColor";
            this.colorSelectorImageTintColor.Size = new System.Drawing.Size(75, 22);
            this.colorSelectorImageTintColor.TabIndex = 42;
            // 
            // numericUpDownBitmapImageAlpha
            // 
            this.numericUpDownBitmapImageAlpha.Location = new System.Drawing.Point(97, 36);
            this.numericUpDownBitmapImageAlpha.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownBitmapImageAlpha.Name = "numericUpDownBitmapImageAlpha";
            this.numericUpDownBitmapImageAlpha.Size = new System.Drawing.Size(75, 20);
            this.numericUpDownBitmapImageAlpha.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "Image alpha";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Image tint color";
            // 
            // pictureBoxBitmap
            // 
            this.pictureBoxBitmap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxBitmap.Location = new System.Drawing.Point(251, 7);
            this.pictureBoxBitmap.Name = "pictureBoxBitmap";
            this.pictureBoxBitmap.Size = new System.Drawing.Size(88, 88);
            this.pictureBoxBitmap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBitmap.TabIndex = 37;
            this.pictureBoxBitmap.TabStop = false;
            this.pictureBoxBitmap.WaitOnLoad = true;
            this.pictureBoxBitmap.Click += new System.EventHandler(this.pictureBoxBitmap_Click);
            // 
            // comboBoxBitmapLayout
            // 
            this.comboBoxBitmapLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitmapLayout.FormattingEnabled = true;
            this.comboBoxBitmapLayout.Items.AddRange(new object[] {
            "Center",
            "Stretch",
            "Tile"});
            this.comboBoxBitmapLayout.Location = new System.Drawing.Point(97, 62);
            this.comboBoxBitmapLayout.Name = "comboBoxBitmapLayout";
            this.comboBoxBitmapLayout.Size = new System.Drawing.Size(75, 21);
            this.comboBoxBitmapLayout.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Layout";
            // 
            // tabPageSmokeEffect
            // 
            this.tabPageSmokeEffect.Controls.Add(this.colorSelectorSmokeEffectColor);
            this.tabPageSmokeEffect.Controls.Add(this.label52);
            this.tabPageSmokeEffect.Controls.Add(this.checkBoxSmokeEffectPrefill);
            this.tabPageSmokeEffect.Controls.Add(this.numericTextBoxSmokeEffectParticleSize);
            this.tabPageSmokeEffect.Controls.Add(this.label51);
            this.tabPageSmokeEffect.Controls.Add(this.label50);
            this.tabPageSmokeEffect.Controls.Add(this.checkBoxSmokeEffectFadeAway);
            this.tabPageSmokeEffect.Controls.Add(this.numericTextBoxSmokeEffectDensity);
            this.tabPageSmokeEffect.Controls.Add(this.label49);
            this.tabPageSmokeEffect.Controls.Add(this.label48);
            this.tabPageSmokeEffect.Controls.Add(this.checkBoxSmokeEffectCutOnEdges);
            this.tabPageSmokeEffect.Controls.Add(this.label47);
            this.tabPageSmokeEffect.Controls.Add(this.numericTextBoxSmokeEffectAnimAngle);
            this.tabPageSmokeEffect.Controls.Add(this.label46);
            this.tabPageSmokeEffect.Controls.Add(this.numericTextBoxSmokeEffectAnimRate);
            this.tabPageSmokeEffect.Controls.Add(this.label45);
            this.tabPageSmokeEffect.Location = new System.Drawing.Point(4, 22);
            this.tabPageSmokeEffect.Name = "tabPageSmokeEffect";
            this.tabPageSmokeEffect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSmokeEffect.Size = new System.Drawing.Size(345, 101);
            this.tabPageSmokeEffect.TabIndex = 0;
            this.tabPageSmokeEffect.Text = "SmokeEffect";
            this.tabPageSmokeEffect.UseVisualStyleBackColor = true;
            // 
            // colorSelectorSmokeEffectColor
            // 
            this.colorSelectorSmokeEffectColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorSmokeEffectColor.Location = new System.Drawing.Point(97, 57);
            this.colorSelectorSmokeEffectColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorSmokeEffectColor.Name = "colorSelectorSmokeEffectColor";
            this.colorSelectorSmokeEffectColor.Size = new System.Drawing.Size(60, 22);
            this.colorSelectorSmokeEffectColor.TabIndex = 52;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(184, 76);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(32, 13);
            this.label52.TabIndex = 51;
            this.label52.Text = "Prefill";
            // 
            // checkBoxSmokeEffectPrefill
            // 
            this.checkBoxSmokeEffectPrefill.AutoSize = true;
            this.checkBoxSmokeEffectPrefill.Location = new System.Drawing.Point(277, 76);
            this.checkBoxSmokeEffectPrefill.Name = "checkBoxSmokeEffectPrefill";
            this.checkBoxSmokeEffectPrefill.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSmokeEffectPrefill.TabIndex = 50;
            this.checkBoxSmokeEffectPrefill.UseVisualStyleBackColor = true;
            // 
            // numericTextBoxSmokeEffectParticleSize
            // 
            this.numericTextBoxSmokeEffectParticleSize.Location = new System.Drawing.Point(277, 50);
            this.numericTextBoxSmokeEffectParticleSize.Name = "numericTextBoxSmokeEffectParticleSize";
            this.numericTextBoxSmokeEffectParticleSize.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxSmokeEffectParticleSize.TabIndex = 49;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(184, 53);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(63, 13);
            this.label51.TabIndex = 48;
            this.label51.Text = "Particle size";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(184, 30);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(59, 13);
            this.label50.TabIndex = 47;
            this.label50.Text = "Fade away";
            // 
            // checkBoxSmokeEffectFadeAway
            // 
            this.checkBoxSmokeEffectFadeAway.AutoSize = true;
            this.checkBoxSmokeEffectFadeAway.Location = new System.Drawing.Point(277, 30);
            this.checkBoxSmokeEffectFadeAway.Name = "checkBoxSmokeEffectFadeAway";
            this.checkBoxSmokeEffectFadeAway.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSmokeEffectFadeAway.TabIndex = 46;
            this.checkBoxSmokeEffectFadeAway.UseVisualStyleBackColor = true;
            // 
            // numericTextBoxSmokeEffectDensity
            // 
            this.numericTextBoxSmokeEffectDensity.Location = new System.Drawing.Point(277, 4);
            this.numericTextBoxSmokeEffectDensity.Name = "numericTextBoxSmokeEffectDensity";
            this.numericTextBoxSmokeEffectDensity.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxSmokeEffectDensity.TabIndex = 45;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(184, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(42, 13);
            this.label49.TabIndex = 44;
            this.label49.Text = "Density";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 87);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(70, 13);
            this.label48.TabIndex = 43;
            this.label48.Text = "Cut on edges";
            // 
            // checkBoxSmokeEffectCutOnEdges
            // 
            this.checkBoxSmokeEffectCutOnEdges.AutoSize = true;
            this.checkBoxSmokeEffectCutOnEdges.Location = new System.Drawing.Point(97, 87);
            this.checkBoxSmokeEffectCutOnEdges.Name = "checkBoxSmokeEffectCutOnEdges";
            this.checkBoxSmokeEffectCutOnEdges.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSmokeEffectCutOnEdges.TabIndex = 42;
            this.checkBoxSmokeEffectCutOnEdges.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(4, 63);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 41;
            this.label47.Text = "Color";
            // 
            // numericTextBoxSmokeEffectAnimAngle
            // 
            this.numericTextBoxSmokeEffectAnimAngle.Location = new System.Drawing.Point(97, 6);
            this.numericTextBoxSmokeEffectAnimAngle.Name = "numericTextBoxSmokeEffectAnimAngle";
            this.numericTextBoxSmokeEffectAnimAngle.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxSmokeEffectAnimAngle.TabIndex = 39;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 9);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(62, 13);
            this.label46.TabIndex = 38;
            this.label46.Text = "Anim. angle";
            // 
            // numericTextBoxSmokeEffectAnimRate
            // 
            this.numericTextBoxSmokeEffectAnimRate.Location = new System.Drawing.Point(97, 32);
            this.numericTextBoxSmokeEffectAnimRate.Name = "numericTextBoxSmokeEffectAnimRate";
            this.numericTextBoxSmokeEffectAnimRate.Size = new System.Drawing.Size(60, 20);
            this.numericTextBoxSmokeEffectAnimRate.TabIndex = 37;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(4, 35);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(54, 13);
            this.label45.TabIndex = 36;
            this.label45.Text = "Anim. rate";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Select image";
            // 
            // colorSelectorColor
            // 
            this.colorSelectorColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorColor.Location = new System.Drawing.Point(101, 4);
            this.colorSelectorColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorColor.Name = "colorSelectorColor";
            this.colorSelectorColor.Size = new System.Drawing.Size(75, 22);
            this.colorSelectorColor.TabIndex = 41;
            // 
            // colorSelectorGradientColor
            // 
            this.colorSelectorGradientColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.colorSelectorGradientColor.Location = new System.Drawing.Point(101, 30);
            this.colorSelectorGradientColor.Margin = new System.Windows.Forms.Padding(2);
            this.colorSelectorGradientColor.Name = "colorSelectorGradientColor";
            this.colorSelectorGradientColor.Size = new System.Drawing.Size(75, 22);
            this.colorSelectorGradientColor.TabIndex = 42;
            // 
            // FillEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorSelectorGradientColor);
            this.Controls.Add(this.colorSelectorColor);
            this.Controls.Add(this.tabControlFillStyles);
            this.Controls.Add(this.comboBoxStyle);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.comboBoxGradientDirection);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label43);
            this.Name = "FillEditor";
            this.Size = new System.Drawing.Size(353, 185);
            this.tabControlFillStyles.ResumeLayout(false);
            this.tabPageBitmap.ResumeLayout(false);
            this.tabPageBitmap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBitmapImageAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBitmap)).EndInit();
            this.tabPageSmokeEffect.ResumeLayout(false);
            this.tabPageSmokeEffect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
