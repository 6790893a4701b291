/*
 * Declares internal retry causes, with None as the zero default, and a callback type that receives
 * a ConnectionBase when a connection is recycled.
 */
using System.Net.NetworkInformation;
using BestHTTP.Authentication;
using BestHTTP.Cookies;
using BestHTTP.Extensions;
using BestHTTP.Logger;
using BestHTTP.PlatformSupport.Memory;

namespace BestHTTP
{
    internal enum RetryCauses
    {
        None,
        Reconnect,
        Authenticate,
        ProxyAuthenticate
    }

    delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);
}
