using System;
using System.IO;
using System.Web.UI;
using Ionic.Zlib;

namespace jalreren
{
    /// <summary>
    /// Helpers shared by the pages: browser alert, date checks of the log and statistics pages,
    /// picture compression, and the user class / edit mode values their switches use.
    /// </summary>
    public class globalClass
    {
        // Session "userclass" numbers: 1 is the administrator, 2 the operator.
        public enum UserClass { enum_Admin = 1, enum_Operator = 2 }
        public enum UserClassType { ADMINISTRATOR = 1, OPERATOR = 2 }

        // The s10_1 query-string "type": 0 edits the row, 1 adds one (s10 sends these).
        public enum DO_EDIT_TYPE { DO_EDIT = 0, DO_ADD = 1 }

        // Admin levels, highest first. No file fixes the numbers; they follow the level order
        // (1 highest) and keep the case labels of m24 distinct.
        public enum eClass { SuperAdmin = 1, Admin, MiddleAdmin, UpperUser, BeginnerOnly }

        // No file fixes these values; they only keep the case labels of r1_1 distinct.
        public enum USERCLASS { USER = 0, MANAGER = 1 }

        /// <summary>
        /// Shows msg in a JavaScript alert when the page has loaded. The message is written inside
        /// a quoted script string: quotes and line breaks are escaped, while the "\n" escapes the
        /// callers put in their messages are kept as line breaks of the alert.
        /// </summary>
        public void Alert(Page page, string msg)
        {
            string text = (msg ?? "").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "").Replace("\n", "\\n").Replace("</", "<\\/");
            // Mono's ScriptManager writes nothing on a page without a ScriptManager control.
            if (ScriptManager.GetCurrent(page) != null)
                ScriptManager.RegisterStartupScript(page, typeof(globalClass), "Alert" + text, "alert('" + text + "');", true);
            else
                page.ClientScript.RegisterStartupScript(typeof(globalClass), "Alert" + text, "alert('" + text + "');", true);
        }

        /// <summary>
        /// The number of days in the month of date ("yyyy-MM-dd"), e.g. 29 for "2024-02-10".
        /// </summary>
        public int return_End_day_of_Month(string date)
        {
            DateTime day = Convert.ToDateTime(date);
            return DateTime.DaysInMonth(day.Year, day.Month);
        }

        /// <summary>
        /// True when end is not before start and at most 30 days after it (the range the log
        /// pages accept); false otherwise.
        /// </summary>
        public bool returnValidofDifferenceTwoDate(string start, string end)
        {
            double days = (Convert.ToDateTime(end).Date - Convert.ToDateTime(start).Date).TotalDays;
            return days >= 0 && days <= 30;
        }

        /// <summary>
        /// zlib (level 9) compression of the whole stream, as the client's CompressPicture makes
        /// it, so the client can inflate the stored picture. The result is positioned at 0.
        /// </summary>
        public MemoryStream Compress(MemoryStream source)
        {
            MemoryStream result = new MemoryStream();
            using (ZlibStream zlib = new ZlibStream(result, CompressionMode.Compress, CompressionLevel.BestCompression, true))
            {
                source.Position = 0;
                source.CopyTo(zlib);
            }
            result.Position = 0;
            return result;
        }
    }
}
