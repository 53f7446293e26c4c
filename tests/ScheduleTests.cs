using System;
using Xunit;
using T = SchemaManager.ScheduleDetails.SCHEDULETYPE;
using D = SchemaManager.ScheduleDetails.DAYS;

namespace SchemaManager.Tests
{
    public class ScheduleTests
    {
        private static ScheduleDetails Schedule(T type, DateTime start, int c1, int c2 = 0, int c3 = 0, int c4 = 0)
        {
            ScheduleDetails s = new ScheduleDetails();
            s.m_scheduleType = type;
            s.m_starttime = start;
            s.m_schedulecontext1 = c1;
            s.m_schedulecontext2 = c2;
            s.m_schedulecontext3 = c3;
            s.m_schedulecontext4 = c4;
            return s;
        }

        // 2026-01-02 is a Friday.
        private static readonly DateTime Start = new DateTime(2026, 1, 2, 9, 30, 0);

        [Fact]
        public void NoSchedule_NeverRuns()
        {
            ScheduleDetails s = new ScheduleDetails();
            Assert.Equal(DateTime.MaxValue, s.NextScheduledExecutions(Start, true));
            Assert.Equal("No schedule.", s.ScheduleAsString());
        }

        [Fact]
        public void Daily_EveryNDays_CountsFromTheStartAndSkipsTheSlotJustRun()
        {
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_DAILY, Start, 1, 3);
            // Created before the start: the first run is the start itself.
            Assert.Equal(Start, s.NextScheduledExecutions(new DateTime(2025, 12, 1), true));
            // Created exactly at a run's time: that run counts.
            Assert.Equal(Start, s.NextScheduledExecutions(Start, true));
            // Run at 09:30 (or queued up to a minute early): the next is three days on.
            Assert.Equal(Start.AddDays(3), s.NextScheduledExecutions(Start, false));
            Assert.Equal(Start.AddDays(3), s.NextScheduledExecutions(Start.AddSeconds(-40), false));
        }

        [Fact]
        public void Daily_EveryWeekday_SkipsTheWeekend()
        {
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_DAILY, Start, 2);
            Assert.Equal(new DateTime(2026, 1, 5, 9, 30, 0), s.NextScheduledExecutions(Start, false));
        }

        [Fact]
        public void Weekly_EveryOtherWeek_OnChosenDays_AcrossTheYearEnd()
        {
            DateTime start = new DateTime(2025, 12, 22, 8, 0, 0); // a Monday
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_WEEKLY, start, 2, (int)(D.DAY_MONDAY | D.DAY_THURSDAY));
            Assert.Equal(new DateTime(2025, 12, 25, 8, 0, 0), s.NextScheduledExecutions(start, false));
            // The week of 28 December is skipped; the next runs are in the week of 4 January.
            Assert.Equal(new DateTime(2026, 1, 5, 8, 0, 0), s.NextScheduledExecutions(new DateTime(2025, 12, 25, 8, 0, 0), false));
            Assert.Contains("Monday, Thursday", s.ScheduleAsString());
        }

        [Fact]
        public void Weekly_WithNoDay_IsNotValid()
        {
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_WEEKLY, Start, 1, (int)D.NO_DAY);
            Assert.False(s.ValidSchedule());
            Assert.Equal(DateTime.MaxValue, s.NextScheduledExecutions(Start, true));
        }

        [Fact]
        public void Monthly_DayOfMonth_FallsOnTheLastDayOfShortMonths()
        {
            DateTime start = new DateTime(2026, 1, 31, 23, 0, 0);
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_MONTHLY, start, 1, 31, 1);
            Assert.Equal(new DateTime(2026, 2, 28, 23, 0, 0), s.NextScheduledExecutions(start, false));
            Assert.Equal(new DateTime(2026, 4, 30, 23, 0, 0), s.NextScheduledExecutions(new DateTime(2026, 3, 31, 23, 0, 0), false));
            // Every second month from January: March is skipped after January.
            s.m_schedulecontext3 = 2;
            Assert.Equal(new DateTime(2026, 3, 31, 23, 0, 0), s.NextScheduledExecutions(start, false));
        }

        [Fact]
        public void Monthly_NthKindOfDay()
        {
            // The last Friday of every month.
            ScheduleDetails s = Schedule(T.SCHEDULETYPE_MONTHLY, Start, 2, 5, 3 + (int)DayOfWeek.Friday, 1);
            Assert.Equal(new DateTime(2026, 1, 30, 9, 30, 0), s.NextScheduledExecutions(Start, true));
            // The first weekday: 1 February 2026 is a Sunday, so it is Monday the 2nd.
            s = Schedule(T.SCHEDULETYPE_MONTHLY, Start, 2, 1, 1, 1);
            Assert.Equal(new DateTime(2026, 2, 2, 9, 30, 0), s.NextScheduledExecutions(Start, false));
            // The second weekend day of March 2026 (Sunday the 1st, Saturday the 7th).
            s = Schedule(T.SCHEDULETYPE_MONTHLY, new DateTime(2026, 3, 1, 9, 30, 0), 2, 2, 2, 1);
            Assert.Equal(new DateTime(2026, 3, 7, 9, 30, 0), s.NextScheduledExecutions(new DateTime(2026, 3, 1), true));
            Assert.StartsWith("The second weekend day of every 1 month(s) at ", s.ScheduleAsString());
        }
    }
}
