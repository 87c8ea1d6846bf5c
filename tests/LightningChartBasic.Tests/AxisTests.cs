using System;
using System.Collections.Generic;
using System.Drawing;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Xunit;

namespace Arction.LightningChartBasic.Tests
{
	public class AxisTests
	{
		/// <summary>
		/// Takes X, Y pairs. An odd trailing value is ignored because the count is xy.Length / 2.
		/// </summary>
		private static PointLineSeries AddLine(LightningChartBasic chart, AxisY axis, params double[] xy)
		{
			PointLineSeries series = new PointLineSeries(chart, axis);
			chart.PointLineSeries.Add(series);
			SeriesPoint[] points = new SeriesPoint[xy.Length / 2];
			for (int i = 0; i < points.Length; i++)
				points[i] = new SeriesPoint { X = xy[2 * i], Y = xy[2 * i + 1] };
			series.AddPoints(points, false);
			return series;
		}

		/// <summary>A 10 Hz series from X 0 to 30, at 100 from 22 to 25 and 0 elsewhere.</summary>
		private static SampleDataSeries AddPulse(LightningChartBasic chart)
		{
			SampleDataSeries series = new SampleDataSeries(chart, chart.YAxes[0]);
			chart.SampleDataSeries.Add(series);
			series.SamplingFrequency = 10;
			series.FirstSampleTimeStamp = 0;
			// At 10 Hz sample i lies at X = i / 10, so 301 samples span 0..30. Samples 220..249
			// give X 22.0..24.9, and sample 250 is back to 0.
			double[] samples = new double[301];
			for (int i = 220; i < 250; i++)
				samples[i] = 100;
			series.AddSamples(samples, false);
			return series;
		}

		/// <summary>
		/// With a width of 10 and the newest X at 27: None keeps 0..10, Scrolling ends one unit
		/// past 27, and Stepping lands on 20..30.
		/// </summary>
		[Theory]
		[InlineData(XAxisScrollMode.None, 0, 10)]
		[InlineData(XAxisScrollMode.Scrolling, 18, 28)]
		[InlineData(XAxisScrollMode.Stepping, 20, 30)]
		public void XRangeFollowsNewestDataByScrollMode(XAxisScrollMode mode, double min, double max)
		{
			Ui.WithChart(chart =>
			{
				int errors = 0;
				chart.ChartError += (type, text, details, c, source, time) => errors++;
				chart.XAxis.SetRange(0, 10);
				chart.XAxis.ScrollMode = mode;
				chart.XAxis.ScrollingGap = 10;
				chart.XAxis.SteppingInterval = 4;
				PointLineSeries series = AddLine(chart, chart.YAxes[0]);
				for (int x = 1; x <= 27; x++)
				{
					series.AddPoints(new[] { new SeriesPoint { X = x, Y = 100 * (x % 3) } }, false);
					chart.XAxis.ScrollPosition = x;
					chart.Refresh();
				}
				Assert.Equal(min, chart.XAxis.Minimum, 9);
				Assert.Equal(max, chart.XAxis.Maximum, 9);
				// Points well left of the final minimum must have been dropped. The window leaves
				// room for only a few older points.
				Assert.InRange(series.Points[0].X, min - 5, min + 1);
				Assert.Equal(0, errors);
			});
		}

		[Theory]
		[InlineData(true, 5)]
		[InlineData(false, 0)]
		public void RaisingXMinimumDropsOlderPointsWhenAsked(bool dropOld, double firstX)
		{
			Ui.WithChart(chart =>
			{
				chart.DropOldSeriesData = dropOld;
				chart.XAxis.SetRange(0, 10);
				PointLineSeries series = AddLine(chart, chart.YAxes[0], 0, 1, 3, 2, 5, 3, 8, 4);
				// The points are at X 0, 3, 5 and 8. With dropping on, both 0 and 3 go, not just
				// those far below 4.
				chart.XAxis.Minimum = 4;
				Assert.Equal(firstX, series.Points[0].X);
			});
		}

		[Fact]
		public void TimeLabelsCarryARoundedUpFractionAndSnapBracketsNegativeValues()
		{
			// 59.99996 rounds to 60.0000 at four decimals, and the carry moves into the minutes.
			Assert.Equal("01:00.0000", ChartTools.TimeString("mm:ss.ffff", 59.99996));
			Assert.Equal("00:59.5000", ChartTools.TimeString("mm:ss.ffff", 59.5));
			// Nearest, not floor or truncation: -8 is 2 from -10 and 3 from -5, while -7 is 2 from
			// -5.
			Assert.Equal(-10, ChartTools.RoundToNearestInterval(-8, 5));
			Assert.Equal(-5, ChartTools.RoundToNearestInterval(-7, 5));
		}

