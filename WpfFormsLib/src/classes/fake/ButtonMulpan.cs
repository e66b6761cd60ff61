/*
 * A Button that also implements IMulpanelButton and adds nothing else.
 */
using System.Windows.Controls;
using System.Windows;

namespace WpfFormsLib.classes.fake
{
    //баттон для заполнения репитера
    public class ButtonMulpan : Button, IMulpanelButton
    {
        public ButtonMulpan()
        {
        }
    }

}
