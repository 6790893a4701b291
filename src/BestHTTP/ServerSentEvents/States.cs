/*
 * Server-sent events source states from Initial to Closed; Initial is zero.
 */
namespace BestHTTP.ServerSentEvents
{
    public enum States
    {
        Initial,
        Connecting,
        Open,
        Retrying,
        Closing,
        Closed
    }
}
