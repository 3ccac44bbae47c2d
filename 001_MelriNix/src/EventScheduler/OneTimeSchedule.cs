using System;

namespace EventScheduler
{
    public class OneTimeSchedule : Schedule
    {
        public OneTimeSchedule(string name, DateTime startTime) : base(name, startTime, ScheduleType.ONETIME)
        {

        }

        /// <summary>
        /// A one-time job never recurs, so the next time is pushed to DateTime.MaxValue.
        /// </summary>
        internal override void CalculateNextInvokeTime()
        {
            // the next onetime can be invoke any time from now to end of world

            m_nextTime = DateTime.MaxValue;
        }
    }
}
