namespace Arction.LightningChartBasic.ChartEditor
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Text box that blocks keystrokes not used in numbers for the current culture. Pasted text is
    /// not filtered, so the value getters can throw on Parse.
    /// </summary>
    internal class NumericTextBox : TextBox
    {
        /// <summary>Check valid key presses.</summary>
        /// <param name="e">Event class.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Setting Handled to true after the base call suppresses the character.
            base.OnKeyPress(e);

            NumberFormatInfo nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            String decSep = nfi.NumberDecimalSeparator;
            String groupSep = nfi.NumberGroupSeparator;
            String negSign = nfi.NegativeSign;

            String keyInput = e.KeyChar.ToString();

            // Check if text contains already decimal separator.
            bool containsDecSep = this.Text.Contains(decSep);
            // Only one negative sign is accepted, and only at the caret position 0.
            bool containsNegSign = this.Text.Contains(negSign);

            // Char.IsDigit accepts any Unicode decimal digit, not just 0-9.
            if (Char.IsDigit(e.KeyChar) == true)
            { // digit is allowed
            }
            else if (keyInput.Equals(decSep))
            { // decimal is allowed if not duplicate
                if (containsDecSep == true || m_allowDecimalSeparator == false) e.Handled = true;
            }
            else if (keyInput.Equals(negSign))
            { // Negative sign is allowed if there is no other in the text or not in the first index.
                if (containsNegSign == true || this.SelectionStart > 0) e.Handled = true;
            }
            else if (keyInput.Equals(groupSep))
            { // group separator is allowed
            }
            else if (e.KeyChar == (char)Keys.Back)
            { // backspace is allowed
            }
            else if (m_allowSpace && e.KeyChar == ' ')
            { // space is allowed
            }
            else // ignore all other keys
                e.Handled = true;
        }


        #region Properties

        /// <summary>Get numeric value of the input text.</summary>
        [Description("Integer value.")]
        public int IntValue
        {
            // Parses with the current culture and throws FormatException or OverflowException on
            // empty, partial or out-of-range text. A decimal separator makes IntValue fail.
            get { return int.Parse(this.Text, NumberStyles.Integer | NumberStyles.AllowThousands); }
        }
        /// <summary>Get numeric value of the input text.</summary>
        [Description("Decimal value.")]
        public decimal DecimalValue
        {
            get { return decimal.Parse(this.Text); }
        }
        /// <summary>Get numeric value of the input text.</summary>
        [Description("Long value.")]
        public ulong LongValue
        {
            // ulong cannot hold a negative value, so text with the negative sign throws even
            // though it can be typed.
            get { return ulong.Parse(this.Text, NumberStyles.Integer | NumberStyles.AllowThousands); }
        }

        /// <summary>Allow spaces in the text or not. Startup default is false.</summary>
        [Description("Allow space character in field.")]
        [DefaultValue(false)]
        public bool AllowSpace
        {
            get { return m_allowSpace; }
            set
            {
                m_allowSpace = value;
            }
        }
        /// <summary>Allow decimal separator in the text or not. Startup default is true.</summary>
        [Description("Allow decimal separator in field.")]
        [DefaultValue(true)]
        public bool AllowDecimalSeparator
        {
            get { return m_allowDecimalSeparator; }
            set
            {
                m_allowDecimalSeparator = value;
            }
        }
        #endregion
        private bool m_allowSpace = false;
        private bool m_allowDecimalSeparator = true;
    }
}
