/*
 * Declares a callback taking a TextBox1, a Button, new and old values, and a string array.
 */
using WpfFormsLib.classes;
using System.Windows.Controls;

namespace WpfFormsLib.forms {
    public delegate void AfterRefPressedDel(TextBox1 textBox1, Button btn, string valNew, string valOld, string[] sarr);
}
