// Stand-in for Resco.Controls.OutlookControls.TouchDateTimePicker (and DateTimePickerFormat): the
// desktop DateTimePicker does the editing; the touch roller and calendar looks are kept as settings.
using System;
using System.Drawing;

namespace Resco.Controls.OutlookControls
{
    public enum DateTimePickerFormat { Long, Short, Time, Custom }

    public class TouchDateTimePicker : System.Windows.Forms.DateTimePicker
    {
        public class Roller { public int Width { get; set; } }

        public class RollerCollection
        {
            private readonly Roller year = new Roller(), month = new Roller(), day = new Roller(),
                hour = new Roller(), minute = new Roller(), amPm = new Roller();
            public Roller YearRoller { get { return year; } }
            public Roller MonthRoller { get { return month; } }
            public Roller DayRoller { get { return day; } }
            public Roller HourRoller { get { return hour; } }
            public Roller MinuteRoller { get { return minute; } }
            public Roller AmAndPmRoller { get { return amPm; } }
        }

        private readonly RollerCollection rollers = new RollerCollection();
        private DateTimePickerFormat format = DateTimePickerFormat.Long;

        public Color ActualItemForeColor { get; set; }
        public Color BackColorOfCalendar { get { return CalendarMonthBackground; } set { CalendarMonthBackground = value; } }
        public Color CalendarColorWindowFrame { get { return CalendarTitleBackColor; } set { CalendarTitleBackColor = value; } }
        public Size DatePickerSize { get; set; }
        public Color DefaultTextColor { get { return ForeColor; } set { ForeColor = value; } }
        public int DropDownButtonWidth { get; set; }
        public int MinuteInterval { get; set; }
        public RollerCollection Rollers { get { return rollers; } }
        public string RollersCustomDateFormat { get; set; }
        public string RollersCustomTimeFormat { get; set; }
        public bool ShowNone { get { return ShowCheckBox; } set { ShowCheckBox = value; } }
        public Size TimePickerSize { get; set; }
        public string TodayText { get; set; }

        // Time and custom formats are edited with up/down spin, dates with the drop-down calendar.
        public new DateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                base.Format = (System.Windows.Forms.DateTimePickerFormat)Enum.Parse(typeof(System.Windows.Forms.DateTimePickerFormat), value.ToString());
                ShowUpDown = value == DateTimePickerFormat.Time || value == DateTimePickerFormat.Custom;
            }
        }
    }
}
