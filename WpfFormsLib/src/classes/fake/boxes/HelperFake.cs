/*
 * Helper block: builds a green 16 by 16 HelperFake1 and keeps the base gray fills, so AC still
 * darkens it in the editor.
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
    public class HelperFake : AttribFakeGeneric
    {


        protected override FrameworkElement getElem(FormProcGeneric proc)
        {
            return new HelperFake1
            {
                Width = 16,
                Height = 16,
                Background = Brushes.Green
            };
        }
    }
}
