/*
 * Login dialog: once DialogResult is true, the caller reads Login and Password.
 */
using System.Windows;
using CommonLib;
namespace CommonWpfLib.forms
{
    /// <summary>
    /// Логика взаимодействия для FormSqlAutorize.xaml
    /// </summary>
    public partial class FormSqlAutorize : Window
    {
        public FormSqlAutorize()
        {
            InitializeComponent();
        }
        public string Login { get { return tbLogin.Text; } }
        /// <summary>
        /// This is read from the PasswordBox on each call, not stored, so it always matches the
        /// box.
        /// </summary>
        public string Password { get { return tbPassword.Password; } }
         private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
         }

        public string ConnectionString { get {  return ""; } }
    }
}
