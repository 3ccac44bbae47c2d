namespace MelriNix.Classes
{
    /// <summary>
    /// Enumeration type for schedule interval
    /// </summary>
    public enum ScheduleInterval
    {
        /// <summary>
        /// The order gives the numeric values 0, 1 and 2; keep it stable if values are stored.
        /// </summary>
        EveryDay,
        EveryWeek,
        EveryMonth
    };
}
