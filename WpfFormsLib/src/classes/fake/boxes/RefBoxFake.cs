/*
 * Reference field block, filled blue in the editor; it builds a TextBox1, and getElement places it
 * beside a ... button in a two-column grid.
 */
using System.Windows.Controls;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;
using WpfFormsEditor.classes;
using System.Windows.Media;
using System.Windows;

namespace WpfFormsLib.classes.fake.boxes
{
    public class RefBoxFake : AttribFakeGeneric
    {
        protected override Brush getInactiveBrush()
        {
            return Brushes.Blue;
        }

        protected override FrameworkElement getElem(FormProcGeneric proc)
        {
            TextBox1 tb = new TextBox1();
            return tb;
        }
    }
}
