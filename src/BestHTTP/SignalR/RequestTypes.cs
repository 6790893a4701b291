namespace BestHTTP.SignalR
{
    /// <summary>
    /// The type of an HTTPRequest
    /// </summary>
    public enum RequestTypes
    {
        /// <summary>
        /// Negotiate is 0, the default value of this type.
        /// </summary>
        Negotiate,
        Connect,
        Start,
        Poll,
        Send,
        Reconnect,
        Abort,
        Ping
    }
}
