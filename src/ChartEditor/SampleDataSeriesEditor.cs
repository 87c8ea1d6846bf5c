using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.ChartEditor
{
	internal partial class SampleDataSeriesEditor : UserControl, ISeriesEditorBase
	{

		#region Private member variables

		private SampleDataSeries m_sds = null;

		#endregion

		#region Public methods

		/// <summary>
		/// The series must not be null, because the controls are loaded from it right away.
		/// </summary>
		public SampleDataSeriesEditor(SampleDataSeries sds)
		{
			InitializeComponent();

			this.m_sds = sds;

			InvalidateControls();
		}

		#endregion

		#region Public properties

		public SampleDataSeries Series
		{
			get { return m_sds; }
			// Setting a new series reloads every control, discarding edits not yet applied.
			set
			{
				this.m_sds = value;
				InvalidateControls();
			}
		}

		#endregion

		#region Private methods

		private void InvalidateControls()
		{
			//General
			this.checkBoxBlinkOnMouseOver.Checked = this.m_sds.BlinkOnMouseOver;

			this.lineStyleEditor.LineStyle = m_sds.LineStyle;
			this.checkBoxLineVisible.Checked = m_sds.LineVisible;
			this.checkBoxMouseInteraction.Checked = m_sds.MouseInteraction;

			this.CopyToGrid();

			this.pointStyleEditor.Style = m_sds.PointStyle;
			this.checkBoxPointsVisible.Checked = m_sds.PointsVisible;
			// The series keeps the level between 1 and 100, inside the control's 0 to 255 range.
			this.numericUpDownScrollModePointsKeepLevel.Value = (decimal) m_sds.ScrollModePointsKeepLevel;
			this.seriesTitleEditorTitle.Title = m_sds.Title;

			this.checkBoxVisible.Checked = m_sds.Visible;
		}

		private void CopyToGrid()
		{
			// Clearing first keeps reloads from appending duplicate rows.
			this.dataGridViewValues.Rows.Clear();

			// The sample arrays may be longer than PointCount; only the first PointCount samples
			// are data. The array read is the one of the current sample format.
			for (int iii = 0; iii < m_sds.PointCount; iii++)
			{
				object[] rowData = new object[1];

				if (m_sds.SampleFormat == SampleFormat.SingleFloat)
					rowData[0] = m_sds.SamplesSingle[iii];
				else
					rowData[0] = m_sds.SamplesDouble[iii];

				this.dataGridViewValues.Rows.Add(rowData);
			}
		}


		#endregion

		#region ISeriesEditorBase Members

		void ISeriesEditorBase.ApplyProperties()
		{
			// Without a series there is nothing to write back; InvalidateControls, by contrast,
			// expects a non-null series.
			if (null == m_sds) return;

			//General
			m_sds.BlinkOnMouseOver = this.checkBoxBlinkOnMouseOver.Checked;

			this.lineStyleEditor.ApplyTo(this.m_sds.LineStyle);
			m_sds.LineVisible = this.checkBoxLineVisible.Checked;
			m_sds.MouseInteraction = this.checkBoxMouseInteraction.Checked;

			//apply values

			List<double> sampleList = new List<double>();

			for (int iii = 0; iii < this.dataGridViewValues.Rows.Count; iii++)
			{
				System.Windows.Forms.DataGridViewRow row = this.dataGridViewValues.Rows[iii];

				// Rows with an empty or missing cell are dropped, including the grid's blank new
				// row, whose cell value is null.
				if (true == ValidRow(row))
					sampleList.Add(FormEditor.ParseDouble(row.Cells[0].Value.ToString()));
			}

			// The samples go to the array of the series' current sample format, since the other
			// array's setter throws on a format mismatch.
			if (m_sds.SampleFormat == SampleFormat.SingleFloat)
			{
				float[] samples = new float[sampleList.Count];

				for (int iii = 0; iii < samples.Length; iii++)
					samples[iii] = (float) sampleList[iii];

				m_sds.SamplesSingle = samples;
			}
			else
				m_sds.SamplesDouble = sampleList.ToArray();

			this.pointStyleEditor.ApplyTo(this.m_sds.PointStyle);
			m_sds.PointsVisible = this.checkBoxPointsVisible.Checked;

			// The control's maximum is 255, so the cast to byte cannot overflow; the series
			// clamps the value itself.
			m_sds.ScrollModePointsKeepLevel = (byte) this.numericUpDownScrollModePointsKeepLevel.Value;

			this.seriesTitleEditorTitle.Update(m_sds.Title);

			m_sds.Visible = this.checkBoxVisible.Checked;
		}

		#endregion

		#region Private methods

		private bool ValidRow(System.Windows.Forms.DataGridViewRow row)
		{
			// A row counts as valid only when its cell holds a non-null value with non-empty text.
			return (0 < row.Cells.Count)
				&& (null != row.Cells[0].Value)
				&& (0 < row.Cells[0].Value.ToString().Length);
		}


		#endregion

	}
}
