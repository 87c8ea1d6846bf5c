/*
 * Edits a working list of the chart's bands: the Chart setter copies the band references into
 * m_bands, a CurrencyManager binds that list to the list box, and ShowSelectedBand loads the
 * current band into the tab controls. Edits are written into the band objects themselves by SaveTo
 * when the selection moves away, or by Save when ApplyTo or Add runs. m_shownBand records which
 * band the controls hold, so a position change saves to the band being left rather than the one
 * newly selected. Adding and removing change only the working list until ApplyTo copies it into
 * the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;

namespace Arction.LightningChartBasic.ChartEditor
{
    internal partial class BandsEditor : UserControl
    {
        #region Fields

        private LightningChartBasic m_chart = null;
        private AxisY m_axisY = null;

        private CurrencyManager m_bandListManager = null;
        private List<Band> m_bands = new List<Band>();
        // The band whose values the controls currently show.
        private Band m_shownBand = null;

        #endregion

        #region Constructor

        public BandsEditor()
        {
            InitializeComponent();

            // The CurrencyManager for m_bands tracks the list box's current row; its
            // PositionChanged event is what gives the editor a chance to save before the shown
            // band changes.
            m_bandListManager = (CurrencyManager)BindingContext[m_bands];
            m_bandListManager.PositionChanged +=new EventHandler(m_bandListManager_PositionChanged);
            listBoxBands.DataSource = m_bands;
            // listBoxBands_Format overrides this display text for each row.
            listBoxBands.DisplayMember = "Title.Text";           
        }

        #endregion

        #region Properties

        public LightningChartBasic Chart
        {
            set
            {
                m_chart = value;
                // Requires a non-null chart; Refresh is needed because List<Band> raises no change
                // events for the list box.
                m_bands.Clear();
                for (int i = 0; i < m_chart.Bands.Count; i++) m_bands.Add(m_chart.Bands[i]);
                m_bandListManager.Refresh();
                ShowSelectedBand();
            }
        }

        public AxisY YAxis
        {
            set
            {
                m_axisY = value;
            }
        }

        #endregion

        #region Private Methods

        private void m_bandListManager_PositionChanged(object sender, EventArgs e)
        {
            // Saves only if the shown band differs from the new selection and is still in the
            // list, so a band just removed is not written to and a repeated event for the same
            // band does nothing.
            if (m_shownBand != null && m_shownBand != GetSelectedBand() && m_bands.Contains(m_shownBand))
                SaveTo(m_shownBand);
            ShowSelectedBand();
        }

        private void ShowSelectedBand()
        {
            Band band = GetSelectedBand();
            // With no selection the controls keep their old values and m_shownBand is unchanged.
            if (band != null)
            {
                checkBoxBehind.Checked = band.Behind;
                FormEditor.SetComboBoxValue(comboBoxBinding, band.Binding);
                checkBoxBlinkOnMouseOver.Checked = band.BlinkOnMouseOver;
                colorSelectorBorderColor.Color = band.BorderColor;
                numericTextBoxBorderWidth.Text = band.BorderWidth.ToString();
                fillEditor.Fill = band.Fill;
                checkBoxMouseInteraction.Checked = band.MouseInteraction;
                checkBoxMouseMove.Checked = band.MouseMove;
                checkBoxMouseResize.Checked = band.MouseResize;
                //title
                seriesTitleEditor.Title = band.Title;
                numericTextBoxValueBegin.Text = band.ValueBegin.ToString();
                numericTextBoxValueEnd.Text = band.ValueEnd.ToString();
                checkBoxVisible.Checked = band.Visible; 
                m_shownBand = band;
            }
        }

        public void ApplyTo(List<Band> value)
        {          
            // Saves the selected band first so pending control edits are not lost, then replaces
            // the caller's contents with the working list in the same order.
            Save();

            value.Clear();
            for (int i = 0; i < m_bands.Count; i++) value.Add(m_bands[i]);
        }

        private void Save()
        {
            Band band = GetSelectedBand();
            if (band != null)
            {
                SaveTo(band);

                m_bandListManager.Refresh();
            }
        }

        private void SaveTo(Band band)
        {
            band.Behind = checkBoxBehind.Checked;
            // Requires a selected combo item; its text, "XAxis" or "YAxis", is parsed by name into
            // AxisBinding.
            band.Binding = (AxisBinding)Enum.Parse(typeof(AxisBinding), comboBoxBinding.SelectedItem.ToString());
            band.BlinkOnMouseOver = checkBoxBlinkOnMouseOver.Checked;
            band.BorderColor = colorSelectorBorderColor.Color;
            band.BorderWidth = FormEditor.ParseFloat(numericTextBoxBorderWidth.Text);
            // Fill and title are written into the band's existing objects rather than replaced.
            fillEditor.ApplyTo(band.Fill);
            band.MouseInteraction = checkBoxMouseInteraction.Checked;
            band.MouseMove = checkBoxMouseMove.Checked;
            band.MouseResize = checkBoxMouseResize.Checked;
            //title
            seriesTitleEditor.Update(band.Title);
            band.ValueBegin = FormEditor.ParseDouble(numericTextBoxValueBegin.Text);
            band.ValueEnd = FormEditor.ParseDouble(numericTextBoxValueEnd.Text);
            band.Visible = checkBoxVisible.Checked;
        }

        private Band GetSelectedBand()
        {
            // Position is -1 when the list is empty.
            if (m_bandListManager.Position != -1)
                return (Band)m_bandListManager.List[m_bandListManager.Position];
            else
                return null;
        }

        #endregion

        #region Event Handlers

        private void listBoxBands_Format(object sender, ListControlConvertEventArgs e)
        {
            Band value = (Band)e.ListItem;
            // Each row reads as the Y axis title, then " | ", then the band title.
            e.Value = value.m_axisY.Title.Text + " | " + value.Title.Text;
        }

        private void listBoxBands_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedBand();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // At two or more bands the button disables itself instead of adding.
            if (m_bandListManager.Count >= 2)
            {
                buttonAdd.Enabled = false;
                return;
            }
            else
            {
                Save();
                // The new band is tied to the axis given through YAxis and becomes the selection,
                // which shows it in the controls.
                m_bands.Add(new Band(m_chart, m_axisY));
                m_bandListManager.Position = m_bandListManager.Count - 1;
                m_bandListManager.Refresh();
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Uses the count before removal; for example three bands leaves Add disabled, two
            // re-enables it.
            buttonAdd.Enabled = m_bandListManager.Count <= 2;

            int pos = m_bandListManager.Position;
            if(pos >= 0)
            {
                m_bandListManager.RemoveAt(pos);
                if(m_bandListManager.List.Count > 0)
                    m_bandListManager.Position = pos > 0 ? pos-1 : 0;
                
                m_bandListManager.Refresh();
                ShowSelectedBand();
            }          
        }
        #endregion


    }
}
