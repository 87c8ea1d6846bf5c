namespace Arction.LightningChartBasic
{
	/// <summary>
	/// Marks a series that a series event marker can track (SeriesEventMarkerVerticalPosition.TrackSeries).
	/// </summary>
	internal interface ITrackable
	{
	}
}
