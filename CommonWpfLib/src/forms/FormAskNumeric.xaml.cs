/*
 * Shows a modal dialog that asks for an integer and is owned by the application's main window; OK
 * is accepted only when the trimmed text parses as Int32 and passes the optional checkText
 * validator.
 */
using System;
using System.Windows;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Interaction logic for FormAskNumeric.xaml
    /// </summary>
    public partial class FormAskNumeric : Window
    {

        public FormAskNumeric()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }

        public FormAskNumeric(string title = "Введите число", int defNum = 10)
            : this()
        {
            Title = title;            
            textBox1.Text = defNum.ToString();
            // Selecting all on focus lets the first keystroke replace the default number.
            textBox1.GotFocus += new RoutedEventHandler(textBox1_GotFocus);
        }
        public FormAskNumeric(string title = "Введите число", string lbl = "Введите число", int defNum = 10)
            : this(title, defNum)
        {
            label1.Content = lbl;
        }

        void textBox1_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as System.Windows.Controls.TextBox).SelectAll();
        }

        /// <summary>
        /// Parses the trimmed text; OK accepts only an integer, so after a confirmed dialog this
        /// does not throw.
        /// </summary>
        public int Number
        {
            get
            {
                return Int32.Parse(textBox1.Text.Trim());
            }
        }

        /// <summary>
        /// Validator called with the untrimmed text; a non-blank return is shown as the error
        /// message and keeps the dialog open.
        /// </summary>
        public event Func<string, string> checkText;

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            textBox1.Focus();
        }

        /// <summary>
        /// Order: blank text is ignored silently, a non-integer such as "12a" gets a fixed message,
        /// and then checkText runs; only when both checks pass does DialogResult become true and
        /// the window close.
        /// </summary>
        private void PanelOkCancel_OnOkClick(object obj)
        {
            if (textBox1.Text.Trim().Length == 0)
            {
                return;
            }
            int n;
            string sCheck = !Int32.TryParse(textBox1.Text.Trim(), out n) ? "Введите целое число" : checkText != null ? checkText(textBox1.Text) : null;
            if (!String.IsNullOrWhiteSpace(sCheck))
            {
                MessageBox.Show(sCheck, "Сообщение");
                return;
            }
            DialogResult = true;
        }

        public void setMaxLength(int x)
        {
            textBox1.MaxLength = x;
        }
    }
}
