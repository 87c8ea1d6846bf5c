using System;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Series;

namespace ChartDemo
{
    // A small window: a chart fed in real time by a timer, a bar series, and a menu for
    // editing, print preview and saving an image.
    internal class DemoForm : Form
    {
        private const double SamplingFrequency = 100;  // samples per second
        private const int TimerInterval = 50;          // ms

        private readonly LightningChartBasic m_chart = new LightningChartBasic();
        private readonly Timer m_timer = new Timer();
        private readonly Random m_random = new Random();
        private PointLineSeries m_pointLine;
        private SampleDataSeries m_samples;
        private long m_sampleCount;
        private double m_pointX;

        public DemoForm()
        {
            Text = "Chart demo";
            ClientSize = new Size(800, 540);

            m_chart.Dock = DockStyle.Fill;
            // Controls added later are docked first, so the menu takes the top edge and the chart
            // fills what is left.
            Controls.Add(m_chart);
            Controls.Add(CreateMenu());

            SetUpChart();

            m_timer.Interval = TimerInterval;
            m_timer.Tick += OnTimerTick;
            m_timer.Start();
        }

        private MenuStrip CreateMenu()
        {
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Edit chart...", null, delegate { m_chart.EditChart(); });
            menu.Items.Add("Print preview...", null, delegate { m_chart.PrintPreview(); });
            menu.Items.Add("Save image...", null, delegate { SaveImage(); });
            menu.Dock = DockStyle.Top;
            MainMenuStrip = menu;
            return menu;
        }

        private void SetUpChart()
        {
            m_chart.BeginUpdate();
            m_chart.Title.Text = "Real-time data";
            m_chart.XAxis.ScrollMode = XAxisScrollMode.Scrolling;
            m_chart.XAxis.SetRange(0, 10);
            m_chart.YAxes[0].SetRange(-2, 12);

            m_samples = new SampleDataSeries(m_chart, m_chart.YAxes[0]);
            m_samples.Title.Text = "Signal";
            m_samples.SamplingFrequency = SamplingFrequency;
            m_samples.FirstSampleTimeStamp = 0;
            m_chart.SampleDataSeries.Add(m_samples);

            m_pointLine = new PointLineSeries(m_chart, m_chart.YAxes[0]);
            m_pointLine.Title.Text = "Measurements";
            m_pointLine.LineStyle.Color = Color.Orange;
            m_pointLine.PointsVisible = true;
            m_chart.PointLineSeries.Add(m_pointLine);

            BarSeries bars = new BarSeries(m_chart, m_chart.YAxes[0]);
            bars.Title.Text = "Bars";
            double[] heights = { 3, 5, 2, 6, 4 };
            for (int i = 0; i < heights.Length; i++)
                bars.AddValue(1 + 2 * i, heights[i], heights[i].ToString(), false);
            m_chart.BarSeries.Add(bars);
            m_chart.EndUpdate();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // New samples for the time passed since the previous tick.
            int count = (int)(SamplingFrequency * TimerInterval / 1000);
            // 100 * 50 / 1000 = 5 samples per tick. The cast truncates, so pairs whose product is
            // not a multiple of 1000 deliver fewer samples per second than the sampling frequency.
            double[] samples = new double[count];
            for (int i = 0; i < count; i++)
            {
                // The time comes from the running sample count, so the 0.5 Hz sine carries on
                // across ticks. Values stay between 7 and 9.2, inside the Y range of -2 to 12.
                double t = (m_sampleCount + i) / SamplingFrequency;
                samples[i] = 8 + Math.Sin(2 * Math.PI * 0.5 * t) + 0.2 * m_random.NextDouble();
            }
            m_sampleCount += count;

            // One measurement point per tick.
            m_pointX += TimerInterval / 1000.0;
            SeriesPoint point = new SeriesPoint();
            point.X = m_pointX;
            // Y lies in [1, 1.5), below the signal band.
            point.Y = 1 + 0.5 * m_random.NextDouble();

            // The new samples, the point and the scroll position are grouped between BeginUpdate
            // and EndUpdate, as in SetUpChart.
            m_chart.BeginUpdate();
            m_samples.AddSamples(samples, false);
            m_pointLine.AddPoints(new SeriesPoint[] { point }, false);
            // Tell the X axis the newest X; in scrolling mode its range follows.
            m_chart.XAxis.ScrollPosition = (m_sampleCount - 1) / SamplingFrequency;
            m_chart.EndUpdate();
        }

        private void SaveImage()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG image|*.png|JPEG image|*.jpg|Bitmap|*.bmp";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (!m_chart.SaveToFile(dialog.FileName))
                    MessageBox.Show(this, "Saving the image failed.", Text);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops ticks from adding data to the chart once the form has closed.
            m_timer.Stop();
            base.OnFormClosed(e);
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Windows Forms and the common dialogs such as SaveFileDialog need a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DemoForm());
        }
    }
}
