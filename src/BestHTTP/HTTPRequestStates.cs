namespace BestHTTP
{
    /// <summary>
    /// The state of a <see cref="HTTPRequest"/>.
    /// </summary>
    public enum HTTPRequestStates
    {
        // The request is in its initial state. When in this state, the plugin doesn't touch it.
        Initial,

        // We have a request that hasn't processed yet, or has been reseted and waiting for reprocessing.
        Queued,

        // The request is beeing processed. It doesn't mean that it sent to or receiving data from the server!
        Processing,

        // We successfully received a response from the server.
        Finished,

        // An error occur while we tried to process the request. An exception will be assigned as error cause.
        Error,

        // The request has been aborted by the user.
        Aborted,

        // The client timed out while establishing a connection to the server.
        ConnectionTimedOut,

        // The request did not finished before the sepecifed timeout vaue plus the time it spent to establish the connection.
        TimedOut
    }
}
