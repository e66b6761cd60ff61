/*
 * Enumerates eight box identifiers, from Bold through Strikethrough to More and Lesser.
 */
namespace CommonWpfLib.components
{
	public enum BoxesToBind
	{
		Bold, Italic, Underline, Strikethrough, Baseline, Overline, More, Lesser
	}

}
