/*
 * Animates one overlay label over the chart in repeating cycles of ten seconds, driven by the
 * caller's clock in milliseconds. The constructor styles the label as centered bold text with no
 * background or shadow and starts the first cycle. Each cycle places the label at a random point
 * in the chart's client area with a color from DefaultColors.Series. UpdateAnimPosition then fades
 * the text in and out until the cycle ends, when a new cycle begins.
 */
namespace Arction.LightningChartBasic
{
    using System;

    using Drawing = System.Drawing;
    using Window = System.Windows.Forms;
    
    internal class TrialNag
    {
        LightningChartBasic m_chart;
        private PointInt m_pnLocationTarget = new PointInt(0, 0);
        private PointInt m_pnLocationStart = new PointInt(0, 0);

        internal Arction.LightningChartBasic.OverlayElements.OverlayLabel m_label = new Arction.LightningChartBasic.OverlayElements.OverlayLabel(null);
        private Random m_randomizer = new Random();
        private long m_lCycleStartMs = 0;
        private Drawing.Color m_textBaseColor = Drawing.Color.Black;
        private double m_dStartAngle = 0.0;
        private double m_dTargetAngle = 0.0;

        /// <summary>
        /// Alpha ceiling used in the fade; because the fade factor never exceeds 0.5, the visible
        /// peak is 75.
        /// </summary>
        private const byte cbMaxAlpha = 150;
        /// <summary>The animation cycle duration in milliseconds.</summary>
        private const long clAnimCycleDurMs = 10000;

        internal TrialNag(LightningChartBasic chart, string text, long timeMs)
        {
            m_chart = chart;
            m_label.m_textStyle.HorizAlign = AlignmentHorizontal.Center;
            m_label.m_textStyle.VerticalAlign = AlignmentVertical.Center;
            m_label.m_textStyle.Font = new Drawing.Font(Drawing.FontFamily.GenericSansSerif, 14, Drawing.FontStyle.Bold);
            
            // No background
            m_label.m_fill.Color = Drawing.Color.Transparent;
            m_label.m_fill.GradientDirection = Direction.None;

            m_label.m_strText = text;
            m_label.m_shadow.Visible = false;

            m_label.m_size = new SizeInt(250, 100);
            
            CalculateNewTrialNagCycle(timeMs);
        }

        /// <summary>
        /// Starts a cycle at timeMs: new random location and color, text alpha 0, angle reset, and
        /// anchor at the label center.
        /// </summary>
        private void CalculateNewTrialNagCycle(long timeMs)
        {   
            int iRenderAreaWidth  = m_chart.ClientSize.Width;
            int iRenderAreaHeight = m_chart.ClientSize.Height;

            m_dStartAngle = 0.0;
            m_dTargetAngle = 0.0;

            // Random start position inside the drawing area
            m_pnLocationStart = new PointInt((int)((m_randomizer.NextDouble() * iRenderAreaWidth)), (int)(m_randomizer.NextDouble() * iRenderAreaHeight));
                
            m_pnLocationTarget = m_pnLocationStart;
            int iColorIdx = m_randomizer.Next(0, DefaultColors.Series.Length - 1);
            m_textBaseColor = DefaultColors.Series[iColorIdx];

            // A cycle begins fully transparent so the first update fades in from nothing.
            m_label.m_textStyle.m_color = Drawing.Color.FromArgb(0, m_textBaseColor);
            m_label.m_dAngle = m_dStartAngle;
            // Always rotate around center point.
            m_label.m_fAnchorPointX = 0.5f;
            m_label.m_fAnchorPointY = 0.5f;
            
            m_label.m_pnLocation = new PointInt(m_pnLocationStart.X, m_pnLocationStart.Y);

            m_lCycleStartMs = timeMs;        
        }

        internal void UpdateAnimPosition(long timeMs)
        {   
            // Cycle progress from 0 to 1; for example, 2500 ms after the start gives 0.25.
            double dTimeOffsetFromCycleStart = (timeMs - m_lCycleStartMs) / 10000.0;

            // Past one full cycle a new cycle starts, and this call makes no other change to the
            // label.
            if (dTimeOffsetFromCycleStart > 1.0)
            {
                CalculateNewTrialNagCycle(timeMs);
                return;
            }          

            // Linear move from start to target; target is set equal to start, so the label stays
            // where the cycle put it.
            int x = ChartTools.RoundToInt((m_pnLocationTarget.X - m_pnLocationStart.X) * dTimeOffsetFromCycleStart) + m_pnLocationStart.X;
            int y = ChartTools.RoundToInt((m_pnLocationTarget.Y - m_pnLocationStart.Y) * dTimeOffsetFromCycleStart) + m_pnLocationStart.Y;
            m_label.m_pnLocation = new PointInt(x, y);
            
            // Triangle fade: 0.25 gives alpha 37, 0.5 gives 75, and 0.75 gives 37 again.
            if(dTimeOffsetFromCycleStart <= 0.5)
                m_label.m_textStyle.m_color = Drawing.Color.FromArgb((int)(dTimeOffsetFromCycleStart * cbMaxAlpha), m_textBaseColor);
            else
                m_label.m_textStyle.m_color = Drawing.Color.FromArgb((int)((1 - dTimeOffsetFromCycleStart) * cbMaxAlpha), m_textBaseColor);

            // Start and target angles are both 0, so this keeps the label unrotated.
            m_label.m_dAngle = (m_dTargetAngle - m_dStartAngle) * dTimeOffsetFromCycleStart + m_dTargetAngle;
        }
    }
}
