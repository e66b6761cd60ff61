namespace CommonWpfLib.XSD
{
	/// <summary>
	/// Basic value kinds used for schema nodes.
	/// </summary>
	public enum XsdBaseTypes
	{
		str, dec, int1
	}
}
