/*
 * Edits one ARGB color: a swatch panel holds the RGB part and a numeric box (0 to 255) holds
 * alpha. Color reads both back together, and clicking the swatch lets a color dialog replace the
 * RGB.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class ColorSelector : UserControl
    {
        public ColorSelector()
        {
            InitializeComponent();
        }



        #region public(Color...

        /// <summary>
		/// Color.
		/// </summary>
        [Description("Color")]
        public Color Color
        {
            get
            {
                // The panel's own alpha is dropped; e.g. alpha box 128 with a red panel gives
                // (128, 255, 0, 0).
                return Color.FromArgb((int)this.numericUpDownColorAlpha.Value, this.panelColor.BackColor);
            }

            set
            {
                this.panelColor.BackColor = value;
                this.numericUpDownColorAlpha.Value = value.A;
            }
        }

        #endregion


        #region public(Hexadecimal...

        [DefaultValue(false)]
        [Description("Show value as hexadecimal.")]
        public bool Hexadecimal
        {
            set
            {

                this.numericUpDownColorAlpha.Hexadecimal = value;
            }
        }

        #endregion


        private void panelColor_Click(object sender, EventArgs e)
        {
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Alpha stays at the box value, because the getter replaces the dialog color's
                // alpha.
                this.panelColor.BackColor = this.colorDialog.Color;
            }

        }

    }
}
