namespace Arction.LightningChartBasic
{
    /// <summary>
    /// Scroll bar scrolling type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Scroll bar scrolling type.")]
    public enum ScrollBarScrollType
    {
	    /// <summary>
	    /// Decrement X scroll position for small units.
	    /// </summary>
        SmallDecrement,
	    /// <summary>
	    /// Increment X scroll position for small units.
	    /// </summary>
	    SmallIncrement,
	    /// <summary>
	    /// Decrement X scroll position for bit units.
        /// </summary>
        LargeDecrement,
        /// <summary>
	    /// Increment X scroll position for big units.
        /// </summary>
        LargeIncrement,
        /// <summary>
	    /// Drag box has been moved to a new position.
        /// </summary>
	 ScrollDrag,
        /// <summary>
	    /// Mouse wheel is decremented.
	    /// </summary>
        MouseWheelDecrement,
        /// <summary>
	    /// Mouse wheel is incremented.
	    /// </summary>
	   MouseWheelIncrement
    }
}
