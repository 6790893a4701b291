/*
 * Marks messages that expose a read-only, unsigned 64-bit InvocationId.
 */
namespace BestHTTP.SignalR.Messages
{
    public interface IHubMessage
    {
        ulong InvocationId { get; }
    }
}
