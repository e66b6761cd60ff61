/*
 * Declares an empty internal class with no members or behavior.
 */
namespace CommonWpfLib.components
{
    class PlaceHolder
    {
    }
}
