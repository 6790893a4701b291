namespace BestHTTP.Decompression.Zlib
{
    /// <summary>
    /// Values are explicit, so the four states keep fixed numbers.
    /// </summary>
    internal enum BlockState
    {
        NeedMore = 0,				// block not completed, need more input or more output
        BlockDone = 1,				// block flush performed
        FinishStarted = 2,				// finish started, need only more output at next deflate
        FinishDone = 3				// finish done, accept no more input or output
    }
}
