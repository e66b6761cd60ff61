/*
 * Produces the text for one cell. If the cell's xPath contains both "function" and "name", it is
 * treated as an XML fragment describing a plugin function call and run against the active node.
 * Otherwise it is an XPath whose first match supplies the text.
 */
using CommonWpfLib.rapid;
using CommonWpfLib.rapid.functions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CommonWpfLib.rapid2;

namespace CommonWpfLib.rapid2
{
    public class NodeCalculator
    {
        public static string Calculate(XmlNode activeNode, global::CommonWpfLib.rapid.CellInfo ci, Dictionary<string, object> map)
        {

            // The test is a plain substring check, so any path containing both words is sent to
            // getfunc and parsed as XML.
            if (ci.xPath.Contains("function") && ci.xPath.Contains("name")) return getfunc(activeNode, map, ci);
            else
                return getNode(activeNode, ci);
        }

        private static string getfunc(XmlNode node, Dictionary<string, object> map, CellInfo ci)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(ci.xPath);
            XmlNode rootFunc = doc.DocumentElement;
            IFunction f = VisEngine.getFunctionByXmlNode(rootFunc, map);
            // An unknown function yields a visible "[not found: name]" placeholder instead of an
            // error.
            if (f == null) return string.Format("[not found: {0}]", rootFunc.Attributes["name"].Value);
            else
            {
                // The map and the context node are set before Run, so the function can reach other
                // plugins and evaluate relative to the cell.
                f.pluginsMap = map;
                f.CurrentNode = node;
                string computedValue = f.Run(rootFunc).ToString();
                return computedValue;
            }


        }

        private static string getNode(XmlNode activeNode, CellInfo ci)
        {

            string ret;
            XmlNode n;
            if (ci.AbsolutePath)
            {
                // A document has no OwnerDocument, so the top node is queried directly.
                if (activeNode is XmlDocument)//по идее, это самый-самый верхний элемент
                {
                    n = activeNode.SelectSingleNode(ci.xPathFull);
                }
                else
                {
                    n = activeNode.OwnerDocument.SelectSingleNode(ci.xPathFull);
                }
            }
            else
            {
                n = activeNode.SelectSingleNode(ci.xPath);
            }

            // A missing node shows "[no_node]". An attribute gives its value, and an element gives
            // the concatenated text of its descendants.
            if (n == null)            
            {
                ret = "[no_node]";
            }
            else
            {
                if (n is XmlAttribute) ret = n.Value;
                else
                {
                    ret = n.InnerText;
                }
            }

            return ret; 
        }
    }
}
