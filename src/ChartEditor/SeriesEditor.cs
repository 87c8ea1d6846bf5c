/*
 * Lets a user edit the series attached to one Y axis: a list box on the left shows them, and a
 * panel on the right hosts a type-specific editor for the selected one. Setting YAxis copies the
 * matching series from the axis owner's four series lists into a private list that the list box
 * and a CurrencyManager share. Moving the manager's position swaps or refills the editor. Add and
 * Remove change only that private list, and nothing reaches the chart until ApplyToChart writes
 * the list back to the owner.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

#endregion

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class SeriesEditor : UserControl
    {
        /// <summary>
        /// The axis being edited; null until YAxis is set, and UpdateList then leaves the list
        /// empty.
        /// </summary>
        private AxisY m_axisY = null;
        private CurrencyManager m_seriesListManager = null;
        /// <summary>
        /// Working copy of the axis's series, edited here and only written to the chart by
        /// ApplyToChart.
        /// </summary>
        private List<SeriesBase> m_seriesList = new List<SeriesBase>();

        public SeriesEditor()
        {
            InitializeComponent();

            // The list box gets this same list as its DataSource, so it uses this same manager:
            // clicking a row moves Position, and setting Position selects a row.
            m_seriesListManager = (CurrencyManager) BindingContext[m_seriesList];
            m_seriesListManager.PositionChanged += new EventHandler(m_seriesListManager_PositionChanged);

            listBoxSeries.DataSource = m_seriesList;
            // The list box's Format handler replaces this text with a type prefix plus the title.
            listBoxSeries.DisplayMember = "Title.Text";
        }

        /// <summary>
        /// Runs on every selection change, including those made in code by UpdateList and the Add
        /// and Remove handlers.
        /// </summary>
        void m_seriesListManager_PositionChanged(object sender, EventArgs e)
        {
            ShowSelectedSeries();
        }

        /// <summary>
        /// Keeps at most one editor in the panel, always at index zero. If the existing editor
        /// already has the right type, its Series is swapped instead of building a new control. The
        /// type match is exact, so a type outside these four leaves the panel as it was.
        /// </summary>
        private void ShowSelectedSeries()
        {
            SeriesBase selSeries = GetSelectedSeries();

            if (selSeries == null)
            {
                panelSeriesContainer.Controls.Clear();
            }
            else
            {
                Type t = selSeries.GetType();
                // Read before any branch clears the panel, so it shows whether an editor is
                // already there to reuse.
                bool foundSeriesEditor = (0 < panelSeriesContainer.Controls.Count);

                if (t == typeof(BarSeries))
                {
                    // see if that editor is already displayed
                    if (foundSeriesEditor && typeof(BarSeriesEditor) == panelSeriesContainer.Controls[0].GetType())
                        ((BarSeriesEditor)(panelSeriesContainer.Controls[0])).Series = (BarSeries)selSeries;
                    else
                    {
                        panelSeriesContainer.Controls.Clear();
                        panelSeriesContainer.Controls.Add(new BarSeriesEditor((BarSeries)selSeries));
                    }
                }
                else if (t == typeof(PointLineSeries))
                {
                    // see if that editor is already displayed
                    if (foundSeriesEditor && typeof(PointLineSeriesEditor) == panelSeriesContainer.Controls[0].GetType())
                        ((PointLineSeriesEditor)(panelSeriesContainer.Controls[0])).Series = (PointLineSeries)selSeries;
                    else
                    {
                        panelSeriesContainer.Controls.Clear();
                        panelSeriesContainer.Controls.Add(new PointLineSeriesEditor((PointLineSeries)selSeries));
                    }
                }
                else if (t == typeof(FreeformPointLineSeries))
                {
                    // see if that editor is already displayed
                    if (foundSeriesEditor && typeof(FreeformPointLineSeriesEditor) == panelSeriesContainer.Controls[0].GetType())
                        ((FreeformPointLineSeriesEditor)(panelSeriesContainer.Controls[0])).Series = (FreeformPointLineSeries)selSeries;
                    else
                    {
                        panelSeriesContainer.Controls.Clear();
                        panelSeriesContainer.Controls.Add(new FreeformPointLineSeriesEditor((FreeformPointLineSeries)selSeries));
                    }
                }
                else if (t == typeof(SampleDataSeries))
                {
                    // see if that editor is already displayed
                    if (foundSeriesEditor && typeof(SampleDataSeriesEditor) == panelSeriesContainer.Controls[0].GetType())
                        ((SampleDataSeriesEditor)(panelSeriesContainer.Controls[0])).Series = (SampleDataSeries)selSeries;
                    else
                    {
                        panelSeriesContainer.Controls.Clear();
                        panelSeriesContainer.Controls.Add(new SampleDataSeriesEditor((SampleDataSeries)selSeries));
                    }
                }
            }
        }

        /// <summary>
        /// Removes from the owner's four series lists every series whose m_axisY is axy. A null
        /// list is skipped.
        /// </summary>
        public void RemoveAxesSeriesFromAxisChart(AxisY axy)
        {
            // pointlines
            if (axy.m_owner.PointLineSeries != null)
            {
                // After a RemoveAt, i is stepped back so the item that slid into slot i is checked
                // too. For example, with [A, B, C] where A and B use axy: i=0 removes A, i drops
                // to -1 and then returns to 0, so B is found and removed.
                for (int i = 0; i < axy.m_owner.PointLineSeries.Count; i++)
                {
                    PointLineSeries pls = axy.m_owner.PointLineSeries[i];

                    if (pls.m_axisY == axy)
                    {
                        axy.m_owner.PointLineSeries.RemoveAt(i);
                        i--;
                    }
                }
            }

            if (axy.m_owner.FreeformPointLineSeries != null)
            {
                // free-formlines
                for (int i = 0; i < axy.m_owner.FreeformPointLineSeries.Count; i++)
                {
                    FreeformPointLineSeries pls = axy.m_owner.FreeformPointLineSeries[i];

                    if (pls.m_axisY == axy)
                    {
                        axy.m_owner.FreeformPointLineSeries.RemoveAt(i);
                        i--;
                    }
                }

            }

            if (axy.m_owner.BarSeries != null)
            {
                // barseries
                for (int i = 0; i < axy.m_owner.BarSeries.Count; i++)
                {
                    BarSeries bs = axy.m_owner.BarSeries[i];

                    if (bs.m_axisY == axy)
                    {
                        axy.m_owner.BarSeries.RemoveAt(i);
                        i--;
                    }
                }
            }

            if (axy.m_owner.SampleDataSeries != null)
            {
                // sampledataseries
                for (int i = 0; i < axy.m_owner.SampleDataSeries.Count; i++)
                {
                    SampleDataSeries sds = axy.m_owner.SampleDataSeries[i];

                    if (sds.m_axisY == axy)
                    {
                        axy.m_owner.SampleDataSeries.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        public AxisY YAxis
        {
            set
            {
                // Assigning the same axis again does not reload the list, so unapplied edits
                // survive.
                if (m_axisY != value)
                {
                    m_axisY = value;
                    UpdateList();
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the owner's series in the order point-line, freeform, bar, sample
        /// data, keeping only those whose m_axisY is this axis. It then restores the earlier
        /// selection when that series is still present.
        /// </summary>
        private void UpdateList()
        {
            // Captured before Clear, since afterwards the manager no longer holds that series.
            SeriesBase selected = GetSelectedSeries();

            m_seriesList.Clear();
            // Dropped so the old editor cannot stay bound to a series from the previous axis.
            panelSeriesContainer.Controls.Clear();

            if (m_axisY == null)
                return;

            foreach (PointLineSeries pls in m_axisY.m_owner.PointLineSeries)
            {
                if (pls.m_axisY == m_axisY)
                    m_seriesList.Add(pls);
            }

            foreach (FreeformPointLineSeries pls in m_axisY.m_owner.FreeformPointLineSeries)
            {
                if (pls.m_axisY == m_axisY)
                    m_seriesList.Add(pls);
            }

            foreach (BarSeries bs in m_axisY.m_owner.BarSeries)
            {
                if (bs.m_axisY == m_axisY)
                    m_seriesList.Add(bs);
            }

            foreach (SampleDataSeries sds in m_axisY.m_owner.SampleDataSeries)
            {
                if (sds.m_axisY == m_axisY)
                    m_seriesList.Add(sds);
            }

            // List<T> raises no change events, so the list box only sees the Clear and Add calls
            // above after this Refresh; it must come before Position is set, or the list box is
            // asked to select an item it does not hold yet.
            m_seriesListManager.Refresh();

            // Selects the first row by default.
            if (0 < m_seriesList.Count)
                m_seriesListManager.Position = 0;

            // IndexOf gives -1 when the old selection is gone, so the check below keeps the first
            // row. For example, a previously selected series now at index 2 gives selIdx 2 and
            // Position 2.
            int selIdx = 0;
            if (selected != null)
                selIdx = m_seriesList.IndexOf(selected);

            if (0 <= selIdx && 0 < m_seriesList.Count)
                m_seriesListManager.Position = selIdx;
        }

        /// <summary>
        /// Commits edits in three steps. First the open editor writes its values into its series.
        /// Then every series of this axis is removed from the owner's lists. Finally each series in
        /// the working list is added back. A series removed here therefore disappears from the
        /// chart, and a re-added series goes to the end of its owner list.
        /// </summary>
        public void ApplyToChart()
        {
            // apply properties to given series from panel
            ISeriesEditorBase editor = null;

            // The panel's only child is taken to be a series editor implementing
            // ISeriesEditorBase.
            if (0 < panelSeriesContainer.Controls.Count)
                editor = (ISeriesEditorBase) panelSeriesContainer.Controls[0];

            if (editor != null)
                editor.ApplyProperties();

            // remove axes series from axis before updating
            RemoveAxesSeriesFromAxisChart(m_axisY);

            // update all series to chart
            foreach (SeriesBase serBase in m_seriesList)
            {
                // The IndexOf checks skip any series the owner list still holds, so none is added
                // twice. A series matching no type check is skipped.
                if (serBase.GetType() == typeof(PointLineSeries) && m_axisY.m_owner.PointLineSeries.IndexOf((PointLineSeries) serBase) == -1)
                    m_axisY.m_owner.PointLineSeries.Add((PointLineSeries) serBase);
                else
                {
                    if (serBase.GetType() == typeof(FreeformPointLineSeries) && m_axisY.m_owner.FreeformPointLineSeries.IndexOf((FreeformPointLineSeries) serBase) == -1)
                        m_axisY.m_owner.FreeformPointLineSeries.Add((FreeformPointLineSeries) serBase);
                    else
                    {
                        if (serBase.GetType() == typeof(BarSeries) && m_axisY.m_owner.BarSeries.IndexOf((BarSeries) serBase) == -1)
                            m_axisY.m_owner.BarSeries.Add((BarSeries) serBase);
                        else if (serBase.GetType() == typeof(SampleDataSeries) && m_axisY.m_owner.SampleDataSeries.IndexOf((SampleDataSeries) serBase) == -1)
                            m_axisY.m_owner.SampleDataSeries.Add((SampleDataSeries) serBase);

                    }
                }
            }

            m_seriesListManager.Refresh();
        }

        private void buttonAddSeries_Click(object sender, EventArgs e)
        {
            // The selector dialog is given the current axis. On OK its Series is appended here but
            // not added to the chart yet.
            FormSeriesSelector fss = new FormSeriesSelector(m_axisY);
            DialogResult dr = fss.ShowDialog();

            if (dr == DialogResult.OK)
            {
                m_seriesList.Add(fss.Series);
                // Refreshed first, so the list box holds the new item before it is selected.
                m_seriesListManager.Refresh();
                // Selects the new last row, which shows its editor through PositionChanged.
                m_seriesListManager.Position = m_seriesList.Count - 1;
            }
            else if (dr == DialogResult.Cancel)
                return;
            else
                MessageBox.Show(dr.ToString());
        }

        /// <summary>
        /// Position is -1 when the list is empty, so nothing is removed then.
        /// </summary>
        private void buttonRemoveSeries_Click(object sender, EventArgs e)
        {
            int pos = m_seriesListManager.Position;

            if (0 <= pos)
            {
                m_seriesList.RemoveAt(pos);
                // Refreshed first, so the manager does not look for the removed last item.
                m_seriesListManager.Refresh();

                // Selects the row above the removed one, or the new first row. For example,
                // removing at pos 2 selects 1, and removing at pos 0 selects 0.
                if (0 < m_seriesList.Count)
                    m_seriesListManager.Position = (0 < pos) ? pos - 1 : 0;
            }
        }

        /// <summary>
        /// Returns null when the manager has no current row, which is the case for an empty list.
        /// </summary>
        private SeriesBase GetSelectedSeries()
        {
            if (m_seriesListManager.Position != -1)
                return (SeriesBase)(m_seriesListManager.List[m_seriesListManager.Position]);
            else
                return null;
        }

        /// <summary>
        /// Format fires for each row because FormattingEnabled is set. For example, a BarSeries
        /// titled Sales is shown as "Bar | Sales". Other types keep the text from DisplayMember.
        /// </summary>
        private void listBoxSeries_Format(object sender, ListControlConvertEventArgs e)
        {
            Type t = e.ListItem.GetType();

            if (t == typeof(BarSeries))
            {
                e.Value = "Bar | " + ((BarSeries) e.ListItem).Title.Text;
            }
            else if (t == typeof(PointLineSeries))
            {
                e.Value = "Pointline | " + ((PointLineSeries)e.ListItem).Title.Text;
            }
            else if (t == typeof(FreeformPointLineSeries))
            {
                e.Value = "Freeformpointline | " + ((FreeformPointLineSeries)e.ListItem).Title.Text;
            }
            else if (t == typeof(SampleDataSeries))
            {
                e.Value = "Sampledata | " + ((SampleDataSeries)e.ListItem).Title.Text;
            }
        }
    }
}
