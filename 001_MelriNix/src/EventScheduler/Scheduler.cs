using System;

namespace EventScheduler
{
    /// <summary>
    /// Type of Scheduler
    /// </summary>
    public enum ScheduleType
    {
        /// <summary>
        /// The underlying values are positional, starting at 0 with ONETIME.
        /// </summary>
        ONETIME, INTERVAL, DAILY, WEEKLY, MONTHLY
    };

    /// <summary>
    /// Enumeration type for Scheduler events
    /// </summary>
    public enum SchedulerEventType
    {
        /// <summary>
        /// Reports to SchedulerEventDelegate listeners what happened to the named schedule.
        /// </summary>
        CREATED, DELETED, INVOKED
    };

    /// <summary>
    /// Delegate type event for Scheduler events
    /// </summary>
    /// <param name="type">Scheduler event type</param>
    /// <param name="scheduleName">schedule name (unique identifier)</param>
    public delegate void SchedulerEventDelegate(SchedulerEventType type, string scheduleName);

    /// <summary>
    /// Delegate type of the function that is invoked on the scheduled time
    /// </summary>
    /// <param name="scheduleName"></param>
    public delegate void Invoke(string scheduleName);
}
