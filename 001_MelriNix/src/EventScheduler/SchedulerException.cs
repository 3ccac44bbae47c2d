/*
 * An exception type that carries only a message string, with no extra data.
 */
using System;

namespace EventScheduler
{
    public class SchedulerException : Exception
    {
        public SchedulerException(string msg) : base(msg)
        {

        }
    }
}
