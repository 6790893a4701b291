/*
 * SignalR message kinds; KeepAlive is zero and Progress is six.
 */
namespace BestHTTP.SignalR
{
    public enum MessageTypes
    {
        KeepAlive,
        Data,
        Multiple,

        Result,
        Failure,
        MethodCall,

        Progress
    }
}
