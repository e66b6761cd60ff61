/*
 * Declares an empty internal class with no members or behavior.
 */
namespace WpfFormsRes.forms {
    class Class1 {
    }
}
