/*
 * Dialog for picking a .cu file from the top level of a given folder and taking its first tabs/tab
 * node. That node is previewed in stack1 and exposed through CurrNode once OK closes the dialog.
 * Each new selection loads the chosen file as XML again.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WpfFormsLib.classes.fake;

namespace WpfFormsLib.classes.editor
{
    /// <summary>
    /// Interaction logic for WinImportTitul.xaml
    /// </summary>
    public partial class WinImportTitul : Window
    {
        XmlNode currNode = null;

        public WinImportTitul(string s)
        {
            InitializeComponent();
            tb1.Visibility = Visibility.Hidden;
            DirectoryInfo d = new DirectoryInfo(s);
            var ff = d.GetFiles("*.cu",SearchOption.TopDirectoryOnly);
            list1.ItemsSource = ff;
        }

        private void list1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (list1.SelectedItem == null) return;
            FileInfo f = list1.SelectedItem as FileInfo;
            XmlDocument d = new XmlDocument();
            // With XmlResolver null, external DTDs and entities referenced by the file are not
            // fetched; a file that is not valid XML makes Load throw.
            d.XmlResolver = null;
            d.Load(f.FullName);
            var ss = d.DocumentElement.SelectNodes("tabs/tab");    
            if (ss.Count == 0)
            {
                // With no tabs, currNode and the stack are cleared and the OK button is disabled.
                tb1.Visibility = Visibility.Visible;
                stack1.Children.Clear();
                currNode = null;
                panel1.OkButtonEnable = false;
            }
            else
            {
                tb1.Visibility = Visibility.Hidden;
                stack1.Children.Clear();
                engineEdit.loadTabToStack(ss[0],stack1);
                currNode = ss[0];
                panel1.OkButtonEnable = true;
            }
        }

        public XmlNode CurrNode
        {
            get { return currNode; }
            set { currNode = value; }
        }

        private void panel1_OnOkClick(object obj)
        {
            this.DialogResult = true;
        }
    }
}
