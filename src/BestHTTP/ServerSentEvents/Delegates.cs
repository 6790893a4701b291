namespace BestHTTP.ServerSentEvents
{
    /// <summary>
    /// Shared signature for EventSource events that carry nothing beyond the source.
    /// </summary>
    public delegate void OnGeneralEventDelegate(EventSource eventSource);

    /// <summary>
    /// Delegate for the EventSource's OnError event.
    /// </summary>
    public delegate void OnErrorDelegate(EventSource eventSource, string error);

    /// <summary>
    /// Delegate for the EventSource's OnMessage event.
    /// </summary>
    public delegate void OnMessageDelegate(EventSource eventSource, Message message);

    /// <summary>
    /// Delegate for the EventSource's OnStateChanged event.
    /// </summary>
    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);

    /// <summary>
    /// Delegate for the EventSource's OnEvent event when the message's event field is set.
    /// </summary>
    public delegate void OnEventDelegate(EventSource eventSource, Message message);

    /// <summary>
    /// Delegate for the EventSource's OnRetry event.
    /// </summary>
    public delegate bool OnRetryDelegate(EventSource eventSource);
}
