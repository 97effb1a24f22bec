/*
 * Builds a time-ordered list of invocation times from daily, weekly and monthly rules between a
 * start and an end date, and tests the entry counts with NUnit fixtures. Each schedule subclass
 * collects its rules through Add. GenerateTimeLine, reached publicly through
 * __TEMPGenerateTimeLine__, clears TimeLine, expands every rule into InvocationItem entries across
 * the date range and then calls SortTimeLine, so entries from different rules interleave by time.
 * Rules added after generation only appear once GenerateTimeLine runs again. ScheduleMap is a
 * dictionary whose keys and values are both Schedule instances.
 */
#region Namespaces.

using System;
using System.Collections;

using Lannoria.Diagnostics;

#endregion

namespace Lannoria.Schedule {
    #region TestFixture for DailySchedule.

    /// <summary>
    /// Checks that a daily schedule over January 2004 with two times a day yields one entry per day
    /// per time.
    /// </summary>
    [NUnit.Framework.TestFixture]
    public class DailyScheduleTest {
        [NUnit.Framework.SetUp]
        public void SetUp () {
            // Replaces whatever listeners earlier fixtures registered, so each test's trace is
            // written to the console once and not duplicated.
            Trace.Listeners.Clear ();
            Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
            Trace.WriteLine (".............. DAILY SCHEDULE ................");
        }

        [NUnit.Framework.Test]
        public void AddT () {
            DateTime startDate = new DateTime (2004, 1, 1);
            DateTime endDate = new DateTime (2004, 1, 31);
            Trace.WriteLine ("Start Time : " + startDate);
            Trace.WriteLine ("End Time\t : " + endDate.ToString ());

            DailySchedule schedule = new DailySchedule (startDate, endDate);
            schedule.Add (8, 0, 0);
            schedule.Add (16, 0, 0);

            Trace.WriteLine ("Invocation at 8:00am");
            Trace.WriteLine ("Invocation at 4:00pm");

            schedule.__TEMPGenerateTimeLine__();

            // January 1 to January 31 gives 30 days, plus the inclusive end day, which makes 31
            // days; 31 days times two times of day gives 62.
            if (schedule.TimeLine.Count != 62) 
                NUnit.Framework.Assertion.Fail ("Timeline does not contain the right number of entries");

            foreach (InvocationItem item in schedule.TimeLine) {
                Trace.WriteLine ("\t" + item.DateTime.ToLongDateString () +
                    "\t\t " + item.DateTime.ToLongTimeString ());
            }
        }

        [NUnit.Framework.TearDown]
        public void TearDown () {
            Trace.WriteLine ("..............................................");
        }
    }

    #endregion

    #region TestFixture for MonthlySchedule.

    [NUnit.Framework.TestFixture]
    public class MonthlyScheduleTest {
        [NUnit.Framework.SetUp]
        public void SetUp () {
            Trace.Listeners.Clear ();
            Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
            Trace.WriteLine ("............... MONTHLY SCHEDULE ........");
        }

        [NUnit.Framework.Test]
        public void AddT () {
            DateTime startDate = new DateTime (2004, 1, 1);
            DateTime endDate = new DateTime (2004, 12, 31);
            Trace.WriteLine ("Start Time : " + startDate.ToString ());
            Trace.WriteLine ("End Time\t : " + endDate.ToString ());

            MonthlySchedule schedule = new MonthlySchedule (startDate,
                endDate);
            // The first argument is the day of the month, so this runs on the 3rd of each month at
            // 16:00 and, on the next line, at 20:00.
            schedule.Add (3, 16, 0, 0);
            schedule.Add (3, 20, 0, 0);

            Trace.WriteLine ("Invocation at 4:00pm");
            Trace.WriteLine ("Invocation at 8:00pm");

            schedule.__TEMPGenerateTimeLine__();

            // Twelve months from January to December 2004, times two times on the 3rd, gives 24.
            if (schedule.TimeLine.Count != 24)
                NUnit.Framework.Assertion.Fail (
                    "Timeline does not contain the right number of entries");

            for (int i=0; i<schedule.TimeLine.Count; i++) {
                DateTime invocationTime = schedule.TimeLine[i].DateTime;
                Console.WriteLine ("\t" + invocationTime.ToLongDateString () + 
                    " " + invocationTime.ToLongTimeString ());
            }
        }

        [NUnit.Framework.TearDown]
        public void TearDown () {
            Trace.WriteLine ("..............................................");
        }
    }

    #endregion

    #region TestFixture for TimeLine.

