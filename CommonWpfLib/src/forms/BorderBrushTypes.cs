/*
 * Enumerates three border brush kinds: Solid, Punktir and Dotted.
 */
namespace CommonWpfLib.forms
{
	public enum BorderBrushTypes
	{
		Solid, Punktir, Dotted
	}
}
