/*
 * Describes a named grid style: column widths separated by semicolons, plus two margin strings, m1
 * and m2. A style is loaded from a style element and written back by write. It is edited as text
 * through getColsDiffRows and parse, and applied to a GridSplittered2 by setToGrid. check applies
 * the style to a scratch grid and records the outcome in IsGood and LastError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes.fake;
using System.Xml;
using CommonLib;
using CommonLib.util.eval;

namespace WpfFormsLib.classes.editor
{
    public class TableStyle
    {
        string cols;
        string m1;
        string m2;
        string name;
        XmlNode n;
        bool good;
        string le;
        public TableStyle(string n)
        {
            name = n;
        }
        public override string ToString()
        {
            return Name;
        }
        public TableStyle(XmlNode n1)
        {
            n = n1;
            name = atr(n, "name");
            cols = atr(n, "cols");
            m1 = atr(n, "m1");
            m2 = atr(n, "m2");
        }

        private string atr(XmlNode n, string name)
        {
            string s = XmlUtils.ReadAttr(n, name);
            return s;
        }

        public void write(XmlTextWriter w)
        {
            w.WriteStartElement("style");
            w.WriteAttributeString("name", name);
            w.WriteAttributeString("cols", cols);
            w.WriteAttributeString("m1", m1);
            w.WriteAttributeString("m2", m2);
            w.WriteEndElement();
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        private string getCols()
        {
            if (string.IsNullOrWhiteSpace(cols)) return "";
            string[] parts = cols.Split(';');
            return string.Join("\r\n", parts);

        }
        /// <summary>
        /// Produces the editable text: one width per line, then m1 and m2, with sections separated
        /// by a line holding ☺. For example, cols "1*;2*", m1 "5" and m2 "0" give
        /// "1*\r\n2*\r\n☺\r\n5\r\n☺\r\n0".
        /// </summary>
        public string getColsDiffRows()
        {
            string cols1 = getCols();
            List<string> ls = new List<string>();
            ls.Add(cols1);
            ls.Add(m1);
            ls.Add(m2);
            return string.Join("\r\n☺\r\n", ls.ToArray());

        }


        public static GridLength getOneColWidth(string s)
        {
            GridLengthConverter g = new GridLengthConverter();
            GridLength g1 = new GridLength((double)(1), GridUnitType.Star);
            // Dots are replaced with commas before GridLengthConverter parses the text; an
            // unparsable width throws, and check reports that.
            g1 = (GridLength)g.ConvertFromString(s.Replace(".",","));
            return g1;
        }

        public void setToGrid(GridSplittered2 d)
        {
            if (!string.IsNullOrWhiteSpace(cols))
            {
                string[] parts = cols.Split(';');
                for (int i = 0; i < parts.Length; i++)
                {
                    // A blank entry keeps the grid's existing width for that column. Entries
                    // beyond the grid's columns stop the loop, though each entry is parsed before
                    // that bound is checked.
                    if (string.IsNullOrWhiteSpace(parts[i]))
                    {
                        continue;
                    }
                    GridLength g = getOneColWidth(parts[i]);
                    if (i > d.ColumnDefinitions.Count - 1)
                    {
                        break;
                    }
                    d.ColumnDefinitions[i].Width = g;
                }
            }
            if (!string.IsNullOrWhiteSpace(m1))
            {
                Thickness t = getThi(m1);
                d.Margin1 = t;
            }
            if (!string.IsNullOrWhiteSpace(m2))
            {
                Thickness t = getThi(m2);
                d.Margin2 = t;
            }
        }
        private Thickness getThi(string s)
        {

            // Commas become spaces, so "1,2,3,4" is read by ThicknessConverter as four separate
            // values.
            s = s.Replace(",", " ");
            ThicknessConverter g = new ThicknessConverter();
            object o = g.ConvertFromString(s);
            return (Thickness)o;


        }

        public string parse(string p)
        {
            try
            {
                // Reverses getColsDiffRows, joining width lines back with semicolons; null means
                // success. Text with fewer than two ☺ separators fails at s[1] or s[2], and the
                // exception text is returned. Fields set before the failure keep their new values.
                string[] s = p.Split('☺');
                cols = s[0].Trim();
                cols = cols.Replace("\r\n", ";");
                m1 = s[1].Trim();
                m2 = s[2].Trim();

                return null;
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

      
        public bool IsGood
        {
            get
            {
                return good;
            }
        }

        public string LastError
        {
            get
            {
                return le;
            }
        }
        public void check()
        {
            GridSplittered2 g = new GridSplittered2();
            // good is reset first, so a failed check leaves IsGood false with the exception in
            // LastError; a later success does not clear LastError.
            good = false;
            try
            {
                setToGrid(g);
            }
            catch (Exception ex)
            {
                le = ex.ToString();
                return;
            }
            good = true;
        }



       
    }
}
