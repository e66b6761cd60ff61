/*
 * Code-behind whose constructor only loads the control's XAML markup.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace WpfFormsLib.classes
{
    public partial class user_aaa
    {
        public user_aaa()
        {
            InitializeComponent();
        }
    }
}
