using System;

namespace SchemaManager
{
    /// <summary>
    /// When a plan runs. m_starttime gives the first day and the time of day of every run; the
    /// contexts depend on the type:
    /// daily:   context1 1 = every context2 days, 2 = every weekday;
    /// weekly:  every context1 weeks (counted from the week of the start) on the DAYS in context2;
    /// monthly: context1 1 = day context2 of every context3 months (the last day when the month is
    ///          shorter); context1 2 = the context2-th (1..4, 5 = last) context3 (0 day, 1 weekday,
    ///          2 weekend day, 3..9 Sunday..Saturday) of every context4 months.
    /// </summary>
    [Serializable]
    public class ScheduleDetails
    {
        public enum SCHEDULETYPE
        {
            SCHEDULETYPE_DISABLED = ScheduleType.SM_SCHEDULE_NONE,
            SCHEDULETYPE_DAILY = 1,
            SCHEDULETYPE_WEEKLY = 2,
            SCHEDULETYPE_MONTHLY = 3
        }

        [Flags]
        public enum DAYS
        {
            NO_DAY = 0,
            DAY_SUNDAY = 1 << (int)DayOfWeek.Sunday,
            DAY_MONDAY = 1 << (int)DayOfWeek.Monday,
            DAY_TUESDAY = 1 << (int)DayOfWeek.Tuesday,
            DAY_WEDNESDAY = 1 << (int)DayOfWeek.Wednesday,
            DAY_THURSDAY = 1 << (int)DayOfWeek.Thursday,
            DAY_FRIDAY = 1 << (int)DayOfWeek.Friday,
            DAY_SATURDAY = 1 << (int)DayOfWeek.Saturday
        }

