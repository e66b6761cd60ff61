/*
 * Identifies one of the four sides of a border.
 */
namespace CommonWpfLib.rapid
{
	public enum BorderSide
	{
		Left, Right, Top, Bottom 
	}
}
