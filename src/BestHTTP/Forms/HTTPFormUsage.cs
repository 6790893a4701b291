/*
 * Form encodings a request may select; Automatic is the zero default.
 */
namespace BestHTTP.Forms
{
    public enum HTTPFormUsage
    {
        Automatic,

        UrlEncoded,

        Multipart,

        RawJSon,

        Unity
    }
}
