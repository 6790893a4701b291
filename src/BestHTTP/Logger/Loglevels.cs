using System;

namespace BestHTTP.Logger
{
    /// <summary>
    /// Log events by level.
    /// </summary>
    public enum Loglevels : byte
    {
        /// <summary>
        /// Ordered from All = 0 to Exception = 4, and None = 5 sits above them all.
        /// </summary>
        All = 0,
        Information,
        Warning,
        Error,
        Exception,

        None,
    }
}
