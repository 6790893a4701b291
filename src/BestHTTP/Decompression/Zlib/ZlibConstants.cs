/*
 * Shared zlib numbers: window-bit limits, integer result codes with zero as success and negatives
 * as errors, and working buffer sizes.
 */
namespace BestHTTP.Decompression.Zlib
{
    public static class ZlibConstants
    {
        public const int WindowBitsMax = 15; // 32K LZ77 window
        public const int WindowBitsDefault = WindowBitsMax;
        public const int Z_OK = 0;

        public const int Z_STREAM_END = 1;

        public const int Z_NEED_DICT = 2;

        public const int Z_STREAM_ERROR = -2;

        public const int Z_DATA_ERROR = -3;

        public const int Z_BUF_ERROR = -5;

        /// <summary>
        /// 16384 is 16 × 1024, sixteen times WorkingBufferSizeMin.
        /// </summary>
        public const int WorkingBufferSizeDefault = 16384;
        public const int WorkingBufferSizeMin = 1024;
    }
}
