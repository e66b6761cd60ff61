/*
 * Rebuilds a WPF element tree from XML. Element names map to types by their short names, and
 * attributes set properties through reflection. Child nodes named cols, rows, hdr and inlines
 * configure grids, tab headers and text inlines. load builds the name map from the registered
 * types and reads the root's first child into a temporary Grid, then detaches that element and
 * returns it. Types added with addAssembly are found only by a later load, because the map is
 * filled there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xml;
using System.Windows.Media;

namespace CommonWpfLib.utils.serial
{
    public class Deserializer:SerializerBase
    {
        /// <summary>
        /// Names of data nodes that are read while their parent element is processed and are
        /// skipped as elements.
        /// </summary>
        private const string COLS = "cols";
        private const string ROWS = "rows";
        public const string HDR = "hdr";
        /// <summary>
        /// Types whose short names may appear as XML element names.
        /// </summary>
        List<Type> listTypes = new List<System.Type>();
        Dictionary<string, Type> map = new Dictionary<string, Type>();

        public Deserializer()
            : base()
        {
            addStandardTypes();
        }
        private void addStandardTypes()
        {
            listTypes.Add(typeof(StackPanel));
            listTypes.Add(typeof(WrapPanel));
            listTypes.Add(typeof(Canvas));
            listTypes.Add(typeof(DockPanel));
            listTypes.Add(typeof(Grid));
            listTypes.Add(typeof(Border));
            listTypes.Add(typeof(TextBlock));
            listTypes.Add(typeof(TextBox));
            listTypes.Add(typeof(CheckBox));
            listTypes.Add(typeof(RadioButton));
            listTypes.Add(typeof(TabControl));
            listTypes.Add(typeof(TabItem));
            listTypes.Add(typeof(Button));
            listTypes.Add(typeof(ScrollViewer));
            listTypes.Add(typeof(System.Windows.Documents.Run));
            listTypes.Add(typeof(System.Windows.Documents.LineBreak));
            listTypes.Add(typeof(System.Windows.Shapes.Ellipse));
            listTypes.Add(typeof(Image));

        }
        public UIElement load(System.IO.Stream str)
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, external resources referenced by the document are not fetched.
            xd.XmlResolver = null;
            xd.Load(str);
            createMap(listTypes);
            // создание контейнера

            Grid g = new Grid();

            // The temporary Grid lets deser attach the element through its Panel branch. Clearing
            // it afterwards detaches the element so the caller can place it in another parent.
            deser(g, xd.DocumentElement.ChildNodes[0]);
            UIElement ret = g.Children[0];
            g.Children.Clear();
            return ret;
        }
        public void addAssembly(System.Reflection.Assembly asm)
        {
            // Every type of the assembly is added once; duplicates already in the list are
            // skipped.
            Type[] m = asm.GetTypes();
            foreach (Type t in m)
            {
                if (!listTypes.Contains(t)) listTypes.Add(t);
            }
        }
        /// <summary>
        /// создать словарь элементов
        /// </summary>
        private void createMap(List<Type> list)
        {
            foreach (Type t in list)
            {
                // The first type registered under a short name keeps it, and entries stay across
                // loads because the map is never cleared.
                if (map.ContainsKey(t.Name))
                {
                    continue;
                }
                map.Add(t.Name, t);
            }
        }
        private void checkNodeInMap(XmlNode n)
        {
            if (!map.ContainsKey(n.Name)) throw new Exception("Не найден класс в словаре: " + n.Name);
        }
        private void deser(object parentElem, XmlNode n)
        {
            // These nodes are handled by loadGrid, loadHeaderOfTabItem and loadInlines, so meeting
            // them as children does nothing.
            if (n.Name == HDR || n.Name == COLS || n.Name == ROWS || n.Name=="inlines") return;
            checkNodeInMap(n);

            // The mapped type must derive from UIElement; Run and LineBreak are created only
            // through loadInlines.
            UIElement newObj1 = (UIElement)Activator.CreateInstance(map[n.Name]);

            processAttribs(newObj1, n);
            if (newObj1 is Grid) loadGrid(newObj1 as Grid, n);
            if (newObj1 is TabItem)
            {
                loadHeaderOfTabItem(newObj1 as TabItem, n);
            }
            if (newObj1 is TextBlock) loadInlines(newObj1 as TextBlock, n);
            
            // The new element is attached according to the parent's kind: Panels take children,
            // ContentControls such as Button or ScrollViewer take Content, Borders take Child, and
            // TabControl takes Items.
            if (parentElem is Panel) (parentElem as Panel).Children.Add(newObj1);
            if (parentElem is ContentControl)
            {
                (parentElem as ContentControl).Content = newObj1;
            }
            if (parentElem is Decorator)
            {
                (parentElem as Decorator).Child = newObj1;
            }
            if (parentElem is System.Windows.Controls.Primitives.Selector)
            {
                (parentElem as System.Windows.Controls.Primitives.Selector).Items.Add(newObj1);
            }
            // если есть содержимое - только имя типа и содержимое
            if (        n.ChildNodes.Count == 1     && n.ChildNodes[0].Name == typeof(string).Name
                )
                
            {
                (newObj1 as ContentControl).Content = (n.ChildNodes[0]).InnerText;
            } else if (n.ChildNodes.Count > 0)
            {
                // Child elements are read in order. A ContentControl such as a TabItem keeps only
                // the last one as Content.
                foreach (XmlNode xn in n.ChildNodes) this.deser(newObj1, xn);
            }
        }
        private void loadHeaderOfTabItem(TabItem ti, XmlNode n)
        {
            // The hdr node's first child is either a String node, whose text becomes the header,
            // or an element built through a temporary Grid as in load.
            XmlNode xn1 = n.SelectSingleNode(Deserializer.HDR);
            XmlNode clElem = xn1.ChildNodes[0];
            if (clElem.Name == typeof(string).Name)
            {
                ti.Header = clElem.InnerText;
            }
            else
            {
                Grid g = new Grid();
                deser(g, clElem);
                UIElement ue = g.Children[0];
                g.Children.Clear();
                ti.Header = ue;
            }
        }
        private void loadInlines(TextBlock tb, XmlNode n)
        {
            // Each inline node is created from the map and gets only its attributes; its children
            // are not read.
            XmlNode n1 = n.SelectSingleNode("inlines");
            if (n1 == null) return;
            foreach (XmlNode xn in n1.ChildNodes)
            {
                checkNodeInMap(xn);

                System.Windows.Documents.Inline newObj = (System.Windows.Documents.Inline)Activator.CreateInstance(map[xn.Name]);
                processAttribs(newObj, xn);
                tb.Inlines.Add(newObj);
            }
        }
        // есть ли атрибут в базе?
        private bool isHasAttrib(string atr)
        {
            // Matches by name alone; the PropInfoExt target type is not checked here.
            foreach (PropInfoExt pie in listProps)
            {
                if (pie.name == atr) return true;
            }
            return false;
        }
        private void processAttribs(object obj, XmlNode n)
        {
            Type t = obj.GetType();
            UIElement ue = null;
            if (obj is UIElement) ue = obj as UIElement;
            foreach (XmlAttribute xa in n.Attributes)
            {
                if (ue != null)
                {
                    // The c, r, cs and rs attributes become Grid attached values on any UIElement,
                    // whatever its parent.
                    if (xa.Name == "c") Grid.SetColumn(ue, int.Parse(xa.Value));
                    if (xa.Name == "r") Grid.SetRow(ue, int.Parse(xa.Value));
                    if (xa.Name == "cs") Grid.SetColumnSpan(ue, int.Parse(xa.Value));
                    if (xa.Name == "rs") Grid.SetRowSpan(ue, int.Parse(xa.Value));
                }
                if (isHasAttrib(xa.Name))
                {
                    // The property is looked up on the object's runtime type, so a listed name
                    // that the type lacks, such as Text on a Border, is ignored.
                    System.Reflection.PropertyInfo pi = t.GetProperty(xa.Name);
                    if (pi != null)
                    {
                        object val1 = getObjectFromProp(pi, xa.Value);
                        pi.SetValue(obj, val1, null);
                    }
                }
            }
        }
        /// <summary>
        /// Converts the attribute text by exact property type; for example, "Red" on a Brush
        /// property yields a SolidColorBrush. Object properties such as Content or Header get the
        /// text itself. Any type not listed throws, naming the property and its type.
        /// </summary>
        public static object getObjectFromProp(System.Reflection.PropertyInfo pi, string s)
        {
            if (pi.PropertyType == typeof(string)) return s;
            else if (pi.PropertyType == typeof(bool)) { return bool.Parse(s); }
            else if (pi.PropertyType == typeof(HorizontalAlignment))
            {
                HorizontalAlignment ha = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), s);
                return ha;
            }
            else if (pi.PropertyType == typeof(VerticalAlignment))
            {
                VerticalAlignment ha = CommonHelper.convertVertAl(s);
                return ha;
            }
            else if (pi.PropertyType == typeof(Brush))
            {
                SolidColorBrush ha = (SolidColorBrush)new BrushConverter().ConvertFromString(s);
                return ha;
            }
            else if (pi.PropertyType == typeof(Thickness))
            {
                Thickness th = CommonHelper.convertThickness(s);
                return th;
            }
            else if (pi.PropertyType == typeof(object)) { return s.ToString(); }
            else if (pi.PropertyType == typeof(double)) { return double.Parse(s); }
            else if (pi.PropertyType == typeof(int)) { return int.Parse(s); }
            else if (pi.PropertyType == typeof(FontStyle)) 
            {
                FontStyle fs = CommonHelper.convertFontStyle(s);
                return fs;
            }
            else if (pi.PropertyType == typeof(FontWeight))
            {
                FontWeight fw = CommonHelper.convertFontWeight(s);
                return fw;
            }
            else if (pi.PropertyType == typeof(TextAlignment))
            {
                TextAlignment ha = (TextAlignment)Enum.Parse(typeof(TextAlignment), s);
                return ha;
            }
            else if (pi.PropertyType == typeof(TextWrapping))
            {
                TextWrapping ha = (TextWrapping)Enum.Parse(typeof(TextWrapping), s);
                return ha;
            }
            else throw new Exception(string.Format("свойство {0} имеет неизвестный тип {1}", pi.Name, pi.PropertyType));
        }
        /// <summary>
        /// Each child of cols and rows adds one definition, sized from its text by
        /// Grid2.getGridLengthValue. A column value that fails is rethrown with the whole grid
        /// node's text as its message.
        /// </summary>
        private void loadGrid(Grid grid, XmlNode n)
        {
            XmlNode colsNode1 = n.SelectSingleNode(COLS);
            if (colsNode1 != null && colsNode1.ChildNodes.Count > 0)
            {
                foreach (object o in colsNode1.ChildNodes)
                {
                    XmlNode x23 = (XmlNode)o;
                    ColumnDefinition cd = new ColumnDefinition();
                    try
                    {
                        cd.Width = CommonWpfLib.rapid2.Grid2.getGridLengthValue(x23.InnerText);
                    }
                    catch (Exception)
                    {
                        throw new Exception(n.InnerText);
                    }
                    grid.ColumnDefinitions.Add(cd);
                }
            }
            XmlNode rowsNode1 = n.SelectSingleNode(Deserializer.ROWS);
            if (rowsNode1 != null && rowsNode1.ChildNodes.Count > 0)
            {
                foreach (object o in rowsNode1.ChildNodes)
                {
                    XmlNode x23 = (XmlNode)o;
                    RowDefinition rd = new RowDefinition();
                    rd.Height = CommonWpfLib.rapid2.Grid2.getGridLengthValue(x23.InnerText);
                    grid.RowDefinitions.Add(rd);
                }
            }
        }
    }
}
