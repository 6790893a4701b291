/*
 * SignalR auth contract: flags whether pre-authentication is needed, starts authentication,
 * prepares requests by RequestTypes, and reports success or failure through events.
 */
namespace BestHTTP.SignalR.Authentication
{
    public interface IAuthenticationProvider
    {
        bool IsPreAuthRequired { get; }

        void StartAuthentication();

        void PrepareRequest(HTTPRequest request, RequestTypes type);

        event OnAuthenticationSuccededDelegate OnAuthenticationSucceded;
        event OnAuthenticationFailedDelegate OnAuthenticationFailed;
    }
}
