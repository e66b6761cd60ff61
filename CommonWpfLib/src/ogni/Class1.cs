/*
 * Declares an empty internal class with no members.
 */
namespace CommonWpfLib.ogni
{
    class Class1
    {
    }
}
