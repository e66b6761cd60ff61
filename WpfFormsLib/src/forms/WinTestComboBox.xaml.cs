/*
 * A window that loads its XAML, calls init, and fills tb1 with two lines of sample text.
 */
#pragma warning disable 1591 
#pragma warning disable 1587
using System.Windows;
using System.Windows.Controls;


namespace WpfFormsLib.forms {
    /// <summary>
    /// отладка 
    /// </summary>
    public partial class WinTestComboBox : Window {

        public WinTestComboBox() {
          
            InitializeComponent();
            init();

            // \r\n is a Windows line break, so tb1 shows 111 and 222 on separate lines.
            this.tb1.Text = "111\r\n222";

        }

        void init() {
        }

        private void Button_Click(object sender, RoutedEventArgs e) {
        }

        private void Button_Click_1(object sender, RoutedEventArgs e) {
        }

        private void Button_Click_2(object sender, RoutedEventArgs e) {

        }
    }
}
#pragma warning restore 1587
#pragma warning restore 1591 
