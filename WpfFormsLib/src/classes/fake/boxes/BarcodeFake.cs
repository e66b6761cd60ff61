/*
 * Barcode block, filled magenta in the editor; its Barcode1 starts with Pass true, and getElement
 * frames it between two black squares.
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
    public class BarcodeFake : AttribFakeGeneric
    {

        protected override Brush getInactiveBrush()
        {
            return Brushes.Magenta;
        }

        protected override FrameworkElement getElem(FormProcGeneric proc)
        {
            return new Barcode1 { Pass = true };
        }
    }
}
