namespace BestHTTP.Decompression.Zlib
{
	/// <summary>
	///   An enum to specify the compression strategy.
	/// </summary>
	public enum CompressionStrategy
	{
		/// <summary>
		///  The default strategy is probably the best for most types of data.
		/// </summary>
		Default = 0,

		/// <summary>
		///  The Filtered strategy is intended to be used for filtered data.
		/// </summary>
		Filtered = 1,

		/// <summary>
		///  Huffman coding only, without string matching.
		/// </summary>
		HuffmanOnly = 2,
	}
}
