using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Arction.LightningChartBasic.Printing;
using Arction.LightningChartBasic.Series;
using Xunit;

namespace Arction.LightningChartBasic.Tests
{
	public class OutputTests
	{
		private static string TempFile(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "lcb-output-tests");
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			// Deleting a stale file makes the existence checks reflect only this run. File.Delete
			// does not throw for a missing file.
			File.Delete(path);
			return path;
		}

		private static ImageFormat FormatOf(string path)
		{
			string ext = Path.GetExtension(path).ToLower();
			// Lowercased so .JPG matches. Any other extension counts as PNG.
			return ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Png;
		}

		private static Size ImageSize(string path, ImageFormat format)
		{
			// Disposing releases the file lock that Image.FromFile holds.
			using (Image image = Image.FromFile(path))
			{
				// The encoding must match the extension, not just the name.
				Assert.Equal(format, image.RawFormat);
				return image.Size;
			}
		}

		[Theory]
		[InlineData("chart.png")]
		[InlineData("chart.bmp")]
		[InlineData("chart.JPG")]
		public void SaveToFileWritesTheChartImage(string name)
		{
			Ui.WithChart(chart =>
			{
				string path = TempFile(name);
				chart.Refresh();
				Assert.True(chart.SaveToFile(path));
				Assert.Equal(chart.ClientSize, ImageSize(path, FormatOf(path)));
			});
		}

		[Fact]
		public void SaveToFileRefusesAnUnknownExtension()
		{
			Ui.WithChart(chart =>
			{
				string path = TempFile("chart.txt");
				Assert.False(chart.SaveToFile(path));
				Assert.False(File.Exists(path));
			});
		}

		/// <summary>
		/// Divided divides the client size with integer division: 640/3 = 213, 480/3 = 160. A zero
		/// divider or zero weight refuses the save and writes no file.
		/// </summary>
		[Theory]
		[InlineData("aa.bmp", BitmapAntialiasResolutions.Original, 3, 1, 640, 480)]
		[InlineData("aa.jpg", BitmapAntialiasResolutions.Divided, 3, 1, 213, 160)]
		[InlineData("aa.png", BitmapAntialiasResolutions.Divided, 0, 1, 0, 0)]
		[InlineData("aa.png", BitmapAntialiasResolutions.Original, 1, 0, 0, 0)]
		public void SaveToFileWithAntialiasOptionsGivesTheirSize(string name, BitmapAntialiasResolutions resolution, int divider, int weight, int width, int height)
		{
			Ui.WithChart(chart =>
			{
				string path = TempFile(name);
				BitmapAntialiasOptions options = new BitmapAntialiasOptions { Resolution = resolution, ResolutionDivider = divider, ActualPixelWeight = weight, BlurRadius = 1 };
				bool saved = chart.SaveToFile(path, options);
				Assert.Equal(width > 0, saved);
				if (saved)
					Assert.Equal(new Size(width, height), ImageSize(path, FormatOf(path)));
				else
					Assert.False(File.Exists(path));
			});
		}

		/// <summary>
		/// A white centre on black. With weight 4 and radius 1, the centre is 4·255/(4+8) = 85. The
		/// corner square clips to 2×2, giving 255/(4+3) = 36. A negative radius leaves the pixels
		/// unchanged.
		/// </summary>
		[Theory]
		[InlineData(4, 1, 4 * 255 / 12, 255 / 7)]
		[InlineData(1, -1, 255, 0)]
		public void AntialiasIsAWeightedAverageOfTheBlurSquare(int weight, int radius, int center, int corner)
		{
			using (Bitmap source = new Bitmap(3, 3, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(source)) g.Clear(Color.Black);
				source.SetPixel(1, 1, Color.White);
				BitmapAntialiasOptions options = new BitmapAntialiasOptions { Resolution = BitmapAntialiasResolutions.Original, ActualPixelWeight = weight, BlurRadius = radius };
				using (Bitmap result = ChartTools.AntiAliasBitmap(source, options))
				{
					Assert.Equal(center, result.GetPixel(1, 1).R);
					Assert.Equal(corner, result.GetPixel(0, 0).R);
					Assert.Equal(255, result.GetPixel(0, 0).A);
				}
			}
		}

