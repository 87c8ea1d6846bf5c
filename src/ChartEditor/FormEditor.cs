/*
 * Dialog for editing a LightningChartBasic chart. The constructor binds four Y-axis list boxes to
 * the chart's YAxes collection and hands the chart to the band, constant-line, scroll-bar and
 * overlay-label editors. FillFields then copies the X axis, legend box, title and zoom settings
 * from the chart into the controls. All four list boxes share one CurrencyManager, so choosing an
 * axis in any of them moves its Position, and the PositionChanged handler passes that AxisY to the
 * Y-axis, series, band and constant-line editors. The add and remove buttons change YAxes and
 * refuse to add when two or more axes already exist. Static helpers select combo box items by enum
 * name, format fonts as text, and parse numbers in the current culture, returning 0 on failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Axes;

namespace Arction.LightningChartBasic.ChartEditor
{
	internal partial class FormEditor : Form
	{
		#region Variables
		/// <summary>
		/// Chart being edited. Every Update method reads from it, and FillFields and
		/// UpdateYAxesLists return early while it is null.
		/// </summary>
		private LightningChartBasic m_chart;
		private TabControl tabControlAxisProperties;
		private TabPage tabPageXAxis;
		private TabPage tabPageYAxes;
		private Button buttonClose;
		private ListBox listBoxYAxes;
		private Button buttonRemoveYAxis;
		private Button buttonAddYAxis;
		private YAxisEditor yAxisEditor;
		private SplitContainer splitContainerYAxes;
		private CheckBox checkBoxAllowSeriesDragDrop;
		private Label label2;
		private NumericTextBox numericTextBoxAutoDivSeparationPercent;
		private Label label3;
		private CheckBox checkBoxAutoDivSpacing;
		private Label label4;
		private Label label9;
		private CheckBox checkBoxLabelsAutoFormat;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label10;
		private NumericUpDown numericUpDownXAxisThickness;
		private Label label11;
		private Label label12;
		private CheckBox checkBoxKeepDivisionCountOnRangeChange;
		private Label label13;
		private Button buttonLabelsFont;
		private Label label14;
		private Label label15;
		private TextBox textBoxLabelsNumberFormat;
		private ComboBox comboBoxLabelsPosition;
		private Label label16;
		private TextBox textBoxLabelsTimeFormat;
		private Label label17;
		private Label label18;
		private CheckBox checkBoxLabelsVisible;
		private Label label19;
		private NumericUpDown numericUpDownLabelsTickGap;
		private GroupBox groupBoxMajorDivision;
		private NumericUpDown numericUpDownMajorDivGridPatternScale;
		private NumericUpDown numericUpDownMajorDivCount;
		private ComboBox comboBoxMajorDivGridLineStyle;
		private Label label48;
		private Label label46;
		private Label label44;
		private Label label42;
		private CheckBox checkBoxMajorDivGridVisible;
		private Label label41;
		private NumericTextBox textBoxMajorDivisionValue;
		private Label label38;
		private Label label32;
		private CheckBox checkBoxMajorDivisionTickVisible;
		private Label label31;
		private NumericUpDown numericUpDownMajorDivTickStyleLineLength;
		private Label label30;
		private ComboBox comboBoxMajorDivTickStyleAlignment;
		private Label label33;
		private Label label20;
		private NumericTextBox numericTextBoxMaximum;
		private NumericTextBox numericTextBoxMinimum;
		private Label label21;
		private GroupBox groupBoxMinorDivision;
		private NumericUpDown numericUpDownMinorDivGridDivisionCount;
		private NumericUpDown numericUpDownMinorDivGridPatternScale;
		private ComboBox comboBoxMinorDivGridLineStyle;
		private Label label49;
		private Label label47;
		private Label label45;
		private Label label43;
		private CheckBox checkBoxMinorDivGridVisible;
		private Label label40;
		private ComboBox comboBoxMinorDivTickStyleAlignment;
		private Label label37;
		private Label label34;
		private CheckBox checkBoxMinorDivisionTickVisible;
		private Label label35;
		private NumericUpDown numericUpDownMinorDivisionTickStyleLineLength;
		private Label label36;
		private Label label22;
		private CheckBox checkBoxMouseDragSnapToDiv;
		private Label label23;
		private CheckBox checkBoxMouseScaling;
		private Label label24;
		private CheckBox checkBoxMouseScrolling;
		private NumericTextBox numericTextBoxPosition;
		private Label label25;
		private NumericTextBox numericTextBoxScrollingGap;
		private Label label26;
		private Label label27;
		private ComboBox comboBoxScrollMode;
		private NumericTextBox numericTextBoxSteppingInterval;
		private Label label28;
		private NumericTextBox numericTextBoxSweepingGap;
		private Label label29;
		private TabControl tabControlXAxisProperties;
		private TabPage tabPageGeneral;
		private TabPage tabPageDivisions;
		private TabPage tabPageTriggering;
		private Label label39;
		private ComboBox comboBoxTriggeringEdge;
		private GroupBox groupBoxStaticMajorGridOptions;
		private Label label50;
		private CheckBox checkBoxTriggeringStaticMajorGrixOptionsBehind;
		private Label label51;
		private Label label52;
		private NumericUpDown numericUpDownTriggeringStaticMajorXAxisGridOptionsDivCount;
		private ComboBox comboBoxTriggeringStaticMajorGridOptionsPattern;
		private Label label53;
		private NumericUpDown numericUpDownTriggeringStaticMajorGridOptionsPatternScale;
		private Label label54;
		private CheckBox checkBoxTriggeringStaticMajorGridOptionsVisible;
		private Label label55;
		private GroupBox groupBoxXAxisStaticMinorGridOptions;
		private CheckBox checkBoxTriggeringStaticMinorGridOptionsVisible;
		private Label label56;
		private NumericUpDown numericUpDownTriggeringStaticMinorGridOptionsPatternScale;
		private Label label57;
		private ComboBox comboBoxTriggeringStaticMinorGridOptionsPattern;
		private Label label58;
		private NumericUpDown numericUpDownTriggeringStaticMinorXAxisGridOptionsDivCount;
		private Label label59;
		private Label label60;
		private CheckBox checkBoxTriggeringStaticMinorGridOptionsBehind;
		private Label label61;
		private CheckBox checkBoxTriggeringActive;
		private Label label62;
		private NumericTextBox numericTextBoxTriggeringXPosition;
		private Label label63;
		private NumericTextBox numericTextBoxTriggeringLevel;
		private Label label64;
		private NumericUpDown numericUpDownTriggeringLineSeriesIndex;
		private Label label65;
		private ComboBox comboBoxTriggeringSeriesType;
		private Label label66;
		private TabPage tabPageUnits;
		private Label label79;
		private ComboBox comboBoxValueType;
		private Label label80;
		private ComboBox comboBoxVerticalAlign;
		private Label label81;
		private CheckBox checkBoxVisible;
		private GroupBox groupBoxLabels;
		private FontDialog fontDialog;
		private Button buttonApply;
		private TabPage tabPageSeriesEditor;
		private Label label83;
		private SeriesEditor seriesEditor;
		private SplitContainer splitContainer2;
		private TabPage tabPageLegendBox;
		private TabPage tabPageOverlayLabels;
		private TabPage tabPageChartGeneral;
		private FillEditor fillEditorLegendBox;
		private GroupBox groupBoxLegendBoxFillEditor;
		private ShadowEditor shadowEditorLegendBox;
		private Label label84;
		private Label label85;
		private NumericUpDown numericUpDownLegendBoxBorderWidth;
		private ComboBox comboBoxLegendBoxCategorization;
		private Label label86;
		private Label label87;
		private Label label88;
		private Button buttonLegendBoxCategoryFont;
		private Label label90;
		private Label label89;
		private Label label91;
		private Button buttonLegendBoxItemFont;
		private Label label92;
		private ComboBox comboBoxLegendBoxLayout;
		private Label label93;
		private NumericUpDown numericUpDownLegendBoxOffsetY;
		private Label label95;
		private NumericUpDown numericUpDownLegendBoxOffsetX;
		private Label label94;
		private ComboBox comboBoxLegendBoxPosition;
		private Label label96;
		private CheckBox checkBoxLegendBoxShowCheckboxes;
		private Label label99;
		private CheckBox checkBoxLegendBoxVisible;
		private Label label98;
		private CheckBox checkBoxLegendBoxUseSeriesTitlesColors;
		private Label label97;
		private ShadowEditor shadowEditorChartTitle;
		private FillEditor fillEditorChartTitle;
		private GroupBox groupBoxTitleFill;
		private GroupBox groupBoxChartTitle;
		private ComboBox comboBoxTitleAlign;
		private Label label100;
		private NumericTextBox numericTextBoxTitleAngle;
		private Label label101;
		private BorderEditor borderEditorChartTitleBorder;
		private Label label102;
		private Label label103;
		private TextBox textBoxChartTitleText;
		private Label label104;
		private CheckBox checkBoxChartTitleVisible;
		private NumericUpDown numericUpDownStackedYAxesGap;
		private Label label105;
		private GroupBox groupBoxChartZoom;
		private NumericTextBox numericTextBoxChartZoomFactor;
		private Label label106;
		private GroupBox groupBoxZoomRectLine;
		private ComboBox comboBoxChartZoomRectangleAntialiasing;
		private Label label107;
		private ComboBox comboBoxChartZoomRectangleLinePattern;
		private Label label108;
		private Label label109;
		private Label label110;
		private NumericUpDown numericUpDownChartZoomRectLineScale;
		private Label label111;
		private NumericTextBox numericTextBoxChartZoomRectLineWidth;
		private CheckBox checkBoxAutoApply;
		private TabPage tabPageTitle;
		private AxisTitleEditor axisTitleEditorTitle;
		private AxisTitleEditor axisTitleEditorUnits;
		private Label label1;
		private Button buttonChartTitleFont;
		private TabPage tabPageConstantLines;
		private TabPage tabPageBands;
		private TabPage tabPageScrollBar;
		private SplitContainer splitContainerBands;
		private ListBox listBoxBandsYAxes;
		private BandsEditor bandEditor;
		private ScrollBarEditor scrollBarEditor;
		private BandsEditor bandsEditor;
		private Label label67;
		private ListBox listBoxSeriesEditorYAxes;
		private Label label82;
		private ConstantLinesEditor constantLinesEditor;
		private SplitContainer splitContainerConstantLines;
		private Label label68;
		private ListBox listBoxConstantLinesYAxes;
		private OverlayLabelEditor overlayLabelEditor;
		private ColorSelector colorSelectorAxisColor;
		private ColorSelector colorSelectorLabelsColor;
		private ColorSelector colorSelectorMajorDivGridLineColor;
		private ColorSelector colorSelectorMajorDivisionTickColor;
		private ColorSelector colorSelectorMinorDivisionTickColor;
		private ColorSelector colorSelectorMinorDivGridLineColor;
		private ColorSelector colorSelectorTriggeringStaticMinorGridOptionsColor;
		private ColorSelector colorSelectorTriggeringStaticMajorXAxisGridOptionsColor;
		private ColorSelector colorSelectorLegendBoxItemColor;
		private ColorSelector colorSelectorLegendBoxCheckmarkColor;
		private ColorSelector colorSelectorLegendBoxCheckBoxColor;
		private ColorSelector colorSelectorLegendBoxCategoryColor;
		private ColorSelector colorSelectorLegendBoxBorderColor;
		private ColorSelector colorSelectorChartZoomRectLineColor;
		private ColorSelector colorSelectorChartTitleColor;
		private GroupBox groupBoxScaleNibsEditorXAxis;
		private ScaleNibsEditor scaleNibsEditorXAxis;
		private Label label69;
		private CheckBox checkBoxDivisionReduction;

		/// <summary>
		/// Defaults for the font fields. UpdateXAxis, UpdateLegendBox and UpdateGeneral overwrite
		/// the labels, legend category, legend item and chart title fonts with the chart's own Font
		/// objects. buttonLabelsFont_Click replaces the labels font with the font chosen in the
		/// dialog.
		/// </summary>
		private Font m_fontXAxisLabels = new Font(FontFamily.GenericSansSerif, 9f);
		private Font m_fontXAxisUnits = new Font(FontFamily.GenericSansSerif, 9f);
		private Font m_fontLegendBoxCategoryFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);
		private Font m_fontLegendBoxItemFont = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
		private Font m_fontChartTitle = new Font(FontFamily.GenericSansSerif, 12f);

		/// <summary>
		/// Created in the constructor with a 1000 ms interval; each Tick runs buttonApply_Click.
		/// </summary>
		private Timer m_timer = null;
		/// <summary>
		/// Position tracker for chart.YAxes taken from this form's BindingContext. listBoxYAxes,
		/// listBoxSeriesEditorYAxes, listBoxBandsYAxes and listBoxConstantLinesYAxes all bind the
		/// same list object through the same BindingContext, so they share this manager and stay on
		/// the same axis.
		/// </summary>
		private CurrencyManager m_YAxisManager = null;
		private IContainer components = null;
		#endregion


		#region Constructor (FormEditor)
		/// <summary>
		/// InitializeComponent has to run first so that the controls exist before they are filled
		/// and bound.
		/// </summary>
		internal FormEditor(LightningChartBasic chart)
		{
			InitializeComponent();

			// Stored before any binding, because the data sources, the sub-editors and FillFields
			// all read m_chart.
			m_chart = chart;

			// Fill Form fields with data.

			// Scroll modes.
			comboBoxScrollMode.Items.Clear();
			// Item texts have to match the ScrollMode names, ignoring case, for SetComboBoxValue
			// to select one later in UpdateXAxis.
			comboBoxScrollMode.Items.AddRange(new object[] { 
				"None", "Scrolling", "Stepping" });

			// Remove triggering tabs from the tab control
			// because Triggering can be enabled only for AxisX objects.
			tabControlXAxisProperties.TabPages.Remove(tabPageTriggering);

			// Remove overlay labels tab from the tab control
			tabControlAxisProperties.TabPages.Remove(tabPageOverlayLabels);

			// Bind Y Axes to list boxes.
			m_YAxisManager = (CurrencyManager)this.BindingContext[m_chart.YAxes];
			// A change of the selected Y axis reaches this handler whether it comes from any of
			// the four list boxes or from code setting Position.
			m_YAxisManager.PositionChanged += new EventHandler(m_YAxisManager_PositionChanged);

			listBoxYAxes.DataSource = m_chart.YAxes;
			// DisplayMember is a property path, so each row shows the axis's Title.Text.
			listBoxYAxes.DisplayMember = "Title.Text";

			listBoxSeriesEditorYAxes.DataSource = m_chart.YAxes;
			listBoxSeriesEditorYAxes.DisplayMember = "Title.Text";

			listBoxBandsYAxes.DataSource = m_chart.YAxes;
			listBoxBandsYAxes.DisplayMember = "Title.Text";

			listBoxConstantLinesYAxes.DataSource = m_chart.YAxes;
			listBoxConstantLinesYAxes.DisplayMember = "Title.Text";

			// Bind chart data to bandsEditor widget.
			bandsEditor.Chart = m_chart;

			// Bind chart data to constantLinesEditor widget.
			constantLinesEditor.Chart = m_chart;

			// Bind chart data to scrollBarEditor widget.
			scrollBarEditor.Chart = m_chart;


			// Fill axis tab & other data in GUI.
			FillFields();

			// Update list boxes.
			m_YAxisManager_PositionChanged(null, null);


			// Initialize timer.
			m_timer = new Timer();
			// One tick per second. Tick reuses the Apply button handler, so automatic and manual
			// apply share one code path.
			m_timer.Interval = 1000;
			m_timer.Tick += new EventHandler(m_timer_Tick);
		}
		#endregion


		#region YAxes list

		// Need this when selecting a new list item.
		void m_YAxisManager_PositionChanged(object sender, EventArgs e)
		{
			// Position is -1 when YAxes is empty. In that case all four editors get null instead
			// of indexing the list.
			if (m_YAxisManager.Position != -1)
			{
				// List[Position] is the axis selected in the shared list boxes. For example, with
				// two axes and the second one selected, Position is 1 and List[1] is passed on.
				AxisY axis = (AxisY)m_YAxisManager.List[m_YAxisManager.Position];

				// The same AxisY goes to all four editors, so the Y axis, series, bands and
				// constant lines tabs edit the same axis.
				yAxisEditor.Axis = axis;
				seriesEditor.YAxis = axis;
				bandsEditor.YAxis = axis;
				constantLinesEditor.YAxis = axis;
			}
			else
			{
				yAxisEditor.Axis = null;
				seriesEditor.YAxis = null;
				bandsEditor.YAxis = null;
				constantLinesEditor.YAxis = null;
			}
		}
		#endregion

		#region m_timer_Tick
		/// <summary>
		/// Passes a null sender and null args, so buttonApply_Click must not depend on them.
		/// </summary>
		private void m_timer_Tick(object sender, EventArgs e)
		{
			// Automatically call Apply.
			buttonApply_Click(null, null);
		}
		#endregion



		#region SetComboBoxValue (static)
		/// <summary>
		/// Selects the item whose text equals the enum value's name, ignoring case by applying
		/// ToUpper to both sides. For example, a value named Stepping matches the item "Stepping"
		/// at index 2 of comboBoxScrollMode. If texts repeat, the first match wins.
		/// </summary>
		internal static bool SetComboBoxValue(ComboBox cb, Enum enumValue)
		{
			string valueAsString = enumValue.ToString().ToUpper();

			// Iterate values and compare them as strings.
			for (int i = 0; i < cb.Items.Count; i++)
				if (cb.Items[i].ToString().ToUpper() == valueAsString)
				{
					cb.SelectedIndex = i;
					return true;
				}

			// No item matched, so the combo box shows no selection rather than a stale choice, and
			// the caller gets false.
			cb.SelectedIndex = -1;
			return false;
		}
		#endregion

        #region FontAsString
        /// <summary>
        /// Builds a font button caption from the family name and the size in the font's unit; a
        /// 9-point font gives the family name followed by " 9". Size.ToString uses the current
        /// culture, so a fractional size such as 9.75 may show a comma as its separator.
        /// </summary>
        internal static string FontAsString(Font font)
        {
            return font.FontFamily.Name + " " + font.Size.ToString();
        }
        #endregion

        #region ParseFloat
        /// <summary>
        /// Parse float value from string. Returns 0.0f if not valid.
        /// </summary>
        public static float ParseFloat(string str)
        {
            // TryParse sets val to 0 on failure, so invalid, empty or null input returns 0.0f.
            // Parsing follows the current culture, matching the culture-dependent ToString used
            // when filling the text boxes.
            float val = 0.0f;
            float.TryParse(str, out val);

            return val;
        }
        #endregion

        #region ParseDouble
        /// <summary>
        /// Parse double value from string. Returns 0.0 if not valid.
        /// </summary>
        public static double ParseDouble(string str)
        {
            // Same rule as ParseFloat: "abc" or "" yields 0.0, so a caller cannot tell bad input
            // from a real zero.
            double val = 0.0;
            double.TryParse(str, out val);

            return val;
        }
        #endregion

        #region ParseUlong
        /// <summary>
        /// Parse unsigned long value from string. Returns 0 if not valid.
        /// </summary>
        public static ulong ParseUlong(string str)
        {
            ulong val = 0;
            // Integer allows surrounding whitespace and a leading sign, and AllowThousands accepts
            // group separators, so in a culture that groups with commas "1,000" gives 1000. A
            // negative number such as "-5", or a value above ulong.MaxValue, fails and returns 0.
            ulong.TryParse(str, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out val);

            return val;
        }
        #endregion

	}

}


//
//
// FIELDS ------------------------------------------------------
//
//

namespace Arction.LightningChartBasic.ChartEditor
{
	internal partial class FormEditor
	{
		#region UpdateYAxesLists
		/// <summary>
		/// With adding true, this moves the selection to the last YAxes entry (Count 2 selects
		/// index 1), so an appended axis becomes current and PositionChanged passes it to the
		/// editors. Refresh then makes the bound list boxes re-read YAxes so that added or removed
		/// entries show up.
		/// </summary>
		public void UpdateYAxesLists(bool adding)
		{
			// Before a chart is set there is no list to refresh.
			if (m_chart == null) return;

			// Add or Remove?
			if (adding)
				m_YAxisManager.Position = (m_YAxisManager.List.Count - 1);

			// Update the list box
		    m_YAxisManager.Refresh();
		}
		#endregion

		#region FillFields
		/// <summary>
		/// Copies the chart's state into every tab. The constructor calls this before pushing the
		/// first selected Y axis to the editors, and UpdateYAxesLists(false) here only refreshes
		/// the lists without moving the selection.
		/// </summary>
		private void FillFields()
		{
			if (m_chart == null) return;

			UpdateXAxis();
			UpdateYAxesLists(false);
			UpdateLegendBox();
			UpdateOverlayLabels();
			UpdateGeneral();
			UpdateBands();
			UpdateConstantLines();
			UpdateScrollBars();
		}

		#region UpdateXAxis
		/// <summary>
		/// Copies each XAxis property into its control. NumericUpDown.Value throws
		/// ArgumentOutOfRangeException for values outside the control's Minimum and Maximum, so the
		/// designer ranges have to cover chart values such as AxisThickness and the division
		/// counts. Enum properties go through SetComboBoxValue, so a name missing from a combo box
		/// leaves that box unselected.
		/// </summary>
		private void UpdateXAxis() 
		{
			checkBoxAllowSeriesDragDrop.Checked = m_chart.XAxis.AllowSeriesDragDrop;
			numericTextBoxAutoDivSeparationPercent.Text = m_chart.XAxis.AutoDivSeparationPercent.ToString();
			checkBoxAutoDivSpacing.Checked = m_chart.XAxis.AutoDivSpacing;
			checkBoxLabelsAutoFormat.Checked = m_chart.XAxis.AutoFormatLabels;
			colorSelectorAxisColor.Color = m_chart.XAxis.AxisColor;
			numericUpDownXAxisThickness.Value = (decimal)m_chart.XAxis.AxisThickness;
			checkBoxKeepDivisionCountOnRangeChange.Checked = m_chart.XAxis.KeepDivCountOnRangeChange;
            checkBoxDivisionReduction.Checked = m_chart.XAxis.DivisionReduction;
			colorSelectorLabelsColor.Color = m_chart.XAxis.LabelsColor;
			// The working field holds the chart's Font object itself, and the button shows it as
			// text.
			m_fontXAxisLabels = m_chart.XAxis.LabelsFont;
			buttonLabelsFont.Text = FontAsString(m_fontXAxisLabels);
			textBoxLabelsNumberFormat.Text = m_chart.XAxis.LabelsNumberFormat;
			// Arction.LightningChartBasic.Axes.LabelsPosition.
			SetComboBoxValue(comboBoxLabelsPosition, m_chart.XAxis.LabelsPosition);
			textBoxLabelsTimeFormat.Text = m_chart.XAxis.LabelsTimeFormat;
			checkBoxLabelsVisible.Checked = m_chart.XAxis.LabelsVisible;
			numericUpDownLabelsTickGap.Value = (decimal)m_chart.XAxis.LabelTicksGap;
			// Double values go into NumericTextBox controls through current-culture ToString, the
			// same culture the Parse helpers here use.
			textBoxMajorDivisionValue.Text  = m_chart.XAxis.MajorDiv.ToString();
			numericUpDownMajorDivCount.Value = m_chart.XAxis.MajorDivCount;
			// Arction.LightningChartBasic.Axes.Alignment.
			SetComboBoxValue(comboBoxMajorDivTickStyleAlignment, m_chart.XAxis.MajorDivTickStyle.Alignment);
			colorSelectorMajorDivisionTickColor.Color = m_chart.XAxis.MajorDivTickStyle.Color;
			numericUpDownMajorDivTickStyleLineLength.Value = (decimal)m_chart.XAxis.MajorDivTickStyle.LineLength;
			checkBoxMajorDivisionTickVisible.Checked = m_chart.XAxis.MajorDivTickStyle.Visible;
			// Arction.LightningChartBasic.Styles
			colorSelectorMajorDivGridLineColor.Color = m_chart.XAxis.MajorGrid.Color;
			// Arction.LightningChartBasic.Styles
			SetComboBoxValue(comboBoxMajorDivGridLineStyle,m_chart.XAxis.MajorGrid.Pattern); // Patterns.
			numericUpDownMajorDivGridPatternScale.Value = (decimal)m_chart.XAxis.MajorGrid.PatternScale;
			checkBoxMajorDivGridVisible.Checked = m_chart.XAxis.MajorGrid.Visible;
			numericTextBoxMaximum.Text = m_chart.XAxis.Maximum.ToString();
			numericTextBoxMinimum.Text = m_chart.XAxis.Minimum.ToString();
			numericUpDownMinorDivGridDivisionCount.Value = m_chart.XAxis.MinorDivCount;
			// Arction.LightningChartBasic.Axes.Alignment.
			SetComboBoxValue(comboBoxMinorDivTickStyleAlignment, m_chart.XAxis.MinorDivTickStyle.Alignment);
			colorSelectorMinorDivisionTickColor.Color = m_chart.XAxis.MinorDivTickStyle.Color;
			numericUpDownMinorDivisionTickStyleLineLength.Value = (decimal)m_chart.XAxis.MinorDivTickStyle.LineLength;
			checkBoxMinorDivisionTickVisible.Checked = m_chart.XAxis.MinorDivTickStyle.Visible;
			// Arction.LightningChartBasic.Styles
			colorSelectorMinorDivGridLineColor.Color = m_chart.XAxis.MinorGrid.Color;
			// Arction.LightningChartBasic.Styles
			SetComboBoxValue(comboBoxMinorDivGridLineStyle, m_chart.XAxis.MinorGrid.Pattern);
			numericUpDownMinorDivGridPatternScale.Value = (decimal)m_chart.XAxis.MinorGrid.PatternScale;
			checkBoxMinorDivGridVisible.Checked = m_chart.XAxis.MinorGrid.Visible;
			checkBoxMouseDragSnapToDiv.Checked = m_chart.XAxis.MouseDragSnapToDiv;
			checkBoxMouseScaling.Checked = m_chart.XAxis.MouseScaling;
			checkBoxMouseScrolling.Checked = m_chart.XAxis.MouseScrolling;
			numericTextBoxPosition.Text = m_chart.XAxis.Position.ToString();
			// Composite settings go to dedicated editor controls as whole objects instead of being
			// spread across fields here.
			scaleNibsEditorXAxis.ScaleNibs = m_chart.XAxis.ScaleNibs;
			numericTextBoxScrollingGap.Text = m_chart.XAxis.ScrollingGap.ToString();
			// Matches against the three names added in the constructor.
			SetComboBoxValue(comboBoxScrollMode, m_chart.XAxis.ScrollMode);
			numericTextBoxSteppingInterval.Text = m_chart.XAxis.SteppingInterval.ToString();
			numericTextBoxSweepingGap.Text = m_chart.XAxis.SweepingGap.ToString();
			axisTitleEditorTitle.Title = m_chart.XAxis.Title;
			axisTitleEditorUnits.Title = m_chart.XAxis.Units;
			SetComboBoxValue(comboBoxValueType, m_chart.XAxis.ValueType);
			SetComboBoxValue(comboBoxVerticalAlign, m_chart.XAxis.VerticalAlign);
			checkBoxVisible.Checked = m_chart.XAxis.Visible;
		}
		#endregion

		#region UpdateLegendBox
		/// <summary>
		/// Follows the UpdateXAxis pattern for the legend box: colors, fonts and enums by name.
		/// BorderWidth and Offset.X and Offset.Y are cast to decimal, so the NumericUpDown ranges
		/// have to allow those values.
		/// </summary>
		private void UpdateLegendBox() 
		{
			colorSelectorLegendBoxBorderColor.Color = m_chart.LegendBox.BorderColor;
			numericUpDownLegendBoxBorderWidth.Value = (decimal)m_chart.LegendBox.BorderWidth;
			SetComboBoxValue(comboBoxLegendBoxCategorization, m_chart.LegendBox.Categorization);
			colorSelectorLegendBoxCategoryColor.Color = m_chart.LegendBox.CategoryColor;
			m_fontLegendBoxCategoryFont = m_chart.LegendBox.CategoryFont;
			buttonLegendBoxCategoryFont.Text = FontAsString(m_fontLegendBoxCategoryFont);
			colorSelectorLegendBoxCheckBoxColor.Color = m_chart.LegendBox.CheckBoxColor;
			colorSelectorLegendBoxCheckmarkColor.Color = m_chart.LegendBox.CheckMarkColor;
			fillEditorLegendBox.Fill = m_chart.LegendBox.Fill;
			colorSelectorLegendBoxItemColor.Color = m_chart.LegendBox.ItemColor;
			m_fontLegendBoxItemFont = m_chart.LegendBox.ItemFont;
			buttonLegendBoxItemFont.Text = FontAsString(m_fontLegendBoxItemFont);
			SetComboBoxValue(comboBoxLegendBoxLayout, m_chart.LegendBox.Layout);
			numericUpDownLegendBoxOffsetX.Value = (decimal)m_chart.LegendBox.Offset.X;
			numericUpDownLegendBoxOffsetY.Value = (decimal)m_chart.LegendBox.Offset.Y;
			SetComboBoxValue(comboBoxLegendBoxPosition, m_chart.LegendBox.Position);
			shadowEditorLegendBox.Shadow = m_chart.LegendBox.Shadow;
			checkBoxLegendBoxShowCheckboxes.Checked = m_chart.LegendBox.ShowCheckboxes;
			checkBoxLegendBoxUseSeriesTitlesColors.Checked = m_chart.LegendBox.UseSeriesTitlesColors;
			checkBoxLegendBoxVisible.Checked = m_chart.LegendBox.Visible;
		}
		#endregion

		#region UpdateGeneral
		/// <summary>
		/// Fills the chart-wide settings: the stacked Y-axes gap, the chart title and the zoom
		/// rectangle line. The title angle, zoom factor and line width use current-culture
		/// ToString, like the axis fields.
		/// </summary>
		private void UpdateGeneral()
		{
			numericUpDownStackedYAxesGap.Value = (decimal)m_chart.StackedYAxesGap;
			shadowEditorChartTitle.Shadow = m_chart.Title.Shadow;
			SetComboBoxValue(comboBoxTitleAlign, m_chart.Title.Align);
			numericTextBoxTitleAngle.Text = m_chart.Title.Angle.ToString();
			borderEditorChartTitleBorder.Border = m_chart.Title.Border;
			colorSelectorChartTitleColor.Color = m_chart.Title.Color;
			fillEditorChartTitle.Fill = m_chart.Title.Fill;
			m_fontChartTitle = m_chart.Title.Font;
			buttonChartTitleFont.Text = FontAsString(m_fontChartTitle);
			textBoxChartTitleText.Text = m_chart.Title.Text;

			checkBoxChartTitleVisible.Checked = m_chart.Title.Visible;
			numericTextBoxChartZoomFactor.Text = m_chart.ZoomFactor.ToString();
			SetComboBoxValue(comboBoxChartZoomRectangleAntialiasing, m_chart.ZoomRectLine.AntiAliasing);
			colorSelectorChartZoomRectLineColor.Color = m_chart.ZoomRectLine.Color;
			// Arction.LightningChartBasic.Styles.Patterns.
			SetComboBoxValue(comboBoxChartZoomRectangleLinePattern,m_chart.ZoomRectLine.Pattern);
			numericUpDownChartZoomRectLineScale.Value = (decimal)m_chart.ZoomRectLine.PatternScale;
			numericTextBoxChartZoomRectLineWidth.Text = m_chart.ZoomRectLine.Width.ToString();
		}
		#endregion

		#region UpdateOverlayLabels
		/// <summary>
		/// Overlay labels are edited entirely inside overlayLabelEditor, which only needs the
		/// chart. Its tab is removed in the constructor, but the editor still gets the chart.
		/// </summary>
		private void UpdateOverlayLabels()
		{
			overlayLabelEditor.Chart = m_chart;
		}
		#endregion

		#region UpdateBands
		/// <summary>
		/// The bands, constant lines and scroll bar editors take the chart the same way. The Y axis
		/// they work on comes separately from m_YAxisManager_PositionChanged.
		/// </summary>
		private void UpdateBands()
		{
			bandsEditor.Chart = m_chart;
		}
		#endregion

		#region UpdateConstantLines
		private void UpdateConstantLines()
		{
			constantLinesEditor.Chart = m_chart;
		}
		#endregion

		#region UpdateScrollBars
		private void UpdateScrollBars()
		{
			scrollBarEditor.Chart = m_chart;
		}
		#endregion

		#endregion

	}
}
//
//
// COMPONENTS --------------------------------------------------
//
//

namespace Arction.LightningChartBasic.ChartEditor
{
	internal partial class FormEditor
	{
		#region buttonClose_Click
		/// <summary>
		/// Closes the form without calling buttonApply_Click first.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region buttonAddYAxis
		/// <summary>
		/// Adds a Y axis only while fewer than two exist. With one item, a new axis is made, the
		/// list refreshes to two and the button is disabled; with two or more, the handler only
		/// disables the button. The new AxisY is built with the chart as an argument and is not
		/// added to YAxes in this method; UpdateYAxesLists(true) then selects the last YAxes entry.
		/// </summary>
		private void buttonAddYAxis_Click(object sender, EventArgs e)
		{
			// !(2 > Count) means Count is 2 or more.
			if (!(2 > listBoxYAxes.Items.Count))
			{
				buttonAddYAxis.Enabled = false;
				return;
			}

			AxisY axis = new AxisY(m_chart, true);
			UpdateYAxesLists(true);
            // Count is read after the refresh, so it includes the new axis.
            if(listBoxYAxes.Items.Count<2)
			    buttonAddYAxis.Enabled = true;
            else
                 buttonAddYAxis.Enabled = false;
		}
		#endregion

		#region buttonRemoveYAxis
		/// <summary>
		/// Removes the selected Y axis and the series attached to it, then selects the entry above
		/// it. The axis goes through the currency manager's RemoveAt on the bound list and is also
		/// passed to YAxes.Remove. Any exception is shown in a message box instead of propagating.
		/// </summary>
		private void buttonRemoveYAxis_Click(object sender, EventArgs e)
		{
			try
			{
				// Position is -1 when no axis is selected; then nothing is removed, but the
				// selection is still reset to 0.
				int index = m_YAxisManager.Position;
				if (0 <= index)
				{
					AxisY axis = (AxisY)m_YAxisManager.List[index];
					m_YAxisManager.RemoveAt(index);
				    m_chart.YAxes.Remove(axis);

					// Series tab --> remove all series that have been attached to this axis!
					seriesEditor.RemoveAxesSeriesFromAxisChart(axis);
				}

				// Index must be >= 0 !!
				index = (0 < index ? index - 1 : 0);
				// Selects the previous index: removing index 2 selects 1, removing index 0 selects
				// 0, and -1 becomes 0.
				m_YAxisManager.Position = index;

				// Re-enables adding once fewer than two axes remain, the same limit
				// buttonAddYAxis_Click checks.
				buttonAddYAxis.Enabled = (listBoxYAxes.Items.Count < 2);
			}
			catch (Exception ex)
			{
				// Shows the full exception text, including the stack trace, with the handler name
				// as the caption.
				MessageBox.Show(ex.ToString(), "FormEditor.buttonRemoveYAxis_Click");
			}
		}
		#endregion

		#region buttonLabelsFont_Click
		/// <summary>
		/// Only an OK result replaces m_fontXAxisLabels and the button caption; Cancel leaves both
		/// unchanged.
		/// </summary>
		private void buttonLabelsFont_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == fontDialog.ShowDialog()) 
			{
				m_fontXAxisLabels = fontDialog.Font;
				buttonLabelsFont.Text = FontAsString(m_fontXAxisLabels);
			}
		}
		#endregion
	}
}
