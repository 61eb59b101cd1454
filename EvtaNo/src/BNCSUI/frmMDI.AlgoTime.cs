using System;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// A blank or zero tick size falls back to 0.05, as the algo creators' tick boxes do.
        /// </summary>
        public string GetTickSizePriceByExchange(string pstrTickSize, string pstrExchange)
        {
            return (clsBALCommon.gobjclsFunction.ConvertToDouble(pstrTickSize) <= 0) ? "0.05" : pstrTickSize;
        }

        /// <summary>
        /// Whole seconds from start to end (negative when end is earlier).
        /// </summary>
        public long GetTimeDiffInSec(DateTime pdtStart, DateTime pdtEnd)
        {
            return DateAndTime.DateDiff(DateInterval.Second, pdtStart, pdtEnd, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
        }

        /// <summary>
        /// The algo creators' start/end rules: an empty string when valid, else the message. A start
        /// in the past is refused unless pblnAllowPastStart; the window must hold one sub-slice
        /// (seconds).
        /// </summary>
        public string ValidateStartEndTime(DateTime pdtStart, DateTime pdtEnd, bool pblnAllowPastStart, long plngSubSlice)
        {
            long lngDiff = GetTimeDiffInSec(pdtStart, pdtEnd);
            if (lngDiff < 0)
                return "Start Time can not be greater than End Time";
            if (lngDiff == 0)
                return "End Time can not be same as Start Time";
            if (GetTimeDiffInSec(DateTime.Now, pdtEnd) < 0)
                return "End Time can not be lesser than the Current Time";
            if (!pblnAllowPastStart && GetTimeDiffInSec(DateTime.Now, pdtStart) < 0)
                return "Start Time can not be lesser than the Current Time";
            if (lngDiff < plngSubSlice)
                return "SubSlice Interval can't be greater than the time between Start and End Time";
            return "";
        }
    }
}
