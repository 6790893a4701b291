// Stand-in for the parts of the BestHTTP library the vendored files name but do not contain: empty declarations, nothing calls them.
namespace BestHTTP
{
    public class HTTPRequest { }
    public class HTTPResponse { }
    public class ConnectionBase { }
}

namespace BestHTTP.Cookies { }
namespace BestHTTP.JSON { }
namespace BestHTTP.PlatformSupport.Memory { }

namespace BestHTTP.ServerSentEvents
{
    public class EventSource { }
    public class Message { }
}

namespace BestHTTP.SignalR
{
    public class Connection { }
}

namespace BestHTTP.SignalR.Transports { }

namespace BestHTTP.SignalR.Hubs
{
    public class Hub { }
}

namespace BestHTTP.SignalR.Messages
{
    public class ClientMessage { }
    public class MethodCallMessage { }
    public class ProgressMessage { }
    public class ResultMessage { }
    public class FailureMessage { }
}
