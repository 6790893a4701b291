/*
 * Transport choices, numbered WebSocket 0, ServerSentEvents 1, LongPoll 2.
 */
namespace BestHTTP.SignalR
{
    public enum TransportTypes
    {
        WebSocket,
        ServerSentEvents,
        LongPoll
    }
}
