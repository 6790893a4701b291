/*
 * Three internal deflate variants: Store, Fast and Slow, with Store zero.
 */
namespace BestHTTP.Decompression.Zlib {
    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}
