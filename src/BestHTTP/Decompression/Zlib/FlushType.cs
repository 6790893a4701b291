/*
 * Flush kinds numbered 0 to 4, None through Finish.
 */
namespace BestHTTP.Decompression.Zlib
{
    public enum FlushType
    {
        None = 0,
        Partial,
        Sync,
        Full,
        Finish
    }
}
