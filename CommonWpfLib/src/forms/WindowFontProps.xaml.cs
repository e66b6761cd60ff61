/*
 * Dialog around fontPanel1: init loads the given size, style, weight, decorations and family into
 * the panel and refreshes its sample. Button_Click sets DialogResult to true, which closes the
 * window when it was shown with ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Interaction logic for WindowFontProps.xaml
    /// </summary>
    public partial class WindowFontProps : Window
    {
         public WindowFontProps()
        {
            InitializeComponent();
        }

        public void init(double fontSize, FontStyle fontStyle, FontWeight fontWeight, TextDecorationCollection decor, FontFamily fontFamily)
        {
            fontPanel1.init(fontSize, fontStyle, fontWeight, decor, fontFamily);
            fontPanel1.refreshSample();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
