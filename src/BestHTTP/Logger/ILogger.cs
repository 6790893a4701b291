using System;

namespace BestHTTP.Logger
{
    /// <summary>
    /// The plugin sends every logged message to all implementation of this interface.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Level is a Loglevels value.
        /// </summary>
        Loglevels Level { get; set; }

        string FormatVerbose{ get; set; }
        string FormatInfo { get; set; }
        string FormatWarn { get; set; }
        string FormatErr { get; set; }
        string FormatEx { get; set; }

        /// <summary>
        /// Each method takes a division string first, then the message.
        /// </summary>
        void Verbose(string division, string verb);
        void Information(string division, string info);
        void Warning(string division, string warn);
        void Error(string division, string err);
        /// <summary>
        /// Exception also takes the Exception object itself.
        /// </summary>
        void Exception(string division, string msg, Exception ex);
    }
}
