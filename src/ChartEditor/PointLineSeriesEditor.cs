/*
 * Binds a point-line series to the editor's controls in both directions. InvalidateControls copies
 * the series' flags, line and point styles, title, scroll keep level and points into the
 * checkboxes, sub-editors, numeric box and grid, and ApplyProperties writes them back. The
 * constructor and the Series setter both refresh the controls from the series they receive. On
 * apply, grid rows missing an X or Y value are dropped, and the point array is replaced as a
 * whole.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.ChartEditor
{
    partial class PointLineSeriesEditor : UserControl, ISeriesEditorBase
    {

        #region Private member variables

        /// <summary>
        /// The series being edited; both the refresh path and the apply path read it.
        /// </summary>
        private PointLineSeries m_pls = null;

        #endregion

        #region Public methods

        public PointLineSeriesEditor(PointLineSeries pls)
        {
            InitializeComponent();

            this.m_pls = pls;

            InvalidateControls();
        }

        #endregion

        #region Public properties

        public PointLineSeries Series
        {
            get { return m_pls; }
            set
            {
                this.m_pls = value;
                InvalidateControls();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Only reads from the series and sets control state; nothing is written back until
        /// ApplyProperties runs.
        /// </summary>
        private void InvalidateControls()
        {
            //General
            this.checkBoxBlinkOnMouseOver.Checked = this.m_pls.BlinkOnMouseOver;

            this.lineStyleEditor.LineStyle = m_pls.LineStyle;
            this.checkBoxLineVisible.Checked = m_pls.LineVisible;
            this.checkBoxMouseInteraction.Checked = m_pls.MouseInteraction;

            this.CopyToGrid();

            this.pointStyleEditor.Style = m_pls.PointStyle;
            this.checkBoxPointsVisible.Checked = m_pls.PointsVisible;
            this.numericUpDownScrollModePointsKeepLevel.Value = (decimal) m_pls.ScrollModePointsKeepLevel;
            this.seriesTitleEditorTitle.Title = m_pls.Title;

            this.checkBoxVisible.Checked = m_pls.Visible;
        }

        /// <summary>
        /// Clearing first keeps repeated refreshes from stacking duplicate rows. Each point becomes
        /// one row, with X in column 0 and Y in column 1, the same order ApplyProperties reads
        /// back.
        /// </summary>
        private void CopyToGrid()
        {
            this.dataGridViewValues.Rows.Clear();

            for (int iii = 0; iii < m_pls.PointCount; iii++)
            {
                object[] rowData = new object[2];

                rowData[0] = m_pls.Points[iii].X;
                rowData[1] = m_pls.Points[iii].Y;

                this.dataGridViewValues.Rows.Add(rowData);
            }
        }


        #endregion

        #region ISeriesEditorBase Members

        void ISeriesEditorBase.ApplyProperties()
        {
            // With no series assigned, apply leaves everything unchanged.
            if (null == m_pls) return;

            //General
            m_pls.BlinkOnMouseOver = this.checkBoxBlinkOnMouseOver.Checked;

            this.lineStyleEditor.ApplyTo(this.m_pls.LineStyle);
            m_pls.LineVisible = this.checkBoxLineVisible.Checked;
            m_pls.MouseInteraction = this.checkBoxMouseInteraction.Checked;

            //apply values

            List<SeriesPoint> pointList = new List<SeriesPoint>();

            // When the grid allows adding rows, its empty new-row placeholder is counted here; its
            // cells have no values, so ValidRow rejects it.
            for (int iii = 0; iii < this.dataGridViewValues.Rows.Count; iii++)
            {
                System.Windows.Forms.DataGridViewRow row = this.dataGridViewValues.Rows[iii];

                if (true == ValidRow(row))
                {
                    SeriesPoint sp = new SeriesPoint();
                    
                    sp.X = FormEditor.ParseDouble(row.Cells[0].Value.ToString());
                    sp.Y = FormEditor.ParseDouble(row.Cells[1].Value.ToString());

                    pointList.Add(sp);
                }
            }

            // The new array is sized to the valid rows only; for example, five grid rows with one
            // blank Y cell give four points.
            this.m_pls.Points = new SeriesPoint[pointList.Count];

            pointList.CopyTo(this.m_pls.Points);

            this.pointStyleEditor.ApplyTo(this.m_pls.PointStyle);
            m_pls.PointsVisible = this.checkBoxPointsVisible.Checked;

            // The numeric box's 0 to 255 range keeps this cast within byte range.
            m_pls.ScrollModePointsKeepLevel = (byte) this.numericUpDownScrollModePointsKeepLevel.Value;

            this.seriesTitleEditorTitle.Update(m_pls.Title);

            m_pls.Visible = this.checkBoxVisible.Checked;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Checks only that both cells hold non-empty text, not that the text is a number; parsing
        /// is left to FormEditor.ParseDouble.
        /// </summary>
        private bool ValidRow(System.Windows.Forms.DataGridViewRow row)
        {
            return (0 < row.Cells.Count)
                && (null != row.Cells[0].Value)
                && (0 < row.Cells[0].Value.ToString().Length)
                && (null != row.Cells[1].Value)
                && (0 < row.Cells[1].Value.ToString().Length);
        }


        #endregion

    }
}
