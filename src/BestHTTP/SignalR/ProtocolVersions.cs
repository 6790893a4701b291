/*
 * Protocol versions stored as bytes: Protocol_2_0 is 0, Protocol_2_2 is 2.
 */
namespace BestHTTP.SignalR
{
    public enum ProtocolVersions : byte
    {
        Protocol_2_0,
        Protocol_2_1,
        Protocol_2_2
    }
}
