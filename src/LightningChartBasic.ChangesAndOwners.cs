using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Arction.LightningChartBasic.SlimDx;
using Arction.LightningChartBasic.Titles;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.Printing;
using Arction.LightningChartBasic.EventMarkers;
using Arction.Licensing;


namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Chart control.
	/// </summary>
    public partial class LightningChartBasic : UserControl, IChildPropertyChangedListener
	{
		#region Delegates and events

		/// <summary>
		/// A delegate type for hooking up change notifications.
		/// </summary>
		/// <param name="errorType">Type of the error.</param>
		/// <param name="errorDescription">Description of the error.</param>
		/// <param name="details">Details of the error.</param>
		/// <param name="chart">Chart instance causing the error.</param>
		/// <param name="source">Source object causing the error.</param>
		/// <param name="timeStamp">Time stamp when error occured.</param>
		public delegate void ChartErrorHandler(ErrorType errorType, string errorDescription, string details, LightningChartBasic chart, Object source, DateTime timeStamp);
		/// <summary>
		/// A delegate type for hooking up change notifications.
		/// </summary>
		/// <param name="chart">Instance of chart.</param>
		public delegate void ChartDrawnHandler(LightningChartBasic chart);

		#endregion

		#region Fields and constants

		/// <summary>
		/// The Padding order is left, top, right, bottom: 80, 20, 30 and 60 pixels.
		/// </summary>
		private static Padding cMargins = new Padding(80, 20, 30, 60);

		#endregion

		#region Methods

		#region Property setters

		#region IChildPropertyChangedListener Members

        /// <summary>
        /// Sets property change listeners.
        /// </summary>
        /// <param name="relayer"></param>
        /// <param name="source"></param>
        /// <param name="flags"></param>
        /// <param name="param"></param>
        public void ChildPropertyChanged(Object relayer, Object source, uint flags, string param)
		{
			bool bInvalidate = true;
			// Common properties
			if(source is ChartTitle)
			{
				// Clearing the cached title position makes it be computed again on the next draw.
				m_titlePosition = null;
			}
			else if(source == m_fillBackground)
				{
					// The clear colour is kept as an ARGB int for the render device, and BackColor
					// is kept in step with the fill.
					m_iColorRenderDeviceClear = m_fillBackground.m_color.ToArgb();
					BackColor = m_fillBackground.m_color;
				}
				else if(relayer is AxisX) // X axis changed
					{
						if( (flags & (uint)ChildPropertyChangedFlags.UpdateChartTitle) == (uint)ChildPropertyChangedFlags.UpdateChartTitle ) m_titlePosition = null;

						if( (flags & (uint)ChildPropertyChangedFlags.DisableZoom) == (uint)ChildPropertyChangedFlags.DisableZoom ) m_bAllowZoom = false;
					}
					else if(source is AutoYFit)
						{
							if( (flags & (uint)ChildPropertyChangedFlags.DoAutoYFit) == (uint)ChildPropertyChangedFlags.DoAutoYFit )
                            {
                                if (m_autoYFit.m_bEnabled)
                                {
                                    BeginUpdate(); // Begin update mode to make sure that redrawing all Y axes is done at the same time

                                    bool bRedrawChart = false;
                                    foreach (AxisY yAxis in m_listYAxes)
                                    {
                                        // Only the targeted axes are fitted: all axes when
                                        // TargetAllYAxes is set, otherwise only those with
                                        // AllowAutoYFit.
                                        if (m_autoYFit.m_bTargetAllYAxes || yAxis.m_bAllowAutoYFit)
                                        {
                                            bool bFitted;

                                            yAxis.Fit(m_autoYFit.m_dMarginPercent, out bFitted, m_autoYFit.m_bThorough);

                                            if (bFitted) // Redraw chart only if changes are made
                                                bRedrawChart = true;
                                        } // End if (m_autoYFit.m_bTargetAllYAxes || yAxis.AllowAutoYFit)
                                    } // End foreach (AxisY yAxis in m_listYAxes)

                                    EndUpdate(false); // End update mode, ensure that graphs are not redrawn simultanously
                                    if (bRedrawChart) InvalidateChart(this); // Ensure that chart is redrawn only once
                                }
                            }
						}
						else if(relayer is SeriesBase)
							{
								// Transparent legend box
								if( (flags & (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon) == (uint)ChildPropertyChangedFlags.FreeSeriesLegendIcon )
								{
                                    ((SeriesBase)relayer).FreeLegendBoxIconData();
								}
							}
							else if(relayer is ScrollBar)
							{
								// Transparent legend box
								if( (flags & (uint)ChildPropertyChangedFlags.FreeScrollBarDrawData) == (uint)ChildPropertyChangedFlags.FreeScrollBarDrawData )
								{
									((ScrollBar)relayer).FreeDrawData();
								}
							}

			// These flag checks run for every notification, whichever branch above matched.
			if( (flags & (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons) == (uint)ChildPropertyChangedFlags.FreeAllSeriesLegendIcons )
			{
				foreach (SeriesBase series in GetAllSeries())
					series.FreeLegendBoxIconData();
			}

            if( (flags & (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawData) == (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawData )
            {
					FreeAllSeriesDrawData();
            }

			// User events

			if( source is AxisBase ) // Event triggered by an axis
			{
				bInvalidate = true;
			}

			// Common properties of series
			if( relayer is SeriesBase )
			{
				if( (flags & (uint)ChildPropertyChangedFlags.FreeSeriesDrawData) == (uint)ChildPropertyChangedFlags.FreeSeriesDrawData )
				{
					// Line series differ from bar series. Point changes do not affect to all series
					if( relayer is PointLineSeriesBase ) // PointLineSeries and FreeformPointLineSeries
					{
                        ((PointLineSeriesBase)relayer).FreeDrawData();
					}
					else if( relayer is ConstantLine )
					{
						((ConstantLine)relayer).FreeDrawData();
					}
					else if( relayer is BarSeries )
					{
						// A change to one bar series frees the draw data of every bar series, not
						// only the relayer's.
						FreeAllBarSeriesDrawData();
					}
                    else if (relayer is Band)
                    {
                        ((Band)relayer).FreeDrawData();
                    }
				}
			}

			// Y axis changed
            if (relayer is AxisY)
            {
				// Only this flag on a Y axis frees draw data, and only for the series bound to
				// that axis.
				if( (flags & (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawDataOfYAxis) == (uint)ChildPropertyChangedFlags.FreeAllSeriesDrawDataOfYAxis )
				{
					FreeSeriesDrawDataOfAxisY((AxisY)relayer);
				}
            }

			// Any change to bar view options frees the draw data of all bar series.
			if( relayer is BarViewOptions )
			{
				FreeAllBarSeriesDrawData();
			}

			if( bInvalidate ) InvalidateChart(relayer);
		}

		#endregion

		/// <summary>
		/// Handles the OnSerializing event of the chart.
		/// </summary>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> instance containing the event data.</param>
		[System.Runtime.Serialization.OnSerializing]
		void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
		}

		/// <summary>
		/// Recreates the render device.
		/// </summary>
		private void RecreateRenderDevice()
        {
            // Series draw data is freed before the old device is disposed, so no series keeps data
            // built for the device being replaced.
            FreeAllSeriesDrawData();// prepare for memory loss

            bool bWasCreated = false;
            if (m_rd != null)
            {
                m_rd.Dispose();
                bWasCreated = true;
            }

            // The anti-alias level is passed by ref, so whatever the constructor leaves in it
            // stays in the field.
            m_rd = new RenderDeviceSlimDx(this, ref m_uiAntiAliasLevel);

            m_rd.RenderDeviceError += new RenderDeviceErrorHandler(m_rd_OnRenderDeviceError);
            // FullRepaint runs only when a previous device was replaced. The first creation leaves
            // drawing to the normal paint path.
            if (bWasCreated)
            {
                FullRepaint();// redo the rendering
            }
		}

        /// <summary>
        /// Gets the info details of the render device.
        /// </summary>
        /// <returns></returns>
        public RenderDeviceInfo GetRenderDeviceInfo()
        {
            // A value is always returned. With no device it holds default details and Created is
            // false.
            RenderDeviceInfo info = new RenderDeviceInfo();

            if (m_rd != null) // Make sure that the render device was created
            {
                info = m_rd.GetRenderDeviceInfo();
                info.Created = true;
            }
            else
                info.Created = false;

            return info;
        }

		/// <summary>
		/// Handles the OnDeserialized event of the chart.
		/// </summary>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> instance containing the event data.</param>
		[System.Runtime.Serialization.OnDeserialized]
		void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
		}

		private void SetOwners()
		{
			// Owners are assigned only where none is set, so existing owners are left untouched.
			if(m_fillBackground.m_owner == null) m_fillBackground.m_owner = this;
			if(m_fillGraph.m_owner == null) m_fillGraph.m_owner = this;

			if(m_title.m_owner == null) m_title.m_owner = this;
			if(m_title.m_shadow.m_owner == null) m_title.m_shadow.m_owner = m_title;

			if(m_legendBox.m_owner == null) m_legendBox.m_owner = this;

			if(m_barViewOptions.m_owner == null) m_barViewOptions.m_owner = this;

			// Outside design mode, data marked as created by the designer randomizer is cleared so
			// it never shows at run time.
			if(!DesignMode)
			{
				List<PointLineSeriesBase> listLineSeries = GetAllLineSeries();
				foreach(PointLineSeriesBase series in listLineSeries)
					if(series.m_bPointsCreatedByDesignerRandomizer) series.Clear();

				foreach(BarSeries series in m_listBarSeries)
					if(series.m_bValuesCreatedByDesignerRandomizer) series.Clear();
			} // end if(!DesignMode)
		}

		/// <summary>
		/// Handles the Tick event of the timerOwnerChartSetter control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="eventArgs">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void timerOwnerChartSetter_Tick(object sender, EventArgs eventArgs)
		{
			// This runs every 1000 ms. Owners of objects added after load are picked up on a later
			// tick.
			bool bDrawAxesAgain = false;

			// Set the owner of the objects, that had been marked with OwnerChart must be
			// set programmatically.
			// This check will be performed only once.
			if(!bDeserializationOwnersSet)
			{
			
				// Set the proper owner to Fill object on Chart
				SetOwners();
				// Setting the flag after SetOwners makes this block run only once per instance.
				bDeserializationOwnersSet = true;
			} // end if(!bDeserializationOwnersSet)

			// Set the owner of AxisX
			if(m_XAxis.OwnerChart == null) m_XAxis.OwnerChart = this;
			
			
			// At most two Y axes are kept. Axes from index 2 on are removed before owners are set,
			// and the error is raised with its throw flag set.
			if(m_listYAxes.Count > 2)
			{
				m_listYAxes.RemoveRange(2, m_listYAxes.Count - 2);
				HandleError(ErrorType.LiteVersionRestriction, this, "Maximum Y axis count exceeded.", true);
			}

			// Set the owner of AxisYs
			foreach(AxisY yAxis in m_listYAxes)
			{
				if(yAxis.OwnerChart == null)
				{
					yAxis.OwnerChart = this;
				} // end if(yAxis.OwnerChart == null)
			} // end foreach(AxisY yAxis in listYAxes)

			// If Y axes count has changed FreeAxisDrawData overrid has to be called.
			if(m_listYAxes.Count != m_iPreviousTimerRoundYAxisCount)
			{
				FreeAxesDrawData();

                bDrawAxesAgain = true;

				m_iPreviousTimerRoundYAxisCount = m_listYAxes.Count;
			}

			// If scroll bar count has changed, set the owners of the new scroll bars.
			if(m_listScrollBars.Count != m_iPreviousTimerRoundOverlayScrollBarCount)
			{
				foreach(ScrollBar scrollBar in m_listScrollBars)
				{
					if(scrollBar.m_owner == null)
					{
						scrollBar.m_owner = this;
                        bDrawAxesAgain = true;
					}
				} // end foreach(ScrollBar scrollBar in m_listScrollBars)

				m_iPreviousTimerRoundOverlayScrollBarCount = m_listScrollBars.Count;
			}

			// Set owner of the series and assign proper yaxes
			List<SeriesBase> list = GetAllSeries();
			foreach (SeriesBase series in list)
			{
				if(series.OwnerChart == null) series.OwnerChart = this;

				if(series.m_axisY == null)
				{
					// Must call also if axis is null, this way reseting the AssignYAxisIndex to defult 'Left'
					series.AssignYAxisIndex = series.AssignYAxisIndex;
				}
				else
				{
					if(series.m_axisY != null)
					{
						if(m_listYAxes.IndexOf(series.m_axisY) < 0)
						{
							// A series whose axis is no longer in the Y axis list, for example
							// after the trim above, gets index -1.
							series.AssignYAxisIndex = -1;
						} // end if(listYAxes.IndexOf(series.m_axisY) < 0)
					} // end if(series.m_axisY != null)
				} // end if(series.m_axisY == null)
			} // end foreach (SeriesBase series in list)

			// if series were added, draw data has to be evaluated again
			int iCurrentSeriesCount = GetAllSeries().Count;
			// A change in series count frees all series draw data and redraws. Legend icons are
			// freed only while the legend is visible. Adding and removing the same number of
			// series within one interval leaves the count unchanged and goes unnoticed.
			if(iCurrentSeriesCount != m_listPreviousSeriesCount)
			{
				if(m_legendBox.m_bVisible) FreeAllLegendBoxIconData();
				FreeAllSeriesDrawData();
                DoDrawChart();

				m_listPreviousSeriesCount = iCurrentSeriesCount;
			}

			
			foreach(LineSeriesCursor cursor in m_listCursors)
				if(cursor.m_owner == null) cursor.m_owner = this;

			int iTimerChartEventMarkersCount = m_listChartEventMarkers.Count;
			// Marker owners are set only when the count differs from the last recorded count.
			if(iTimerChartEventMarkersCount != m_iTimerChartEventMarkersPreviousCount)
			{
				foreach(ChartEventMarker chartEventMarker in m_listChartEventMarkers)
				{
					if(chartEventMarker.m_owner == null) chartEventMarker.m_owner = this;
					if(chartEventMarker.m_symbol.m_owner == null) chartEventMarker.m_symbol.m_owner = chartEventMarker;
					if(chartEventMarker.m_label.m_owner == null) chartEventMarker.m_label.m_owner = chartEventMarker;
				}

				m_iTimerChartEventMarkersPreviousCount = iTimerChartEventMarkersCount;
			}

			if(DesignMode)
			{
				// Create a default PointLineSeries
				if(m_listPointLineSeries.Count == 0)
				{
					// The default series is created at most once per control instance. If it is
					// deleted later, it is not created again. This needs at least one Y axis at
					// index 0.
					if(!m_bPointLineSeriesAutoCreated)
					{
						// Creates an 'default' PointLineSeries if chart do not contain any PointLineSeries
						PointLineSeries pointLineSeries = new PointLineSeries(this, m_listYAxes[0]);
						m_listPointLineSeries.Add(pointLineSeries);
						m_bPointLineSeriesAutoCreated = true;
					} // end if(!m_bPointLineSeriesAutoCreated)
				} // end if(m_listPointLineSeries.Count == 0)

				// ********************** Start of Series point creation **********************************
				// Set sample points of the series in designer.
				{
					#region Line series from designer

					List<PointLineSeriesBase> listAllLineSeries = GetAllLineSeries();

					// Create an semi-reasonable sample for the chart
					{
						foreach(PointLineSeriesBase series in listAllLineSeries)
						{
							if(series.m_iPointsInArray == 0)
							{
                                if (series is PointLineSeries)
                                {
                                    // Four evenly spaced points span the X axis. For an X range of
                                    // 0 to 100 the step is 100 / 3, giving X = 0, 33.3, 66.7 and
                                    // 100.
                                    int iPoints = 4;
                                    SeriesPoint[] samples = new SeriesPoint[iPoints];
                                    double iX = m_XAxis.m_dMinimum;
                                    double iDeltaX = (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum) / (iPoints - 1);

                                    AxisY axisY = series.m_axisY;

                                    for (int i = 0; i < iPoints; i++)
                                    {
                                        samples[i].X = iX;
                                        // NextDouble is in [0, 1), so Y falls in [minimum,
                                        // maximum) of the series' own axis.
                                        samples[i].Y = axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum);
                                        iX += iDeltaX;
                                    } // end for(iCount = 0; iCount < iPoints; iCount++)

                                    ((PointLineSeries)series).Points = samples;
                                    series.m_bPointsCreatedByDesignerRandomizer = true;

                                } // end if series is PointLineSeries
                                else if (series  is FreeformPointLineSeries)
                                {
                                    // The first and last points are pinned to the X minimum and
                                    // maximum. The eight points between them get random X values
                                    // that are not sorted.
                                    int iPoints = 10;
                                    SeriesPoint[] samples = new SeriesPoint[iPoints];

                                    double iX = m_XAxis.m_dMinimum;
                                    AxisY axisY = series.m_axisY;
                                    samples[0].X = m_XAxis.m_dMinimum;
                                    samples[0].Y = axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum);

                                    for (int i = 1; i < iPoints - 1; i++)
                                    {
                                        samples[i].X = m_XAxis.m_dMinimum + m_randomizer.NextDouble() * (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum);
                                        samples[i].Y = axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum);
                                    } // end for(iCount = 0; iCount < iPoints; iCount++)

                                    samples[iPoints - 1].X = m_XAxis.m_dMaximum;
                                    samples[iPoints - 1].Y = axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum);

                                    ((FreeformPointLineSeries)series).Points = samples;
                                    series.m_bPointsCreatedByDesignerRandomizer = true;
                                }
                                else if (series is SampleDataSeries)
                                {
                                    var sampleSeries = series as SampleDataSeries;

                                    AxisY axisY = series.m_axisY;

                                    // The sample count is ceil((X maximum - first time stamp) *
                                    // frequency). For example, a maximum of 10, a first stamp of 0
                                    // and 100 Hz give 1000 samples. A first stamp past the maximum
                                    // gives a negative count, which is clamped to 0.
                                    int numberOfSamples = (int)Math.Ceiling((m_XAxis.m_dMaximum - sampleSeries.m_dFirstSampleTimeStamp) * sampleSeries.m_dSamplingFrequency);
                                    if (numberOfSamples < 0)
                                        numberOfSamples = 0;

                                    if (sampleSeries.m_enumSampleFormat == SampleFormat.DoubleFloat)
                                    {
                                        double[] doubleSamples = new double[numberOfSamples];
                                        for (int i = 0; i < numberOfSamples; i++)
                                        {
                                            doubleSamples[i] = axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum);
                                        } // end for(iCount = 0; iCount < iPoints; iCount++)

                                        sampleSeries.SamplesDouble = doubleSamples;
                                    }
                                    else
                                    {
                                        Single[] singleSamples = new Single[numberOfSamples];
                                        for(int i = 0; i < numberOfSamples; i++)
                                        {
                                            // The value is computed in double and narrowed to
                                            // float for the single-precision format.
                                            singleSamples[i] = (float)(axisY.m_dMinimum + m_randomizer.NextDouble() * (axisY.m_dMaximum - axisY.m_dMinimum));
                                        }

                                        sampleSeries.SamplesSingle = singleSamples;
                                    }

                                    series.m_bPointsCreatedByDesignerRandomizer = true;
                                }
							} // end if(series.m_iPointsInArray == 0)
						} // end foreach(PointLineSeriesBase series in listAllLineSeries)
					}

					#endregion

					// Create an semi-reasonable sample for bar series
					foreach(BarSeries series in m_listBarSeries)
					{
						if(series.ValuesCount == 0)
						{
							int iValues = 4;
							double iDeltaX = (m_XAxis.m_dMaximum - m_XAxis.m_dMinimum)/(iValues - 1);
							double valueX = iDeltaX;
							
							AxisY axisY = series.m_axisY;

							for(int iCount = 0; iCount < iValues; iCount++)
							{
								// Bar Y values fall in [0, half the axis range). For an axis from
								// 0 to 100 that is [0, 50). Labels run "Value 1" to "Value 4".
								series.AddValue(valueX, m_randomizer.NextDouble()*(axisY.m_dMaximum - axisY.m_dMinimum)/2, "Value " + (iCount + 1).ToString(), false);
							} // end for(iCount = 0; iCount < iValues; iCount++)

							series.m_bValuesCreatedByDesignerRandomizer = true;

							InvalidateChart(null);
						} // end if(series.ValuesCount == 0)
					} // end foreach(BarSeries series in m_listBarSeries)
				}
				// ********************** End of Series point creation ********************************************
			} // end if(DesignMode)

			// Errors queued earlier are raised here on the UI thread. The message and flag are
			// reset only after HandleError returns.
			if(m_bTimeredErrorPending)
			{
				HandleError(m_enumTimeredErrorType, m_objTimeredErrorSender, m_strTimeredErrorMsg, m_bThrowTimeredError);
				m_strTimeredErrorMsg = "";
				m_bTimeredErrorPending = false;
			}

			// The redraw waits until all owners of this tick have been set.
			if(bDrawAxesAgain) DoDrawChart();
		}	

		/// <summary>
        /// Handles the Tick event of the timerRenderDeviceRecreater timer.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void timerRenderDeviceRecreater_Tick(object sender, EventArgs e)
		{
			try
			{
                // Recreate the render device and stop this timer
                RecreateRenderDevice();
                // The timer is disabled only after RecreateRenderDevice returns. If it throws, the
                // exception is swallowed and the timer stays enabled, so recreation is tried again
                // on the next 500 ms tick.
                timerRenderDeviceRecreater.Enabled = false;
			}
			catch
			{
			}
		}
		#endregion


		#region Other public methods

		/// <summary>
		/// Displays dialog to user for editing chart properties.
		/// </summary>
		public void EditChart()
		{
			Arction.LightningChartBasic.ChartEditor.FormEditor e = new Arction.LightningChartBasic.ChartEditor.FormEditor(this);
			e.ShowDialog();
		}

		/// <summary>
		/// Displays dialog to user for print preview.
		/// </summary>
		public void PrintPreview()
		{
			Preview p = new Preview(this);

			p = new Preview(this);
			// The handler is attached only while the modal dialog is open. Removing it through a
			// new delegate works because delegates compare by target and method.
			ImageDrawnOnChart += new ImageDrawnHandler(p.RenderFinishedOnChart); // Attach event to chart
			p.ShowDialog(); // Dialog is shown
			ImageDrawnOnChart -= new ImageDrawnHandler(p.RenderFinishedOnChart); // Delete event from chart
		}

		/// <summary>
		/// Displays print dialog to user and prints if ok clicked.
		/// </summary>
		public void Print()
		{
			// Defaults: no background or graph fill, single resolution, no header or footer, and
			// aspect ratio kept.
			Print(false, false, false, null, null, true);
		}

		/// <summary>
        /// Measures the width and height of a string,
        /// </summary>
        /// <param name="text">The string to measure.</param>
        /// <param name="font">The font to use in measurement.</param>
        /// <returns></returns>
        public Rectangle MeasureText(string text, Font font)
        {
            // Before the render device exists, text measures as an empty rectangle.
            if (m_rd == null)
                return Rectangle.Empty;
            else
                return m_rd.MeasureString(text, font);
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints the current state of the chart.
        /// </summary>
        /// <param name="backgroundFill">A flag stating if background is printed.</param>
        /// <param name="graphFill">A flag stating if graph is printed.</param>
        /// <param name="doubleResolution">A flag stating if double resoution is used.</param>
        /// <param name="header">The header of the page.</param>
        /// <param name="footer">The footer of the page.</param>
        /// <param name="keepAspectRatio">A flag stating if aspect ratio will be kept.</param>
        public void Print(bool backgroundFill, bool graphFill, bool doubleResolution, string header, string footer, bool keepAspectRatio)
        {
            // A fresh PageSettings and PrintDocument are made on each call, so page settings are
            // not kept between prints.
            Printer printer = new Printer(null, this, new System.Drawing.Printing.PageSettings(), new System.Drawing.Printing.PrintDocument());
            // The handler stays attached only for the duration of the Print call.
            ImageDrawnOnChart += new ImageDrawnHandler(printer.RenderFinishedOnChart); // Attach event to chart
            printer.Print(backgroundFill, graphFill, doubleResolution, header, footer, keepAspectRatio);
            ImageDrawnOnChart -= new ImageDrawnHandler(printer.RenderFinishedOnChart); // Delete event from chart
        }

        #endregion


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerOwnerChartSetter = new System.Windows.Forms.Timer(this.components);
            this.timerRenderDeviceRecreater = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerOwnerChartSetter
            // 
            this.timerOwnerChartSetter.Interval = 1000;
            this.timerOwnerChartSetter.Tick += new System.EventHandler(this.timerOwnerChartSetter_Tick);
            // 
            // timerRenderDeviceRecreater
            // 
            this.timerRenderDeviceRecreater.Interval = 500;
            this.timerRenderDeviceRecreater.Tick += new System.EventHandler(this.timerRenderDeviceRecreater_Tick);
            // 
            // LightningChartPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "LightningChartPro";
            this.Size = new System.Drawing.Size(338, 237);
            this.ResumeLayout(false);

        }
    }

	#endregion
}
