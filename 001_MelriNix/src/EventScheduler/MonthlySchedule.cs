/*
 * Advances a monthly schedule's next run time by one calendar month, with no weekday check.
 */
using System;

namespace EventScheduler
{
    public class MonthlySchedule : Schedule
    {
        public MonthlySchedule(string name, DateTime startTime) : base(name, startTime, ScheduleType.MONTHLY)
        {

        }

        internal override void CalculateNextInvokeTime()
        {
            m_nextTime = m_nextTime.AddMonths(1);
        }
    }
}
