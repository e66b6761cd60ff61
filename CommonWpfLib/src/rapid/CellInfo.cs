/*
 * Holds one cell's position, page name, selection, background, optional border thickness and an
 * XPath anchor made of a relative path, a full path and an absolute flag. The cell persists in two
 * formats. writeXpathValues and fromXmlNode put attributes on an existing XML element, while the
 * string constructor and toSerializedString use a standalone element carrying only the three
 * anchor values. The two formats spell the path attribute differently ("XPath" against "xPath"),
 * so their output is not interchangeable.
 */
using System;
using System.Windows;
using System.Windows.Media;
using CommonLib;
using System.Xml.Linq;
using CommonWpfLib.rapid2;
using System.Xml;

namespace CommonWpfLib.rapid
{
    //представляет ячейку в VisEngine2
    public class CellInfo
    {
        string _xPath;
        string _parentPageName;
        int _column;
        int _row;
        bool _selected;
        Brush _background;
        string _xPathFull;
        bool _absolutePath;
        Thickness? _thick;
        
        public CellInfo()
        {
            Background = VisEngine.defaultBackground;
            Thick = null;
        }

        /// <summary>
        /// Chains to the default constructor first so the background and empty border still apply.
        /// All three attributes must be present: a missing one makes Attribute return null and
        /// reading Value throws. bool.Parse takes "True" or "False" in any case.
        /// </summary>
        public CellInfo(string serializedString)
            : this()
        {
            var xe = XElement.Parse(serializedString);
            xPath = xe.Attribute("xPath").Value;
            xPathFull = xe.Attribute("xPathFull").Value;
            AbsolutePath = bool.Parse(xe.Attribute("AbsolutePath").Value);
        }

        public string ParentPageName { get => _parentPageName; set => _parentPageName = value; }

        public int Column { get => _column; set => _column = value; }
        public int Row { get => _row; set => _row = value; }

        public bool Selected { get => _selected; set => _selected = value; }

        public Brush Background { get => _background; set => _background = value; }

        public string xPath { get => _xPath; set => _xPath = value; }

        public string xPathFull { get => _xPathFull; set => _xPathFull = value; }

        public bool AbsolutePath { get => _absolutePath; set => _absolutePath = value; }


        /// <summary>
        /// Page name and thickness are written whether or not an anchor exists. The early return
        /// only skips the anchor attributes.
        /// </summary>
        public void writeXpathValues(XmlTextWriter w)
        {
            if (!string.IsNullOrWhiteSpace(ParentPageName)) w.WriteAttributeString("ParentPageName", ParentPageName);

            if (Thick.HasValue) w.WriteAttributeString("Thickness", Thick.ToString());

            if (string.IsNullOrWhiteSpace(xPath)) return;

            w.WriteAttributeString("XPath", xPath);

            if (!string.IsNullOrWhiteSpace(xPathFull)) w.WriteAttributeString("XPathFull", xPathFull);

            // AbsolutePath is written whenever XPath is, even when it is false.
            w.WriteAttributeString("AbsolutePath", AbsolutePath.ToString());
        }

        /// <summary>
        /// Creates the cell lazily and returns null when none of ParentPageName, Thickness or XPath
        /// is present, so callers must handle null. Row, Column, Selected and Background are not
        /// read and keep their defaults.
        /// </summary>
        public static CellInfo fromXmlNode(XmlNode node)
        {
            CellInfo ret = null;
            string parentPageName = XmlUtils.ReadAttr(node, "ParentPageName", true);
            if (!string.IsNullOrWhiteSpace(parentPageName)) ret = new CellInfo() { ParentPageName = parentPageName };

            string thickness = XmlUtils.ReadAttr(node, "Thickness", true);
            Thickness? thick;
            if (!string.IsNullOrWhiteSpace(thickness))
            {
                thick = Border2.ParseAndSetThickness(thickness);
                if (ret == null) ret = new CellInfo() { Thick = thick }; else ret.Thick = thick;
            }

            string xPath = XmlUtils.ReadAttr(node, "XPath", true);
            if (string.IsNullOrWhiteSpace(xPath)) return ret;

            string xPathFull = XmlUtils.ReadAttr(node, "XPathFull", true);
            string str = XmlUtils.ReadAttr(node, "AbsolutePath", true);

            if (ret == null) ret = new CellInfo();
            ret.xPath = xPath;
            ret.xPathFull = xPathFull;
            // With no AbsolutePath attribute the flag stays false.
            if (!string.IsNullOrWhiteSpace(str)) ret.AbsolutePath = bool.Parse(str);

            return ret;
        }

        public Thickness? Thick { get => _thick; set => _thick = value; }

        public bool HasAnchor { get { return !string.IsNullOrWhiteSpace(xPath); } }


        /// <summary>
        /// xPath and xPathFull must not be null, because XAttribute rejects a null value. The
        /// result is the format the string constructor reads back.
        /// </summary>
        public string toSerializedString()
        {
            XElement el = new XElement("myElem", new XAttribute("xPath", xPath), new XAttribute("xPathFull", xPathFull), new XAttribute("AbsolutePath", AbsolutePath));

            string strRet = el.ToString();

            return strRet;
        }

        public bool IsHasBorder { get { return Thick.HasValue; } }
    }
}
