/*
 * Edits a list of r/v pairs shown in dataGrid1, loads it from the item children of an XML node,
 * and writes it back in the same shape under an element name the caller chooses. Pairs are filled
 * from the reference dictionary named by RefName through a selection window: a click inside a grid
 * row overwrites that row's pair, otherwise a new pair is appended. User raises no change
 * notifications, so every change to the list or its items is followed by reload, which rebinds the
 * grid.
 */
using System; 
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using CommonLib;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using System.Windows.Markup;
using CommonWpfLib;
using WpfFormsLib.classes.refplugins;
using CommonWpfLib.utils;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.uc
{
	/// <summary>
	/// Interaction logic for PanelClassif.xaml
	/// </summary>
    public partial class PanelClassif : UserControl
    {

        private string rn;
        /// <summary>
        /// The grid's only data source; init, the reference picker and delete all change this
        /// collection.
        /// </summary>
        ObservableCollection<User> list = new ObservableCollection<User>();
        bool buttEn = false;
		public PanelClassif()
		{
			this.InitializeComponent();
            ButtonEnability = false;
            reload();
            
		}

		public String Title
		{
			get { return tbTitle.Text; }
			set { tbTitle.Text = value; }
		}

        /// <summary>
        /// Output shape is &lt;title&gt;&lt;item r="..." v="..."/&gt;...&lt;/title&gt;, with one
        /// item per pair in list order, which init reads back.
        /// </summary>
        public void write(XmlTextWriter w, String title)
        {
            w.WriteStartElement(title);
            
            foreach (User item in list)
            {
                String s1 = item.r;
                String s2 = item.v;
                w.WriteStartElement("item");
                w.WriteAttributeString("r", s1);
                w.WriteAttributeString("v", s2);
                w.WriteEndElement();
            }
            w.WriteEndElement();    
        }
       private void Button_Click(object sender, RoutedEventArgs e)
       {
           User u = new User();
       }

        WrapPanel getPanel(String s1, String s2)
        {
			WrapPanel tb = new WrapPanel()
			{
				Children = {
				    new TextBlock(){Text = "рекв"},
					new TextBox()
					{
						Width = 100,
						Text = s1 
					}, 
					new TextBlock(){Text = "знач"},
					new TextBox()
					{
						Width = 100,
						Text = s2 
					}
					                                     
				}
			};
			return tb;
        }
		public void initList()
		{

		}

        /// <summary>
        /// Replaces the current pairs with those from the node's direct item children; a node with
        /// none leaves an empty list.
        /// </summary>
        public void init(XmlNode n)
        {
            list.Clear();

            XmlNodeList nl = n.SelectNodes("item");
            foreach (XmlNode item in nl)
            {
                String r = XmlUtils.ReadAttr(item, "r");
                String v = XmlUtils.ReadAttr(item, "v");
                User u = new User();
                u.r = r;
                if (v != null) u.v = v;
                list.Add(u);
            }

            dataGrid1.ItemsSource = list;
            reload();
            
        }
    

     
        /// <summary>
        /// Walks up the visual tree from the clicked element to the DataGridRow that holds it and
        /// returns that row's User; for an element outside any row it returns null.
        /// </summary>
        User getUser(object sender)
        {
            Visual v = sender as Visual;
            while (v != null)
            {
                if (v is DataGridRow)
                {
                    DataGridRow dgr = (DataGridRow)v;
                    User u = dgr.Item as User;
                    return u;
                }
                v = VisualTreeHelper.GetParent(v) as Visual;
            }
            return null;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(RefName))
            {
                engineLib.tell("Для этой панели не задан справочник!", this);
                return;
            }
            // Null here means the button was not inside a grid row, which leads to a new pair
            // being appended below.
            User u = getUser(sender);
            XmlDocumentRef doc = engineLib.getRefByName(RefName);
            if (doc == null)
            {
                engineLib.tell("Не найден справочник " + RefName, this);
                return;
            }
            String oneString = doc.getRefOneString();
            String[] lines = PanelReference.getLinesFromOneStringRef(oneString);
            RefPluginStandard plugin = new RefPluginStandard(lines);
            WinRefSelectExt win = null;
            try
            {
                win = new WinRefSelectExt(plugin, null, null);
                win.Owner = CommonHelper.getParentalWindow(this);
                if (win.ShowDialog() == true)
                {
                    // Sub-item 0 becomes r and sub-item 1 becomes v.
                    String[] sub = win.getSubItems();
                    if (u == null)
                    {
                        u = new User();
                        u.r = sub[0];
                        u.v = sub[1];
                        list.Add(u);
                    }
                    else
                    {
                        u.r = sub[0];
                        u.v = sub[1];
                    }
                    reload();
                }
            }
            finally
            {
                // The window is closed whether the dialog succeeded, was cancelled or threw.
                if (win != null) win.Close();
            }
        }



        public String RefName
        {
            get { return rn; }
            set { rn = value; }
        }

        public bool ButtonEnability
        {
            get { return buttEn; }
            set { buttEn = value; }
        }

   

        /// <summary>
        /// Clearing ItemsSource before setting it again makes the grid regenerate its rows, so
        /// edited r/v values appear even though User does not notify.
        /// </summary>
        void reload()
        {
            dataGrid1.ItemsSource = null;
            dataGrid1.ItemsSource = list;
        }

	

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
			// Deletion needs both a selected row and a confirmed prompt; if either is missing the
			// list stays unchanged.
			if (dataGrid1.SelectedItem == null) return;
			User ud = (dataGrid1.SelectedItem as User);
            if (!engineLib.ask("Удалить?")) return;
            list.Remove(ud); 
            reload();
        }

        /// <summary>
        /// ButtonEnability reaches items only as their rows are generated, so a change to it shows
        /// after the next reload.
        /// </summary>
        private void dataGrid1_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            User u = e.Row.Item as User;
            if (u == null) return;
            u.ButtEnab = ButtonEnability;
        }

        private class User
        {
            public User()
            {
                ButtEnab = false;
            }

            public String r { get; set; }
            public String v { get; set; }
            public bool ButtEnab { get; set; }
        }

    }
}
