/*
 * Shows a row of entry fields in grid g1 that can also be switched to show captions instead:
 * IsShowHeader sets which of the two element kinds is visible. Headers rebuilds g1 with one column
 * per comma-separated caption and creates only the kind that IsShowHeader currently selects. write
 * serialises the row through PanelObosob.writeTags, the same XML routine the other panel uses.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Xml;
using CommonWpfLib.utils;
using CommonLib.util.check;
using System.Windows.Media.Animation;
using CommonWpfLib.utils.check;


namespace WpfFormsLib.classes.nabivalka.abn
{
    public partial class PanelEmplo : UserControl,IPanelObosob
    {
        private string headers;
        private bool showHeader;

        public PanelEmplo()
        {
            InitializeComponent();
            // Applied to the XAML content of g1 straight away, so the panel starts with its fields
            // visible and its captions hidden.
            IsShowHeader = false;
        }

        public Grid getGrid()
        {
            return g1;
        }

        public void write(XmlTextWriter w)
        {
            PanelObosob.writeTags(w, g1);
        }


        public string Headers
        {
            get
            {
                return headers;
            }
            set
            {
                headers = value;
                // Rebuilds g1 from scratch, dropping the XAML cells. Each new TextBlock or TextBox
                // is added to g1.Children in its own column.
                string[] arr = headers.Split(',');
                g1.Children.Clear();
                g1.ColumnDefinitions.Clear();
                for (int i = 0; i < arr.Length; i++)
                {
                    ColumnDefinition cd = new ColumnDefinition();
                    g1.ColumnDefinitions.Add(cd);
                    // Read at rebuild time, so IsShowHeader must be set before Headers: toggling
                    // it later only changes visibility and never creates the missing kind. "a,b"
                    // gives two TextBlocks in row 0 or two TextBoxes in row 1.
                    if (IsShowHeader)
                    {
                        TextBlock tb = new TextBlock() { Text = arr[i] };
                        Grid.SetColumn(tb, i);
                        Grid.SetRow(tb, 0);
                        g1.Children.Add(tb);
                    }
                    else
                    {
                        TextBox tb = new TextBox();
                        Grid.SetColumn(tb, i);
                        Grid.SetRow(tb, 1);
                        g1.Children.Add(tb);
                    }
                }
            }
        }

        public bool IsShowHeader
        {
            get
            {
                return showHeader;
            }
            set
            {
                showHeader = value;
                // Only direct children of g1 are checked. TextBlocks and the TextBox or Grid
                // children always have opposite visibility, and any other element is left as it
                // is.
                foreach (UIElement u in g1.Children)
                {
                    if (u is TextBlock)
                    {
                        if (showHeader)
                        { u.Visibility = Visibility.Visible; }
                        else
                        { u.Visibility = Visibility.Collapsed; }
                    }
                    if (u is TextBox || u is Grid)
                    {
                        if (showHeader)
                        { u.Visibility = Visibility.Collapsed; }
                        else
                        { u.Visibility = Visibility.Visible; }
                    }
                }
            }
        }

    }
}
