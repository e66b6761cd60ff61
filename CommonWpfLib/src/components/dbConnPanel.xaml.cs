/*
 * Builds a connection string from host, login, password and optional database name boxes and shows
 * it in tbConnStr. Every text change and every toggle of cbNTauth goes through
 * TextBox_TextChanged, which picks the login/password or Integrated Security format, enables the
 * connect button only for a non-blank host and forwards the event to OnTextChange. The connect
 * button raises onConnectBtnPressed with the panel itself so a handler can read Host, Login,
 * Password, DbName or ConnectionString.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Interaction logic for dbConnPanel.xaml
    /// </summary>
    public partial class dbConnPanel : UserControl
    {
        private Boolean isDBName = false;
        private Boolean showBtnConnect = false;

        public dbConnPanel()
        {
            InitializeComponent();
            // Skipped in the designer; cbNTauth_Click sets the login and password boxes' enabled
            // state and rebuilds the string.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                TextBox_TextChanged(null, null);
                cbNTauth_Click(null, null);
            }
        }

        public bool NTauthentification
        {
            get
            {
                // An unset (null) checkbox state counts as false here.
                return cbNTauth.IsChecked == true ;
            }
            set
            {
                cbNTauth.IsChecked = value;
                // Setting IsChecked in code raises no Click, so the handler is called to sync the
                // boxes and the string.
                cbNTauth_Click(null, null);
            }
        }

        public Boolean getNT_aut()
        {
            return cbNTauth.IsChecked == true;
        }

        public bool IsShowDBNameField
        {
            get { return isDBName; }
            set { isDBName = value;
                  // The connection string is not rebuilt here; it takes the new setting on the
                  // next edit or toggle.
                  if (isDBName) wrapDBName.Visibility = Visibility.Visible;
                  else wrapDBName.Visibility = Visibility.Collapsed; }
        }

        public void setStyleLabels(Style st)
        {
            tbHostLbl.Style = tbLoginLbl.Style = tbPassLbl.Style = tbDBnameLbl.Style = tbNTauth.Style = st;
        }

        public void setHost(String h)
        { 
            tbHost.Text = h;
        }

        public void setDBname(String h)
        {
            tbDBname.Text = h;
        }

        public void setPass(String h)
        {
            tbPassword.Text = h;
        }

        public void setStyle(Style st)
        {
            tbConnStr.Style =  tbHeaderConnstr.Style = st;
        }

        public event TextChangedEventHandler OnTextChange;

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            String format;
            // Returns early while cbNTauth is not yet assigned.
            if (cbNTauth == null) return;
            // A null IsChecked falls to the else branch, like a checked box. Example with the
            // database name shown: host srv, login sa, password x, database db gives data
            // source=srv; user id=sa; password=x; initial catalog=db.
            if (cbNTauth.IsChecked == false)
            {
                format = "data source={0}; user id={1}; password={2}";
                if (isDBName)
                {
                    format += "; initial catalog={3}";
                    tbConnStr.Text = String.Format(format, tbHost.Text, tbLogin.Text, tbPassword.Text, tbDBname.Text);
                } else tbConnStr.Text = String.Format(format, tbHost.Text, tbLogin.Text, tbPassword.Text);
            }
            else
            {
                format = "data source={0}; Integrated Security=sspi";
                // The database name is passed as {1}, so braces typed in it are kept as text.
                if (isDBName) format += "; initial catalog={1}";
                // Without the catalog part the database argument is simply unused.
                tbConnStr.Text = String.Format(format, tbHost.Text, tbDBname.Text);
            }
            btnConnect.IsEnabled = !String.IsNullOrWhiteSpace(tbHost.Text);
            // sender and e are null when this is called from code rather than by a text box.
            if (OnTextChange != null) OnTextChange(sender, e);
        }

        public event Action<dbConnPanel> onConnectBtnPressed;

        public void setValues(String host, String login, String passw)
        {
            tbHost.Text = host;
            tbLogin.Text = login;
            tbPassword.Text = passw;
        }

        public String ConnectionString
        {
            get { return tbConnStr.Text; }
        }

        public String ButtonCaption
        {
            // Null when the button content is not a string.
            get { return btnConnect.Content as String; }
            set { btnConnect.Content = value; }
        }

        public Boolean ShowBtnConnect
        {
            get { return showBtnConnect; }
            set
            {
                showBtnConnect = value;
                if (showBtnConnect) wrapButton.Visibility = Visibility.Visible;
                else wrapButton.Visibility = Visibility.Collapsed;
            }
        }

        public String Host
        {
            get { return tbHost.Text; }
        }

        public String Login
        {
            get { return tbLogin.Text; }
        }

        public String Password
        {
            get { return tbPassword.Text; }
        }

        private void btnConnect_Click(object sender, RoutedEventArgs e)
        {
            if (onConnectBtnPressed != null)
            {
                this.onConnectBtnPressed(this);
            }
        }

        private void tbNTauth_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Lets a click on the label toggle the checkbox, then syncs as a real click would.
            cbNTauth.IsChecked = !cbNTauth.IsChecked;
            cbNTauth_Click(null, null);
        }

        private void cbNTauth_Click(object sender, RoutedEventArgs e)
        {
            tbLogin.IsEnabled = tbPassword.IsEnabled = cbNTauth.IsChecked == false;
            TextBox_TextChanged(null, null);
        }

        public void setLogin(string s)
        {
            tbLogin.Text = s;
        }

        public String DbName
        {
            get { return tbDBname.Text; }
        }

        public Boolean ButtonEnability
        {
            get { return btnConnect.IsEnabled; }
            // Any value set here is overwritten by the next TextBox_TextChanged, which recomputes
            // it from the host.
            set { btnConnect.IsEnabled = value; }
        }
    }
}
