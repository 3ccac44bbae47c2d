/*
 * Advances a daily schedule's next run time one day, then keeps adding days until
 * CanInvokeOnNextWeekDay accepts the resulting date.
 */
using System;

namespace EventScheduler
{
    public class DailySchedule : Schedule
    {
        public DailySchedule(string name, DateTime startTime) : base(name, startTime, ScheduleType.DAILY)
        {

        }

        internal override void CalculateNextInvokeTime()
        {
            m_nextTime = m_nextTime.AddDays(1);

            while (!CanInvokeOnNextWeekDay())
            {
                m_nextTime = m_nextTime.AddDays(1);
            }
        }
    }
}
