/*
 * Hub callback signatures: an incoming method call with variable arguments, and callbacks pairing
 * the sent ClientMessage with its progress, result or failure reply.
 */
namespace BestHTTP.SignalR.Hubs
{
	using BestHTTP.SignalR.Messages;

    /// <summary>
    /// Because args is params, callers can pass arguments inline without building an array.
    /// </summary>
    public delegate void OnMethodCallDelegate(Hub hub, string method, params object[] args);

    public delegate void OnMethodCallCallbackDelegate(Hub hub, MethodCallMessage methodCall);

    public delegate void OnMethodProgressDelegate(Hub hub, ClientMessage originialMessage, ProgressMessage progress);

    public delegate void OnMethodResultDelegate(Hub hub, ClientMessage originalMessage, ResultMessage result);

    public delegate void OnMethodFailedDelegate(Hub hub, ClientMessage originalMessage, FailureMessage error);
}