		/// <summary>
		/// With interval 4, newest X 19 needs three steps (12..22), since two steps (8..18) still
		/// leave it past the maximum. Newest X 10 is not past 10, so nothing moves.
		/// </summary>
		[Theory]
		[InlineData(10, 0, 10)]
		[InlineData(19, 12, 22)]
		public void SteppingMovesByWholeIntervalsOnlyPastMaximum(double newestX, double min, double max)
		{
			Ui.WithChart(chart =>
			{
				chart.XAxis.SetRange(0, 10);
				chart.XAxis.ScrollMode = XAxisScrollMode.Stepping;
				chart.XAxis.SteppingInterval = 4;
				chart.XAxis.ScrollPosition = newestX;
				Assert.Equal(min, chart.XAxis.Minimum, 9);
				Assert.Equal(max, chart.XAxis.Maximum, 9);
			});
		}

		[Fact]
		public void TriggerMovesXAxisToLevelCrossingOnlyWhenFound()
		{
			Ui.WithChart(chart =>
			{
				List<object[]> events = new List<object[]>();
				Triggering trig = chart.XAxis.Triggering;
				trig.TriggeringPositionChanged += (found, level, x, series, c) => events.Add(new object[] { found, x });
				chart.XAxis.SetRange(0, 10);
				AddPulse(chart);
				chart.XAxis.ScrollPosition = 30;
				trig.TriggerSeriesType = TriggeringSeriesType.SampleDataSeries;
				trig.TriggerLineSeriesIndex = 0;
				trig.TriggerLevel = 50;
				trig.Edge = TriggeringEdge.Raising;
				trig.TriggeringXPosition = 30;
				trig.TriggeringActive = true;
				chart.Refresh();

				double x0;
				Assert.True(trig.SeekToTrigger(out x0));
				Assert.Equal(22, x0, 9);
				// The range is moved so the crossing at 22 sits 3 units above the minimum: 19 = 22
				// - 3.
				Assert.Equal(19, chart.XAxis.Minimum, 9);
				Assert.Equal(29, chart.XAxis.Maximum, 9);
				Assert.Equal(new object[] { true, 22.0 }, events[events.Count - 1]);

				trig.TriggerLevel = 150;
				events.Clear();
				// Level 150 is never reached, so the range stays where the last hit put it, and
				// the event reports (false, 0).
				Assert.False(trig.SeekToTrigger(out x0));
				Assert.Equal(19, chart.XAxis.Minimum, 9);
				Assert.Equal(29, chart.XAxis.Maximum, 9);
				Assert.Equal(new object[] { false, 0.0 }, events[events.Count - 1]);
			});
		}

		/// <summary>
		/// Reaching the level counts as a crossing (level 100 rising gives 22, level 0 falling
		/// gives 25). At scroll position 24 the falling edge at 25 lies beyond the data searched,
		/// so nothing is found and the range stays 0..10.
		/// </summary>
		[Theory]
		[InlineData(TriggeringEdge.Falling, 50, 30, 25.0)]
		[InlineData(TriggeringEdge.Raising, 100, 30, 22.0)]
		[InlineData(TriggeringEdge.Falling, 0, 30, 25.0)]
		[InlineData(TriggeringEdge.Falling, 50, 24, double.NaN)]
		public void TriggerTakesFirstCrossingOnChosenEdgeUpToScrollPosition(TriggeringEdge edge, double level, double scrollPos, double expected)
		{
			Ui.WithChart(chart =>
			{
				chart.XAxis.SetRange(0, 10);
				AddPulse(chart);
				chart.XAxis.ScrollPosition = scrollPos;
				Triggering trig = chart.XAxis.Triggering;
				trig.TriggerLineSeriesIndex = 0;
				trig.TriggerLevel = level;
				trig.Edge = edge;
				trig.TriggeringActive = true;

				double x;
				bool found = trig.SeekToTrigger(out x);
				Assert.Equal(!double.IsNaN(expected), found);
				if (found)
					Assert.Equal(expected, x, 9);
				Assert.Equal(found ? expected - 3 : 0, chart.XAxis.Minimum, 9);
			});
		}

