/*
 * Hub contract: holds its Connection, sends calls, handles method calls and server messages,
 * tracks sent ids, and closes.
 */
namespace BestHTTP.SignalR.Hubs
{
    using BestHTTP.SignalR.Messages;

    public interface IHub
    {
        Connection Connection { get; set; }

        bool Call(ClientMessage msg);

        void OnMethod(MethodCallMessage msg);

        bool HasSentMessageId(ulong id);

        void OnMessage(IServerMessage msg);

        void Close();
    }
}