    [NUnit.Framework.TestFixture]
    public class TimeLineTest {
        [NUnit.Framework.SetUp]
        public void SetUp () {
            Trace.Listeners.Clear ();
            Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
            Trace.WriteLine (".............. DAILY SCHEDULE ................");
        }

        [NUnit.Framework.Test]
        public void TestOne () {
            DateTime startDate = new DateTime (2004, 1, 1);
            DateTime endDate = new DateTime (2004, 1, 31);
            Trace.WriteLine ("Start Time : " + startDate.ToString ());
            Trace.WriteLine ("End Time\t : " + endDate.ToString ());

            DailySchedule schedule = new DailySchedule (startDate, endDate);
            schedule.Add (8, 0, 0);
            schedule.Add (16, 0, 0);

            Trace.WriteLine ("Invocation at 8:00am");
            Trace.WriteLine ("Invocation at 4:00pm");

            schedule.__TEMPGenerateTimeLine__();

            foreach (InvocationItem item in schedule.TimeLine) {
                Trace.WriteLine ("\t" + item.DateTime.ToLongDateString () +
                    "\t\t " + item.DateTime.ToLongTimeString ());
            }

            // With 62 sorted entries, index 31 is the second entry of day 16, which is January 16
            // at 16:00, because index 2k is day k+1 at 08:00 and index 2k+1 is day k+1 at 16:00.
            int middle = schedule.TimeLine.Count / 2;
            DateTime itemInMiddle = schedule.TimeLine[middle].DateTime;
            Trace.WriteLine ("Item in middle is " + itemInMiddle.ToString ());

            // The result is only traced; this test asserts nothing.
            InvocationItem nextEvnt = schedule.TimeLine.NextEvent (itemInMiddle);
            DateTime right = nextEvnt.DateTime;
            Trace.WriteLine ("Item next to middle is " + right.ToString ());
        }

        [NUnit.Framework.TearDown]
        public void TearDown () {
            Trace.WriteLine ("..............................................");
        }
    }

    #endregion

    #region TestFixture for WeeklySchedule.

    [NUnit.Framework.TestFixture]
    public class WeeklyScheduleTest {
        [NUnit.Framework.SetUp]
        public void SetUp () {
            Trace.Listeners.Clear ();
            Trace.Listeners.Add (new TextWriterTraceListener (Console.Out));
            Trace.WriteLine ("............... WEEKLY SCHEDULE ..............");
        }

        [NUnit.Framework.Test]
        public void AddT () {
            DateTime startDate = new DateTime (2004, 1, 1);
            DateTime endDate = new DateTime (2004, 2, 28);
            Trace.WriteLine ("Start Time : " + startDate.ToString ());
            Trace.WriteLine ("End Time\t : " + endDate.ToString ());

            WeeklySchedule schedule = new WeeklySchedule (startDate,
                endDate);
            // January 1, 2004 is a Thursday, so the first Wednesday is January 7 and the first
            // Friday is January 2.
            schedule.Add (DayOfWeek.Wednesday, 16, 0, 0);
            schedule.Add (DayOfWeek.Friday, 20, 0, 0);

            Trace.WriteLine ("Invocation at 8:00am Wednesday");
            Trace.WriteLine ("Invocation at 4:00pm Friday");

            schedule.__TEMPGenerateTimeLine__();

            Trace.WriteLine ("\tTotal number of entries in timeline=" + schedule.TimeLine.Count);

            // Through February 28 there are 8 Wednesdays (January 7 to February 25) and 9 Fridays
            // (January 2 to February 27), which makes 17.
            if (schedule.TimeLine.Count != 17)
                NUnit.Framework.Assertion.Fail (
                    "Timeline does not contain the right number of entries");
                
            for (int i=0; i<schedule.TimeLine.Count; i++) {
                DateTime invocationTime = schedule.TimeLine[i].DateTime;
                Trace.WriteLine ("\t" + invocationTime.ToLongDateString () + 
                    " " + invocationTime.ToLongTimeString ());
            }
        }

        [NUnit.Framework.TearDown]
        public void TearDown () {
            Trace.WriteLine ("..............................................");
        }
    }

    #endregion

    [Serializable]
    public abstract partial class Schedule {
        #region Declarations.

        private DateTime startDate;             // date at which scheduled
                                                // invocation starts.
        private DateTime endDate;               // date at which scheduled
                                                // invocation ends.
        private TimeLine timeline;              // sorted list of scheduled
                                                // invocations.
        private bool isDirty;

        #endregion

        #region Public Properties.

