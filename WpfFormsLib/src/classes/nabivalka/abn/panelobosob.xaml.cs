/*
 * Holds a row of named input plugins in grid g1 and moves their values to and from XML. writeTags
 * wraps the row in a "row" element and writes one child per ICheckPlugin, named after the control,
 * holding its value. setValue goes the other way, looking up the plugin whose name matches an XML
 * node and passing it the node's text. IsShowHeader switches g1 between visible captions and
 * visible text boxes, and the static helpers are shared with PanelEmplo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonLib.util.check;
using System.Xml;
using CommonWpfLib.utils;
using CommonWpfLib.utils.check;

namespace WpfFormsLib.classes.nabivalka.abn
{
    public partial class PanelObosob : UserControl, IPanelObosob
    {
        private bool showHeader;

        public PanelObosob()
        {
            InitializeComponent();
            IsShowHeader = false;
        }

        public PanelObosob(string inn):this()
        {
            // Fills the control named inn from the XAML.
            this.inn.Text = inn;
        }

        public Grid getGrid()
        {
            return g1;
        }

        private static UIElement getElemByCoords(Grid g, int r, int c)
        {
            foreach (UIElement u in g.Children)
            {
                if (Grid.GetColumn(u) == c && Grid.GetRow(u) == r)
                {
                    return u;
                }
            }
            return null;
        }

        public static ICheckPlugin findPluginByName(Grid g, string s)
        {
            ICheckPlugin fsearch = null;
            processChecks(g, (p) =>
            {
                // The search does not stop at a match, so with duplicate names the last plugin
                // visited wins; null is returned when none matches.
                if ((p as FrameworkElement).Name != null && (p as FrameworkElement).Name == s)
                {
                    fsearch = p;
                }
            });
            return fsearch;
        }

        public static void setValue(XmlNode r, Grid g1)
        {
            // Empty or whitespace-only node text becomes "", so a blank value is passed as an
            // empty string.
            string v = string.IsNullOrWhiteSpace(r.InnerText) ? "" : r.InnerText;

            // The grid must contain a plugin named after the node, or p is null and the call below
            // fails.
            ICheckPlugin p =
                PanelObosob.findPluginByName(g1, r.Name);

            p.setValue(v);
        }

        public static void writeCheckAsFramework(XmlTextWriter w, UIElement ui)
        {
            FrameworkElement fe = ui as FrameworkElement;
            // The element name becomes the XML tag, so an unnamed plugin cannot be written and an
            // exception naming its type is thrown.
            if (string.IsNullOrWhiteSpace(fe.Name)) throw new Exception("Не задано имя у элемента " + ui.GetType().Name);
            w.WriteStartElement(fe.Name);
            w.WriteString((ui as ICheckPlugin).getValue());
            w.WriteEndElement();
        }



        private static void processChecks(Grid g, Action<ICheckPlugin> a)
        {
            CommonHelper.processAllChild(g, (u) =>
            {
                if (u is ICheckPlugin)
                {
                    a((u as ICheckPlugin));
                }
            });
        }


        public static void writeTags(XmlTextWriter w, Grid g)
        {
            w.WriteStartElement("row");

            // Each plugin in traversal order gives e.g. <inn>123</inn> inside <row>, which
            // setValue can read back by name when plugin names are unique.
            processChecks(g, (p) => writeCheckAsFramework(w, p as UIElement));

            w.WriteEndElement();
        }

        public void write(XmlTextWriter w)
        {
            writeTags(w, g1);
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
                // Unlike PanelEmplo, only TextBlock and TextBox children are switched here, and
                // nested Grid children keep their visibility.
                foreach (UIElement u in g1.Children)
                {
                    if (u is TextBlock)
                    {
                        if (showHeader)
                        { u.Visibility = Visibility.Visible; }
                        else
                        { u.Visibility = Visibility.Collapsed; }
                    }
                    if (u is TextBox)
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
