using System;
using System.Collections.Generic;

namespace BestHTTP
{
    /// <summary>
    /// A header name maps to a list because one header can appear with several values.
    /// </summary>
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);

    #region Public Enums

    /// <summary>
    /// Protocols that will be supported by the plugin.
    /// </summary>
    public enum SupportedProtocols
    {
      /// <summary>
      /// Unknown is 0, so an unset field of this type reads as Unknown, not HTTP.
      /// </summary>
      Unknown,
      HTTP,
      WebSocket,
      ServerSentEvents
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Called after the request is finished and successfully received all data from the server.
    /// </summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    /// <summary>
    /// Called during downloading the content of a request.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, long downloaded, long downloadLength);

    /// <summary>
    /// Called during uploading a big amount of data to the server.
    /// </summary>
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);

    /// <summary>
    /// Called before request redirection.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);

    /// <summary>
    /// Called just before sending the request.
    /// </summary>
    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);

    #endregion
}
