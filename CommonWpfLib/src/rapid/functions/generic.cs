/*
 * Small interpreter for function markup: an element's children are evaluated in order, then
 * finalProcess combines the results. Children named param or node become ParamInfo values carrying
 * their value attribute and element name. Any other child is looked up with
 * VisEngine.getFunctionByXmlNode, given the same pluginsMap and CurrentNode, and run recursively,
 * so nested functions feed their results to the parent. A node ParamInfo is an XPath that
 * FindXPathValue evaluates against CurrentNode, while a param is a literal. FuncBrick is a
 * separate control that lays out items separated by commas.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Xml;

namespace CommonWpfLib.rapid.functions
{
    public class generic :IFunction
    {
        public const string NODE = "node";
        public const string PARAM = "param";

        XmlNode _currentNode;
        Dictionary<string, object> _pluginsMap;
        string _name;

        /// <summary>
        /// Wraps a computed string as a literal so that a parent function reads it unchanged
        /// through FindXPathValue.
        /// </summary>
        protected ParamInfo createResult(string s)
        {
            return new ParamInfo() { Value = s, NodeType = PARAM };
        }

        #region IFunction Members

        public XmlNode CurrentNode
        {
            get { return _currentNode; }
            set { _currentNode = value; }
        }

        public Dictionary<string, object> pluginsMap
        {
            get { return _pluginsMap; }
            set { _pluginsMap = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public generic()
        {
            this.Name = "generic";
        }

        /// <summary>
        /// Subclasses evaluate XPath against CurrentNode, so it must be set before Run; only the
        /// child nodes of node are read, and its own attributes are ignored.
        /// </summary>
        public virtual object Run(XmlNode node)
        {
            List<object> list = new List<object>();
            foreach (XmlNode item in node.ChildNodes)
            {
                string xType = item.Name;

                if (xType == PARAM || xType == NODE)
                {
                    list.Add(processParam(item));
                }
                else
                {
                    list.Add(processFunction(item));
                }
            }
            object s = this.finalProcess(list);
            return s;
        }

        protected virtual object finalProcess(List<object> list)
        {
            // Marker text returned when a subclass does not override finalProcess.
            return "_override_finalProcess()!!!_";
        }

        private object processFunction(XmlNode func)
        {
            IFunction f = VisEngine.getFunctionByXmlNode(func, this.pluginsMap);
            // An unknown function puts a plain string, not a ParamInfo, into the parent's list.
            if (f == null)
                return "not found: " + func.Attributes["name"].Value;

            f.pluginsMap = this.pluginsMap;
            f.CurrentNode = this.CurrentNode;
            object val = f.Run(func);
            return val;
        }

        private object processParam(XmlNode param)
        {
            // A param or node element without a value attribute makes the indexer return null, so
            // this read throws NullReferenceException.
            string value = param.Attributes["value"].Value;
            return new ParamInfo() { Value = value, NodeType = param.Name };
        }

        #endregion
    }

    public class concat : generic
    {
        public concat()
        {
            this.Name = "concat";
        }

        protected override object finalProcess(List<object> list)
        {
            List<string> l = new List<string>();

            // The foreach casts every item to ParamInfo, so a string result such as the
            // unknown-function message throws InvalidCastException.
            foreach (ParamInfo item in list)
            {
                if (item.NodeType == generic.NODE)
                {
                    // Example: a param "id=" and a node "@id" on a current node with id="7" give
                    // "id=7".
                    l.Add(item.FindXPathValue(this.CurrentNode));
                }
                else
                {
                    l.Add(item.ToString());
                }
            }

            return new ParamInfo() { NodeType = PARAM, Value = string.Join("", l.ToArray()) };
        }
    }

    public class exists : generic
    {
        public exists()
        {
            this.Name = "exists";
        }

        protected override object finalProcess(List<object> list)
        {
            ParamInfo p0 = list[0] as ParamInfo;
            // The first argument's value is used as an XPath whether it came from a param or a
            // node element.
            XmlNode node = this.CurrentNode.SelectSingleNode(p0.ToString());
            bool result = !(node == null);
            // Value is a bool here, which myIf can pass straight to Convert.ToBoolean.
            return new ParamInfo() { Value = result, NodeType = PARAM };
        }
    }

    public class myIf : generic
    {
        public myIf()
        {
            this.Name = "if";
        }

        protected override object finalProcess(List<object> list)
        {
            ParamInfo p0 = list[0] as ParamInfo;

            // A string condition must be "true" or "false" in any letter case, and anything else
            // throws FormatException; a bool from exists passes through.
            bool r = Convert.ToBoolean(p0.Value);

            if (r)
            {
                // The chosen branch is resolved through FindXPathValue and returned as a literal
                // "param" ParamInfo.
                return createResult((list[1] as ParamInfo).FindXPathValue(this.CurrentNode));
            }
            else
            {
                return createResult((list[2] as ParamInfo).FindXPathValue(this.CurrentNode));
            }
        }
    }

    public class getsequence : generic
    {
        public getsequence()
        {
            this.Name = "getsequence";
        }

        protected override object finalProcess(List<object> list)
        {
            ParamInfo p0 = list[0] as ParamInfo;

            string separator = (list[1] as ParamInfo).ToString();

            // list[0] holds the XPath and list[1] the separator, both taken as raw text; for
            // example, matches with texts "a" and "b" and separator "_" give "a_b", and no match
            // gives an empty string.
            XmlNodeList nodes = this.CurrentNode.SelectNodes(p0.ToString());
            List<string> r = new List<string>();
            foreach (XmlNode item in nodes)
            {
                string val = item is XmlAttribute ? item.Value : item.InnerText;
                r.Add(val);
            }

            return createResult(string.Join(separator, r.ToArray()));
        }
    }

    public class sum : generic
    {
        public sum()
        {
            this.Name = "sum";
        }

        protected override object finalProcess(List<object> list)
        {
            int result = 0;

            for (int i = 0; i < list.Count; i++)
            {
                ParamInfo p = list[i] as ParamInfo;
                // A null Value converts to 0 and non-numeric text throws FormatException; for
                // example, values "3" and "4" give "7".
                int val = Convert.ToInt32(p.Value);
                result += val;
            }

            return new ParamInfo() { Value = result.ToString(), NodeType = PARAM };
        }
    }

    public partial class FuncBrick : UserControl
    {
        string _title;

        public FuncBrick()
        {
            InitializeComponent();
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.Background = System.Windows.Media.Brushes.LightGreen;
        }

        public void Add(object o)
        {
            // A ", " separator goes before every item except the first.
            if (stack2.Children.Count > 0)
            {
                TextBlock tSep = new TextBlock() { Text = ", ", VerticalAlignment = System.Windows.VerticalAlignment.Center };
                stack2.Children.Add(tSep);
            }

            // Strings become borderless editable boxes; other objects are added as UIElement.
            if (o is string)
                stack2.Children.Add(getEditBox(o.ToString()));
            else
                stack2.Children.Add(o as UIElement);
        }

        TextBox getEditBox(string s)
        {
            return new TextBox()
            {
                Margin = new System.Windows.Thickness(2, 0, 2, 0),
                BorderThickness = new System.Windows.Thickness(0),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Text = s,
                MinWidth = 10
            };
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public override string ToString()
        {
            return this.Title;
        }
    }

    public class ParamInfo
    {
        object _value;

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        string _nodeType;

        public string NodeType
        {
            get { return _nodeType; }
            set { _nodeType = value; }
        }

        public override string ToString()
        {
            // Throws NullReferenceException when Value is null.
            return this.Value.ToString();
        }

        public string FindXPathValue(XmlNode currentNode)
        {
            // Any NodeType other than "param" is treated as an XPath relative to currentNode, and
            // a missing match yields an empty string rather than null.
            if (NodeType == "param")
                return this.Value.ToString();

            XmlNode node = currentNode.SelectSingleNode(this.Value.ToString());

            if (node == null)
                return "";

            // An attribute gives its value and an element gives its concatenated text content.
            string val = node is XmlAttribute ? node.Value : node.InnerText;
            return val;
        }

        public bool IsNodeExists(XmlNode currentNode)
        {
            // Uses Value as an XPath regardless of NodeType.
            XmlNode node = currentNode.SelectSingleNode(this.ToString());
            return !(node == null);
        }
    }
}
