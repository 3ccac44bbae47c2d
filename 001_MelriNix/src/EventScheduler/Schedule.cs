using System;

namespace EventScheduler
{
    /// <summary>
    /// Base of the schedules: a name, a type and the next time to invoke, inside an optional daily
    /// time window and on the allowed week days only. Each kind moves the next time on in
    /// CalculateNextInvokeTime.
    /// </summary>
    public abstract class Schedule
    {
        protected DateTime m_nextTime;
        protected TimeSpan m_fromTime = TimeSpan.Zero;
        protected TimeSpan m_toTime = TimeSpan.FromDays(1);
        private readonly bool[] m_weekDays = { true, true, true, true, true, true, true };

        protected Schedule(string name, DateTime startTime, ScheduleType type)
        {
            Name = name;
            Type = type;
            m_nextTime = startTime;
        }

        public string Name { get; private set; }
        public ScheduleType Type { get; private set; }

        /// <summary>Seconds between two runs (IntervalSchedule).</summary>
        public int Interval { get; set; }

        public DateTime NextInvokeTime
        {
            get { return m_nextTime; }
        }

        /// <summary>Allows or forbids runs on a day of the week; every day is allowed at first.</summary>
        public void SetWeekDay(DayOfWeek day, bool isAllowed)
        {
            m_weekDays[(int)day] = isAllowed;
            if (Array.IndexOf(m_weekDays, true) < 0)
            {
                throw new SchedulerException("At least one week day must be allowed");
            }
        }

        /// <summary>Moves the next invoke time on to the following run, and returns it.</summary>
        public DateTime MoveToNextInvokeTime()
        {
            CalculateNextInvokeTime();
            return m_nextTime;
        }

        protected bool CanInvokeOnNextWeekDay()
        {
            return m_weekDays[(int)m_nextTime.DayOfWeek];
        }

        protected bool IsInvokeTimeInTimeRange()
        {
            TimeSpan time = m_nextTime.TimeOfDay;
            return time >= m_fromTime && time <= m_toTime;
        }

        internal abstract void CalculateNextInvokeTime();
    }
}
