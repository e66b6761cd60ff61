/*
 * Shows a modal text prompt whose static askString returns the typed text on OK and null when the
 * dialog is closed any other way.
 */
using System.Windows;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Interaction logic for FormAskString.xaml
    /// </summary>
    public partial class FormAskString : Window
    {
        public static string askString()
        {
            FormAskString fa = new FormAskString();
            bool? b = fa.ShowDialog();

            // ShowDialog returns false or null for cancel or close, and both map to null.
            if (b == true)
            {
                return fa.Text;
            }
            return null;
        }
        public string Caption
        {
            get
            {
                return label1.Content.ToString();
            }
            set
            {
                label1.Content = value;
            }
        }

        public string Text
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return textBox1.MaxLength;
            }
            set
            {
                textBox1.MaxLength = value;
            }
        }

        public FormAskString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult closes the window and makes ShowDialog return true.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Focusing and selecting all on load lets typing replace any preset Text.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            textBox1.Focus();
            textBox1.SelectAll();
        }        
    }
}
