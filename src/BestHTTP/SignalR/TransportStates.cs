namespace BestHTTP.SignalR
{
    ///<summary>
    /// Represents the current state of a TransportBase object.
    /// </summary>
    public enum TransportStates
    {
        /// <summary>
        /// Values run from Initial = 0 to Closed = 6 in declaration order.
        /// </summary>
        Initial,

        Connecting,        
        Reconnecting,
        Starting,            
        Started,             
        Closing,            
        Closed              
    }
}
