using System;
using EventScheduler;
using Xunit;

namespace Taldalin.Tests.LibraryJobs
{
    public class ScheduleTests
    {
        /// <summary>
        /// Every expected time below is reckoned from this Friday at 10:00.
        /// </summary>
        private static readonly DateTime Friday = new DateTime(2026, 1, 30, 10, 0, 0);

        [Fact]
        public void Each_schedule_moves_on_to_its_next_run()
        {
            Assert.Equal(new DateTime(2026, 1, 31, 10, 0, 0), new DailySchedule("daily", Friday).MoveToNextInvokeTime());
            Assert.Equal(new DateTime(2026, 2, 6, 10, 0, 0), new WeeklySchedule("weekly", Friday).MoveToNextInvokeTime());
            MonthlySchedule monthly = new MonthlySchedule("monthly", Friday);
            // The start falls on the 30th and the next month is shorter, so the run lands on its
            // last day, the 28th. The run after that keeps the 28th instead of going back to the
            // 30th.
            Assert.Equal(new DateTime(2026, 2, 28, 10, 0, 0), monthly.MoveToNextInvokeTime());
            Assert.Equal(new DateTime(2026, 3, 28, 10, 0, 0), monthly.MoveToNextInvokeTime());
            // 5400 seconds is 90 minutes, so 10:00 becomes 11:30, which lies inside the 9:00 to
            // 17:00 window.
            Assert.Equal(new DateTime(2026, 1, 30, 11, 30, 0), new IntervalSchedule("interval", Friday, 5400, new TimeSpan(9, 0, 0), new TimeSpan(17, 0, 0)).MoveToNextInvokeTime());
            OneTimeSchedule once = new OneTimeSchedule("once", Friday);
            Assert.Equal(Friday, once.NextInvokeTime);
            // A one-time schedule runs at its start and then reports DateTime.MaxValue as having
            // no further run.
            Assert.Equal(DateTime.MaxValue, once.MoveToNextInvokeTime());
        }

        [Fact]
        public void Schedules_keep_to_the_daily_window_and_skip_forbidden_week_days()
        {
            DailySchedule daily = new DailySchedule("week days", Friday);
            daily.SetWeekDay(DayOfWeek.Saturday, false);
            daily.SetWeekDay(DayOfWeek.Sunday, false);
            // With Saturday and Sunday turned off, the run after Friday moves to Monday at the
            // same hour.
            Assert.Equal(new DateTime(2026, 2, 2, 10, 0, 0), daily.MoveToNextInvokeTime());

            // From 16:30, a two-hour step would reach 18:30, past 17:00. The run therefore moves
            // to the start of the next allowed day's window, Monday at 9:00.
            IntervalSchedule late = new IntervalSchedule("late", Friday.AddHours(6.5), 7200, new TimeSpan(9, 0, 0), new TimeSpan(17, 0, 0));
            late.SetWeekDay(DayOfWeek.Saturday, false);
            late.SetWeekDay(DayOfWeek.Sunday, false);
            Assert.Equal(new DateTime(2026, 2, 2, 9, 0, 0), late.MoveToNextInvokeTime());
            // From 6:00, before the window opens, the first run is the same day at 9:00 rather
            // than at 7:00.
            IntervalSchedule early = new IntervalSchedule("early", Friday.AddHours(-4), 3600, new TimeSpan(9, 0, 0), new TimeSpan(17, 0, 0));
            Assert.Equal(new DateTime(2026, 1, 30, 9, 0, 0), early.MoveToNextInvokeTime());

            WeeklySchedule weekly = new WeeklySchedule("weekly", Friday);
            foreach (DayOfWeek day in new[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday })
            {
                weekly.SetWeekDay(day, false);
            }
            // Turning off the only remaining day is refused with SchedulerException.
            Assert.Throws<SchedulerException>(() => weekly.SetWeekDay(DayOfWeek.Saturday, false));
        }
    }
}
