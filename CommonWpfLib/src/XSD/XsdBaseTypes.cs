/*
 * Names three base values: String and token alias str, while Integer and integer alias int1.
 */
namespace CommonWpfLib.XSD
{
	public enum XsdBaseTypes
	{
		str, dec, int1, String = str, Integer = int1, integer = int1, token = str
	}
}