		[Fact]
		public void SwitchingTriggerSeriesTypeTakesSeriesOfThatType()
		{
			Ui.WithChart(chart =>
			{
				chart.XAxis.SetRange(0, 10);
				AddPulse(chart);
				AddLine(chart, chart.YAxes[0], 25, 0, 26, 100);
				chart.XAxis.ScrollPosition = 30;
				Triggering trig = chart.XAxis.Triggering;
				trig.TriggerLineSeriesIndex = 0;
				trig.TriggerLevel = 50;
				trig.TriggerSeriesType = TriggeringSeriesType.PointLineSeries;
				trig.TriggeringActive = true;

				double x;
				Assert.True(trig.SeekToTrigger(out x));
				// 26 is the point that reaches 50, not the interpolated 25.5 and not the pulse's
				// 22. So the point line series was used.
				Assert.Equal(26, x, 9);
				Assert.Equal(0, trig.TriggerLineSeriesIndex);
			});
		}

		[Theory]
		[InlineData(YAxesLayout.StackedCommonXAxis)]
		[InlineData(YAxesLayout.StackedLocalXAxes)]
		[InlineData(YAxesLayout.LayeredCommonXAxis)]
		public void EachYAxisIsDrawnInItsOwnSegment(YAxesLayout layout)
		{
			Ui.WithChart(chart =>
			{
				chart.YAxes.Add(new AxisY(chart));
				chart.YAxesLayout = layout;
				chart.Refresh();
				Rectangle graph = chart.GetGraphMarginsRect();
				GraphSegmentInfo info = chart.GetGraphSegmentInfo();
				RectangleF first = chart.YAxes[0].m_rectAxisLine, second = chart.YAxes[1].m_rectAxisLine;

				Assert.Equal(graph.Top, first.Top);
				Assert.Equal(info.SegmentHeight, first.Height);
				Assert.Equal(info.SegmentHeight, second.Height);
				if (layout == YAxesLayout.LayeredCommonXAxis)
				{
					Assert.Equal(1, info.SegmentCount);
					Assert.Equal(graph.Height, info.SegmentHeight);
					Assert.Equal(first.Top, second.Top);
				}
				else
				{
					Assert.Equal(2, info.SegmentCount);
					Assert.Equal(first.Bottom + chart.StackedYAxesGap, second.Top);
					// The bottom may be off by one pixel from rounding the split height.
					Assert.InRange(graph.Bottom - second.Bottom, 0, 1);
				}
			});
		}

		[Fact]
		public void FitSpansDataInXRangeOfItsOwnAxis()
		{
			Ui.WithChart(chart =>
			{
				AxisY second = new AxisY(chart);
				chart.YAxes.Add(second);
				chart.XAxis.SetRange(0, 10);
				AddLine(chart, second, 1, 20, 5, 120, 9, 60, 15, 5000);
				bool changed;
				// Only X 1, 5 and 9 fall in 0..10, so 5000 is ignored. Y 20..120 spans 100, and a
				// 10 margin on each side gives 10..130.
				second.Fit(10, out changed, true);
				Assert.True(changed);
				Assert.Equal(10, second.Minimum, 9);
				Assert.Equal(130, second.Maximum, 9);
				second.Fit(10, out changed, true);
				Assert.False(changed);

				// Axis 0 has no data, so it keeps the default -1000..1000 and reports no change.
				chart.YAxes[0].Fit(10, out changed, true);
				Assert.False(changed);
				Assert.Equal(-1000, chart.YAxes[0].Minimum);
				Assert.Equal(1000, chart.YAxes[0].Maximum);
			});
		}

		/// <summary>
		/// TargetAllYAxes fits an axis even when its own AllowAutoYFit is off.
		/// </summary>
		[Theory]
		[InlineData(false, true, true)]
		[InlineData(false, false, false)]
		[InlineData(true, false, true)]
		public void AutoYFitFitsTargetedAxesOnItsTimer(bool targetAll, bool allowOnAxis, bool fitted)
		{
			Ui.WithChart(chart =>
			{
				AxisY axis = chart.YAxes[0];
				axis.AllowAutoYFit = allowOnAxis;
				AddLine(chart, axis, 1, -50, 5, 150);
				chart.AutoYFit.TargetAllYAxes = targetAll;
				chart.AutoYFit.MarginPercents = 0;
				chart.AutoYFit.Enabled = true;
				// The fit happens on a timer, so messages are pumped long enough for it to fire.
				// With margin 0 the fitted range is exactly the data's -50..150.
				Ui.Pump(400);
				Assert.Equal(fitted ? -50 : -1000, axis.Minimum, 9);
				Assert.Equal(fitted ? 150 : 1000, axis.Maximum, 9);
			});
		}

