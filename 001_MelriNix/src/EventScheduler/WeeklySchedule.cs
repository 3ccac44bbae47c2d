/*
 * Advances a weekly schedule's next run time by exactly seven days, keeping its weekday and time.
 */
using System;

namespace EventScheduler
{
    public class WeeklySchedule : Schedule
    {
        public WeeklySchedule(string name, DateTime startTime) : base(name, startTime, ScheduleType.WEEKLY)
        {

        }

        internal override void CalculateNextInvokeTime()
        {
            m_nextTime = m_nextTime.AddDays(7);
        }
    }
}
