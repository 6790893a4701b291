/*
 * Internal connection lifecycle states from Initial through Closed; Initial is the zero default.
 */
namespace BestHTTP
{
    internal enum HTTPConnectionStates
    {
        Initial,
        Processing,
        Redirected,
        Upgraded,
        WaitForProtocolShutdown,
        WaitForRecycle,
        Free,
        AbortRequested,
        TimedOut,
        Closed
    }
}
