using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.ChartEditor
{
	internal partial class BarSeriesEditor : UserControl, ISeriesEditorBase
	{

		#region Private member variables

		private BarSeries m_bs = null;

		#endregion

		#region Public methods

		/// <summary>
		/// The series must not be null, because the controls are loaded from it right away.
		/// </summary>
		public BarSeriesEditor(BarSeries bs)
		{
			InitializeComponent();

			this.m_bs = bs;

			InvalidateControls();
		}

		#endregion

		#region Public properties

		public BarSeries Series
		{
			get { return m_bs; }
			// Setting a new series reloads every control, discarding edits not yet applied.
			set
			{
				this.m_bs = value;
				InvalidateControls();
			}
		}

		#endregion

		#region Private methods

		private void InvalidateControls()
		{
			//General
			this.checkBoxVisible.Checked = m_bs.Visible;
			this.checkBoxBlinkOnMouseOver.Checked = m_bs.BlinkOnMouseOver;
			this.checkBoxMouseInteraction.Checked = m_bs.MouseInteraction;
			// BarSeries keeps the width at 1 or more; the control's maximum is 100000.
			this.numericUpDownBarWidth.Value = m_bs.BarWidth;
			this.numericTextBoxBorderWidth.Text = m_bs.BorderWidth.ToString();
			this.colorSelectorBorderColor.Color = m_bs.BorderColor;

			this.fillEditor.Fill = m_bs.Fill;
			this.shadowEditor.Shadow = m_bs.Shadow;
			this.seriesTitleEditorTitle.Title = m_bs.Title;

			this.CopyToGrid();
		}

		private void CopyToGrid()
		{
			// Clearing first keeps reloads from appending duplicate rows.
			this.dataGridViewValues.Rows.Clear();

			BarSeriesValue[] values = m_bs.Values;

			for (int iii = 0; iii < values.Length; iii++)
			{
				object[] rowData = new object[3];

				rowData[0] = values[iii].X;
				rowData[1] = values[iii].Y;
				rowData[2] = values[iii].Text;

				this.dataGridViewValues.Rows.Add(rowData);
			}
		}

		#endregion

		#region ISeriesEditorBase Members

		void ISeriesEditorBase.ApplyProperties()
		{
			// Without a series there is nothing to write back; InvalidateControls, by contrast,
			// expects a non-null series.
			if (null == m_bs) return;

			//General
			m_bs.Visible = this.checkBoxVisible.Checked;
			m_bs.BlinkOnMouseOver = this.checkBoxBlinkOnMouseOver.Checked;
			m_bs.MouseInteraction = this.checkBoxMouseInteraction.Checked;
			m_bs.BarWidth = (int) this.numericUpDownBarWidth.Value;
			m_bs.BorderWidth = FormEditor.ParseFloat(this.numericTextBoxBorderWidth.Text);
			m_bs.BorderColor = this.colorSelectorBorderColor.Color;

			// Fill, shadow and title are written into the series' own objects.
			this.fillEditor.ApplyTo(m_bs.Fill);
			this.shadowEditor.ApplyTo(m_bs.Shadow);
			this.seriesTitleEditorTitle.Update(m_bs.Title);

			//apply values

			List<BarSeriesValue> valueList = new List<BarSeriesValue>();

			for (int iii = 0; iii < this.dataGridViewValues.Rows.Count; iii++)
			{
				System.Windows.Forms.DataGridViewRow row = this.dataGridViewValues.Rows[iii];

				// Rows with an empty or missing X or Y cell are dropped, including the grid's
				// blank new row, whose cell values are null. The text may be empty.
				if (true == ValidRow(row))
				{
					BarSeriesValue bsv = new BarSeriesValue();

					bsv.X = FormEditor.ParseDouble(row.Cells[0].Value.ToString());
					bsv.Y = FormEditor.ParseDouble(row.Cells[1].Value.ToString());
					bsv.Text = (null != row.Cells[2].Value) ? row.Cells[2].Value.ToString() : null;

					valueList.Add(bsv);
				}
			}

			// The series receives a fresh array sized to the valid rows only.
			m_bs.Values = valueList.ToArray();
		}

		#endregion

		#region Private methods

		private bool ValidRow(System.Windows.Forms.DataGridViewRow row)
		{
			// A row counts as valid only when the X and Y cells hold non-null values with
			// non-empty text.
			return (0 < row.Cells.Count)
				&& (null != row.Cells[0].Value)
				&& (0 < row.Cells[0].Value.ToString().Length)
				&& (null != row.Cells[1].Value)
				&& (0 < row.Cells[1].Value.ToString().Length);
		}

		#endregion

	}
}
