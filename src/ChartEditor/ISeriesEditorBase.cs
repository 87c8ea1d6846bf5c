using System.Windows.Forms;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Annotating;
using Arction.LightningChartBasic.ToolTips;
using Arction.LightningChartBasic.ChartEditor;
using Arction.LightningChartBasic.Calculation;

using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Axis;

namespace Arction.LightningChartBasic.ChartEditor
{
    /// <summary>
    /// Editor that holds property edits until ApplyProperties copies them to the series it edits.
    /// </summary>
    interface ISeriesEditorBase
    {
        /// <summary>
        /// Apply properties of the editor to series.
        /// </summary>
        void ApplyProperties();
    }
}
