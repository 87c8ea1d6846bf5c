using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Arction.LightningChartBasic.Printing;

namespace Arction.LightningChartBasic.Printing
{
    /// <summary>
    /// Prints the chart as a captured bitmap. Backgrounds are swapped out before capture and
    /// restored afterwards; for double resolution the chart is resized and capture finishes in
    /// RenderFinishedOnChart.
    /// </summary>
    class Printer
    {
        /// <summary>
        /// Factor used to turn font point size into page units for header and footer spacing.
        /// </summary>
        internal const float PrinterPointSize = (float)1.388888888;

        /// <summary>
        /// Gap between chart and printer edges.
        /// </summary>
        internal const float PrintGap = 25f;

        /// <summary>
        /// Lightning Chart
        /// </summary>
        private LightningChartBasic m_chart;

        /// <summary>
        /// Renderer engine.
        /// </summary>
        private Arction.LightningChartBasic.SlimDx.RenderDeviceSlimDx m_renderer = null;

        /// <summary>
        /// Bitmap.
        /// </summary>
        private Bitmap m_bitmap;

        /// <summary>
        /// PrintPreview Control
        /// </summary>
        private PrintPreviewControl m_printPreviewControl;

        /// <summary>
        /// Page Settings
        /// </summary>
        private PageSettings m_pageSettings;

        /// <summary>
        /// Print Document
        /// </summary>
        private PrintDocument m_document;

        /// <summary>
        /// Indicates whether the chart image should be captured again.
        /// </summary>
        internal bool m_bReloadImage = true;
        /// <summary>
        /// True if the background color should be printed.
        /// </summary>
        internal bool m_bUseBackgroundFill = false;
        /// <summary>
        /// True if the graph background color should be printed.
        /// </summary>
        internal bool m_bUseGraphFill = false;
        /// <summary>
        /// True to double the resolution.
        /// </summary>
        internal bool m_bDoubleResolution = false;
        /// <summary>
        /// True to keep the aspect ratio of the chart image.
        /// </summary>
        internal bool m_bKeepAspectRatio = true;
        /// <summary>
        /// True if we   ask to double resolution.
        /// </summary>
        internal bool m_doubleResolutionAsked = false;

        /// <summary>
        /// True if in preview mode.
        /// </summary>
        private bool m_bPreview = false;

        /// <summary>
        /// Header text.
        /// </summary>
        internal string m_header = null;
        /// <summary>
        /// Footer text.
        /// </summary>
        internal string m_footer = null;
        /// <summary>
        /// Font for header text.
        /// </summary>
        internal Font m_fontHeader = null;
        /// <summary>
        /// Font for footer text.
        /// </summary>
        internal Font m_fontFooter = null;

        
        /// <summary>
        /// Current x position while printing various items.
        /// </summary>
        private int m_x = 0;
        /// <summary>
        /// Current y position while printing various items.
        /// </summary>
        private int m_y = 0;


        /// <summary>
        /// Grapichs object for printing.
        /// </summary>
        private Graphics m_graphics = null;


        /// <summary>
        /// Left printer margin.
        /// </summary>
        private int m_marginLeft = 0;
        /// <summary>
        /// Top printer margin.
        /// </summary>
        private int m_marginTop = 0;
        /// <summary>
        /// Right printer margin.
        /// </summary>
        private int m_marginRight = 0;
        /// <summary>
        /// Bottom printer margin.
        /// </summary>
        private int m_marginBottom = 0;

        /// <summary>
        /// Printer page width in px.
        /// </summary>
        private int m_pageWidth = 0;
        /// <summary>
        /// Printer page height in px.
        /// </summary>
        private int m_pageHeight = 0;

