using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Default colors.
    /// </summary>
    [ComVisible(true),Description("Default colors.")]
    public static class DefaultColors
    {
        static DefaultColors()
        {
            // Both palettes hold 16 colors, and only their first three entries differ. Entries
            // four to sixteen are the same colors in both arrays.
            m_aDefaultSeriesColors = new Color[]{
                Color.DarkRed,
                Color.FromArgb(255, 22, 120, 35),
                Color.FromArgb(255, 26, 71, 204),
                Color.FromArgb(255, 222, 140, 53),
                Color.FromArgb(255, 18, 151, 166),
                Color.FromArgb(255, 166, 18, 151),
                Color.FromArgb(255, 204, 57, 57),
                Color.FromArgb(255, 79, 204, 57),
                Color.FromArgb(255, 83, 170, 217),
                Color.FromArgb(255, 154, 204, 38),
                Color.FromArgb(255, 140, 108, 3),
                Color.FromArgb(255, 10, 122, 122),
                Color.FromArgb(255, 85, 42, 212),
                Color.FromArgb(255, 98, 19, 105),
                Color.FromArgb(255, 97, 128, 81),
                Color.FromArgb(255, 61, 24, 145)
                                 };
            // FromArgb with three arguments sets alpha to 255, so this color is opaque like the
            // rest of the palette.
            m_aDefaultSeriesColorsAgainstBlack = new Color[]{
                Color.FromArgb(220, 50, 0),
                Color.DodgerBlue,
                Color.MediumSpringGreen,
                Color.FromArgb(255, 222, 140, 53),
                Color.FromArgb(255, 18, 151, 166),
                Color.FromArgb(255, 166, 18, 151),
                Color.FromArgb(255, 204, 57, 57),
                Color.FromArgb(255, 79, 204, 57),
                Color.FromArgb(255, 83, 170, 217),
                Color.FromArgb(255, 154, 204, 38),
                Color.FromArgb(255, 140, 108, 3),
                Color.FromArgb(255, 10, 122, 122),
                Color.FromArgb(255, 85, 42, 212),
                Color.FromArgb(255, 98, 19, 105),
                Color.FromArgb(255, 97, 128, 81),
                Color.FromArgb(255, 61, 24, 145)
                                 };
        }


        private static Color[] m_aDefaultSeriesColors;
        private static Color[] m_aDefaultSeriesColorsAgainstBlack;


        /// <summary>
		/// Default colors.
		/// </summary>
        [Description("Default colors.")]
        public static Color[] Series { get { return m_aDefaultSeriesColors; } }

        /// <summary>
        /// Default series colors against black background.
        /// </summary>
        [Description("Default series colors against black background.")]
        public static Color[] SeriesForBlackBackground { get { return m_aDefaultSeriesColorsAgainstBlack; } }


        /// <summary>
        /// Blink gradient color 1.
        /// </summary>
        [Description("Blink gradient color 1.")]
        public static Color BlinkGradientStart = Color.White;

        /// <summary>
        /// Blink gradient color 2.
        /// </summary>
        [Description("Blink gradient color 2.")]
        public static Color BlinkGradientStop = Color.Black;

        /// <summary>
        /// Gradient when blinking is not used, on mouse over.
        /// </summary>
        [Description("Gradient when blinking is not used, on mouse over.")]
        public static Color SimpleHighlightGradient = Color.White;


        /// <summary>
        /// X axis color.
        /// </summary>
        [Description("X axis color.")]
        public static Color XAxis = Color.MidnightBlue;

        /// <summary>
        /// Y axis color.
        /// </summary>
        [Description("Y axis color.")]
        public static Color YAxis = Color.RoyalBlue;

        /// <summary>
        /// Axis units color.
        /// </summary>
        [Description("Axis units color.")]
        public static Color AxisUnits = Color.MediumBlue;

        /// <summary>
        /// Axis title color
        /// </summary>
        [Description("Axis title color.")]
        public static Color AxisTitle = Color.YellowGreen;

        /// <summary>
        /// Axis title shadow color.
        /// </summary>
        [Description("Axis title shadow color.")]
        public static Color AxisTitleShadow = Color.FromArgb(120, Color.Black);

        /// <summary>
        /// Legend box shadow color.
        /// </summary>
        [Description("Legend box shadow color.")]
        public static Color LegendBoxShadow = Color.FromArgb(140, Color.Black);


        /// <summary>
		/// Title color.
		/// </summary>
        [Description("Title color.")]
        public static Color Title = Color.White;

        /// <summary>
        /// Title shadow color.
        /// </summary>
        [Description("Title shadow color.")]
        public static Color TitleShadow = Color.FromArgb(180, Color.Black);


        /// <summary>
		/// Axis labels color.
		/// </summary>
        [Description("Axis labels color.")]
        public static Color AxisLabels = Color.Blue;


        /// <summary>
		/// Background color.
		/// </summary>
        [Description("Background color.")]
        public static Color Background = Color.LightGray;

        /// <summary>
        /// Background gradient color.
        /// </summary>
        [Description("Background gradient color.")]
        public static Color BackgroundGradient = Color.Gray;


        /// <summary>
		/// Graph background color.
		/// </summary>
        [Description("Graph background color.")]
        public static Color GraphBackground = Color.White;

        /// <summary>
        /// Graph background gradient color.
		/// </summary>
        [Description("Graph background gradient color.")]
        public static Color GraphBackgroundGradient = Color.FromArgb(190, 210, 255);


        /// <summary>
		/// Line series cursor color.
		/// </summary>
        [Description("Line series cursor color.")]
        public static Color LineSeriesCursor = Color.FromArgb(150, Color.Red);


        /// <summary>
		/// Bar series color.
		/// </summary>
        [Description("Bar series color.")]
        public static Color Bars = Color.FromArgb(180, Color.RoyalBlue);


        /// <summary>
		/// Bar series gradient color.
		/// </summary>
        [Description("Bar series gradient color.")]
        public static Color BarsGradient = Color.FromArgb(180, Color.SkyBlue);
    }
}