        public DateTime StartDate {
            get {
                IsDirty = true;

                return startDate;
            } set {
                // Changing the range does not rebuild the timeline; it keeps the old entries until
                // GenerateTimeLine runs again.
                IsDirty = true;
                startDate = value;
            }
        }

        public DateTime EndDate {
            get {
                IsDirty = true;
                return endDate;
            } set {
                endDate = value;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Holds nothing meaningful until GenerateTimeLine has run, and is emptied and refilled on
        /// every later run.
        /// </summary>
        public TimeLine TimeLine {
            get {
                return timeline;
            }
        }

        #endregion

        /// <summary>
        /// Bubble sort by DateTime, ascending. After pass p the p latest entries sit at the end, so
        /// the inner loop stops p places earlier each pass. The strict comparison never swaps equal
        /// times, so entries with the same moment keep their insertion order. With zero or one
        /// entry the outer loop does not run. Example: [Jan 1 16:00, Jan 2 08:00, Jan 1 08:00]
        /// becomes [Jan 1 08:00, Jan 1 16:00, Jan 2 08:00] after two passes.
        /// </summary>
        internal void SortTimeLine () {
            for (int pass=1; pass < this.TimeLine.Count; 
                pass++ ) { 
                for ( int i = 0; i < this.TimeLine.Count - pass; 
                    i++) {
                    if (this.TimeLine[i+1].DateTime < 
                        this.TimeLine[i].DateTime) {
                        InvocationItem invocationItem = this.TimeLine[i+1];
                        this.TimeLine[i+1] = this.TimeLine[i];
                        this.TimeLine[i] = invocationItem;
                    }
                }
            }
        }

        #region Non-Public Properties.

        private bool IsDirty {
            get {
                return isDirty;
            } set {
               isDirty = value;
            }
        }

        #endregion

        #region Abstract Methods.

        /// <summary>
        /// Each implementation clears TimeLine first, adds one entry per rule occurrence and ends
        /// with SortTimeLine, so repeated calls never accumulate duplicates.
        /// </summary>
        protected abstract void GenerateTimeLine ();

        #endregion

        /// <summary>
        /// Public way to trigger generation; the tests call it after all their Add calls.
        /// </summary>
        public void __TEMPGenerateTimeLine__() {
            GenerateTimeLine();
        }
    }

    [Serializable]
    public class DailySchedule : Schedule {
        /// <summary>
        /// Time-of-day rules in Add order; each one is repeated on every day of the range.
        /// </summary>
        private Collection.ArrayTimeItem arrayTimeItem = 
            new Collection.ArrayTimeItem ();

        public DailySchedule (DateTime startDate, DateTime endDate) : 
            base (startDate, endDate) { 
        }

        #region Public Methods.

        public void Add (int hour, int minute, int second) {
            Add (hour, minute, second, null);
        }

        /// <summary>
        /// The info object is attached unchanged to every InvocationItem generated from this rule.
        /// </summary>
        public void Add (int hour, int minute, int second, object info) {
            this.arrayTimeItem.Add (new TimeItem (hour, minute, second, info));
        }

        #endregion

        #region Non-Public Methods.

        protected override void GenerateTimeLine () {
            TimeLine.Clear ();
            // The difference excludes the end day, so one day is added to make the range
            // inclusive. For example, Jan 1 to Jan 31 is 30 days, which becomes 31.
            TimeSpan timeSpan = EndDate - StartDate;
            timeSpan = timeSpan.Add (new TimeSpan (1,0,0,0));

            foreach (TimeItem tItem in this.arrayTimeItem) {
                // TimeSpan carries hours above 23 into days, so an hour of 25 lands at 01:00 on
                // the following day.
                TimeSpan timeInTimeSpanForm = new TimeSpan (tItem.Hour, 
                    tItem.Minute, tItem.Second);

                // If EndDate is more than a day before StartDate, Days is negative and no entries
                // are made.
                for (int j=0; j<timeSpan.Days; j++) {
                    // AddDays keeps StartDate's own time of day, so a StartDate at 09:00 combined
                    // with an 08:00 rule gives 17:00.
                    DateTime otherDateTime = this.StartDate.AddDays (j);
                    otherDateTime = otherDateTime + timeInTimeSpanForm;
                    
                    InvocationItem item = new InvocationItem (otherDateTime, tItem.Info);
                    this.TimeLine.Add (item);
                }
            }

            // Entries were added grouped by rule, so sorting interleaves them by date: Jan 1
            // 08:00, Jan 1 16:00, Jan 2 08:00, and so on.
            SortTimeLine ();
        }

        #endregion

        #region Public Properties.

        public Collection.ArrayTimeItem TimeItems {
            get  {
                return this.arrayTimeItem;
            }
        }

        #endregion
    }

    /// <summary>
    /// Values are stored without range checks; bad values only surface when the daily schedule
    /// builds its TimeSpan.
    /// </summary>
    [Serializable]
    public class TimeItem {
        private int hour;
        private int minute;
        private int second;
        private object info;

        public TimeItem (int hour, int minute, int second,
            object info) {
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.info = info;
        }

        #region Public Properties.

        public int Hour {
            get {
                return hour;
            }
        }

        public int Minute {
            get {
                return minute;
            }
        }

        public int Second {
            get {
                return second;
            }
        }

        public object Info {
            get {
                return info;
            } set {
                info = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// One concrete scheduled moment, carrying the info object of the rule that produced it.
    /// </summary>
    [Serializable]
    public class InvocationItem {
        private DateTime dateTime;
        private object info;

        public InvocationItem (DateTime dateTime, object info) {
            this.dateTime = dateTime;
            this.info = info;
        }

        #region Public Properties.

        public DateTime DateTime {
            get {
                return dateTime;
            } set {
                dateTime = value;
            }
        }

        public object Info {
            get {
                return info;
            } set {
                info = value;
            }
        }

        #endregion
    }

    [Serializable]
    public class MonthlySchedule : Schedule {
        /// <summary>
        /// Day-of-month rules in Add order; each rule yields at most one entry per month.
        /// </summary>
        private Collection.ArrayDateItem arrayDateItem = 
            new Collection.ArrayDateItem ();

        public MonthlySchedule (DateTime startDate, DateTime endDate) :
            base (startDate, endDate) { 
        }

        #region Public Methods.

        public void Add (int date, int hour, int minute, int second) {
            Add (date, hour, minute, second, null);
        }

        public void Add (int date, int hour, int minute, 
            int second, object info) {
            DateItem dateItem = new DateItem (date, hour, minute, second,
                info);
            arrayDateItem.Add (dateItem);
        }

        #endregion

        #region Non-Public Methods.

        protected override void GenerateTimeLine () {
            TimeLine.Clear ();

            foreach (DateItem dateItem in this.arrayDateItem) {
                // Each run starts in StartDate's month on the given day of the month. When that
                // day does not exist in a month, such as 31 in a 30-day month, the month's last
                // day is used; each month is computed afresh, so later months keep the given day.
                int months = 0;
                // The loop stops at the first month whose date passes EndDate. Dates grow month by
                // month, so no later month can fall back into range.
                for (DateTime otherDateTime = DateInMonth (this.StartDate, months, dateItem);
                    otherDateTime <= this.EndDate;
                    otherDateTime = DateInMonth (this.StartDate, ++months, dateItem)) {

                    // The occurrence in StartDate's own month can precede StartDate. For example,
                    // day 3 with a start of January 10 skips January 3 and begins on February 3.
                    if (otherDateTime >= this.StartDate) {
                        InvocationItem item = new InvocationItem (otherDateTime,
                            dateItem.Info);
                        this.TimeLine.Add (item);
                    }
                }
            }

            SortTimeLine ();
        }

        /// <summary>
        /// Builds the rule's date months after the first of start's month.
        /// </summary>
        private static DateTime DateInMonth (DateTime start, int months, DateItem dateItem) {
            // Starting from the 1st means AddMonths never has to clamp; clamping happens only on
            // the next line, against that month's own length.
            DateTime month = new DateTime (start.Year, start.Month, 1).AddMonths (months);
            int day = Math.Min (dateItem.Date, DateTime.DaysInMonth (month.Year, month.Month));
            // The DateTime constructor throws ArgumentOutOfRangeException for a day below 1 or a
            // time field out of range, such as an hour of 24, so such rules fail during generation
            // and not in Add.
            return new DateTime (month.Year, month.Month, day, dateItem.Hour,
                dateItem.Minute, dateItem.Second);
        }

        #endregion

        #region Public Properties.

        public Collection.ArrayDateItem DateItems {
            get {
                return arrayDateItem;
            }
        }

        #endregion
    }

    [Serializable]
    public class DateItem {
        private int date;
        private int hour;
        private int minute;
        private int second;
        private object info;

        public DateItem (int date, int hour, int minute, int second, object info) {
            this.date = date;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.info = info;
        }

        #region Public Properties.

        public int Date {
            get {
                return date;
            }
        }

        public int Hour {
            get {
                return hour;
            }
        }

        public int Minute {
            get {
                return minute;
            }
        }

        public int Second {
            get {
                return second;
            }
        }

        public object Info {
            get {
                return info;
            } set {
                info = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Typed dictionary from Schedule to Schedule; key lookup uses the keys' Equals and
    /// GetHashCode.
    /// </summary>
    [Serializable]
    public class ScheduleMap : System.Collections.DictionaryBase {
        #region Constructors.

        public ScheduleMap () {
        }

        #endregion

        #region Public Methods.

        /// <summary>
        /// Reading a key that is absent returns null through the underlying dictionary; assigning a
        /// value inserts the key or overwrites it.
        /// </summary>
        public Schedule this[Schedule key] {
            get {
                return (Schedule) base.Dictionary[key];
            } set {
                base.Dictionary[key] = value;
            }
        }

        /// <summary>
        /// Unlike the indexer setter, this throws ArgumentException if the key is already present.
        /// </summary>
        public void Add (Schedule key, Schedule obj) {
            base.Dictionary.Add (key, obj);
        }

        public void Remove (Schedule key) {
            base.Dictionary.Remove (key);
        }

        public bool Contains (Schedule key) {
            return base.Dictionary.Contains (key);
        }

        #endregion
    }

    [Serializable]
    public class WeeklySchedule : Schedule {
        /// <summary>
        /// Weekday rules in Add order; each rule recurs every seven days within the range.
        /// </summary>
        private Collection.ArrayDayItem arrayDayItem = 
            new Collection.ArrayDayItem ();

        public WeeklySchedule (DateTime startDate, DateTime endDate) : 
            base (startDate, endDate) { 
        }

        #region Public Methods.

        public void Add (DayOfWeek day, int hour, int minute, 
            int second) {
            Add (day, hour, minute, second, null);
        }

        public void Add (DayOfWeek day, int hour, int minute,
            int second, object info) {
            this.arrayDayItem.Add (new DayItem (day, hour, minute,
                second, info));
        }

        #endregion

        /// <summary>
        /// Each rule runs from the first matching weekday on or after StartDate's date, then steps
        /// by seven days. The count compares dates only, so a rule time is placed even on EndDate's
        /// own date.
        /// </summary>
        protected override void GenerateTimeLine () {
            TimeLine.Clear ();

            foreach (DayItem dayItem in this.arrayDayItem) {
                // since arithmetic knocks out the DayOfWeek details,
                // we need to set this here.
                int offset = ((int) dayItem.Day - (int) StartDate.DayOfWeek + 7) % 7;
                // The offset is the number of days until the rule's weekday. For example, with a
                // Thursday start (4) and a Wednesday rule (3), (3 - 4 + 7) % 7 = 6.
                TimeSpan tSpan = new TimeSpan (offset, 0, 0, 0);
                // Date drops StartDate's time of day, so every entry gets exactly the rule's hour,
                // minute and second.
                DateTime start = this.StartDate.Date + tSpan;

                TimeSpan moreSpan = this.EndDate - start;
                // The occurrences are the first date plus every further full week up to EndDate.
                // For example, from January 7 to February 28 is 52 days, so 52 / 7 + 1 = 8. If the
                // first date is already past EndDate, there are none.
                int moreDays = start.Date > this.EndDate.Date ? 0 : moreSpan.Days / 7 + 1;

                for (int j=0; j<moreDays; j++) {
                    // Week j's entry: j * 7 days after the first date, at the rule's time of day.
                    TimeSpan ts = new TimeSpan (j*7, dayItem.Hour, dayItem.Minute,
                        dayItem.Second);
                    DateTime dateTime = start + ts;

                    InvocationItem item = new InvocationItem (dateTime, dayItem.Info);
                    TimeLine.Add (item);
                }
            }

            SortTimeLine ();
        }

        #region Public Properties.

        public Collection.ArrayDayItem DayItems {
            get  {
                return arrayDayItem;
            }
        }

        #endregion
    }

    /// <summary>
    /// Stores the weekday and time of a weekly rule without range checks, together with the info
    /// object passed to each generated entry.
    /// </summary>
    [Serializable]
    public class DayItem {
        private int hour;
        private int minute;
        private int second;
        private DayOfWeek day;
        private object info;

        public DayItem (DayOfWeek day, int hour, int minute, int second, object info) {
            this.day = day;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.info = info;
        }

        #region Public Properties.

        public int Hour {
            get {
                return hour;
            }
        }

        public int Minute {
            get {
                return minute;
            }
        }

        public int Second {
            get {
                return second;
            }
        }

        public DayOfWeek Day {
            get {
                return day;
            }
        }

        public object Info {
            get {
                return info;
            } set {
                info = value;
            }
        }

        #endregion
    }
}
