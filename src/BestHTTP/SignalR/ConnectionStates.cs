namespace BestHTTP.SignalR
{
    /// <summary>
    /// A SignalR class that represent the ConnectionState property of the connection class
    /// </summary>
    /// <remarks>
    /// see https://github.com/SignalR/SignalR/blob/master/src/Microsoft.AspNet.SignalR.Client/ConnectionState.cs
    /// </remarks>
    public enum ConnectionStates
    {
        /// <summary>
        /// Initial is 0 and the default. Authenticating precedes Negotiating in declaration order.
        /// </summary>
        Initial,

        /// <summary>
        /// Comparing states by value places Authenticating before Negotiating.
        /// </summary>
        Authenticating,

        /// <summary>
        /// The underlying transport is beginning its initialization procedure.
        /// </summary>
        Negotiating,

        /// <summary>
        /// The underlying transport is performing its initialization procedure.
        /// </summary>
        Connecting,

        /// <summary>
        /// The underlying transport has been initialized and is receiving messages.
        /// </summary>
        Connected,

        /// <summary>
        /// The underlying transport has lost its connection and is attempting to reestablish it.
        /// </summary>
        Reconnecting,

        /// <summary>
        /// The underlying transport has been closed and is no longer receiving messages.
        /// </summary>
        Closed,
    }
}
