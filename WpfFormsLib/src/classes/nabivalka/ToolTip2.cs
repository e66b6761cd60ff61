/*
 * Tooltip whose ToString gives its content when that content is a string, and null otherwise.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using System.Windows.Controls;

    public class ToolTip2 : ToolTip
    {
        public override string ToString()
        {
            return (base.Content as string);
        }
    }
}
