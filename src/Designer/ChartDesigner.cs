using System.Windows.Forms.Design;

namespace Arction.LightningChartBasic.Designer
{
	/// <summary>
	/// Designer named by the chart's Designer attribute.
	/// </summary>
	internal class ChartDesigner : ControlDesigner
	{
	}
}
