/*
 * Declares the SignalR connection callback signatures. They cover connect, close, and error with a
 * message string. They also cover request preparation tagged by RequestTypes, and state changes
 * that carry both the old and new ConnectionStates.
 */
namespace BestHTTP.SignalR
{
    using BestHTTP.Extensions;
    using BestHTTP.SignalR.Authentication;
    using BestHTTP.SignalR.Hubs;
    using BestHTTP.SignalR.JsonEncoders;
    using BestHTTP.SignalR.Messages;
    using BestHTTP.SignalR.Transports;

    public delegate void OnConnectedDelegate(Connection connection);

    public delegate void OnClosedDelegate(Connection connection);

    public delegate void OnErrorDelegate(Connection connection, string error);

    public delegate void OnPrepareRequestDelegate(Connection connection, HTTPRequest req, RequestTypes type);

    public delegate void OnStateChanged(Connection connection, ConnectionStates oldState, ConnectionStates newState);

    /// <summary>
    /// Non-hub data arrives as a plain object, so handlers cast it themselves.
    /// </summary>
    public delegate void OnNonHubMessageDelegate(Connection connection, object data);
}
