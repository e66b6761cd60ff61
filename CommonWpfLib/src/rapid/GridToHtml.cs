/*
 * Renders the GridEx layouts of a TabControl as an HTML file filled with data from an XML source,
 * and shows it in a FormShowHtml dialog. Run checks SourceXml, registers IFunction plugins from
 * the CommonWpfLib assembly in map and loads the source into docSource. getHtml then writes
 * table.html next to the application. Each tab repeats once per node matched by its
 * PageInfo.RelativeXPath, and each grid repeats again per node matched by its own RelativeXPath
 * relative to the page node, so the current XmlNode is passed down through every call. Cell text
 * is literal, read by XPath, or produced by a plugin function.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using CommonLib;
using CommonWpfLib.forms;
using CommonWpfLib.rapid.functions;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid
{
    public class GridToHtml
    {
        string hs;
        /// <summary>
        /// Path of the XML file whose data fills the cells; Run refuses to start when it is blank
        /// or the file does not exist.
        /// </summary>
        public string SourceXml { get { return hs; } set { hs = value; } }
        /// <summary>
        /// Functions registered by name in initPlugins and handed to every function before it runs.
        /// </summary>
        Dictionary<string, object> map = new Dictionary<string, object>();
        /// <summary>
        /// Collects error text; Run replaces it before each rendering and shows it only if
        /// something was written to it.
        /// </summary>
        StringBuilder sbErr = new StringBuilder();
        XmlDocument docSource;
        private const string APOS = "&apos;";
        private const string QUOT = "&quot;";
        /// <summary>
        /// Marker that killZpt writes in place of each comma inside single quotes and that
        /// restoreZpt turns back into a comma after splitting.
        /// </summary>
        private const string ZPT = "&zpt;";

        /// <summary>
        /// Order matters: plugins are registered and the source XML is loaded before getHtml, which
        /// reads both.
        /// </summary>
        public void Run(TabControl tabControl1)
        {
            if (string.IsNullOrWhiteSpace(SourceXml))
            {
                MessageBox.Show("Не задан путь к XML-документу-источнику!");
                return;
            }
            if (!File.Exists(SourceXml))
            {
                MessageBox.Show("Файл не найден: " + SourceXml);
                return;
            }
            
            initPlugins();
            docSource = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the source are not
            // fetched.
            docSource.XmlResolver = null;
            docSource.Load(SourceXml);
            sbErr = new StringBuilder();
            string p = getHtml(tabControl1);
            if (sbErr.Length != 0)
            {
                prepareErrorList();
                DialogWpf.Tell(sbErr.ToString());
            }
            FormShowHtml f = new FormShowHtml(p);
            f.lblXmlPath.Content = SourceXml;
            // The dialog gets the path of the written file and shows the source path in its label.
            f.ShowDialog();
        }

        /// <summary>
        /// Registers one instance of each type in CommonWpfLib that implements an interface named
        /// IFunction, keyed by its Name; types with a blank Name are skipped. Each such type needs
        /// a parameterless constructor. A duplicate Name makes Add throw; the catch shows the error
        /// and stops the scan, so later types stay unregistered. map is kept across calls, so a
        /// second Run on the same instance meets names that are already present.
        /// </summary>
        private void initPlugins()
        {
            try
            {
                Assembly a = Assembly.Load("CommonWpfLib");
                Type[] types = a.GetTypes();

                foreach (Type t in types)
                {
                    Type interf = t.GetInterface("IFunction");
                    if (interf != null)
                    {
                        IFunction f = Activator.CreateInstance(t) as IFunction;
                        if (string.IsNullOrWhiteSpace(f.Name)) continue;
                        map.Add(f.Name, f);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Ошибка загрузки плагина" + "\n" + e.ToString());
            }
        }

        private void prepareErrorList()
        {
            // Puts a heading line above the collected errors.
            sbErr.Insert(0, "В процессе визуализации были ошибки:" + Environment.NewLine);
        }

        private string getHtml(TabControl tabControl1)
        {
            string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "table.html");
            if(File.Exists(fullPath)) File.Delete(fullPath);

            // The file is written in code page 1251 (Windows Cyrillic) and replaced on each run,
            // since it was deleted above and append is false.
            StreamWriter writer = new StreamWriter(fullPath, false, Encoding.GetEncoding(1251));
            
            writer.WriteLine("<html>");
            
            for (int i = 0; i < tabControl1.Items.Count; i++)
            {
                TabItem tabItem1 = tabControl1.Items[i] as TabItem;
                ScrollViewer scrollViewer = tabItem1.Content as ScrollViewer;
                StackPanel stack = scrollViewer.Content as StackPanel;
                // Each StackPanel's Tag must be a PageInfo; its RelativeXPath decides whether the
                // tab repeats once per matching node or is written once against the whole
                // document.
                string xpath = (stack.Tag as PageInfo).RelativeXPath;

                if (!string.IsNullOrWhiteSpace(xpath))
                {
                    XmlNodeList nodes = docSource.SelectNodes(xpath);

                    for (int j=0; j<nodes.Count; j++)
                    {
                        XmlNode node = nodes[j];
                        // Only the final node of the final tab is marked as the last page. With
                        // two tabs where the second matches three nodes, the page for j = 2, i = 1
                        // gets no page break and every other page does. A tab whose XPath matches
                        // nothing writes no page.
                        getOnePage(writer, stack, node, j==nodes.Count-1 && i == tabControl1.Items.Count - 1);                        
                    }
                }
                else getOnePage(writer, stack, docSource, i == tabControl1.Items.Count - 1);
            }
            
            writer.WriteLine("</html>");
            
            writer.Flush();
            writer.Close();
            
            return fullPath;
        }

        private void getOnePage(StreamWriter writer, StackPanel stack, XmlNode node, bool lastPage)
        {
            // Each page is a p element; every page except the last gets page-break-after, so
            // printing starts the next page on a new sheet, and an hr separates pages on screen.
            string breakPageCss = lastPage ? "<p>" : "<p style = 'page-break-after: always;' >";
            writer.WriteLine(breakPageCss);
            for (int i = 0; i < stack.Children.Count; i++)
            {
                GridEx ge = stack.Children[i] as GridEx;
                if (ge == null)
                {
                    continue;
                }

                string table = getTableFromGridEx(ge, node);
                writer.WriteLine(table);
            }
            
            writer.WriteLine("</p>");
            writer.WriteLine("<hr />");
        }

        /// <summary>
        /// Writes one table per node the grid's RelativeXPath selects, turning that path into one
        /// relative to nodeToStart by cutting off the start node's full path and the separator
        /// after it. Example: a start path of /a/b and a RelativeXPath of /a/b/c give c, which is
        /// selected under the start node. With no start path, the RelativeXPath is used as it is.
        /// </summary>
        private string getTableFromGridEx(GridEx gridEx, XmlNode nodeToStart)
        {
            int rows = gridEx.Rows.Count;
            int cols = gridEx.Columns.Count;
            FrameworkElement[] allCells = gridEx.getCells(false);

            List<string> rowList = new List<string>();
            XmlNodeList nodes = null;
            if(!string.IsNullOrWhiteSpace(gridEx.RelativeXPath))
            {
                string nodeToStartFullPath = XmlUtils.GetFullParentPath(nodeToStart);
                string phantPath;
                if (string.IsNullOrWhiteSpace(nodeToStartFullPath)) phantPath = gridEx.RelativeXPath;
                else
                {
                    // Only lengths are compared: equal lengths are taken to mean the grid
                    // addresses the start node itself, which is selected as '.'.
                    if (nodeToStartFullPath.Length == gridEx.RelativeXPath.Length) phantPath = ".";
                    else phantPath = gridEx.RelativeXPath.Substring(nodeToStartFullPath.Length + 1);
                }


                // An empty match writes no table at all for this grid.
                nodes = nodeToStart.SelectNodes(phantPath);
            }

            // nodes stays null only when the grid has no RelativeXPath; then one table is written
            // against the start node.
            if (nodes == null) getOneTable(rowList, rows, cols, gridEx, nodeToStart);
            else
            {
                foreach(XmlNode node in nodes)
                {
                    getOneTable(rowList, rows, cols, gridEx, node);
                }
            }
            return string.Join(Environment.NewLine, rowList.ToArray());
        }

        private List<string> getTableColumns(GridEx gridEx)
        {
            List<string> colList = new List<string>();

            for (int i = 0; i < gridEx.Columns.Count; i++)
            {
                // Every column gets the same share regardless of its real width: 3 columns give
                // Math.Round(33.33) = 33% each, and 7 columns give 14%.
                double widthPercent = Math.Round(100.0 / gridEx.Columns.Count);
                colList.Add(string.Format(" width: {0}%; ", widthPercent));
            }
            return colList;
        }

        private string getTableAttributes(GridEx gridEx)
        {
            StringBuilder sb2 = new StringBuilder();
            sb2.Append("<table cellspacing=\"0\"");
            sb2.AppendFormat(" width=\"{0}\"", gridEx.WidthPercentage);
            string horAlign = gridEx.HorizontalAlignment.ToString().ToLower();
            // Left alignment is the HTML default, so the align attribute is written only for other
            // values.
            if(horAlign != "left")
                sb2.AppendFormat(" align=\"{0}\"", horAlign);
            sb2.Append(">");
            return sb2.ToString();
        }

        private BorderEx getBorderEx(GridEx gridEx, int r, int c)
        {
            Border border = gridEx.getCellByCoords(r, c) as Border;
            if (border == null) return null;

            // The cell's Border must sit inside a BorderEx; otherwise null is returned and the
            // cell is skipped like a missing one.
            BorderEx brdEx = border.Parent as BorderEx;
            return brdEx;
        }

        private void getOneTable(List<string> res, int rows, int cols, GridEx gridEx, XmlNode relNode)
        {
            List<string> colList = getTableColumns(gridEx);
            
            string tableAttr = getTableAttributes(gridEx);
            res.Add(tableAttr);

            for (int r = 0; r < rows; r++)
            {            
                res.Add("<tr>");
                for (int c = 0; c < cols; c++)
                {
                    BorderEx brdEx = getBorderEx(gridEx, r, c) as BorderEx;
                    if (brdEx == null)
                    {
                        // Positions without a BorderEx write no td, so spans from earlier cells
                        // are expected to cover them.
                        continue;
                    }
                    string borderStyleString = brdEx.getBorderStyleCssString();

                    // colList has one entry per grid column, so c always indexes it.
                    borderStyleString += colList[c];

                    string colSpan = brdEx.getColspanString();
                    string rowSpan = brdEx.getRowspanString();

                    FrameworkElement[] children = brdEx.getAllChildren();
                    List<string> childContents = new List<string>();

                    // The children's styles join the cell's style, so the td is written after them.
                    foreach (FrameworkElement child in children)
                    {
                        string childStyle;
                        childContents.Add(createCellFromBordersChild(child, relNode, out childStyle));
                        borderStyleString += childStyle;
                    }

                    res.Add(string.Format("<td style=\"{0}\" {1} {2} >", borderStyleString, colSpan, rowSpan));
                    res.AddRange(childContents);
                    res.Add("</td>");
                }
                res.Add("</tr>");
            }
            res.Add("</table>");
        }

        /// <summary>
        /// With AbsolutePath the XPath is evaluated from the whole document; otherwise it is
        /// evaluated from the current repeat node.
        /// </summary>
        private string getContetntFromAutocalcedInline(CellInfo ci, XmlNode rel)
        {
            string s;
            if (ci.AbsolutePath)
            {
                s = calculateNodeFromInline(docSource, ci);
            }
            else
            {
                s = calculateNodeFromInline(rel, ci);
            }
            return s;
        }

        private string calculateNodeFromInline(XmlNode node, CellInfo ci)
        {
            string path = ci.xPath;
            // A path containing "function " is treated as XML markup for a plugin call; it is
            // parsed into its own document and run against node.
            if (path.Contains("function "))
            {
                XmlDocument d = new XmlDocument();
                d.XmlResolver = null;
                d.LoadXml(path);
                return processXmlFunction(d, node);
            }
            else
            {
                XmlNode zelleknoten = node.SelectSingleNode(path);
                if (zelleknoten == null)
                {
                    return "";
                }
                // Attributes yield their value and other nodes their concatenated text; a missing
                // node yields an empty string.
                return zelleknoten is XmlAttribute ? zelleknoten.Value : zelleknoten.InnerText;
            }
        }

        private string calculateNode(XmlNode node, TextBlockEx tbe)
        {
            string path = tbe.XPath;
            // HasXmlFunction takes priority over the XPath; the function markup comes from the
            // TextBlockEx itself.
            if (tbe.HasXmlFunction)
            {
                return processXmlFunction(tbe, node);
            }
            else
            {
                XmlNode zelleknoten = node.SelectSingleNode(path);
                if (zelleknoten == null)
                {
                    return "";
                }
                return zelleknoten is XmlAttribute ? zelleknoten.Value : zelleknoten.InnerText;
            }
        }

        /// <summary>
        /// Only Run inlines are written, each as a span carrying its own style; other inline kinds,
        /// such as line breaks, are dropped.
        /// </summary>
        private string getSpansFromInlines(TextBlockEx tbex, XmlNode rel)
        {
            if (tbex == null) return "";

            StringBuilder sb = new StringBuilder();
            foreach (Inline inl in tbex.Inlines)
            {
                Run run = inl as Run;
                if (run != null)
                {
                    StringBuilder sbSpan = new StringBuilder();
                    string style = getStyleFromInline(run);
                    sbSpan.AppendFormat("<span style=\"{0}\">", style);

                    CellInfo ci = run.Tag as CellInfo;
                    string content;
                    
                    // A run tagged with a CellInfo holding an XPath takes its text from the XML;
                    // otherwise it keeps its own text. Either way, the text is HTML-encoded before
                    // it enters the span.
                    if (ci != null && !string.IsNullOrWhiteSpace(ci.xPath))
                    {
                        content = getContetntFromAutocalcedInline(ci, rel);
                    }
                    else
                    {
                        content = run.Text;
                    }
                    
                    sbSpan.Append(WebUtility.HtmlEncode(content));
                    sbSpan.Append("</span>");
                    sb.Append(sbSpan);
                }
            }
            return sb.ToString();
        }

        private string getStyleFromInline(Run run)
        {
            StringBuilder sb = new StringBuilder();
            // Normal weight, normal style and no decoration are omitted, while size and family are
            // always written.
            if (run.FontWeight != FontWeights.Normal) sb.AppendFormat(" font-weight:{0}; ", run.FontWeight);
            string strDecoration = CommonHelper.verboseDecoration(run.TextDecorations);
            if(strDecoration!="none") sb.AppendFormat(" text-decoration:{0}; ", strDecoration);
            sb.AppendFormat(" font-size: {0}pt; ", run.FontSize);
            sb.AppendFormat(" font-family: {0}; ", run.FontFamily);
            if (run.FontStyle != FontStyles.Normal) sb.AppendFormat(" font-style: {0}; ", run.FontStyle);

            return sb.ToString();
        }

        private string getContentFromSimpleCell(TextBlockEx textBlockEx, XmlNode rel)
        {
            string s = "[single_cell_empty]";

            // The Tag must be a CellInfo. The literal text is kept unless there is an XPath or an
            // XML function, in which case the XML value replaces it.
            string path = (textBlockEx.Tag as CellInfo).xPath;
            
            s = textBlockEx.Text;
            
            if (!string.IsNullOrWhiteSpace(path) || textBlockEx.HasXmlFunction)
            {
                if ((textBlockEx.Tag as CellInfo).AbsolutePath)
                {
                    s = calculateNode(docSource, textBlockEx);
                }
                else
                {
                    s = calculateNode(rel, textBlockEx);
                }
            }
            
            return WebUtility.HtmlEncode(s);
        }

        /// <summary>
        /// Returns the HTML for one child of a cell and, through style, CSS to add to the td. A
        /// TextBlock child must be a TextBlockEx. A nested GridEx gives its full table HTML,
        /// unencoded, with border CSS taken from its ParentalBorder. Any other child gives null,
        /// which string.Join later writes as nothing.
        /// </summary>
        private string createCellFromBordersChild(FrameworkElement child, XmlNode rel, out string style)
        {
            style = "";
            string content = "empty";
            if (child is TextBlock)
            {
                TextBlockEx textBlockEx = child as TextBlockEx;
                if (textBlockEx.HasOnlyOneAndEmptyInline)
                {
                    content = getContentFromSimpleCell(textBlockEx, rel);
                }
                else
                {
                    content = getSpansFromInlines(textBlockEx, rel);
                }

                // Blank content becomes &nbsp; so the td is not left empty.
                if (string.IsNullOrWhiteSpace(content)) content = "&nbsp;";
                style = textBlockEx.GetStyleString();
            }
            else
            if (child is GridEx)
            {
                GridEx gridEx = child as GridEx;
                if (gridEx != null)
                {
                    content = getTableFromGridEx(gridEx, rel);
                    Border parental = gridEx.ParentalBorder;
                    style = TextBlockEx.getHtmlBorders(parental);
                }
            }
            else return null;

            return content;
        }

        private string processXmlFunction(XmlDocument d, XmlNode node)
        {
            if (d == null) return "[no_xml_string]";
            IFunction f = VisEngine.getFunctionByXmlNode(d.DocumentElement, map);
            // A function not found in map yields the root's name attribute in brackets as the cell
            // text.
            if (f == null) return string.Format("[not found: {0}]", d.DocumentElement.Attributes["name"].Value);
            // The function receives the plugin map and the current node before Run is called; its
            // result is converted with ToString.
            f.pluginsMap = map;
            f.CurrentNode = node;
            string v = f.Run(d.DocumentElement).ToString();
            return v;
        }

        private string processXmlFunction(TextBlockEx tbe, XmlNode node)
        {
            XmlDocument d = tbe.GetXmlFunctionDocument();
            return processXmlFunction(d, node);
        }

        private string processComplexXPath(string xpath, XmlNode node)
        {
            string userMethodName;
            xpath = extractMethodName(xpath, out userMethodName);
            string xpathReady = killZpt(xpath);
            // Trailing ')' and ';' are cut off before splitting, so the last argument does not
            // keep them.
            string sTrimmed = xpathReady.TrimEnd(new char[] { ')', ';' });
            string[] parts = TextUtils.trimAnyStringInArray(sTrimmed.Split(','));
            parts = restoreZpt(parts);


            MyMethods m = new MyMethods();
            m.workingXmlNode = node;
            MethodInfo mi = m.GetType().GetMethod(userMethodName);

            if (mi == null) return "method not found: " + userMethodName;

            // The whole array goes in as one argument, which matches a method taking an array such
            // as concat; a null result becomes the text <error>.
            object v = mi.Invoke(m, new object[] { parts });
            return v == null ? "<error>" : v.ToString();
        }

        private string[] restoreZpt(string[] sarr)
        {
            for (int i = 0; i < sarr.Length; i++) if (sarr[i].Contains(ZPT)) sarr[i] = sarr[i].Replace(ZPT, ",");
            return sarr;
        }

        /// <summary>
        /// The text before the first '(', minus any leading '#', is the method name, and the text
        /// after '(' is returned. The string must contain '('.
        /// </summary>
        private string extractMethodName(string xpath, out string mName)
        {
            int i = xpath.IndexOf('(');

            mName = xpath.Substring(0, i).TrimStart(new char[] { '#' });
            return xpath.Substring(i + 1);
        }

        /// <summary>
        /// The quote flag toggles after a character is copied, so a comma right after an opening
        /// quote counts as inside the quotes.
        /// </summary>
        private string killZpt(string xpath)
        {
            StringBuilder sb = new StringBuilder();
            bool amongQuotes = false;
            for (int i = 0; i < xpath.Length; i++)
            {
                if(amongQuotes && xpath[i].Equals(','))
                {
                    sb.Append(ZPT);
                }
                else sb.Append(xpath[i]);
                if (xpath[i].Equals('\''))
                {
                    amongQuotes = !amongQuotes;
                }
            }

            string s = sb.ToString();
            return s;
        }
    }

    /// <summary>
    /// Methods reachable by name through processComplexXPath; workingXmlNode is the node that XPath
    /// arguments are evaluated against.
    /// </summary>
    public class MyMethods
    {
        XmlNode ht;
        public XmlNode workingXmlNode { get { return ht; } set { ht = value; } }

        public string f1()
        {
            return "это f1";
        }

        public int f2(int x, int y)
        {
            return x * y;
        }

        public string concat(params object[] sarr)
        {
            List<string> s = new List<string>();
            foreach(string v in sarr)
            {
                if(v.StartsWith("'") && v.EndsWith("'")) s.Add(v.Trim(new char[] {'\'' }));
                else
                {
                    XmlNode nn = workingXmlNode.SelectSingleNode(v);
                    if (nn==null) s.Add("");
                    else s.Add(nn is XmlAttribute ? nn.Value : nn.InnerText);
                }
            }

            return string.Join("", s.ToArray());
        }
    }
}
