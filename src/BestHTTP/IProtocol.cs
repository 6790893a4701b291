/*
 * Minimal protocol contract: report IsClosed and process events through HandleEvents.
 */
namespace BestHTTP
{
    public interface IProtocol
    {
        bool IsClosed { get; }

        void HandleEvents();
    }
}
