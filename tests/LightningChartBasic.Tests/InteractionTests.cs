using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Xunit;

namespace Arction.LightningChartBasic.Tests
{
	public class InteractionTests
	{
		#region Input helpers

		/// <summary>
		/// Handlers are protected, so they are reached by reflection. A misspelt handler name gives
		/// a null MethodInfo and fails at Invoke.
		/// </summary>
		private static void Raise(LightningChartBasic chart, string handler, EventArgs e)
		{
			chart.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { e });
		}

		/// <summary>
		/// Real input always moves before it presses. The move first puts any state kept from the
		/// last pointer position at the press point.
		/// </summary>
		private static void Down(LightningChartBasic chart, MouseButtons button, int x, int y)
		{
			Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
			Raise(chart, "OnMouseDown", new MouseEventArgs(button, 1, x, y, 0));
		}

		private static void Up(LightningChartBasic chart, MouseButtons button, int x, int y)
		{
			Raise(chart, "OnMouseUp", new MouseEventArgs(button, 1, x, y, 0));
		}

		private static void Click(LightningChartBasic chart, Point p, MouseButtons button = MouseButtons.Left)
		{
			Down(chart, button, p.X, p.Y);
			Up(chart, button, p.X, p.Y);
		}

		/// <summary>
		/// A single held-button move straight to the end point, so the handler sees the whole
		/// distance in one step.
		/// </summary>
		private static void Drag(LightningChartBasic chart, MouseButtons button, int x1, int y1, int x2, int y2)
		{
			Down(chart, button, x1, y1);
			Raise(chart, "OnMouseMove", new MouseEventArgs(button, 0, x2, y2, 0));
			Up(chart, button, x2, y2);
		}