        private static readonly string[] s_ordinals = { "first", "second", "third", "fourth", "last" };
        private static readonly string[] s_dayKinds = { "day", "weekday", "weekend day", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        public SCHEDULETYPE m_scheduleType;
        public DateTime m_starttime;
        public int m_schedulecontext1;
        public int m_schedulecontext2;
        public int m_schedulecontext3;
        public int m_schedulecontext4;

        public ScheduleDetails()
        {
            m_scheduleType = SCHEDULETYPE.SCHEDULETYPE_DISABLED;
            m_starttime = DateTime.Now;
        }

        /// <summary>
        /// True for no schedule, and for a schedule whose rules can give a run.
        /// </summary>
        public bool ValidSchedule()
        {
            switch (m_scheduleType)
            {
                case SCHEDULETYPE.SCHEDULETYPE_DISABLED:
                    return true;
                case SCHEDULETYPE.SCHEDULETYPE_DAILY:
                    return m_schedulecontext1 == 2 || (m_schedulecontext1 == 1 && m_schedulecontext2 > 0);
                case SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
                    return m_schedulecontext1 > 0 && (m_schedulecontext2 & 0x7F) != 0;
                case SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
                    if (m_schedulecontext1 == 1)
                        return m_schedulecontext2 >= 1 && m_schedulecontext2 <= 31 && m_schedulecontext3 > 0;
                    return m_schedulecontext1 == 2 && m_schedulecontext2 >= 1 && m_schedulecontext2 <= 5
                        && m_schedulecontext3 >= 0 && m_schedulecontext3 <= 9 && m_schedulecontext4 > 0;
            }
            return false;
        }

        /// <summary>
        /// The first run after lastExecTime; when the plan has never run, lastExecTime is its
        /// creation time and a run at that very time counts. A run that started up to a minute
        /// before its time (the scheduler queues plans that are due within a minute) counts for
        /// that time. DateTime.MaxValue when there is no schedule or no run.
        /// </summary>
        public DateTime NextScheduledExecutions(DateTime lastExecTime, bool bIsCreationTime)
        {
            if (!ValidSchedule() || m_scheduleType == SCHEDULETYPE.SCHEDULETYPE_DISABLED)
                return DateTime.MaxValue;

            DateTime after = bIsCreationTime ? lastExecTime : lastExecTime.AddMinutes(1);
            DateTime first = m_starttime.Date;
            // Ten years of days bound the search; every valid rule gives a run well within it.
            for (DateTime day = first; day < first.AddYears(10); day = day.AddDays(1))
            {
                DateTime run = day + m_starttime.TimeOfDay;
                if (run < m_starttime || (bIsCreationTime ? run < after : run <= after))
                    continue;
                if (RunsOn(day))
                    return run;
            }
            return DateTime.MaxValue;
        }

        private bool RunsOn(DateTime day)
        {
            DateTime first = m_starttime.Date;
            switch (m_scheduleType)
            {
                case SCHEDULETYPE.SCHEDULETYPE_DAILY:
                    if (m_schedulecontext1 == 2)
                        return IsWeekday(day);
                    return (day - first).Days % m_schedulecontext2 == 0;

                case SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
                    int weeks = (day.AddDays(-(int)day.DayOfWeek) - first.AddDays(-(int)first.DayOfWeek)).Days / 7;
                    return weeks % m_schedulecontext1 == 0 && (m_schedulecontext2 & (1 << (int)day.DayOfWeek)) != 0;

                case SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
                    int months = (day.Year - first.Year) * 12 + day.Month - first.Month;
                    int every = m_schedulecontext1 == 1 ? m_schedulecontext3 : m_schedulecontext4;
                    if (months % every != 0)
                        return false;
                    if (m_schedulecontext1 == 1)
                        return day.Day == Math.Min(m_schedulecontext2, DateTime.DaysInMonth(day.Year, day.Month));
                    return IsNthKindOfMonth(day);
            }
            return false;
        }

        private static bool IsWeekday(DateTime day)
        {
            return day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
        }

        private bool IsKind(DateTime day)
        {
            switch (m_schedulecontext3)
            {
                case 0: return true;
                case 1: return IsWeekday(day);
                case 2: return !IsWeekday(day);
                default: return (int)day.DayOfWeek == m_schedulecontext3 - 3;
            }
        }

        /// <summary>
        /// Whether day is the context2-th day of the context3 kind in its month (5 = the last).
        /// </summary>
        private bool IsNthKindOfMonth(DateTime day)
        {
            if (!IsKind(day))
                return false;

            int count = 0;
            int last = 0;
            for (int d = 1; d <= DateTime.DaysInMonth(day.Year, day.Month); d++)
            {
                if (IsKind(new DateTime(day.Year, day.Month, d)))
                {
                    count++;
                    last = d;
                    if (count == m_schedulecontext2 && m_schedulecontext2 < 5)
                        return d == day.Day;
                }
            }
            return m_schedulecontext2 == 5 && last == day.Day;
        }

        public string ScheduleAsString()
        {
            string at = " at " + m_starttime.ToShortTimeString() + " starting " + m_starttime.ToShortDateString();
            switch (m_scheduleType)
            {
                case SCHEDULETYPE.SCHEDULETYPE_DAILY:
                    if (m_schedulecontext1 == 2)
                        return "Every weekday" + at;
                    return "Every " + m_schedulecontext2 + " day(s)" + at;

                case SCHEDULETYPE.SCHEDULETYPE_WEEKLY:
                    string days = "";
                    for (DayOfWeek d = DayOfWeek.Sunday; d <= DayOfWeek.Saturday; d++)
                    {
                        if ((m_schedulecontext2 & (1 << (int)d)) != 0)
                            days += (days.Length > 0 ? ", " : "") + d;
                    }
                    return "Every " + m_schedulecontext1 + " week(s) on " + days + at;

                case SCHEDULETYPE.SCHEDULETYPE_MONTHLY:
                    if (m_schedulecontext1 == 1)
                        return "Day " + m_schedulecontext2 + " of every " + m_schedulecontext3 + " month(s)" + at;
                    return "The " + s_ordinals[Math.Min(Math.Max(m_schedulecontext2, 1), 5) - 1] + " "
                        + s_dayKinds[Math.Min(Math.Max(m_schedulecontext3, 0), 9)] + " of every "
                        + m_schedulecontext4 + " month(s)" + at;
            }
            return "No schedule.";
        }
    }
}
