/*
 * Callback signature for failed authentication: the provider plus a reason string.
 */
namespace BestHTTP.SignalR.Authentication
{
    public delegate void OnAuthenticationFailedDelegate(IAuthenticationProvider provider, string reason);
}