		/// <summary>
		/// One wheel notch is 120. A positive delta is a turn away from the user.
		/// </summary>
		private static void Wheel(LightningChartBasic chart, Point p, int delta)
		{
			Raise(chart, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
		}

		/// <summary>Arrow keys reach a control only as PreviewKeyDown; other keys also as KeyDown.</summary>
		private static void Key(LightningChartBasic chart, Keys key)
		{
			Raise(chart, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
			// This mirrors the rule in the summary above: arrow keys get no KeyDown, so the bar
			// must act on PreviewKeyDown for them.
			if (key != Keys.Left && key != Keys.Right && key != Keys.Up && key != Keys.Down)
				Raise(chart, "OnKeyDown", new KeyEventArgs(key));
			Raise(chart, "OnKeyUp", new KeyEventArgs(key));
		}

		#endregion

		#region Scroll bar

		public enum Part { Button1, Button2, BarBeforeBox, BarAfterBox, Box }

		/// <summary>Point on a part of the drawn bar, with auto-sized (square) buttons.</summary>
		private static Point At(ScrollBar bar, Part part)
		{
			// The buttons are square, with a side equal to the bar height. The track between them
			// is the width less two buttons.
			Rectangle r = bar.m_rectBar;
			int b = r.Height, y = r.Y + r.Height / 2;
			int areaX = r.X + b, areaW = r.Width - 2 * b;
			ulong range = bar.Maximum - bar.Minimum;
			// When a page exceeds the whole range, no box geometry is computed. A quarter or
			// three-quarter point of the track is returned instead.
			if (bar.LargeChange > range)
				return new Point(part == Part.BarBeforeBox ? areaX + areaW / 4 : areaX + areaW * 3 / 4, y);
			// The box width is proportional to LargeChange over the range, and at least 10 px. For
			// example, a 400 px track with LargeChange 10 and range 100 gives a 40 px box.
			int boxW = Math.Max(10, (int)((ulong)areaW * bar.LargeChange / range));
			// The offset is proportional to Value over the range, clamped so the box stays in the
			// track. For example, Value 95 on a 400 px track with range 100 gives 380, clamped to
			// 360 for a 40 px box.
			int boxX = areaX + Math.Min((int)((bar.Value - bar.Minimum) * (ulong)areaW / range), areaW - boxW);
			switch (part)
			{
				case Part.Button1: return new Point(r.X + b / 2, y);
				case Part.Button2: return new Point(r.Right - b / 2, y);
				case Part.BarBeforeBox: return new Point((areaX + boxX) / 2, y);
				case Part.BarAfterBox: return new Point((boxX + boxW + areaX + areaW) / 2, y);
				default: return new Point(boxX + boxW / 2, y);
			}
		}

		private static ScrollBar AddBar(LightningChartBasic chart, List<string> log)
		{
			ScrollBar bar = new ScrollBar(chart);
			chart.ScrollBars.Add(bar);
			bar.Scroll += (s, type, value) => log.Add(type + " " + value);
			// The draw lays out m_rectBar, which At reads.
			chart.Refresh();
			return bar;
		}

		[Fact]
		public void ScrollBarTakesButtonBarAndKeyInputThroughTheChart()
		{
			Ui.WithChart(chart =>
			{
				List<string> log = new List<string>();
				ScrollBar bar = AddBar(chart, log);
				Assert.False(bar.m_rectBar.IsEmpty);

				// Events log as small step 1, page 10, PageDown 10, Right 1: 0→1→11→21→22. The
				// click also gives the bar key focus.
				Click(chart, At(bar, Part.Button2));
				Click(chart, At(bar, Part.BarAfterBox));
				Key(chart, Keys.PageDown);
				Key(chart, Keys.Right);
				Assert.Equal(22UL, bar.Value);

				// Setting Value in code raises no Scroll event, so no 95 entry is logged.
				bar.Value = 95;
				chart.Refresh();
				// The step clamps at Maximum and logs 100. The button and key that follow at
				// Maximum change nothing and log nothing.
				Key(chart, Keys.PageDown);
				Click(chart, At(bar, Part.Button2));
				Key(chart, Keys.Right);
				Assert.Equal(100UL, bar.Value);
				Assert.Equal(new[] { "SmallIncrement 1", "LargeIncrement 11", "LargeIncrement 21", "SmallIncrement 22", "LargeIncrement 100" }, log);
			});
		}

		/// <summary>
		/// Range 10..110 with wheel step 3. Every step clamps at the ends. LargeChange 200 exceeds
		/// the range, so a page jumps straight to an end. A click on the box alone does nothing.
		/// </summary>
		[Theory]
		[InlineData(10, Part.Button1, "click", 50, 49, "SmallDecrement")]
		[InlineData(10, Part.Button1, "click", 10, 10, null)]
		[InlineData(10, Part.BarBeforeBox, "click", 50, 40, "LargeDecrement")]
		[InlineData(10, Part.BarBeforeBox, "click", 15, 10, "LargeDecrement")]
		[InlineData(200, Part.BarBeforeBox, "click", 50, 10, "LargeDecrement")]
		[InlineData(200, Part.BarAfterBox, "click", 50, 110, "LargeIncrement")]
		[InlineData(10, Part.Box, "click", 10, 10, null)]
		[InlineData(10, Part.Box, "drag", 10, 35, "ScrollDrag")]
		[InlineData(10, Part.Box, "wheel+", 50, 47, "MouseWheelDecrement")]
		[InlineData(10, Part.Box, "wheel+", 11, 10, "MouseWheelDecrement")]
		[InlineData(10, Part.Box, "wheel-", 50, 53, "MouseWheelIncrement")]
		[InlineData(10, Part.Box, "PageDown", 105, 110, "LargeIncrement")]
		[InlineData(10, Part.Box, "Left", 10, 10, null)]
		public void ScrollBarStepsByThePartHitAndStopsAtMinimumAndMaximum(int largeChange, Part part, string input, int start, int expected, string type)
		{
			Ui.WithChart(chart =>
			{
				List<string> log = new List<string>();
				ScrollBar bar = AddBar(chart, log);
				bar.Minimum = 10;
				bar.Maximum = 110;
				bar.LargeChange = (ulong)largeChange;
				bar.MouseWheelChange = 3;
				bar.Value = (ulong)start;
				chart.Refresh();
				Point p = At(bar, part);
				if (input == "click")
					Click(chart, p);
				else if (input == "drag")
					Drag(chart, MouseButtons.Left, p.X, p.Y, p.X + (bar.m_rectBar.Width - 2 * bar.m_rectBar.Height) / 4, p.Y);
				else if (input.StartsWith("wheel"))
					Wheel(chart, p, input == "wheel+" ? 120 : -120);
				else
				{
					// The click gives the bar key focus. Clicking the box leaves the value as it
					// was.
					Click(chart, p);
					Key(chart, (Keys)Enum.Parse(typeof(Keys), input));
				}
				Assert.Equal((ulong)expected, bar.Value);
				// Each input raises at most one Scroll, logged with the value after it.
				Assert.Equal(type == null ? new string[0] : new[] { type + " " + expected }, log);
			});
		}

		[Fact]
		public void ScrollBarOverThePlotTakesThePressBeforeZoom()
		{
			Ui.WithChart(chart =>
			{
				List<string> log = new List<string>();
				ScrollBar bar = AddBar(chart, log);
				bar.Alignment = ScrollBarAlignment.GraphCenter;
				chart.Refresh();
				Point p = At(bar, Part.BarAfterBox);
				// The drag starts on the bar. The bar takes one page (0→10), and the X axis keeps
				// its 0..10 range instead of zooming.
				Drag(chart, MouseButtons.Left, p.X, p.Y, p.X + 60, p.Y + 80);
				Assert.Equal(10UL, bar.Value);
				Assert.Equal(0, chart.XAxis.Minimum);
				Assert.Equal(10, chart.XAxis.Maximum);
			});
		}

		[Theory]
		[InlineData(false, true, true, "button")]
		[InlineData(false, true, true, "key")]
		[InlineData(true, false, true, "button")]
		[InlineData(true, true, false, "key")]
		[InlineData(true, true, false, "wheel")]
		[InlineData(true, true, true, "away+key")]
		[InlineData(true, true, true, "away+wheel")]
		public void ScrollBarIgnoresInputWhenDisabledHiddenOrUnfocused(bool enabled, bool visible, bool keyControl, string input)
		{
			Ui.WithChart(chart =>
			{
				List<string> log = new List<string>();
				ScrollBar bar = AddBar(chart, log);
				bar.KeyControlEnabled = keyControl;
				// This click first sets the baseline: value 1 and one log entry. Nothing after it
				// may add to either.
				Click(chart, At(bar, Part.Button2));
				bar.Enabled = enabled;
				bar.Visible = visible;
				Point plot = new Point(300, 200);
				// Clicking the plot moves focus off the bar. Keys and the wheel then no longer
				// reach it.
				if (input.StartsWith("away+"))
					Click(chart, plot);
				if (input == "button")
					Click(chart, At(bar, Part.Button2));
				else if (input.EndsWith("key"))
					Key(chart, Keys.Right);
				else
					Wheel(chart, plot, -120);
				Assert.Equal(1UL, bar.Value);
				Assert.Single(log);
			});
		}

		[Fact]
		public void ScrollBarWheelStepsWhileFocusedAndAHeldButtonRepeatsUntilReleased()
		{
			Ui.WithChart(chart =>
			{
				List<string> log = new List<string>();
				ScrollBar bar = AddBar(chart, log);
				Click(chart, At(bar, Part.Button2));
				// With focus on the bar, the wheel steps it even though the pointer is over the
				// plot.
				Wheel(chart, new Point(300, 200), -120);
				Assert.Equal(2UL, bar.Value);

				Point p = At(bar, Part.Button2);
				Down(chart, MouseButtons.Left, p.X, p.Y);
				// The held button keeps repeating while messages are pumped. After release, the
				// value must stay fixed.
				Ui.Pump(600);
				Up(chart, MouseButtons.Left, p.X, p.Y);
				ulong held = bar.Value;
				Ui.Pump(200);
				Assert.True(held > 4, "held value " + held);
				Assert.Equal(held, bar.Value);
				// Entries 0 and 1 are the click and the wheel step. Everything after them comes
				// from the held button.
				Assert.All(log.GetRange(2, log.Count - 2), e => Assert.StartsWith("SmallIncrement", e));
			});
		}

		#endregion

		#region Zoom and pan

		private static PointLineSeries AddSeries(LightningChartBasic chart, string title, params double[] xy)
		{
			PointLineSeries s = new PointLineSeries(chart, chart.YAxes[0]);
			s.Title.Text = title;
			// Arguments are flat x,y pairs. An odd trailing value is dropped.
			SeriesPoint[] points = new SeriesPoint[xy.Length / 2];
			for (int i = 0; i < points.Length; i++)
			{
				points[i].X = xy[2 * i];
				points[i].Y = xy[2 * i + 1];
			}
			s.AddPoints(points, false);
			chart.PointLineSeries.Add(s);
			return s;
		}

		private static double Y(LightningChartBasic chart, int coordY)
		{
			double v;
			// The assertion stops the test at the failing row instead of using an unset value.
			Assert.True(chart.YAxes[0].CoordToValue(coordY, out v));
			return v;
		}

		private static List<string> LogRanges(LightningChartBasic chart)
		{
			List<string> log = new List<string>();
			// Subscribed after the first draw, so only later range changes are logged.
			chart.XAxis.RangeChanged += (min, max, axis) => log.Add("X");
			chart.YAxes[0].RangeChanged += (min, max, axis) => log.Add("Y");
			return log;
		}

		[Fact]
		public void MouseZoomRectanglePanAndReverseDragFitChangeTheAxisRanges()
		{
			Ui.WithChart(chart =>
			{
				AddSeries(chart, "s", 2, -50, 5, 10, 8, 50);
				chart.Refresh();
				AxisX x = chart.XAxis;
				AxisY y = chart.YAxes[0];
				List<string> log = LogRanges(chart);

				double x1 = chart.CoordXToXValue(180), x2 = chart.CoordXToXValue(380);
				double yTop = Y(chart, 120), yBottom = Y(chart, 320);
				// The top-left to bottom-right drag zooms to the rectangle. The top row becomes
				// Y.Maximum because screen y grows downward.
				Drag(chart, MouseButtons.Left, 180, 120, 380, 320);
				Assert.Equal(x1, x.Minimum, 6);
				Assert.Equal(x2, x.Maximum, 6);
				Assert.Equal(yBottom, y.Minimum, 6);
				Assert.Equal(yTop, y.Maximum, 6);
				Assert.Contains("X", log);
				Assert.Contains("Y", log);
				chart.Refresh();

				double xWidth = x.Maximum - x.Minimum, yHeight = y.Maximum - y.Minimum;
				double xGrabbed = chart.CoordXToXValue(300), yGrabbed = Y(chart, 200);
				log.Clear();
				// The right drag pans. The value under the press ends under the release point, and
				// both spans stay the same.
				Drag(chart, MouseButtons.Right, 300, 200, 400, 250);
				Assert.Equal(xGrabbed, chart.CoordXToXValue(400), 6);
				Assert.Equal(yGrabbed, Y(chart, 250), 6);
				Assert.Equal(xWidth, x.Maximum - x.Minimum, 6);
				Assert.Equal(yHeight, y.Maximum - y.Minimum, 6);
				Assert.Contains("X", log);
				Assert.Contains("Y", log);

				log.Clear();
				// A right-to-left drag fits the data. X becomes exactly 2..8, and Y covers -50..50
				// with some margin.
				Drag(chart, MouseButtons.Left, 400, 200, 300, 200);
				Assert.Equal(2, x.Minimum, 6);
				Assert.Equal(8, x.Maximum, 6);
				Assert.True(y.Minimum <= -50 && y.Maximum >= 50 && y.Maximum - y.Minimum < 200, y.Minimum + ".." + y.Maximum);
				Assert.Contains("X", log);
				Assert.Contains("Y", log);
			});
		}

		[Theory]
		[InlineData(false, true, MouseButtons.Left, 100, false)]
		[InlineData(false, true, MouseButtons.Left, -100, false)]
		[InlineData(true, false, MouseButtons.Right, 100, false)]
		[InlineData(false, true, MouseButtons.Right, 100, true)]
		public void AllowZoomAndAllowPanOffLeaveTheRanges(bool allowZoom, bool allowPan, MouseButtons button, int dx, bool moves)
		{
			Ui.WithChart(chart =>
			{
				AddSeries(chart, "s", 2, -50, 8, 50);
				chart.AllowZoom = allowZoom;
				chart.AllowPan = allowPan;
				chart.Refresh();
				List<string> log = LogRanges(chart);
				Drag(chart, button, 300, 150, 300 + dx, 250);
				// The default X range starts at 0, so any zoom or pan moves Minimum.
				Assert.Equal(moves, chart.XAxis.Minimum != 0);
				Assert.Equal(moves, log.Count > 0);
			});
		}

		[Theory]
		[InlineData(180, 120, 380, 320, true, true)]
		[InlineData(180, 5, 380, 320, true, false)]
		[InlineData(380, 120, 180, 320, true, true)]
		[InlineData(180, 120, 180, 320, false, false)]
		public void ZoomTakesXFromTheRectangleAndYOnlyWhenItFitsTheSegment(int x1, int y1, int x2, int y2, bool xChanges, bool yChanges)
		{
			Ui.WithChart(chart =>
			{
				AddSeries(chart, "s", 2, -50, 8, 50);
				chart.Refresh();
				List<string> log = LogRanges(chart);
				// The default Y range is -1000..1000. A rectangle reaching above the graph leaves
				// Y as it was. A reversed X order still zooms, and zero width changes nothing.
				chart.Zoom(x1, y1, x2, y2);
				Assert.Equal(xChanges, chart.XAxis.Minimum != 0 || chart.XAxis.Maximum != 10);
				Assert.Equal(yChanges, chart.YAxes[0].Minimum != -1000);
				Assert.Equal(xChanges, log.Contains("X"));
				Assert.Equal(yChanges, log.Contains("Y"));
			});
		}

		[Theory]
		[InlineData(2.0, true, true)]
		[InlineData(0.5, true, false)]
		[InlineData(2.0, false, true)]
		public void ZoomByFactorScalesAroundThePointUnderTheCursor(double factor, bool zoomX, bool zoomY)
		{
			Ui.WithChart(chart =>
			{
				chart.Refresh();
				List<string> log = LogRanges(chart);
				Point c = new Point(200, 300);
				double xc = chart.CoordXToXValue(c.X), yc = Y(chart, c.Y);
				chart.ZoomByFactor(c, factor, zoomX, zoomY);
				AxisX x = chart.XAxis;
				AxisY y = chart.YAxes[0];
				// The default spans are 10 on X and 2000 on Y. A factor of 2 halves a span, and
				// 0.5 doubles it.
				Assert.Equal(zoomX ? 10 / factor : 10, x.Maximum - x.Minimum, 6);
				Assert.Equal(zoomY ? 2000 / factor : 2000, y.Maximum - y.Minimum, 6);
				Assert.InRange(Math.Abs(xc - chart.CoordXToXValue(c.X)), 0, chart.CoordXToXValue(c.X + 1) - chart.CoordXToXValue(c.X));
				// The value under the cursor may move by at most one pixel's worth of value. Y
				// values fall as the row grows, hence c.Y - 1.
				Assert.InRange(Math.Abs(yc - Y(chart, c.Y)), 0, Y(chart, c.Y - 1) - Y(chart, c.Y));
				Assert.Equal(zoomX, log.Contains("X"));
				Assert.Equal(zoomY, log.Contains("Y"));

				log.Clear();
				// This point lies outside the graph, so no range changes.
				chart.ZoomByFactor(new Point(10, 10), factor, true, true);
				Assert.Empty(log);
			});
		}

		#endregion

		#region Legend box

		[Fact]
		public void LegendBoxListsTheSeriesAndItsCheckBoxHidesOne()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries a = AddSeries(chart, "Alpha", 1, 1, 2, 2);
				PointLineSeries b = AddSeries(chart, "Beta", 1, 2, 2, 3);
				PointLineSeries hidden = AddSeries(chart, "Gamma", 1, 3, 2, 4);
				hidden.Title.ShowInLegendBox = false;
				chart.LegendBox.Visible = true;
				chart.Refresh();

				Rectangle box = chart.LegendBox.m_borderRect;
				Assert.True(box.Contains(a.m_rectLegendCheckBox) && box.Contains(b.m_rectLegendCheckBox));
				Assert.False(a.m_rectLegendCheckBox.IntersectsWith(b.m_rectLegendCheckBox));
				// A series left out of the legend gets an empty check box rectangle.
				Assert.True(hidden.m_rectLegendCheckBox.IsEmpty);

				chart.LegendBox.Layout = LegendBoxLayout.Vertical;
				chart.Refresh();
				// Two entries side by side become stacked. Width beyond 10 halves, for example 210
				// to 110.
				Assert.Equal(box.Width - 10, 2 * (chart.LegendBox.m_borderRect.Width - 10));
				chart.LegendBox.Layout = LegendBoxLayout.Horizontal;
				chart.Refresh();

				Point pb = Center(b.m_rectLegendCheckBox);
				Click(chart, pb);
				Assert.False(b.Visible);
				Assert.True(a.Visible);
				chart.Refresh();
				Click(chart, pb);
				Assert.True(b.Visible);

				b.Title.ShowInLegendBox = false;
				hidden.Title.ShowInLegendBox = true;
				hidden.Title.Text = b.Title.Text;
				chart.Refresh();
				// The legend lays out again by current flags. Hidden now fills the slot b had, and
				// a click there toggles hidden, not b.
				Assert.Equal(pb, Center(hidden.m_rectLegendCheckBox));
				Click(chart, pb);
				Assert.False(hidden.Visible);
				Assert.True(b.Visible);
			});
		}

		private static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		[Theory]
		[InlineData(true, true, false)]
		[InlineData(true, false, true)]
		[InlineData(false, true, true)]
		public void LegendCheckBoxIgnoresAClickNotWhollyOnItOrWhenHidden(bool showCheckBoxes, bool pressOn, bool releaseOn)
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries s = AddSeries(chart, "Alpha", 1, 1, 2, 2);
				chart.LegendBox.Visible = true;
				chart.Refresh();
				// Taken while check boxes are shown. 40 px to the left is taken to be off the box.
				Point on = Center(s.m_rectLegendCheckBox);
				Point off = new Point(on.X - 40, on.Y);
				chart.LegendBox.ShowCheckboxes = showCheckBoxes;
				chart.Refresh();
				Point press = pressOn ? on : off, release = releaseOn ? on : off;
				Down(chart, MouseButtons.Left, press.X, press.Y);
				Up(chart, MouseButtons.Left, release.X, release.Y);
				Assert.True(s.Visible);
			});
		}

		#endregion
	}
}
