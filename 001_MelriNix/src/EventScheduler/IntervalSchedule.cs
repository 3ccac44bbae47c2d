using System;

namespace EventScheduler
{
    public class IntervalSchedule : Schedule
    {
        public IntervalSchedule(string name, DateTime startTime, int secs, TimeSpan fromTime, TimeSpan toTime)
            : base(name, startTime, ScheduleType.INTERVAL)
        {
            m_fromTime = fromTime;
            m_toTime = toTime;

            Interval = secs;
        }

        /// <summary>
        /// Steps forward by Interval seconds. A time outside the daily window moves to fromTime on
        /// the same or the next day. Days rejected by CanInvokeOnNextWeekDay are then skipped.
        /// </summary>
        internal override void CalculateNextInvokeTime()
        {
            // For example, 18:30 outside the window with fromTime 09:00 moves by 86400 - 66600 +
            // 32400 seconds, which lands on 09:00 the next day.
            m_nextTime = m_nextTime.AddSeconds(Interval);

            // if next invoke time is not within dayly range
            if (!IsInvokeTimeInTimeRange())
            {
                // if before start time go to start of the same day
                if (m_nextTime.TimeOfDay < m_fromTime)
                    m_nextTime = m_nextTime.AddSeconds(m_fromTime.TotalSeconds - m_nextTime.TimeOfDay.TotalSeconds);

                // next day
                else
                    m_nextTime = m_nextTime.AddSeconds(24 * 60 * 60 - m_nextTime.TimeOfDay.TotalSeconds + m_fromTime.TotalSeconds);
            }

            // while next invoke time is not in week day
            while (!CanInvokeOnNextWeekDay())
            {
                // skip next day too
                m_nextTime = m_nextTime.AddDays(1);
            }
        }
    }
}
