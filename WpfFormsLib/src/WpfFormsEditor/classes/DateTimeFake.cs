/*
 * Date field block: getElem supplies a DatePicker1, and in the editor the block is always filled
 * maroon, so AC does not darken it.
 */
using System.Windows.Controls;
using System.Windows;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;
using WpfFormsEditor.classes;
namespace WpfFormsEditor.classes
{
    public class DateTimeFake : AttribFakeGeneric
    {
        protected override FrameworkElement getElem(WpfFormsLib.forms.FormProcGeneric proc)
        {
            return new DatePicker1();
        }

        protected override System.Windows.Media.Brush getInactiveBrush()
        {
            return System.Windows.Media.Brushes.Maroon;
        }
    }
}
