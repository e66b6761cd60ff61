/*
 * Loads an XML document and turns the root's "a" children into text lines of the form b-attribute,
 * hyphen, inner text, joined by CRLF. A predicate chooses which children are listed, and the tag
 * overload matches on the "h" attribute. Each listing call also records the first listed b value,
 * so getFirstVal is meaningful only after such a call.
 */
using System.Xml;
using System;
using CommonLib;
using System.Collections.Generic;

namespace WpfFormsLib.classes
{
    public class XmlDocumentRef : XmlDocument
    {
        private int cnt;
        private string name;
        private string firstVa;
        public XmlDocumentRef(string nm)
        {
            // With a null resolver, external DTDs and entities are not fetched during Load.
            XmlResolver = null;
            name = nm.ToLower();
        }
        public override void Load(string filename)
        {
            base.Load(filename);
            XmlNodeList l = DocumentElement.SelectNodes("a");
            // Count is taken once at load and is not updated if nodes change later.
            cnt = l.Count;
        }
        public Int32 Count { get { return cnt; } }
        public string Name { get { return name; } }

        /// <summary>
        /// Результирующая строка по данному типу строки
        /// </summary>
        public string getRefOneString(string hashTag)
        {
            return getRefOneString(n =>
            {
                // A blank or whitespace tag matches every node; otherwise nodes without h are
                // excluded.
                if (String.IsNullOrWhiteSpace(hashTag)) return true;
                string s = n.OuterXml;
                XmlAttribute a = n.Attributes["h"];
                if (a == null) return false;
                return a.Value == hashTag;
            });
        }
        public string getRefOneString()
        {
            return getRefOneString(n => true);
        }
        public string getRefOneString(Func<XmlNode, Boolean> isGood)
        {
            XmlNodeList l = DocumentElement.SelectNodes("a");
            List<string> l2 = new List<string>();
            int num = 0;
            foreach (XmlNode nd in l)
            {
                Boolean isGoo21 = isGood(nd);
                if (isGoo21)
                {
                    // Listed nodes must carry a b attribute. Example: b="1" with text x and b="2"
                    // with text y give "1-x\r\n2-y", and the first value is "1".
                    string val = nd.Attributes["b"].Value;
                    // With no match, firstVa keeps its value from an earlier call.
                    if (num == 0) firstVa = val;
                    l2.Add(val + "-" + nd.InnerText);
                    num++;
                }
            }
            string res = string.Join("\r\n", l2.ToArray());
            return res;
        }

        public string getFirstVal()
        {
            return firstVa;
        }
    }
}
