using System;
using Xunit;

namespace Arction.LightningChartBasic.Tests
{
	public class StartTests
	{
		[Theory]
		[InlineData(null)]
		[InlineData("ABCD-1234-MADE-UP")]
		public void ChartStartsInTrialModeAndDrawsFrames(string key)
		{
			// A null key and a made-up key must both leave the chart in trial mode, drawing frames
			// without errors.
			Ui.WithChart(chart =>
			{
				int frames = 0, errors = 0;
				chart.ChartDrawn += c => frames++;
				chart.ChartError += (type, text, details, c, source, time) => errors++;
				chart.Refresh();
				Ui.Pump(200);
				Assert.True(Ui.Field<bool>(chart, "m_bIsTrial"));
				Assert.NotNull(Ui.Field<object>(chart, "m_trialNag"));
				Assert.True(frames > 0);
				Assert.Equal(0, errors);
			}, key);
		}
	}
}
