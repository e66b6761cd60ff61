/*
 * Declares an internal class that has no members.
 */
namespace WpfFormsLib.classes
{
    class RefItem
    {
    }
}
