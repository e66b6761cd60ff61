namespace CommonLib.sps
{
	/// <summary>
	/// Base class for SPS parsers that build their view themselves in the constructor
	/// (WpfSpsParser2). It holds no state of its own: the CSS map and the reading of the SPS
	/// file are in SpsParserGeneric, which the parsers call statically.
	/// </summary>
	public class SpsParserInitial
	{
	}
}
