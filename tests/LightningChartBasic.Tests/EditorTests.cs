using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Arction.LightningChartBasic.ChartEditor;
using Arction.LightningChartBasic.Series;
using Xunit;

namespace Arction.LightningChartBasic.Tests
{
	public class EditorTests
	{
		private static T Get<T>(object owner, string name) { return Ui.Field<T>(owner, name); }

		/// <summary>Opens the dialog through EditChart and drives it from a timer, as a user would.</summary>
		private static void InEditor(LightningChartBasic chart, Action<FormEditor> body, Action<Form> dialog = null)
		{
			Exception error = null;
			List<string> messages = new List<string>();
			using (Timer driver = new Timer { Interval = 50 })
			using (Timer dialogs = new Timer { Interval = 50 })
			{
				driver.Tick += (s, e) =>
				{
					FormEditor editor = Application.OpenForms.OfType<FormEditor>().FirstOrDefault();
					if (editor == null) return;
					// Stopped first so the body runs only once, even if it pumps messages itself.
					driver.Stop();
					try { body(editor); }
					catch (Exception x) { error = x; }
					// Closing the editor is what lets EditChart return.
					if (!editor.IsDisposed) editor.Close();
				};
				dialogs.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is FormEditor)).ToList())
					{
						// Without a handler, any other modal form is recorded and closed. A
						// recorded form fails the test at the end.
						if (dialog != null) { dialog(f); continue; }
						messages.Add(f.Text + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
						f.Close();
					}
				};
				driver.Start();
				dialogs.Start();
				chart.EditChart();
			}
			if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			Assert.Empty(messages);
		}

		private static void Click(object owner, string button) { Get<Button>(owner, button).PerformClick(); }

		private static void EditCell(DataGridView grid, int row, int col, string text)
		{
			grid.CurrentCell = grid.Rows[row].Cells[col];
			// Going through BeginEdit and EndEdit commits the value the way typing into the cell
			// does.
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.EndEdit();
		}

		private static Control SelectSeries(FormEditor editor, SeriesBase series)
		{
			SeriesEditor se = Get<SeriesEditor>(editor, "seriesEditor");
			ListBox list = Get<ListBox>(se, "listBoxSeries");
			list.SelectedIndex = list.Items.IndexOf(series);
			Assert.NotEqual(-1, list.SelectedIndex);
			// Lets the selection change build the series' editor, which becomes the first control
			// of the container.
			Application.DoEvents();
			return Get<Panel>(se, "panelSeriesContainer").Controls[0];
		}

		private static void AddSeries(LightningChartBasic chart, out PointLineSeries pls, out BarSeries bars, out SampleDataSeries sds)
		{
			pls = new PointLineSeries(chart, chart.YAxes[0]);
			pls.AddPoints(new[] { new SeriesPoint { X = 1, Y = 2 }, new SeriesPoint { X = 3, Y = 4 } }, false);
			chart.PointLineSeries.Add(pls);
			bars = new BarSeries(chart, chart.YAxes[0]);
			bars.Values = new[] { new BarSeriesValue { X = 2, Y = 5, Text = "a" }, new BarSeriesValue { X = 4, Y = 6, Text = "b" } };
			chart.BarSeries.Add(bars);
			sds = new SampleDataSeries(chart, chart.YAxes[0]);
			sds.AddSamples(new double[] { 1, 2, 3 }, false);
			chart.SampleDataSeries.Add(sds);
			chart.Refresh();
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void EditChartWritesAxisLineColourAndBarValueOnlyOnApply(bool apply)
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries pls; BarSeries bars; SampleDataSeries sds;
				AddSeries(chart, out pls, out bars, out sds);
				double min = chart.YAxes[0].Minimum, max = chart.YAxes[0].Maximum;
				Color colour = pls.LineStyle.Color;

				InEditor(chart, editor =>
				{
					YAxisEditor axisEditor = Get<YAxisEditor>(editor, "yAxisEditor");
					Get<NumericTextBox>(axisEditor, "numericTextBoxMinimum").Text = "-7";
					Get<NumericTextBox>(axisEditor, "numericTextBoxMaximum").Text = "70";
					LineStyleEditor line = Get<LineStyleEditor>(SelectSeries(editor, pls), "lineStyleEditor");
					Get<ColorSelector>(line, "colorSelectorColor").Color = Color.FromArgb(200, 10, 20, 30);
					if (apply) Click(editor, "buttonApply");

					BarSeriesEditor barEditor = (BarSeriesEditor)SelectSeries(editor, bars);
					EditCell(Get<DataGridView>(barEditor, "dataGridViewValues"), 1, 1, "42");
					if (apply) Click(editor, "buttonApply");
					Click(editor, "buttonClose");
				});

				chart.Refresh();
				// Without Apply, Close discards every edit. With Apply, the edits are kept, and
				// applying twice must not duplicate any series.
				Assert.Equal(apply ? -7 : min, chart.YAxes[0].Minimum);
				Assert.Equal(apply ? 70 : max, chart.YAxes[0].Maximum);
				Assert.Equal(apply ? Color.FromArgb(200, 10, 20, 30) : colour, pls.LineStyle.Color);
				Assert.Equal(apply ? 42 : 6, bars.Values[1].Y);
				Assert.Equal(new[] { 2.0, 5 }, new[] { bars.Values[0].X, bars.Values[0].Y });
				Assert.Single(chart.PointLineSeries);
				Assert.Single(chart.BarSeries);
				Assert.Single(chart.SampleDataSeries);
			});
		}

		[Fact]
		public void SampleDataSeriesIsListedEditedAndRemovedThroughTheEditor()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries pls; BarSeries bars; SampleDataSeries sds;
				AddSeries(chart, out pls, out bars, out sds);

				InEditor(chart, editor =>
				{
					SampleDataSeriesEditor sdsEditor = (SampleDataSeriesEditor)SelectSeries(editor, sds);
					// Row 2, column 0 is the third sample, so 3 becomes 9.
					EditCell(Get<DataGridView>(sdsEditor, "dataGridViewValues"), 2, 0, "9");
					Click(editor, "buttonApply");
					// Apply edits the existing series in place rather than replacing it.
					Assert.Same(sds, Assert.Single(chart.SampleDataSeries));
					// Only the first PointCount values are stored samples.
					Assert.Equal(new double[] { 1, 2, 9 }, sds.SamplesDouble.Take(sds.PointCount));

					SelectSeries(editor, sds);
					Click(Get<SeriesEditor>(editor, "seriesEditor"), "buttonRemoveSeries");
					Click(editor, "buttonApply");
				});

				Assert.Empty(chart.SampleDataSeries);
				Assert.Same(pls, Assert.Single(chart.PointLineSeries));
				Assert.Same(bars, Assert.Single(chart.BarSeries));
			});
		}

		[Fact]
		public void AddedSeriesIsShownForEditingAndAppliedToChart()
		{
			Ui.WithChart(chart =>
			{
				PointLineSeries pls; BarSeries bars; SampleDataSeries sds;
				AddSeries(chart, out pls, out bars, out sds);

				InEditor(chart, editor =>
				{
					SeriesEditor se = Get<SeriesEditor>(editor, "seriesEditor");
					Click(se, "buttonAddSeries");
					BarSeriesEditor added = (BarSeriesEditor)Get<Panel>(se, "panelSeriesContainer").Controls[0];
					Assert.NotSame(bars, added.Series);
					Click(editor, "buttonApply");
				}, dialog =>
				{
					Get<RadioButton>(dialog, "radioButtonBarSeries").Checked = true;
					Click(dialog, "buttonOK");
				});

				Assert.Equal(2, chart.BarSeries.Count);
				// The added series is assigned to the first Y axis.
				Assert.Equal(0, chart.BarSeries[1].AssignYAxisIndex);
			});
		}

		[Theory]
		[InlineData("bandsEditor", "listBoxBands", "numericTextBoxValueEnd")]
		[InlineData("constantLinesEditor", "listBoxConstantLines", "numericTextBoxValue")]
		[InlineData("scrollBarEditor", "listBoxScrollBars", "numericTextBoxMaximum")]
		public void ListEditorKeepsTheEditsOfTheItemLeftForAnother(string page, string listBox, string textBox)
		{
			Ui.WithChart(chart =>
			{
				for (int i = 0; i < 2; i++)
				{
					chart.Bands.Add(new Band(chart, chart.YAxes[0]));
					chart.ConstantLines.Add(new ConstantLine(chart, chart.YAxes[0]));
					chart.ScrollBars.Add(new ScrollBar(chart));
				}
				chart.ScrollBars[1].Offset = new Point(-5, 0);

				InEditor(chart, editor =>
				{
					Control pageEditor = Get<Control>(editor, page);
					ListBox list = Get<ListBox>(pageEditor, listBox);
					// The number is typed with the current culture's group separator, so the box
					// must accept "1,000"-style input.
					Get<NumericTextBox>(pageEditor, textBox).Text = "1" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator + "000";
					// Leaving item 0 for item 1 must keep item 0's edit, so that Apply writes 1000
					// to item 0.
					list.SelectedIndex = 1;
					Application.DoEvents();
					Click(editor, "buttonApply");
					Click(pageEditor, "buttonRemove");
					Assert.True(Get<Button>(pageEditor, "buttonAdd").Enabled);
				});

				Assert.Equal(1000, page == "bandsEditor" ? chart.Bands[0].ValueEnd
					: page == "constantLinesEditor" ? chart.ConstantLines[0].Value : chart.ScrollBars[0].Maximum);
			});
		}
	}
}
