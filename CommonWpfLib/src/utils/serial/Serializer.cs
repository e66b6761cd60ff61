/*
 * Writes a tree of WPF elements to a stream as indented UTF-8 XML, with one element per object
 * named after its runtime type. The constructor opens the document and a root1 element. serialize
 * may then be called any number of times. close must be called last to end root1, finish the
 * document and close the writer. ser walks the tree recursively: a Panel's children, a Decorator's
 * child, a ContentControl's content or a Selector's items. writeStartAndAtribs writes the opening
 * tag, the Grid placement and the properties listed in listProps, leaving out values equal to
 * common defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using System.Xml;
using System.Windows.Media;
using System.Reflection;
using System.Windows.Documents;

namespace CommonWpfLib.utils.serial
{
    /// <summary>
    /// Сериализация дерева элементов интерфейса в xml.
    /// </summary>
    public class Serializer : SerializerBase
    {
        /// <summary>
        /// Property names to leave out, per type. Lookup uses the exact runtime type, so subclasses
        /// of a listed type are not affected.
        /// </summary>
        private Dictionary<Type, List<string>> mapOfExclude;
        XmlTextWriter w1;
        /// <summary>
        /// Used to leave out FontSize attributes equal to the default. The value 11 only holds
        /// until the constructor replaces it.
        /// </summary>
        private double font_size_std = 11;

        public Serializer(Stream str)
        {
            // The default font size is read from a newly created TextBlock rather than taken as a
            // constant.
            TextBlock tb = new TextBlock();
            font_size_std = tb.FontSize;

            Encoding enc = Encoding.UTF8;
            w1 = new XmlTextWriter(str, enc);
            w1.Formatting = System.Xml.Formatting.Indented;
            w1.IndentChar = '\t';
            w1.Indentation = 1;

            // root1 stays open until close, so each serialize call adds another child under it.
            w1.WriteStartDocument();
            w1.WriteStartElement("root1");
            createMapOfExclude();
        }



        private void createMapOfExclude()
        {
            mapOfExclude = new Dictionary<Type, List<string>>();
            // Splitting on commas gives six names with no trimming, so the names must be written
            // without spaces.
            string s = "Padding,Margin,MinWidth,Height,VerticalAlignment,Background";
            List<string> li = getListFromChain(s);
            mapOfExclude.Add(typeof(TabItem), li);
        }

        private List<string> getListFromChain(string s)
        {
            List<string> li = new List<string>(s.Split(",".ToCharArray()));
            return li;
        }

        /// <summary>
        /// Call this once, after every serialize call. It ends root1 and the document, and
        /// XmlTextWriter.Close also closes the stream it was given.
        /// </summary>
        public void close()
        {
            w1.WriteEndElement();
            w1.WriteEndDocument();
            w1.Flush();
            w1.Close();
        }

        /// <summary>
        /// A string header becomes a String element holding its text. Any other header object is
        /// written as a full subtree by ser.
        /// </summary>
        private void writeHeader(TabItem gri, XmlTextWriter w)
        {
            w.WriteStartElement("hdr");

            Type tt = gri.Header.GetType();
            if (tt == typeof(string))
            {
                w.WriteStartElement(tt.Name);
                w.WriteString(gri.Header as string);
                w.WriteEndElement();
            }
            else
            {
                ser(w, gri.Header);
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Writes each column width and row height as GridLength text. For example, columns Auto
        /// and 2* give a cols element holding c elements with the texts Auto and 2*.
        /// </summary>
        private void writeColsAndRows(Grid gri, XmlTextWriter w, string cols, string col, string rows, string row,
            string width, string height)
        {
            w.WriteStartElement(cols);
            foreach (ColumnDefinition cd in gri.ColumnDefinitions)
            {
                w.WriteStartElement(col);
                w.WriteString(cd.Width.ToString());
                w.WriteEndElement();
            }
            w.WriteEndElement();

            w.WriteStartElement(rows);
            foreach (RowDefinition cd in gri.RowDefinitions)
            {
                w.WriteStartElement(row);
                w.WriteString(cd.Height.ToString());
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Appends one object's subtree under root1.
        /// </summary>
        public void serialize(object o)
        {
            ser(w1, o);
        }

        private void writeConCon(XmlTextWriter w, UIElement ui)
        {
        }


        /// <summary>
        /// writeStartAndAtribs opens the element and fills in its attributes and special content,
        /// the branches below add child subtrees, and the last line closes the element. A null
        /// object writes nothing. Only the first matching branch runs, so an object is walked as a
        /// Panel, Decorator, ContentControl or Selector, in that order of preference.
        /// </summary>
        private void ser(XmlTextWriter w, object ui1)
        {
            object objContent;
            if (ui1 == null) return;

            // This must run before any children are written, because attributes can only be added
            // while the start tag is still open.
            writeStartAndAtribs(w, ui1);

            if (ui1 is Panel)
            {
                foreach (UIElement gri in (ui1 as Panel).Children)
                {
                    ser(w, gri);
                }
            }
            else if (ui1 is Decorator)
            {
                if ((ui1 as Decorator).Child != null)
                    ser(w, (ui1 as Decorator).Child); // вывод Child Decorator-а
            }
            else if (ui1 is ContentControl)
            {
                // Content that is a plain string becomes a String element, whose text is written
                // by writeStartAndAtribs.
                objContent = (ui1 as ContentControl).Content;
                ser(w, objContent);
            }
            else if (ui1 is System.Windows.Controls.Primitives.Selector)
            {
                // Each item is passed on as an object, so items may be UIElements, strings or
                // data objects.
                foreach (object gri in (ui1 as System.Windows.Controls.Primitives.Selector).Items)
                {
                    ser(w, gri);
                }
            }
            // Closes the element opened by writeStartAndAtribs, so each ser call leaves start and
            // end tags balanced.
            w.WriteEndElement();
        }

        /// <summary>
        /// Opens the element, then writes the Grid position, the listed properties, and any nested
        /// inlines, grid definitions, tab header or string text. A position value is written only
        /// when it differs from the default. For example, an element with Grid.Column 2 and
        /// ColumnSpan 1 gets c="2" and no cs.
        /// </summary>
        private void writeStartAndAtribs(XmlTextWriter w, object o)
        {
            // These match the Grid attached-property defaults, so strings, data items and Inline
            // objects, which are not UIElements, get no position attributes.
            int c = 0, r = 0, cs = 1, rs = 1;
            if (o is UIElement)
            {
                c = Grid.GetColumn(o as UIElement);
                r = Grid.GetRow(o as UIElement);
                cs = Grid.GetColumnSpan(o as UIElement);
                rs = Grid.GetRowSpan(o as UIElement);
            }

            Type ta = o.GetType();
            w.WriteStartElement(ta.Name);
            if (c > 0) w.WriteAttributeString("c", c.ToString());
            if (r > 0) w.WriteAttributeString("r", r.ToString());
            if (cs > 1) w.WriteAttributeString("cs", cs.ToString());
            if (rs > 1) w.WriteAttributeString("rs", rs.ToString());

            // атрибуты - внутри списка атрибутов
            foreach (PropInfoExt p in listProps)
            {
                // An entry with a target applies only to that type and its subclasses. An entry
                // without a target is tried on every object.
                if (p.target != null)
                {
                    if (!(ta.IsSubclassOf(p.target) || ta == p.target))
                    {
                        continue;
                    }
                }
                // The property is looked up by name on the runtime type. If the type has no such
                // property, the entry is skipped.
                PropertyInfo pi = ta.GetProperty(p.name);
                if (pi != null)
                {
                    if (mapOfExclude.ContainsKey(ta))
                    {
                        List<string> li = mapOfExclude[ta];
                        if (li.Contains(pi.Name))
                        {
                            continue;
                        }
                    }
                    // Null values are never written.
                    object val_obj = pi.GetValue(o, null);
                    if (val_obj == null)
                    {
                        continue;
                    }

                    // When a TextBlock has inlines, its text is written as the inlines element
                    // below, so a Text attribute would duplicate it.
                    if (pi.Name == "Text" && o is TextBlock)
                        if ((o as TextBlock).Inlines.Count > 0)
                        {
                            continue;
                        }
                    if (pi.Name == "Name" && val_obj is string)
                        if (String.IsNullOrWhiteSpace(val_obj as string))
                        {
                            continue;
                        }
                    // This check and those after it drop values that match defaults: Stretch
                    // alignment, an all-zero Thickness, the standard font size, NaN width, Regular
                    // weight and Normal style.
                    if (pi.PropertyType == typeof(HorizontalAlignment))
                        if ((HorizontalAlignment)val_obj == HorizontalAlignment.Stretch)
                        {
                            continue;
                        }

                    if (pi.PropertyType == typeof(Thickness))
                    {
                        Thickness xx = (Thickness)val_obj;

                        // The test compares against the string form of an all-zero thickness.
                        if (xx.ToString() == "0,0,0,0")
                        {
                            continue;
                        }
                    }

                    if (pi.Name == "FontSize")
                        if ((double)val_obj == font_size_std)
                        {
                            continue;
                        }

                    if (pi.Name == "Width")
                    {
                        double val_float = (double)val_obj;
                        // double.Equals treats NaN as equal to NaN, unlike ==, which is why this
                        // test can detect an unset width.
                        if (val_float.Equals(double.NaN))
                        {
                            // Если ширина не определена - она = NaN.
                            continue;
                        }
                    }
                    if (pi.PropertyType == typeof(FontWeight))
                    {
                        FontWeight fws = (FontWeight)val_obj;
                        if (fws == FontWeights.Regular)
                        {
                            continue;
                        }
                    }
                    if (pi.PropertyType == typeof(FontStyle))
                    {
                        FontStyle fws = (FontStyle)val_obj;
                        if (fws == FontStyles.Normal)
                        {
                            continue;
                        }
                    }

                    // Brushes that are not solid-color brushes are not written at all.
                    if (pi.PropertyType == typeof(Brush))
                    {
                        if (!(val_obj is SolidColorBrush))
                        {
                            continue;
                        }
                    }
                    // For brush properties other than Background, a color string without '#' is
                    // dropped, and so is black, detected by comparing with the string form of
                    // Brushes.Black. A solid Background is written whatever its color.
                    if (pi.PropertyType == typeof(Brush) && p.name != "Background")
                    {
                        Brush cs1 = (Brush)val_obj;
                        Brush cs2 = Brushes.Black;

                        string ss = cs1.ToString();
                        if (!ss.Contains("#"))
                        {
                            continue;
                        }

                        if (cs1.ToString() == cs2.ToString())
                        {
                            continue;
                        }
                    }
                    // The value is written with its own ToString, so the text format depends on
                    // each property's type.
                    w.WriteAttributeString(p.name, val_obj.ToString());
                }
            }

            // Each inline is serialized through ser, so its own listed properties become
            // attributes of its element.
            if (o is TextBlock)
            {
                TextBlock tb = o as TextBlock;
                if (tb.Inlines.Count > 0)
                {
                    w.WriteStartElement("inlines");
                    foreach (Inline inl in tb.Inlines)
                    {
                        ser(w, inl);
                    }
                    w.WriteEndElement();
                }
            }

            if (o is Grid)
            {
                writeColsAndRows(o as Grid, w, "cols", "c", "rows", "r", "w", "h");
            }
            if (o is TabItem)
            {
                writeHeader(o as TabItem, w);
            }
            // A string object becomes the element's text. For example, content "OK" gives a String
            // element containing OK.
            if (o is String)
            {
                w.WriteString(o as String);
            }
        }
    }
}
