/*
 * Contract for objects exposing a readable and writable TagName string.
 */
namespace CommonWpfLib.ogni
{
	public interface IOgniElement
	{
		string TagName { get; set; }
	}
}
