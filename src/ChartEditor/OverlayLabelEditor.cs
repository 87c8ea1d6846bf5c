using System.Windows.Forms;

namespace Arction.LightningChartBasic.ChartEditor
{
	/// <summary>
	/// Page for the chart's overlay labels. FormEditor removes its tab and applies nothing from
	/// it, so the editor only keeps the chart it is given.
	/// </summary>
	internal class OverlayLabelEditor : UserControl
	{
		private LightningChartBasic m_chart = null;

		public OverlayLabelEditor()
		{
		}

		#region Properties

		public LightningChartBasic Chart
		{
			set
			{
				m_chart = value;
			}
		}

		#endregion
	}
}