        /// <summary>
        /// Graph area backgound setting, stored for reasigning after printing has been done.
        /// </summary>
        private Fill m_backgroundGFill = null;
        /// <summary>
        /// Background setting, stored for reasigning after printing has been done.
        /// </summary>
        private Fill m_backgroundFill = null;

        
        /// <summary>
        /// Stored chart width before doubling.
        /// </summary>
        private int m_prevChartWidth = 0;
        /// <summary>
        /// Stored chart height before doubling.
        /// </summary>
        private int m_prevChartHeight = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="printPreviewControl">Preview Control</param>
        /// <param name="lightningChart">Chart</param>
        /// <param name="pageSettings">Page Settings</param>
        /// <param name="document">Print Document</param>
        internal Printer(PrintPreviewControl printPreviewControl, LightningChartBasic lightningChart,
                         PageSettings pageSettings, PrintDocument document)
        {
            m_printPreviewControl = printPreviewControl;
            m_chart = lightningChart;
            // The renderer is cached here, so a later change to the chart's renderer is not seen
            // by this printer.
            m_renderer = m_chart.m_rd;
            m_header = m_chart.Title.Text;
            m_pageSettings = pageSettings;
            m_document = document;
            // Handlers are attached once per Printer, so building several printers on the same
            // document prints or previews several times.
            m_document.PrintPage += new PrintPageEventHandler(DocumentPrintPage);
            m_document.QueryPageSettings += new QueryPageSettingsEventHandler(DocumentQueryPageSettings);

            m_fontHeader = new System.Drawing.Font("Arial", 14f, System.Drawing.FontStyle.Regular);
            m_fontFooter = new System.Drawing.Font("Arial", 14f, System.Drawing.FontStyle.Regular);
        }

       
        /// <summary>
        /// Prints the chart display to the standard printing device using the specified printing options.
        /// </summary>
        /// <param name="backgroundFill">True (default) if the background color should be printed, false otherwise.</param>
        /// <param name="graphFill">True (default) if the graph background color should be printed, false otherwise.</param>
        /// <param name="doubleResolution">True to double the resolution, false to use normal resolution.</param>
        /// <param name="header">String to print at the top of the paper. Set to null to disable.</param>
        /// <param name="footer">String to print at the bottom of the paper. Set to null to disable.</param>
        /// <param name="keepAspectRatio">True to keep aspect ratio same as it is printed on chart. 
        /// False then several pages will have different aspect ratio but all data is visible.</param>
        internal void Print(bool backgroundFill, bool graphFill, bool doubleResolution, string header, string footer, bool keepAspectRatio)
        {
            m_bPreview = false;

            // A change in resolution makes the cached bitmap the wrong size, so it must be
            // captured again.
            if ((m_bDoubleResolution == true && doubleResolution == false)
                || (m_bDoubleResolution == false && doubleResolution == true))
            {
                m_bReloadImage = true;
            }

            m_bUseBackgroundFill = backgroundFill;
            m_bUseGraphFill = graphFill;
            m_bDoubleResolution = doubleResolution;
            m_header = header;
            m_footer = footer;
            m_bKeepAspectRatio = keepAspectRatio;


            // Any printing exception is swallowed, so callers get no sign that printing failed.
            try
            {
                m_document.Print();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the header and footer and starts drawing the chart image on the page.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">PrintPageEventArges</param>
        private void DocumentPrintPage(object sender, PrintPageEventArgs e)
        {
            // Kept in a field because RenderFinishedOnChart may draw later, after the chart has
            // rerendered.
            m_graphics = e.Graphics;

            m_marginLeft = e.PageSettings.Margins.Left;
            m_marginTop = e.PageSettings.Margins.Top;
            m_marginRight = e.PageSettings.Margins.Right;
            m_marginBottom = e.PageSettings.Margins.Bottom;

            m_pageWidth = e.PageSettings.PaperSize.Width;
            m_pageHeight = e.PageSettings.PaperSize.Height;

            m_x = m_marginLeft;
            m_y = m_marginTop;
            // Paper size is given in portrait terms, so in landscape width and height are swapped.
            if (e.PageSettings.Landscape == true)
            {
                m_pageWidth = e.PageSettings.PaperSize.Height;
                m_pageHeight = e.PageSettings.PaperSize.Width;
            }

            Brush brush = new SolidBrush(Color.Black);

            if (m_header != null && 0 < m_header.Length)
            {
                m_graphics.DrawString(m_header, m_fontHeader, brush,
                                      new PointF(m_x, m_y));

                // Moves the chart below the header: a 14 pt font gives 14*1.389+6.35, about 25
                // units.
                m_y += (int)(m_fontHeader.SizeInPoints * Printing.Printer.PrinterPointSize + 6.35f);
            }

            if (m_footer != null && 0 < m_footer.Length)
            {
                m_graphics.DrawString(m_footer,
                                      m_fontFooter, brush,
                                      new PointF(m_x, m_pageHeight - m_marginBottom
                                      - m_fontFooter.SizeInPoints * Printing.Printer.PrinterPointSize));

            }

            //Start Drawing image
            if (m_bReloadImage || m_bitmap == null)
            {
                // Saved before being replaced, so RenderFinishedOnChart can put back the user's
                // fills.
                m_backgroundGFill = m_chart.GraphBackground;
                m_backgroundFill = m_chart.Background;

                m_chart.BeginUpdate();
                if (m_bUseBackgroundFill == false)
                {
                    Fill fillNoBackground = new Fill(null);
                    fillNoBackground.Style = RectFillStyle.ColorOnly;
                    fillNoBackground.Color = Color.White;
                    fillNoBackground.GradientColor = Color.White;
                    fillNoBackground.GradientDirection = Direction.None;
                    m_chart.Background = fillNoBackground;
                }

                if (m_bUseGraphFill == false)
                {
                    Fill fillNoBackground = new Fill(null);
                    fillNoBackground.Style = RectFillStyle.ColorOnly;
                    fillNoBackground.Color = Color.White;
                    fillNoBackground.GradientColor = Color.White;
                    fillNoBackground.GradientDirection = Direction.None;
                    m_chart.GraphBackground = fillNoBackground;
                }

                // The false argument is passed through as given; the redraw for capture comes from
                // the branch below.
                m_chart.EndUpdate(false);
                
                if (m_bDoubleResolution == true)
                {
                    m_doubleResolutionAsked = true;

                    m_prevChartWidth = m_chart.Width;
                    m_prevChartHeight = m_chart.Height;

                    // The capture then happens when the resized chart finishes rendering and calls
                    // RenderFinishedOnChart; nothing here waits for that.
                    m_chart.m_bCaptureImage = true;
                    m_chart.Size = new Size(m_prevChartWidth * 2, m_prevChartHeight * 2);
                }
                else
                {
                    m_doubleResolutionAsked = false;

                    m_chart.DrawChart();
                    RenderFinishedOnChart();
                }
            }
            else
            {
                // The cached bitmap is reused; the chart is still redrawn before it is placed on
                // the page.
                m_chart.DrawChart();
                RenderFinishedOnChart();
            }
        }

        /// <summary>
        /// Captures the bitmap if needed, restores fills and size, then draws the image on the
        /// saved graphics.
        /// </summary>
        internal void RenderFinishedOnChart()
        {
            // Cleared first, so the redraws that restoring the fills and size cause do not call
            // back here and draw the image again.
            m_chart.m_bCaptureImage = false;

            if (m_bReloadImage || m_bitmap == null)
            {
                // Clearing the reload flag after capture lets later pages and previews reuse this
                // bitmap.
                m_bitmap = m_renderer.CaptureToBitmap(null);
                m_bReloadImage = false;

                m_chart.BeginUpdate();
                m_chart.GraphBackground = m_backgroundGFill;
                m_chart.Background = m_backgroundFill;
                m_chart.EndUpdate();

                // Restoring the size triggers its own rerender; otherwise a refresh shows the
                // restored fills.
                if (m_doubleResolutionAsked == true)
                {
                    m_doubleResolutionAsked = false;
                    m_chart.Size = new Size(m_prevChartWidth, m_prevChartHeight);
                }
                else
                    m_chart.Refresh();
            }

            if (m_bitmap != null)
            {
                //Determine the amount of vertical space left on the page after the header is printed.
                double freeWidth = m_pageWidth - m_marginLeft - m_marginRight;
                // m_y already includes the header height, so the header is not subtracted again.
                double freeHeight = m_pageHeight - m_y - m_marginBottom;
                if (m_footer != null && 0 < m_footer.Length) freeHeight -= m_fontFooter.SizeInPoints * Printing.Printer.PrinterPointSize;
                double printWidth = freeWidth;
                double printHeight = freeHeight;

                if (m_bKeepAspectRatio == true)
                {
                    double aspectRatio = (double)m_bitmap.Width / (double)m_bitmap.Height;
                    // Height follows width; the two checks below then shrink both evenly until the
                    // image fits. The width check cannot trigger, since printWidth starts equal to
                    // freeWidth.
                    printHeight = (double)printWidth / (double)aspectRatio;

                    //width too big, make it fit on width
                    if (freeWidth < printWidth)
                    {
                        double scaleWidth = printWidth / freeWidth;
                        printWidth /= scaleWidth;
                        printHeight /= scaleWidth;
                    }

                    if (freeHeight < printHeight)
                    {
                        // E.g. free 1000x500 with a 1:1 image: height 1000 is scaled by 2, giving
                        // 500x500.
                        double scaleHeight = (double)printHeight / (double)freeHeight;
                        printWidth /= scaleHeight;
                        printHeight /= scaleHeight;
                    }
                }

                //Create the rectangle that gets printing
                System.Drawing.Rectangle printingArea =
                new Rectangle(m_x, m_y, (int)printWidth, (int)printHeight);

                //Draw the chart
                m_graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                m_graphics.DrawImage(m_bitmap,
                                     printingArea,
                                     0, 0, m_bitmap.Width, m_bitmap.Height,
                                     GraphicsUnit.Pixel);
            }

            // Margin guides are drawn only in preview, as translucent dash-dot lines across the
            // page.
            if (m_bPreview)
            {
                //Print on screen where page margins are allowing to control the output.
                System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, 0, 0, 0));
                System.Drawing.Pen pen = new System.Drawing.Pen(sb, 1);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                m_graphics.DrawLine(pen, new System.Drawing.Point(0, m_marginTop), new System.Drawing.Point(m_pageWidth, m_marginTop));
                m_graphics.DrawLine(pen, new System.Drawing.Point(m_pageWidth - m_marginRight, 0), new System.Drawing.Point(m_pageWidth - m_marginRight, m_pageHeight));
                m_graphics.DrawLine(pen, new System.Drawing.Point(0, m_pageHeight - m_marginBottom), new System.Drawing.Point(m_pageWidth, m_pageHeight - m_marginBottom));
                m_graphics.DrawLine(pen, new System.Drawing.Point(m_marginLeft, 0), new System.Drawing.Point(m_marginLeft, m_pageHeight));
            }
        }

        private void DocumentQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Every page uses the settings given at construction, overriding any per-page printer
            // setting.
            e.PageSettings = m_pageSettings;
        }



        /// <summary>
        /// Invalidating makes the preview control request pages again, which runs DocumentPrintPage
        /// with preview guides on.
        /// </summary>
        internal void RenderPreview()
        {
            m_bPreview = true;

            m_printPreviewControl.InvalidatePreview();

        }


        internal const decimal PrintCoeff = 0.254m;
    }
}
