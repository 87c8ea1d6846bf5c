using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.EventMarkers;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Titles;
using Xunit;
using Manager = Arction.LightningChartBasic.ChartManager.ChartManager;

namespace Arction.LightningChartBasic.Tests
{
	public class SeriesTests
	{
		#region helpers
		static void Draw(LightningChartBasic chart) { chart.Refresh(); Ui.Pump(30); }

		/// <summary>Delivers a mouse event through the chart's own protected handler, as WinForms does.</summary>
		static void Mouse(LightningChartBasic chart, string kind, MouseButtons button, float x, float y)
		{
			typeof(Control).GetMethod("OnMouse" + kind, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(chart, new object[] { new MouseEventArgs(button, kind == "Move" ? 0 : 1, (int)Math.Round(x), (int)Math.Round(y), 0) });
		}

		/// <summary>Hovers, presses, drags and releases the left button, as a user's drag arrives.</summary>
		static void Drag(LightningChartBasic chart, PointF from, PointF to)
		{
			Mouse(chart, "Move", MouseButtons.None, from.X + 1, from.Y);
			Mouse(chart, "Move", MouseButtons.None, from.X, from.Y);
			Mouse(chart, "Down", MouseButtons.Left, from.X, from.Y);
			Mouse(chart, "Move", MouseButtons.Left, (from.X + to.X) / 2, (from.Y + to.Y) / 2);
			Mouse(chart, "Move", MouseButtons.Left, to.X, to.Y);
			Mouse(chart, "Up", MouseButtons.Left, to.X, to.Y);
		}

		static PointF Coord(LightningChartBasic chart, double x, double y)
		{
			GraphSegmentInfo g = chart.GetGraphSegmentInfo();
			PointFloat p = chart.ValueToCoord(x, y, g.FirstSegmentTop, g.SegmentHeight, chart.XAxis.Minimum, chart.XAxis.Maximum, chart.YAxes[0]);
			return new PointF(p.X, p.Y);
		}

		static float MidY(LightningChartBasic chart)
		{
			GraphSegmentInfo g = chart.GetGraphSegmentInfo();
			return g.FirstSegmentTop + g.SegmentHeight / 2f;
		}

		static void Near(double expected, double actual, double tolerance)
		{
			Assert.True(Math.Abs(expected - actual) <= tolerance, "expected " + expected + " +- " + tolerance + ", got " + actual);
		}

		/// <summary>Two charts side by side in one shown form.</summary>
		static void WithTwoCharts(Action<LightningChartBasic, LightningChartBasic> body)
		{
			Ui.Run(() =>
			{
				using (Form form = new Form())
				{
					form.ClientSize = new Size(1100, 480);
					LightningChartBasic left = new LightningChartBasic(), right = new LightningChartBasic();
					left.Dock = DockStyle.Left;
					left.Width = 550;
					right.Dock = DockStyle.Fill;
					form.Controls.Add(right);
					form.Controls.Add(left);
					form.Show();
					Ui.Pump(100);
					body(left, right);
				}
			});
		}

		static SeriesPoint[] Pts(params double[] xy)
		{
			SeriesPoint[] a = new SeriesPoint[xy.Length / 2];
			for (int i = 0; i < a.Length; i++) { a[i].X = xy[2 * i]; a[i].Y = xy[2 * i + 1]; }
			return a;
		}

		static PointLineSeries Line(LightningChartBasic chart, params double[] xy)
		{
			PointLineSeries s = new PointLineSeries(chart, chart.YAxes[0]);
			chart.PointLineSeries.Add(s);
			s.AddPoints(Pts(xy), false);
			return s;
		}
		#endregion

		#region point line series
		[Fact]
		public void PointLineSeriesAddsDeletesClearsAndReportsRanges()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries s = Line(chart, 0, 10, 1, -20, 2, 30);
				Assert.Equal(6, s.AddPoints(Pts(3, 40, 4, -50, 5, 60), true));
				Draw(chart);
				Assert.NotEmpty(s.m_ddLineList0);
				double a, b;
				Assert.True(s.GetXMinMax(out a, out b));
				Assert.Equal(new[] { 0.0, 5.0 }, new[] { a, b });
				Assert.True(s.GetMinMaxFromXRange(out a, out b, 0.5, 3.5));
				Assert.Equal(new[] { -20.0, 40.0 }, new[] { a, b });

				s.DeletePointsBeforeX(2.5);
				Assert.Equal(3, s.PointCount);
				Assert.True(s.GetXMinMax(out a, out b));
				Assert.Equal(new[] { 3.0, 5.0 }, new[] { a, b });
				Assert.Equal(4, s.AddPoints(Pts(6, 70), false));
				Assert.Equal(new[] { 3.0, 4, 5, 6 }, s.Points.Take(s.PointCount).Select(p => p.X));

				s.Clear();
				Assert.Equal(0, s.PointCount);
				Assert.False(s.GetXMinMax(out a, out b));
				Assert.False(s.GetMinMaxFromXRange(out a, out b, 0, 10));
			});
		}

		[Theory]
		[InlineData(-5, -1, false, 0, 0)]
		[InlineData(6, 9, false, 0, 0)]
		[InlineData(-5, 1.5, true, -20, 10)]
		[InlineData(1.5, 3, true, 30, 40)]
		public void PointLineSeriesMinMaxFollowsTheXRange(double from, double to, bool found, double yMin, double yMax)
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries s = Line(chart, 0, 10, 1, -20, 2, 30, 3, 40, 4, -50, 5, 60);
				double a, b;
				Assert.Equal(found, s.GetMinMaxFromXRange(out a, out b, from, to));
				if (found) Assert.Equal(new[] { yMin, yMax }, new[] { a, b });
			});
		}
		#endregion

		#region freeform
		[Fact]
		public void FreeformSeriesKeepsPointsInAnyXOrder()
		{
			Ui.WithChart(chart =>
			{
				FreeformPointLineSeries s = new FreeformPointLineSeries(chart, chart.YAxes[0]);
				chart.FreeformPointLineSeries.Add(s);
				s.AddPoints(Pts(5, 100, 1, -300, 9, 200), false);
				s.AddPoints(Pts(3, 400), true);
				Draw(chart);
				Assert.NotEmpty(s.m_ddLineList0);
				Assert.Equal(3.0, s.GetLastPoint().X);
				double a, b;
				Assert.True(s.GetXMinMax(out a, out b));
				Assert.Equal(new[] { 1.0, 9.0 }, new[] { a, b });
				Assert.True(s.GetMinMaxFromXRange(out a, out b, 2, 6));
				Assert.Equal(new[] { 100.0, 400.0 }, new[] { a, b });
				s.Clear();
				Assert.False(s.GetXMinMax(out a, out b));
				Assert.Equal(0.0, s.GetLastPoint().X);
			});
		}

		[Theory]
		[InlineData(new double[] { 1, 2, 3 }, new double[] { 4, 5 }, 4, new double[] { 3, 4, 5, 9 })]
		[InlineData(new double[] { 1, 2, 3, 4 }, new double[] { 5, 6, 7 }, 4, new double[] { 5, 6, 7, 9 })]
		[InlineData(new double[] { 1 }, new double[] { 2, 3, 4, 5, 6 }, 4, new double[] { 4, 5, 6, 9 })]
		[InlineData(new double[] { 1, 2, 3 }, new double[] { 4, 5 }, 2, new double[] { 5, 9 })]
		[InlineData(new double[] { 1, 2, 3 }, new double[] { 4, 5 }, 6, new double[] { 2, 3, 4, 5, 9 })]
		[InlineData(new double[] { 1, 2, 3 }, new double[] { 4, 5 }, 0, new double[] { 2, 3, 4, 5, 9 })]
		[InlineData(new double[] { 1, 2, 3, 4 }, new double[] { 5, 6, 7 }, 6, new double[] { 4, 5, 6, 7, 9 })]
		public void FreeformRingKeepsTheNewestPointsUpToTheLimit(double[] first, double[] second, int limitAfter, double[] expected)
		{
			Ui.WithChart(chart =>
			{
				FreeformPointLineSeries s = new FreeformPointLineSeries(chart, chart.YAxes[0]);
				chart.FreeformPointLineSeries.Add(s);
				s.AddPoints(Array.ConvertAll(first, x => new SeriesPoint { X = x, Y = x }), false);
				s.PointCountLimit = 4;
				s.PointCountLimitEnabled = true;
				s.AddPoints(Array.ConvertAll(second, x => new SeriesPoint { X = x, Y = x }), false);
				if (limitAfter == 0) s.PointCountLimitEnabled = false; else s.PointCountLimit = limitAfter;
				s.AddPoints(Pts(9, 9), false);
				double[] order = new double[s.PointCount];
				for (int i = 0; i < order.Length; i++) order[i] = s.Points[(s.OldestPointIndex + i) % order.Length].X;
				Assert.Equal(expected, order);
				Assert.Equal(9.0, s.GetLastPoint().X);
				double a, b;
				Assert.True(s.GetXMinMax(out a, out b));
				Assert.Equal(new[] { expected[0], 9.0 }, new[] { a, b });
				GraphSegmentInfo g = chart.GetGraphSegmentInfo();
				PointFloat[] marks = s.PointsToCoords(g, 0, chart.XAxis.Minimum, chart.XAxis.Maximum, chart.ClientSize.Width, chart.GraphMargins.Left, chart.GraphMargins.Right, 0, chart.XAxis.Minimum, 0);
				for (int i = 0; i < expected.Length; i++) Near(Coord(chart, expected[i], 0).X, marks[i].X, 0.5);

				s.Points = Pts(1, 1, 2, 2);
				s.AddPoints(Pts(3, 3), false);
				double[] kept = new double[] { 1, 2, 3 }.Skip(3 - (limitAfter == 0 ? 3 : Math.Min(limitAfter, 3))).ToArray();
				Assert.Equal(kept, Enumerable.Range(0, s.PointCount).Select(i => s.Points[(s.OldestPointIndex + i) % s.PointCount].X));
				Assert.Equal(3.0, s.GetLastPoint().X);
			});
		}
		#endregion

		#region bar series
		[Fact]
		public void BarSeriesAddsSetsDeletesAndClearsValues()
		{
			Ui.WithChart(chart =>
			{
				BarSeries bars = new BarSeries(chart, chart.YAxes[0]);
				chart.BarSeries.Add(bars);
				Assert.Equal(0, bars.AddValue(1, 100, "a", false));
				Assert.Equal(1, bars.AddValue(2, 200, "b", false));
				Assert.Equal(2, bars.AddValue(3, 300, "c", true));
				Draw(chart);
				Assert.NotEmpty(bars.m_listBarRects);
				Assert.True(bars.SetValue(1, 2, 250, "B", true));
				Assert.Equal(250.0, bars.Values[1].Y);
				Assert.Equal("B", bars.Values[1].Text);
				Assert.True(bars.DeleteValue(0, true));
				Assert.Equal(new[] { 2.0, 3.0 }, Array.ConvertAll(bars.Values, v => v.X));
				bars.AddValue(4, 400, "d", false);
				bars.DeleteValuesBeforeX(3.5);
				Assert.Equal(new[] { 4.0 }, Array.ConvertAll(bars.Values, v => v.X));
				bars.Clear();
				Assert.Equal(0, bars.ValuesCount);
			});
		}

		[Theory]
		[InlineData(-1)]
		[InlineData(2)]
		public void BarSeriesRefusesABadIndex(int index)
		{
			Ui.WithChart(chart =>
			{
				int errors = 0;
				chart.ChartError += (type, text, details, c, source, time) => errors++;
				BarSeries bars = new BarSeries(chart, chart.YAxes[0]);
				chart.BarSeries.Add(bars);
				bars.AddValue(1, 100, "a", false);
				bars.AddValue(2, 200, "b", false);
				Assert.False(bars.SetValue(index, 9, 9, "x", true));
				Assert.False(bars.DeleteValue(index, true));
				Assert.Equal(new[] { 100.0, 200.0 }, Array.ConvertAll(bars.Values, v => v.Y));
				Assert.Equal(0, errors);
			});
		}
		#endregion

		#region bands and constant lines
		[Fact]
		public void BandDraggedWithTheMouseMovesAndRaisesValuesChanged()
		{
			Ui.WithChart(chart =>
			{
				Band band = new Band(chart, chart.YAxes[0]);
				band.ValueBegin = 2;
				band.ValueEnd = 4;
				chart.Bands.Add(band);
				List<double> seen = new List<double>();
				band.ValuesChanged += (b, begin, end) => { seen.Add(begin); seen.Add(end); };
				Draw(chart);
				Drag(chart, new PointF(chart.XValueToCoord(3), MidY(chart)), new PointF(chart.XValueToCoord(6), MidY(chart)));
				Assert.Equal(5, band.ValueBegin, 1);
				Assert.Equal(7, band.ValueEnd, 1);
				Assert.Equal(new[] { band.ValueBegin, band.ValueEnd }, seen.GetRange(seen.Count - 2, 2).ToArray());
			});
		}

		[Fact]
		public void ConstantLineDraggedWithTheMouseRaisesValueChanged()
		{
			Ui.WithChart(chart =>
			{
				ConstantLine line = new ConstantLine(chart, chart.YAxes[0]);
				chart.ConstantLines.Add(line);
				double seen = double.NaN;
				line.ValueChanged += (l, v) => seen = v;
				Draw(chart);
				Drag(chart, Coord(chart, 5, 0), Coord(chart, 5, 500));
				Near(500, line.Value, 3);
				Assert.Equal(line.Value, seen);
			});
		}

		[Theory]
		[InlineData(AxisBinding.XAxis, "begin", 2, 0)]
		[InlineData(AxisBinding.XAxis, "end", 0, 2)]
		[InlineData(AxisBinding.YAxis, "middle", 400, 400)]
		[InlineData(AxisBinding.YAxis, "begin", 400, 0)]
		[InlineData(AxisBinding.YAxis, "end", 0, 400)]
		public void BandMovesAlongItsAxisOrResizesFromTheGrabbedEdge(AxisBinding binding, string grab, double beginShift, double endShift)
		{
			Ui.WithChart(chart =>
			{
				bool x = binding == AxisBinding.XAxis;
				Band band = new Band(chart, chart.YAxes[0]);
				band.Binding = binding;
				band.ValueBegin = x ? 2 : -600;
				band.ValueEnd = x ? 6 : 0;
				chart.Bands.Add(band);
				Draw(chart);
				double v = grab == "begin" ? band.ValueBegin : grab == "end" ? band.ValueEnd : (band.ValueBegin + band.ValueEnd) / 2;
				double d = x ? 2 : 400;
				PointF from = x ? new PointF(chart.XValueToCoord(v), MidY(chart)) : Coord(chart, 5, v);
				PointF to = x ? new PointF(chart.XValueToCoord(v + d), MidY(chart)) : Coord(chart, 5, v + d);
				float inward = grab == "begin" ? 1 : grab == "end" ? -1 : 0;
				if (x) { from.X += inward; to.X += inward; } else { from.Y -= inward; to.Y -= inward; }
				double begin = band.ValueBegin, end = band.ValueEnd;
				Drag(chart, from, to);
				double tolerance = x ? 0.05 : 6;
				Near(begin + beginShift, band.ValueBegin, tolerance);
				Near(end + endShift, band.ValueEnd, tolerance);
			});
		}
		#endregion

		#region cursors
		[Fact]
		public void CursorDraggedWithTheMouseRaisesPositionChangedAndSolvesTheSeriesY()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries s = Line(chart, 0, -500, 2, -100, 4, 300, 6, 700, 8, 200, 10, 0);
				LineSeriesCursor cursor = new LineSeriesCursor(chart);
				cursor.ValueAtXAxis = 2;
				chart.LineSeriesCursors.Add(cursor);
				double seen = double.NaN;
				cursor.PositionChanged += (c, v) => seen = v;
				Draw(chart);
				Drag(chart, new PointF(chart.XValueToCoord(2), MidY(chart) - 50), new PointF(chart.XValueToCoord(6), MidY(chart) - 50));
				Near(6, cursor.ValueAtXAxis, 0.02);
				Assert.Equal(cursor.ValueAtXAxis, seen);
				Draw(chart);
				LineSeriesSolveResult r = s.SolveYCoordAtXCoord((int)Math.Round(chart.XValueToCoord(cursor.ValueAtXAxis)));
				Assert.Equal(LineSeriesSolveStatus.OK, r.SolveStatus);
				Near(Coord(chart, 6, 700).Y, r.CoordTop, 0.5);
			});
		}

		[Theory]
		[InlineData(false, 5.3, 5.3)]
		[InlineData(true, 5.3, 6)]
		public void CursorSnapsToTheNearestPointOnlyWhenAsked(bool snap, double target, double expected)
		{
			Ui.WithChart(chart =>
			{
				Line(chart, 0, -500, 2, -100, 4, 300, 6, 700, 8, 200, 10, 0);
				LineSeriesCursor cursor = new LineSeriesCursor(chart);
				cursor.SnapToPoints = snap;
				cursor.ValueAtXAxis = 2;
				chart.LineSeriesCursors.Add(cursor);
				Draw(chart);
				Drag(chart, new PointF(chart.XValueToCoord(2), MidY(chart) - 50), new PointF(chart.XValueToCoord(target), MidY(chart) - 50));
				Near(expected, cursor.ValueAtXAxis, 0.02);
			});
		}
		#endregion

		#region event markers
		[Fact]
		public void EventMarkersDraggedWithTheMouseMoveToTheDropPoint()
		{
			Ui.WithChart(chart =>
			{
				ChartEventMarker chartMarker = new ChartEventMarker(chart, new PointShapeStyle(null) { Width = 10, Height = 10 },
					ChartEventMarkerVerticalPosition.GraphTop, true, 3, new EventMarkerTitle(null), Point.Empty);
				chart.ChartEventMarkers.Add(chartMarker);
				PointLineSeries s = Line(chart, 0, 0, 10, 0);
				SeriesEventMarker seriesMarker = new SeriesEventMarker(s, chart, new PointShapeStyle(null) { Width = 10, Height = 10 },
					SeriesEventMarkerVerticalPosition.AtYValue, 3, 400, new EventMarkerTitle(null));
				s.SeriesEventMarkers.Add(seriesMarker);
				ChartEventMarker freeMarker = new ChartEventMarker(chart, new PointShapeStyle(null) { Width = 10, Height = 10 },
					ChartEventMarkerVerticalPosition.GraphCenter, false, 0, new EventMarkerTitle(null), new Point(450, 0));
				chart.ChartEventMarkers.Add(freeMarker);
				double chartSeen = double.NaN, seriesSeenX = double.NaN, seriesSeenY = double.NaN;
				chartMarker.PositionChanged += (m, v) => chartSeen = v;
				seriesMarker.PositionChanged += (m, x, y) => { seriesSeenX = x; seriesSeenY = y; };
				Draw(chart);
				GraphSegmentInfo g = chart.GetGraphSegmentInfo();

				RectangleF r = freeMarker.m_rectSymbolPage0;
				Drag(chart, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2), new PointF(300, 320));
				Draw(chart);
				r = freeMarker.m_rectSymbolPage0;
				Near(300, r.X + r.Width / 2, 1);
				Near(320, r.Y + r.Height / 2, 1);

				Drag(chart, new PointF(chart.XValueToCoord(3), g.FirstSegmentTop), new PointF(chart.XValueToCoord(7), g.FirstSegmentTop + 30));
				Mouse(chart, "Move", MouseButtons.None, chart.XValueToCoord(8), g.FirstSegmentTop + 40);
				Near(7, chartMarker.XValue, 0.02);
				Assert.Equal(chartMarker.XValue, chartSeen);

				Draw(chart);
				Drag(chart, Coord(chart, 3, 400), Coord(chart, 6, -200));
				Mouse(chart, "Move", MouseButtons.None, chart.XValueToCoord(8), MidY(chart) + 40);
				Near(6, seriesMarker.XValue, 0.02);
				Near(-200, seriesMarker.YValue, 3);
				Assert.Equal(seriesMarker.YValue, seriesSeenY);
				Assert.Equal(seriesMarker.XValue, seriesSeenX);
			});
		}

		[Fact]
		public void TrackSeriesMarkerWarnsWhenPointsAreAddedAfterADraw()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries s = Line(chart, 0, 0, 2, 50, 4, 100);
				s.SeriesEventMarkers.Add(new SeriesEventMarker(s, chart, new PointShapeStyle(null),
					SeriesEventMarkerVerticalPosition.TrackSeries, 2, 0, new EventMarkerTitle(null)));
				List<ErrorType> errors = new List<ErrorType>();
				chart.ChartError += (type, text, details, c, source, time) => errors.Add(type);
				Draw(chart);
				Assert.Empty(errors);
				s.AddPoints(Pts(6, 25, 8, 75), true);
				Draw(chart);
				Assert.Contains(ErrorType.InvalidSeriesResolverDataWithSeriesEventMarker, errors);
			});
		}

		[Theory]
		[InlineData(false, true)]
		[InlineData(true, false)]
		public void TrackSeriesMarkerIsRefusedOnASeriesThatCannotBeTracked(bool freeform, bool accepted)
		{
			Ui.WithChart(chart =>
			{
				PointLineSeriesBase s = freeform ? (PointLineSeriesBase)new FreeformPointLineSeries(chart, chart.YAxes[0]) : Line(chart, 0, 0, 10, 0);
				SeriesEventMarker marker = new SeriesEventMarker(s, chart, new PointShapeStyle(null),
					SeriesEventMarkerVerticalPosition.AtYValue, 3, 400, new EventMarkerTitle(null));
				s.SeriesEventMarkers.Add(marker);
				List<ErrorType> errors = new List<ErrorType>();
				chart.ChartError += (type, text, details, c, source, time) => errors.Add(type);
				if (accepted)
					marker.VerticalPosition = SeriesEventMarkerVerticalPosition.TrackSeries;
				else
					Assert.Equal(ErrorType.InvalidPropertySetting, Assert.Throws<ChartException>(() => marker.VerticalPosition = SeriesEventMarkerVerticalPosition.TrackSeries).ErrorType);
				Assert.Equal(accepted ? SeriesEventMarkerVerticalPosition.TrackSeries : SeriesEventMarkerVerticalPosition.AtYValue, marker.VerticalPosition);
				Assert.Equal(accepted ? new ErrorType[0] : new[] { ErrorType.InvalidPropertySetting }, errors.ToArray());
			});
		}
		#endregion

		#region sample data series
		static SampleDataSeries Samples(LightningChartBasic chart)
		{
			SampleDataSeries s = new SampleDataSeries(chart, chart.YAxes[0]);
			s.AddSamples(new double[] { 150, 300, 200, 100, 250, 120, 180, 160, 220, 140, 900 }, false);
			chart.SampleDataSeries.Add(s);
			return s;
		}

		[Fact]
		public void SampleDataSeriesIsDrawnFittedAndListed()
		{
			Ui.WithChart(chart =>
			{
				SampleDataSeries s = Samples(chart);
				Draw(chart);
				Assert.NotEmpty(s.m_ddLineList0);
				Assert.Contains(s, chart.GetAllLineSeries());
				chart.AutoYFit.Enabled = true;
				Ui.Pump(400);
				Near(90, chart.YAxes[0].Minimum, 0.001);
				Near(310, chart.YAxes[0].Maximum, 0.001);
			});
		}

		[Theory]
		[InlineData(4, 6, 92.5, 257.5)]
		[InlineData(-5, 3, 142.5, 307.5)]
		[InlineData(20, 30, -1000, 1000)]
		public void AutoYFitUsesOnlyTheSamplesInsideTheXRange(double xMin, double xMax, double yMin, double yMax)
		{
			Ui.WithChart(chart =>
			{
				Samples(chart);
				chart.XAxis.SetRange(xMin, xMax);
				chart.AutoYFit.Enabled = true;
				Ui.Pump(400);
				Near(yMin, chart.YAxes[0].Minimum, 0.001);
				Near(yMax, chart.YAxes[0].Maximum, 0.001);
			});
		}

		[Theory]
		[InlineData("samples")]
		[InlineData("line")]
		[InlineData("freeform")]
		public void MinMaxQueryWaitsForADeleteOfOldDataInProgress(string kind)
		{
			Ui.WithChart(chart =>
			{
				FreeformPointLineSeries freeform = new FreeformPointLineSeries(chart, chart.YAxes[0]);
				freeform.AddPoints(Pts(1, 150, 2, 300, 3, 200, 4, 100, 5, 250), false);
				PointLineSeriesBase s = kind == "samples" ? Samples(chart) : kind == "line" ? Line(chart, 1, 150, 2, 300, 3, 200, 4, 100, 5, 250) : (PointLineSeriesBase)freeform;
				object gate = typeof(PointLineSeriesBase).GetField("m_lockDataPoints", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s);
				System.Threading.Tasks.Task<double> query;
				lock (gate)
				{
					query = System.Threading.Tasks.Task.Run(() => { double a, b; s.GetMinMaxFromXRange(out a, out b, 0, 4); return b; });
					Assert.False(query.Wait(300));
					if (kind == "samples") ((SampleDataSeries)s).DeleteSamplesBeforeX(3);
					else if (kind == "line") ((PointLineSeries)s).DeletePointsBeforeX(3);
					else freeform.Points = Pts(3, 200, 4, 100);
				}
				Assert.Equal(200.0, query.Result);
			});
		}
		#endregion

		#region chart manager
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void SeriesDraggedOntoAnotherChartsYAxisMovesThere(bool overAxis)
		{
			WithTwoCharts((left, right) =>
			{
				Manager manager = new Manager();
				left.ChartManager = manager;
				right.ChartManager = manager;
				List<SeriesBase> started = new List<SeriesBase>();
				manager.SeriesDragStarted += (c, ser) => started.Add(ser);
				PointLineSeries s = Line(left, 0, 0, 10, 0);
				Draw(left);
				Draw(right);
				RectangleF axis = right.YAxes[0].m_rectAxisLine;
				Point target = overAxis
					? left.PointToClient(right.PointToScreen(new Point((int)(axis.X + axis.Width / 2), (int)(axis.Y + axis.Height / 2))))
					: new Point(left.Width / 2, -300);
				Drag(left, Coord(left, 5, 0), target);
				Assert.Equal(new SeriesBase[] { s }, started.ToArray());
				LightningChartBasic owner = overAxis ? right : left, other = overAxis ? left : right;
				Assert.Contains(s, owner.PointLineSeries);
				Assert.DoesNotContain(s, other.PointLineSeries);
				Assert.Same(owner, s.OwnerChart);
				Assert.Equal(0, s.AssignYAxisIndex);
				manager.Dispose();
			});
		}
		#endregion
	}
}
