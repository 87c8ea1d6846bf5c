/*
 * Defines the exception type the chart raises for its own errors. Each instance carries a time
 * stamp, an ErrorType, a readable description derived from that type by
 * ChartTools.ErrorTypeToString, and free-text details. The base Exception message is composed
 * once, at construction, from the description and the details.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Arction.LightningChartBasic.Axes;
using Arction.LightningChartBasic.Series;
using Arction.LightningChartBasic.SlimDx;
using SlimDX;
using SlimDX.Direct3D9;


namespace Arction.LightningChartBasic
{
    [Serializable()]
    [ComVisible(true)]
    [Description("Chart exception class.")]
    public class ChartException : Exception
    {
        /// <summary>
        /// Backing fields for the public properties; they are internal, so chart code can set them
        /// directly as well as through the setters.
        /// </summary>
        internal DateTime m_dtTimeStamp;
        internal ErrorType m_enumErrorType;
        internal string m_strErrorDesc;
        internal string m_strDetails;

        [Description("Time stamp of exception.")]
        public DateTime TimeStamp { get { return this.m_dtTimeStamp; } set { this.m_dtTimeStamp = value; } }

        [Description("Error type.")]
        public ErrorType ErrorType { get { return this.m_enumErrorType; } set { this.m_enumErrorType = value; } }

        [Description("Error description.")]
        public string ErrorDescription { get { return this.m_strErrorDesc; } set { this.m_strErrorDesc = value; } }

        [Description("Error details.")]
        public string Details { get { return this.m_strDetails; } set { this.m_strDetails = value; } }

        /// <summary>
        /// The base message is left at Exception's default here, so Message does not include the
        /// description. The time stamp is the local time at construction.
        /// </summary>
        public ChartException()
        {
            this.m_dtTimeStamp = DateTime.Now;
            this.m_enumErrorType = ErrorType.Unspecified;
            this.m_strErrorDesc = ChartTools.ErrorTypeToString(ErrorType.Unspecified);
            this.m_strDetails = "";
        }

        /// <summary>
        /// Message becomes "&lt;description&gt;: &lt;details&gt;", built from the type's
        /// description string. Changing ErrorDescription or Details later does not alter Message,
        /// because the base message is fixed here.
        /// </summary>
        public ChartException(ErrorType errorType, string details, DateTime timeStamp)
            : base(ChartTools.ErrorTypeToString(errorType) + ": " + details)
        {
            this.m_dtTimeStamp = timeStamp;
            this.m_enumErrorType = errorType;
            this.m_strDetails = details;
            this.m_strErrorDesc = ChartTools.ErrorTypeToString(errorType);
        }

        /// <summary>
        /// Same as the three-argument constructor, but also passes the causing exception through as
        /// InnerException.
        /// </summary>
        public ChartException(ErrorType errorType, string details, DateTime timeStamp, Exception innerException)
            : base(ChartTools.ErrorTypeToString(errorType) + ": " + details, innerException)
        {
            this.m_dtTimeStamp = timeStamp;
            this.m_enumErrorType = errorType;
            this.m_strDetails = details;
            this.m_strErrorDesc = ChartTools.ErrorTypeToString(errorType);
        }
    }
}