		/// <summary>The dark rectangle a page holds: rows with many dark pixels bound it.</summary>
		private static Rectangle ImageOnPage(Bitmap page)
		{
			Func<int, int, bool> dark = (x, y) => page.GetPixel(x, y).R < 128;
			int top = -1, bottom = -1;
			for (int y = 0; y < page.Height; y++)
			{
				int n = 0;
				// Samples every fourth pixel. A row counts when more than 1/16 of the width is
				// dark.
				for (int x = 0; x < page.Width; x += 4) if (dark(x, y)) n++;
				if (n > page.Width / 16) { if (top < 0) top = y; bottom = y; }
			}
			if (top < 0) return Rectangle.Empty;
			int mid = (top + bottom) / 2, left = 0, right = page.Width - 1;
			while (!dark(left, mid)) left++;
			while (!dark(right, mid)) right--;
			// The +1 makes Right and Bottom exclusive, as Rectangle expects.
			return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
		}

		/// <summary>Edges within 2 units: the scaled image's edge pixels are smoothed.</summary>
		private static void AssertPlaced(Rectangle expected, Rectangle actual)
		{
			Assert.True(Math.Abs(expected.Left - actual.Left) <= 2 && Math.Abs(expected.Top - actual.Top) <= 2
				&& Math.Abs(expected.Right - actual.Right) <= 2 && Math.Abs(expected.Bottom - actual.Bottom) <= 2,
				"expected " + expected + ", found " + actual);
		}

		private static bool HasInkInRows(Bitmap page, int top, int bottom)
		{
			for (int y = top; y < bottom; y++)
				for (int x = 0; x < page.Width; x++)
					if (page.GetPixel(x, y).R < 60) return true;
			return false;
		}

		/// <summary>Where the keep-aspect-ratio rule puts a chart image on the default page.</summary>
		private static Rectangle ExpectedPlace(Size chart, bool header, bool footer, bool keepAspectRatio)
		{
			PageSettings page = new PageSettings();
			Margins m = page.Margins;
			// Page units are hundredths of an inch. The header takes 25 units at the top, and a
			// footer takes 14 printer points at the bottom.
			int top = m.Top + (header ? 25 : 0);
			double w = page.PaperSize.Width - m.Left - m.Right;
			double h = page.PaperSize.Height - top - m.Bottom - (footer ? 14f * Printer.PrinterPointSize : 0);
			if (keepAspectRatio)
			{
				// Height is first set from the full width. If that is too tall, the width shrinks
				// to fit the height. For example, w 650 with a 640×480 chart gives hw 487.5. If h
				// is 900, h becomes 487.5.
				double hw = w * chart.Height / chart.Width;
				if (hw > h) w = w * h / hw; else h = hw;
			}
			return new Rectangle(m.Left, top, (int)w, (int)h);
		}

		/// <summary>Opens the chart's print preview and returns its pages as drawn, closing it once shown.</summary>
		private static List<Bitmap> PreviewPages(LightningChartBasic chart, out string header)
		{
			List<Bitmap> pages = new List<Bitmap>();
			string shownHeader = null;
			// This runs while the preview form pumps messages. Once set, shownHeader marks the
			// work done, so later idle calls return at once.
			EventHandler idle = (s, e) =>
			{
				Preview preview = null;
				foreach (Form form in Application.OpenForms)
					if (form is Preview && form.Visible) preview = (Preview)form;
				if (preview == null || shownHeader != null) return;
				shownHeader = Ui.Field<string>(Ui.Field<object>(preview, "m_printer"), "m_header");
				PreviewPrintController controller = new PreviewPrintController();
				PrintDocument document = Ui.Field<PrintDocument>(preview, "printDocument");
				document.PrintController = controller;
				// Printing the preview's own document into a PreviewPrintController captures the
				// page images. They are copied into bitmaps this test owns.
				document.Print();
				foreach (PreviewPageInfo info in controller.GetPreviewPageInfo())
					pages.Add(new Bitmap(info.Image));
				preview.Close();
			};
			Application.Idle += idle;
			try { chart.PrintPreview(); }
			finally { Application.Idle -= idle; }
			header = shownHeader;
			return pages;
		}

