/*
 * HTTP verbs stored as a byte-sized enum; Get is zero.
 */
namespace BestHTTP
{
    public enum HTTPMethods : byte
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch,
        Merge
    }
}
