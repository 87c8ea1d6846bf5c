using System.Windows.Forms;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.ChartEditor;

using Arction.LightningChartBasic.Series;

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
