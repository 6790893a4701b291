/*
 * Server message contract: reports its MessageTypes and fills itself from parsed data.
 */
namespace BestHTTP.SignalR.Messages
{
    public interface IServerMessage
    {
        MessageTypes Type { get; }

        void Parse(object data);
    }
}
