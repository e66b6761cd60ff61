using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.forms {
/// <summary>
/// Interaction logic for UserControlTabTest.xaml
/// </summary>
public partial class UserControlTabTest : UserControl {
    public UserControlTabTest() {
        // Builds the WPF tree from the matching XAML; the control has no behaviour of its own.
        InitializeComponent();
    }
}
}