		[Fact]
		public void PrintPreviewShowsOnePageWithTitleAndChartImage()
		{
			Ui.WithChart(chart =>
			{
				chart.Title.Text = "Voltage log";
				Fill background = chart.Background;
				chart.Refresh();
				string header;
				List<Bitmap> pages = PreviewPages(chart, out header);
				Assert.Single(pages);
				Assert.Equal("Voltage log", header);
				Rectangle place = ExpectedPlace(chart.ClientSize, true, false, true);
				AssertPlaced(place, ImageOnPage(pages[0]));
				// The title must leave ink in the 25-unit header band above the image, with 3
				// units of slack.
				Assert.True(HasInkInRows(pages[0], place.Top - 25, place.Top - 3));
				// Printing must not replace the Background fill object.
				Assert.Same(background, chart.Background);
			});
		}

		[Theory]
		[InlineData("Title", null, true, 640, 480)]
		[InlineData(null, "Footer", true, 300, 470)]
		[InlineData("Title", "Footer", false, 640, 480)]
		public void PrintedPagePlacesTheChartImageByTheRule(string header, string footer, bool keepAspectRatio, int width, int height)
		{
			Ui.Run(() =>
			{
				using (Form form = new Form())
				{
					form.ClientSize = new Size(640, 480);
					LightningChartBasic chart = new LightningChartBasic();
					chart.ClientSize = new Size(width, height);
					form.Controls.Add(chart);
					form.Show();
					chart.Refresh();
					Ui.Pump(100);
					PrintDocument document = new PrintDocument();
					PreviewPrintController controller = new PreviewPrintController();
					document.PrintController = controller;
					Printer printer = new Printer(null, chart, new PageSettings(), document);
					printer.Print(false, false, false, header, footer, keepAspectRatio);
					PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
					Assert.Single(pages);
					Bitmap page = new Bitmap(pages[0].Image);
					Rectangle place = ExpectedPlace(chart.ClientSize, header != null, footer != null, keepAspectRatio);
					AssertPlaced(place, ImageOnPage(page));
					int bottom = page.Height - new PageSettings().Margins.Bottom;
					// The footer band is the last 15 units above the bottom margin. It holds ink
					// only when a footer is given.
					Assert.Equal(footer != null, HasInkInRows(page, bottom - 15, bottom));
				}
			});
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PrintSendsTheChartToTheDefaultPrinter(bool fromPreviewButton)
		{
			string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			// This test relies on the default printer writing each job as a .pdf into this folder.
			Func<int> count = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
			int before = count();
			Ui.WithChart(chart =>
			{
				chart.Refresh();
				if (!fromPreviewButton)
				{
					chart.Print();
					return;
				}
				// Once the preview has drawn its pages, its Print button is pressed.
				bool pressed = false;
				EventHandler idle = (s, e) =>
				{
					foreach (Form form in Application.OpenForms)
						if (form is Preview && form.Visible && !pressed)
						{
							pressed = true;
							// Gives the preview time to draw its pages before its Print button is
							// pressed. Closing the form then returns PrintPreview.
							Ui.Pump(300);
							Ui.Field<Button>(form, "buttonPrint").PerformClick();
							form.Close();
							return;
						}
				};
				Application.Idle += idle;
				try { chart.PrintPreview(); }
				finally { Application.Idle -= idle; }
			});
			DateTime end = DateTime.Now.AddSeconds(30);
			while (count() == before && DateTime.Now < end) System.Threading.Thread.Sleep(200);
			// The extra wait makes a second, unwanted job show up in the count.
			System.Threading.Thread.Sleep(1000);
			Assert.Equal(before + 1, count());
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void ErrorsReachChartErrorListenersAndThrowWhenAsked(bool throwExceptions)
		{
			Ui.WithChart(chart =>
			{
				List<ErrorType> errors = new List<ErrorType>();
				chart.ChartError += (type, text, details, c, source, time) => errors.Add(type);
				chart.ThrowChartExceptions = throwExceptions;
				SampleDataSeries series = new SampleDataSeries(chart, chart.YAxes[0]);
				chart.SampleDataSeries.Add(series);
				ChartException thrown = null;
				// A float array does not match the new series' sample format. Listeners get the
				// error once in either mode, and it throws only when ThrowChartExceptions is set.
				try { series.AddSamples(new float[] { 1f, 2f }, true); }
				catch (ChartException e) { thrown = e; }
				Assert.Equal(new List<ErrorType> { ErrorType.SampleFormatMismatch }, errors);
				Assert.Equal(throwExceptions, thrown != null);
				if (thrown != null) Assert.Equal(ErrorType.SampleFormatMismatch, thrown.ErrorType);
			});
		}

		[Fact]
		public void FlashEffectRunsOnceAndEnds()
		{
			Ui.WithChart(chart =>
			{
				chart.Refresh();
				// Lets any flash started at first draw end, so the field starts out null.
				Ui.Pump(1300);
				Assert.Null(Ui.Field<object>(chart, "m_flashEffect"));
				chart.StartFlashEffect();
				object flash = Ui.Field<object>(chart, "m_flashEffect");
				Assert.NotNull(flash);
				Ui.Pump(300);
				// A second start while one runs keeps the same instance.
				chart.StartFlashEffect();
				Assert.Same(flash, Ui.Field<object>(chart, "m_flashEffect"));
				Ui.Pump(1000);
				Assert.Null(Ui.Field<object>(chart, "m_flashEffect"));
			});
		}

		[Fact]
		public void SmokeFillParticlesDriftAlongTheAnimAngle()
		{
			Ui.WithChart(chart =>
			{
				chart.GraphBackground.Style = RectFillStyle.SmokeEffect;
				SmokeEffect smoke = chart.GraphBackground.SmokeEffect;
				smoke.AnimAngle = 90;
				chart.Refresh();
				Ui.Pump(100);
				// The cloned array keeps references to these particles. Respawned ones fail the
				// reference check and are skipped. Vector3 is a struct, so start holds copies.
				SmokeParticle[] particles = (SmokeParticle[])smoke.Particles.Clone();
				SlimDX.Vector3[] start = Array.ConvertAll(particles, p => p.m_v0);
				Ui.Pump(400);
				double dx = 0, dy = 0;
				int same = 0;
				for (int i = 0; i < particles.Length; i++)
					if (smoke.Particles[i] == particles[i])
					{
						dx += particles[i].m_v0.X - start[i].X;
						dy += particles[i].m_v0.Y - start[i].Y;
						same++;
					}
				// Divided before the assertion below. If no particle survived, this gives NaN.
				dx /= same; dy /= same;
				Assert.True(same > particles.Length / 2);
				// An AnimAngle of 90 drifts particles toward negative Y with little X movement.
				Assert.InRange(dy, -1000, -5);
				Assert.InRange(dx, -0.5, 0.5);
			});
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void SeriesUnderTheMouseBlinksWhenAsked(bool blink)
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries series = new PointLineSeries(chart, chart.YAxes[0]);
				series.BlinkOnMouseOver = blink;
				series.AddPoints(new[] { new SeriesPoint { X = chart.XAxis.Minimum, Y = 0 }, new SeriesPoint { X = chart.XAxis.Maximum, Y = 0 } }, false);
				chart.PointLineSeries.Add(series);
				chart.Refresh();
				Ui.Pump(100);
				int x = chart.ClientSize.Width / 3, y = 0;
				while (y < chart.ClientSize.Height && !series.IsMouseOver(x, y)) y++;
				// Reflection Invoke dispatches virtually, so the chart's override runs.
				typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, x, y, 0) });
				Assert.True(series.m_bMouseIsOver);
				HashSet<Color> colors = new HashSet<Color>();
				// Ten samples over about a second. Blinking means more than one line color shows.
				for (int i = 0; i < 10; i++)
				{
					Ui.Pump(100);
					colors.Add(series.m_ddLineList0[0].LineStyle.m_color);
				}
				Assert.Equal(blink, colors.Count > 1);
				// A hovered line is drawn 2 wider than its style, whether or not it blinks.
				Assert.Equal(series.LineStyle.Width + 2, series.m_ddLineList0[0].LineStyle.m_fWidth);
			});
		}
	}
}
