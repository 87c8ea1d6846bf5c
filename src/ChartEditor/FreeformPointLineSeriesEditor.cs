/*
 * Provides a Windows Forms control that edits one freeform point-line series. The constructor or
 * the Series setter stores the series and calls InvalidateControls, which copies its flags, point
 * count limit, line, point and title styles into the controls and its points into an X/Y grid.
 * ApplyProperties, reached through ISeriesEditorBase, writes the controls back onto the same
 * series and rebuilds its point array from the grid rows. The m_ffpls field is the only state the
 * load and apply paths share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Arction.LightningChartBasic;
using Arction.LightningChartBasic.Series;


namespace Arction.LightningChartBasic.ChartEditor
{
    internal class FreeformPointLineSeriesEditor : UserControl, ISeriesEditorBase
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.TabControl tabControlPointLineSeriesProperties;
        private System.Windows.Forms.TabPage tabPageTitle;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.CheckBox checkBoxMouseInteraction;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox checkBoxBlinkOnMouseOver;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox checkBoxPointsVisible;
        private System.Windows.Forms.CheckBox checkBoxLineVisible;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TabPage tabPageLineStyle;
        private System.Windows.Forms.TabPage tabPagePointStyle;
        private System.Windows.Forms.ComboBox comboBoxMajorGridLineStyle;
        private System.Windows.Forms.NumericUpDown numericUpDownLineStylePatternScale;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.NumericUpDown numericUpDownPointCountLimit;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox checkBoxPointCountLimitEnabled;
        private System.Windows.Forms.Label label64;
        private SeriesTitleEditor seriesTitleEditor;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private PointStyleEditor pointStyleEditor;
        private LineStyleEditor lineStyleEditor;
        private System.Windows.Forms.TabPage tabPageValues;
        private System.Windows.Forms.DataGridView dataGridViewValues;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;

        /// <summary>
        /// Series being edited. Loading reads it and applying writes it in place; ApplyProperties
        /// returns without change while it is null.
        /// </summary>
        FreeformPointLineSeries m_ffpls = null;

        public FreeformPointLineSeriesEditor( FreeformPointLineSeries ffpls )
        {
            // The controls are created here, so this call must come before InvalidateControls,
            // which writes into them.
            InitializeComponent();
            this.m_ffpls = ffpls;
            this.InvalidateControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.tabControlPointLineSeriesProperties = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.checkBoxPointCountLimitEnabled = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.numericUpDownPointCountLimit = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.checkBoxMouseInteraction = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.checkBoxBlinkOnMouseOver = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxPointsVisible = new System.Windows.Forms.CheckBox();
            this.checkBoxLineVisible = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPageLineStyle = new System.Windows.Forms.TabPage();
            this.lineStyleEditor = new LineStyleEditor();
            this.tabPagePointStyle = new System.Windows.Forms.TabPage();
            this.pointStyleEditor = new PointStyleEditor();
            this.tabPageTitle = new System.Windows.Forms.TabPage();
            this.seriesTitleEditor = new SeriesTitleEditor();
            this.tabPageValues = new System.Windows.Forms.TabPage();
            this.dataGridViewValues = new System.Windows.Forms.DataGridView();
            this.comboBoxMajorGridLineStyle = new System.Windows.Forms.ComboBox();
            this.numericUpDownLineStylePatternScale = new System.Windows.Forms.NumericUpDown();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControlPointLineSeriesProperties.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCountLimit)).BeginInit();
            this.tabPageLineStyle.SuspendLayout();
            this.tabPagePointStyle.SuspendLayout();
            this.tabPageTitle.SuspendLayout();
            this.tabPageValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineStylePatternScale)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(156, 22);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible.TabIndex = 64;
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // tabControlPointLineSeriesProperties
            // 
            this.tabControlPointLineSeriesProperties.Controls.Add(this.tabPageGeneral);
            this.tabControlPointLineSeriesProperties.Controls.Add(this.tabPageLineStyle);
            this.tabControlPointLineSeriesProperties.Controls.Add(this.tabPagePointStyle);
            this.tabControlPointLineSeriesProperties.Controls.Add(this.tabPageTitle);
            this.tabControlPointLineSeriesProperties.Controls.Add(this.tabPageValues);
            this.tabControlPointLineSeriesProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPointLineSeriesProperties.Location = new System.Drawing.Point(0, 0);
            this.tabControlPointLineSeriesProperties.Name = "tabControlPointLineSeriesProperties";
            this.tabControlPointLineSeriesProperties.SelectedIndex = 0;
            this.tabControlPointLineSeriesProperties.Size = new System.Drawing.Size(603, 366);
            this.tabControlPointLineSeriesProperties.TabIndex = 69;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.AutoScroll = true;
            this.tabPageGeneral.Controls.Add(this.checkBoxPointCountLimitEnabled);
            this.tabPageGeneral.Controls.Add(this.label64);
            this.tabPageGeneral.Controls.Add(this.numericUpDownPointCountLimit);
            this.tabPageGeneral.Controls.Add(this.label21);
            this.tabPageGeneral.Controls.Add(this.checkBoxVisible);
            this.tabPageGeneral.Controls.Add(this.label57);
            this.tabPageGeneral.Controls.Add(this.label55);
            this.tabPageGeneral.Controls.Add(this.checkBoxMouseInteraction);
            this.tabPageGeneral.Controls.Add(this.label54);
            this.tabPageGeneral.Controls.Add(this.checkBoxBlinkOnMouseOver);
            this.tabPageGeneral.Controls.Add(this.label23);
            this.tabPageGeneral.Controls.Add(this.checkBoxPointsVisible);
            this.tabPageGeneral.Controls.Add(this.checkBoxLineVisible);
            this.tabPageGeneral.Controls.Add(this.label22);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(595, 340);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxPointCountLimitEnabled
            // 
            this.checkBoxPointCountLimitEnabled.AutoSize = true;
            this.checkBoxPointCountLimitEnabled.Location = new System.Drawing.Point(156, 166);
            this.checkBoxPointCountLimitEnabled.Name = "checkBoxPointCountLimitEnabled";
            this.checkBoxPointCountLimitEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPointCountLimitEnabled.TabIndex = 68;
            this.checkBoxPointCountLimitEnabled.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 167);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(122, 13);
            this.label64.TabIndex = 67;
            this.label64.Text = "Point count limit enabled";
            // 
            // numericUpDownPointCountLimit
            // 
            this.numericUpDownPointCountLimit.Location = new System.Drawing.Point(156, 141);
            this.numericUpDownPointCountLimit.Maximum = new decimal(new int[] { 2000000000, 0, 0, 0 });
            this.numericUpDownPointCountLimit.Name = "numericUpDownPointCountLimit";
            this.numericUpDownPointCountLimit.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPointCountLimit.TabIndex = 66;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 143);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(81, 13);
            this.label21.TabIndex = 65;
            this.label21.Text = "Point count limit";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 23);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(37, 13);
            this.label57.TabIndex = 63;
            this.label57.Text = "Visible";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 119);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(91, 13);
            this.label55.TabIndex = 61;
            this.label55.Text = "Mouse interaction";
            // 
            // checkBoxMouseInteraction
            // 
            this.checkBoxMouseInteraction.AutoSize = true;
            this.checkBoxMouseInteraction.Location = new System.Drawing.Point(156, 119);
            this.checkBoxMouseInteraction.Name = "checkBoxMouseInteraction";
            this.checkBoxMouseInteraction.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMouseInteraction.TabIndex = 62;
            this.checkBoxMouseInteraction.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 95);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(103, 13);
            this.label54.TabIndex = 59;
            this.label54.Text = "Blink on mouse over";
            // 
            // checkBoxBlinkOnMouseOver
            // 
            this.checkBoxBlinkOnMouseOver.AutoSize = true;
            this.checkBoxBlinkOnMouseOver.Location = new System.Drawing.Point(156, 95);
            this.checkBoxBlinkOnMouseOver.Name = "checkBoxBlinkOnMouseOver";
            this.checkBoxBlinkOnMouseOver.Size = new System.Drawing.Size(15, 14);
            this.checkBoxBlinkOnMouseOver.TabIndex = 60;
            this.checkBoxBlinkOnMouseOver.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 71);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 13);
            this.label23.TabIndex = 55;
            this.label23.Text = "Points visible";
            // 
            // checkBoxPointsVisible
            // 
            this.checkBoxPointsVisible.AutoSize = true;
            this.checkBoxPointsVisible.Location = new System.Drawing.Point(156, 70);
            this.checkBoxPointsVisible.Name = "checkBoxPointsVisible";
            this.checkBoxPointsVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPointsVisible.TabIndex = 56;
            this.checkBoxPointsVisible.UseVisualStyleBackColor = true;
            // 
            // checkBoxLineVisible
            // 
            this.checkBoxLineVisible.AutoSize = true;
            this.checkBoxLineVisible.Location = new System.Drawing.Point(156, 47);
            this.checkBoxLineVisible.Name = "checkBoxLineVisible";
            this.checkBoxLineVisible.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLineVisible.TabIndex = 58;
            this.checkBoxLineVisible.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 47);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 57;
            this.label22.Text = "Line visible";
            // 
            // tabPageLineStyle
            // 
            this.tabPageLineStyle.AutoScroll = true;
            this.tabPageLineStyle.Controls.Add(this.lineStyleEditor);
            this.tabPageLineStyle.Location = new System.Drawing.Point(4, 22);
            this.tabPageLineStyle.Name = "tabPageLineStyle";
            this.tabPageLineStyle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLineStyle.Size = new System.Drawing.Size(595, 340);
            this.tabPageLineStyle.TabIndex = 1;
            this.tabPageLineStyle.Text = "Line Style";
            this.tabPageLineStyle.UseVisualStyleBackColor = true;
            // 
            // lineStyleEditor
            // 
            this.lineStyleEditor.Location = new System.Drawing.Point(7, 7);
            this.lineStyleEditor.Name = "lineStyleEditor";
            this.lineStyleEditor.Size = new System.Drawing.Size(326, 79);
            this.lineStyleEditor.TabIndex = 0;
            // 
            // tabPagePointStyle
            // 
            this.tabPagePointStyle.AutoScroll = true;
            this.tabPagePointStyle.Controls.Add(this.pointStyleEditor);
            this.tabPagePointStyle.Location = new System.Drawing.Point(4, 22);
            this.tabPagePointStyle.Name = "tabPagePointStyle";
            this.tabPagePointStyle.Size = new System.Drawing.Size(595, 340);
            this.tabPagePointStyle.TabIndex = 2;
            this.tabPagePointStyle.Text = "Point style";
            this.tabPagePointStyle.UseVisualStyleBackColor = true;
            // 
            // pointStyleEditor
            // 
            this.pointStyleEditor.AutoScroll = true;
            this.pointStyleEditor.Location = new System.Drawing.Point(4, 4);
            this.pointStyleEditor.Name = "pointStyleEditor";
            this.pointStyleEditor.Size = new System.Drawing.Size(416, 272);
            this.pointStyleEditor.TabIndex = 0;
            // 
            // tabPageTitle
            // 
            this.tabPageTitle.Controls.Add(this.seriesTitleEditor);
            this.tabPageTitle.Location = new System.Drawing.Point(4, 22);
            this.tabPageTitle.Name = "tabPageTitle";
            this.tabPageTitle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTitle.Size = new System.Drawing.Size(595, 340);
            this.tabPageTitle.TabIndex = 3;
            this.tabPageTitle.Text = "Title";
            this.tabPageTitle.UseVisualStyleBackColor = true;
            // 
            // seriesTitleEditor
            // 
            this.seriesTitleEditor.AutoScroll = true;
            this.seriesTitleEditor.Location = new System.Drawing.Point(2, 5);
            this.seriesTitleEditor.Name = "seriesTitleEditor";
            this.seriesTitleEditor.Size = new System.Drawing.Size(598, 344);
            this.seriesTitleEditor.TabIndex = 0;
            // 
            // tabPageValues
            // 
            this.tabPageValues.Controls.Add(this.dataGridViewValues);
            this.tabPageValues.Location = new System.Drawing.Point(4, 22);
            this.tabPageValues.Name = "tabPageValues";
            this.tabPageValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageValues.Size = new System.Drawing.Size(595, 340);
            this.tabPageValues.TabIndex = 4;
            this.tabPageValues.Text = "Values";
            this.tabPageValues.UseVisualStyleBackColor = true;
            // 
            // dataGridViewValues
            // 
            this.dataGridViewValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.X,
            this.Y});
            this.dataGridViewValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewValues.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewValues.Name = "dataGridViewValues";
            this.dataGridViewValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewValues.Size = new System.Drawing.Size(589, 334);
            this.dataGridViewValues.TabIndex = 2;
            // 
            // comboBoxMajorGridLineStyle
            // 
            this.comboBoxMajorGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMajorGridLineStyle.FormattingEnabled = true;
            this.comboBoxMajorGridLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dot",
            "Dash",
            "DashDot"});
            this.comboBoxMajorGridLineStyle.Location = new System.Drawing.Point(147, 45);
            this.comboBoxMajorGridLineStyle.Name = "comboBoxMajorGridLineStyle";
            this.comboBoxMajorGridLineStyle.Size = new System.Drawing.Size(120, 21);
            this.comboBoxMajorGridLineStyle.TabIndex = 68;
            // 
            // numericUpDownLineStylePatternScale
            // 
            this.numericUpDownLineStylePatternScale.Location = new System.Drawing.Point(147, 72);
            this.numericUpDownLineStylePatternScale.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownLineStylePatternScale.Name = "numericUpDownLineStylePatternScale";
            this.numericUpDownLineStylePatternScale.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownLineStylePatternScale.TabIndex = 70;
            this.numericUpDownLineStylePatternScale.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Select image file";
            // 
            // X
            // 
            this.X.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.X.HeaderText = "X";
            this.X.Name = "X";
            // 
            // Y
            // 
            this.Y.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            // 
            // FreeformPointLineSeriesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControlPointLineSeriesProperties);
            this.Controls.Add(this.comboBoxMajorGridLineStyle);
            this.Controls.Add(this.numericUpDownLineStylePatternScale);
            this.Name = "FreeformPointLineSeriesEditor";
            this.Size = new System.Drawing.Size(603, 366);
            this.tabControlPointLineSeriesProperties.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointCountLimit)).EndInit();
            this.tabPageLineStyle.ResumeLayout(false);
            this.tabPagePointStyle.ResumeLayout(false);
            this.tabPageTitle.ResumeLayout(false);
            this.tabPageValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineStylePatternScale)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public FreeformPointLineSeries Series
        {
            get { return this.m_ffpls; }
            // Setting a new series reloads every control, so any edits not yet applied to the
            // previous series are discarded.
            set
            {
                this.m_ffpls = value;
                this.InvalidateControls();
            }
        }


        /// <summary>
        /// Updates this editor to match current settings.
        /// </summary>
        void InvalidateControls()
        {
            this.checkBoxBlinkOnMouseOver.Checked = m_ffpls.BlinkOnMouseOver;
            this.lineStyleEditor.LineStyle = m_ffpls.LineStyle;
            this.checkBoxLineVisible.Checked = m_ffpls.LineVisible;
            this.checkBoxMouseInteraction.Checked = m_ffpls.MouseInteraction;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
            // which here is 0 to 2000000000.
            this.numericUpDownPointCountLimit.Value = m_ffpls.PointCountLimit;
            this.checkBoxPointCountLimitEnabled.Checked = m_ffpls.PointCountLimitEnabled;
            this.pointStyleEditor.Style = m_ffpls.PointStyle;
            this.checkBoxPointsVisible.Checked = m_ffpls.PointsVisible;
            this.seriesTitleEditor.Title = m_ffpls.Title;
            // The grid is filled before the Visible flag is copied.
            CopyToGrid();
            
            this.checkBoxVisible.Checked = m_ffpls.Visible;
        }


        /// <summary>
        /// Copy values from the series to the grid.
        /// </summary>
        private void CopyToGrid()
        {
            // The grid is cleared first so that reloading replaces rows instead of appending to
            // them. It is filled with exactly PointCount rows, from the oldest point on, as Apply
            // hands them back to the series.
            this.dataGridViewValues.Rows.Clear();
            for (int i = 0; i < this.m_ffpls.PointCount; i++)
            {
                // Reads the points as a ring starting at the oldest one. With PointCount 5 and
                // OldestPointIndex 3, i = 0..4 gives indices 3, 4, 0, 1, 2.
                int index = (this.m_ffpls.OldestPointIndex + i) % this.m_ffpls.PointCount;
                object[] row = new object[2] {
                    this.m_ffpls.Points[index].X,
                    this.m_ffpls.Points[index].Y
                    };
                this.dataGridViewValues.Rows.Add(row);
            }
        }

        #region ISeriesEditorBase Members

        /// <summary>
        /// Applies control settings to the series.
        /// </summary>
        void ISeriesEditorBase.ApplyProperties()
        {
            // Nothing is written when no series is attached.
            if (null == this.m_ffpls) return;

            this.m_ffpls.BlinkOnMouseOver = this.checkBoxBlinkOnMouseOver.Checked;
            // The line, point and title editors write into the series' existing style and title
            // objects, which stay in place.
            this.lineStyleEditor.ApplyTo( this.m_ffpls.LineStyle );
            this.m_ffpls.LineVisible = this.checkBoxLineVisible.Checked;
            this.m_ffpls.MouseInteraction = this.checkBoxMouseInteraction.Checked;
            // The up-down has a maximum of 2000000000, which fits in an int, so this cast cannot
            // overflow.
            this.m_ffpls.PointCountLimit = (int)this.numericUpDownPointCountLimit.Value;
            this.m_ffpls.PointCountLimitEnabled = this.checkBoxPointCountLimitEnabled.Checked;


            // Copy data.
            List<SeriesPoint> points = new List<SeriesPoint>();
            // The grid's blank new-row line is counted here. Its cells are null, so ValidRow
            // rejects it.
            for (int i = 0; i < this.dataGridViewValues.Rows.Count; i++)
            {
                DataGridViewRow row = this.dataGridViewValues.Rows[i];
                if (ValidRow(row))
                {
                    
                    SeriesPoint point = new SeriesPoint();
                    // Points are built in grid order, so the oldest-first order CopyToGrid
                    // produced becomes index order 0, 1, 2… in the new array.
                    point.X = FormEditor.ParseDouble(row.Cells[0].Value.ToString());
                    point.Y = FormEditor.ParseDouble(row.Cells[1].Value.ToString());
                    points.Add(point);
                }

            }
            // The array is replaced with one sized to the accepted rows, so rejected rows drop
            // out. For example, four rows where one has an empty Y cell give a three-point series.
            m_ffpls.Points = new SeriesPoint[points.Count];
            points.CopyTo(this.m_ffpls.Points);


            this.pointStyleEditor.ApplyTo(this.m_ffpls.PointStyle);
            this.m_ffpls.PointsVisible = this.checkBoxPointsVisible.Checked;

            this.seriesTitleEditor.Update(this.m_ffpls.Title);

            this.m_ffpls.Visible = this.checkBoxVisible.Checked;
        }

        /// <summary>
        /// Accepts a row only when both the X and Y cells hold a non-null value with non-empty
        /// text. Whether the text is numeric is left to FormEditor.ParseDouble.
        /// </summary>
        private bool ValidRow(DataGridViewRow row)
        {
            return (0 < row.Cells.Count)
                && (null != row.Cells[0].Value) && (0 < row.Cells[0].Value.ToString().Length)
                && (null != row.Cells[1].Value) && (0 < row.Cells[1].Value.ToString().Length);
        }

        #endregion
    }
}