		[Fact]
		public void ThirdYAxisIsRefusedAsLiteVersionRestriction()
		{
			Ui.WithChart(chart =>
			{
				List<ErrorType> errors = new List<ErrorType>();
				chart.ChartError += (type, text, details, c, source, time) => errors.Add(type);
				chart.YAxes.Add(new AxisY(chart));
				Ui.Pump(1200);
				Assert.Equal(2, chart.YAxes.Count);
				Assert.Empty(errors);

				chart.YAxes.Add(new AxisY(chart));
				// The third axis is refused from a timer. It raises ChartError once, throws
				// ChartException out of the message loop, and the count goes back to 2.
				Exception thrown = Record.Exception(() => Ui.Pump(1200));
				Assert.Equal(2, chart.YAxes.Count);
				Assert.Equal(new[] { ErrorType.LiteVersionRestriction }, errors.ToArray());
				Assert.Equal(ErrorType.LiteVersionRestriction, Assert.IsType<ChartException>(thrown).ErrorType);
			});
		}

		[Theory]
		[InlineData(false, false)]
		[InlineData(false, true)]
		[InlineData(true, false)]
		public void ValueAndCoordinateConversionsAgreeBothWays(bool secondStackedAxis, bool reversed)
		{
			Ui.WithChart(chart =>
			{
				chart.XAxis.SetRange(0, 100);
				if (secondStackedAxis)
				{
					chart.YAxes.Add(new AxisY(chart));
					chart.YAxesLayout = YAxesLayout.StackedCommonXAxis;
				}
				AxisY axis = chart.YAxes[chart.YAxes.Count - 1];
				axis.SetRange(-1000, 1000);
				axis.Reversed = reversed;
				chart.Refresh();
				Rectangle graph = chart.GetGraphMarginsRect();
				GraphSegmentInfo info = chart.GetGraphSegmentInfo();
				int top = info.FirstSegmentTop + (chart.YAxes.Count - 1) * info.SegmentShift;

				Assert.Equal(graph.Left, chart.XValueToCoord(0), 3);
				// X maps inclusively onto graph.Left..graph.Right - 1.
				Assert.Equal(graph.Right - 1, chart.XValueToCoord(100), 3);
				Assert.Equal(0, chart.CoordXToXValue(graph.Left), 9);
				Assert.Equal(100, chart.CoordXToXValue(graph.Right - 1), 9);
				int mid = (int)Math.Round(chart.XValueToCoord(37));
				Assert.InRange(chart.CoordXToXValue(mid), 37 - 0.5, 37 + 0.5);

				// 2000 units spread over SegmentHeight - 1 pixel steps, halved. For example, a
				// height of 401 gives 5 units per pixel and an allowed error of 2.5.
				double halfPixel = 2000.0 / (info.SegmentHeight - 1) / 2;
				foreach (double value in new double[] { -1000, 1000, 250 })
				{
					PointFloat p = chart.ValueToCoord(37, value, top, info.SegmentHeight, 0, 100, axis);
					Assert.Equal(chart.XValueToCoord(37), p.X, 3);
					Assert.InRange(p.Y, top, top + info.SegmentHeight - 1);
					double back;
					Assert.True(axis.CoordToValue((int)Math.Round(p.Y), out back));
					Assert.InRange(back, value - halfPixel, value + halfPixel);
				}
				// Reversed puts the minimum -1000 at the segment top instead of its bottom row.
				Assert.Equal(reversed ? top : top + info.SegmentHeight - 1, chart.ValueToCoord(0, -1000, top, info.SegmentHeight, 0, 100, axis).Y, 3);
			});
		}

		[Fact]
		public void MouseIsOverGraphAreaOnlyInsideMargins()
		{
			Ui.WithChart(chart =>
			{
				chart.Refresh();
				Rectangle graph = chart.GetGraphMarginsRect();
				Assert.True(chart.IsMouseOverGraphArea(graph.Left, graph.Top));
				Assert.True(chart.IsMouseOverGraphArea(graph.Right - 1, graph.Bottom - 1));
				Assert.False(chart.IsMouseOverGraphArea(graph.Left - 1, graph.Top + 10));
				Assert.False(chart.IsMouseOverGraphArea(graph.Left + 10, graph.Top - 1));
				Assert.False(chart.IsMouseOverGraphArea(graph.Right + 1, graph.Top + 10));
				Assert.False(chart.IsMouseOverGraphArea(graph.Left + 10, graph.Bottom + 1));
			});
		}

		[Fact]
		public void MeasureTextGrowsWithText()
		{
			Ui.WithChart(chart =>
			{
				Font font = new Font(FontFamily.GenericSansSerif, 10);
				Rectangle one = chart.MeasureText("W", font), four = chart.MeasureText("WWWW", font);
				Assert.True(one.Width > 0 && one.Height > 0);
				// More than twice, not four times, allows for fixed padding around the text.
				Assert.True(four.Width > 2 * one.Width);
				Assert.Equal(one.Height, four.Height);
			});
		}
	}
}
