/*
 * Renders a source XML document into an HTML file, following a page-layout XML file, and shows the
 * result in a modal window. Run checks the source path, registers the plugin functions found in
 * this assembly into map, loads the source document and hands off to getHtml, which writes
 * table.html and walks the layout's top-level pages. processOnePage renders a page once, or once
 * for each node its anchor path matches. After each match it recurses into the pages that name it
 * as ParentPageName, using the matched node as their context. Problems met during rendering are
 * collected in sbErr and shown before the window opens.
 */
using CommonWpfLib.rapid;
using CommonWpfLib.rapid.functions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Reflection;
using CommonLib;
using System.Windows.Controls;
using System.IO;
using CommonWpfLib.utils;
using System.Windows;
using CommonWpfLib.forms;

namespace CommonWpfLib.rapid2
{
    /// <summary>
    /// GridToHtml2
    /// </summary>
    public class GridToHtml2
    {
        public GridToHtml2()
        {
        }

        /// <summary>
        /// Collects rendering errors, one per line. Run replaces it before each render, and if it
        /// is not empty a header line is prepended and it is shown to the user.
        /// </summary>
        StringBuilder sbErr = new StringBuilder();



        public string SourceXml { get => sourceXml; set => sourceXml = value; }
        
        XmlDocument docSource;
        /// <summary>
        /// Plugin functions keyed by their Name. initPlugins fills it, and it is passed to every
        /// grid so that cells can call functions by name.
        /// </summary>
        Dictionary<string, object> map=new Dictionary<string, object>();
        string sourceXml;

        /// <summary>
        /// SourceXml must name an existing file, or a message is shown and nothing is rendered.
        /// saxonFileName is the layout XML that drives getHtml.
        /// </summary>
        public void Run(string saxonFileName)
        {
            if (string.IsNullOrWhiteSpace(SourceXml)) { DialogWpf.Tell("Не задан путь к XML-документу-источнику!"); return; }
            if (!File.Exists(SourceXml)) { DialogWpf.Tell("Файл не найден: " + SourceXml); return; }

            initPlugins();
            this.docSource = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the source are not
            // fetched.
            docSource.XmlResolver = null;
            docSource.Load(SourceXml);

            // Reset after plugin loading, so plugin load failures are reported in their own dialog
            // rather than in this list.
            sbErr = new StringBuilder();

            string htmlnameOutput = getHtml(saxonFileName);

            if (sbErr.Length != 0)
            {
                prepareErrorList();
                DialogWpf.Tell(sbErr.ToString());
            }

            // The window opens even when errors were reported, and shows whatever HTML was
            // produced.
            FormShowHtml f = new FormShowHtml(htmlnameOutput);

            f.lblXmlPath.Content = SourceXml;
            f.lblSaxon.Content = saxonFileName;
            f.ShowDialog();
        }

        private void prepareErrorList()
        {
            sbErr.Insert(0, "В процессе визуализации были ошибки:" + Environment.NewLine);
        }

        /// <summary>
        /// загружает все функции из данной сборки
        /// </summary>
        private void initPlugins()
        {
            // Any exception stops the scan, so types after the failing one are not registered. A
            // duplicate Name makes Dictionary.Add throw in the same way, and so does calling Run
            // twice on one instance, because map keeps its earlier entries.
            try
            {
                Assembly myassembly = Assembly.Load("CommonWpfLib");
                Type[] mytype = myassembly.GetTypes();

                foreach (Type myt in mytype)
                {
                    // The interface is matched by its simple name, so any type implementing an
                    // interface called IFunction is picked up.
                    var b = myt.GetInterface("IFunction");

                    if (b != null)
                    {
                        // The type needs a public parameterless constructor. Plugins with a blank
                        // Name are created but not registered.
                        var f = (IFunction)Activator.CreateInstance(myt);
                        if (string.IsNullOrWhiteSpace(f.Name)) continue;
                        map.Add(f.Name, f);
                    }
                }
            }
            catch (Exception ex)
            {
                DialogWpf.Tell("Ошибка загрузки плагина\n" + ex.ToString());
            }


        }

        private string getHead()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<head>");

            // Asks Internet Explorer-based renderers to use IE7 emulation mode.
            sb.AppendLine("\t<meta http-equiv=\"X-UA-Compatible\" content=\"IE=EmulateIE7\" />");

            sb.AppendLine("</head>");
            return sb.ToString();
        }

        private string getTitle()
        {
            StringBuilder sb = new StringBuilder();
            // Writes an HTML 4.01 Transitional DOCTYPE split over two lines.
            sb.AppendLine("<!DOCTYPE html");
            sb.AppendLine("PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");


            return sb.ToString();
        }

        private string getHtml(string saxonFileName)
        {

            // Output goes to table.html in the application directory, replacing the previous file.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "table.html");
            if (File.Exists(fileName)) File.Delete(fileName);
            // The file is written in the Windows-1251 code page.
            using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.GetEncoding(1251)))
            {
                sw.WriteLine(getTitle());
                sw.WriteLine("<html>");

                string head = getHead();
                sw.WriteLine(head);

                XmlNode startNode = docSource;
                XmlDocument docSaxon = new XmlDocument();
                docSaxon.XmlResolver = null;
                docSaxon.Load(saxonFileName);
                // An optional XPath attribute on the layout root picks the context node for the
                // whole render. If it matches nothing, startNode becomes null and relative
                // anchored pages report an error.
                string strXpath = XmlUtils.ReadAttr(docSaxon.DocumentElement, "XPath", true);
                if (!string.IsNullOrWhiteSpace(strXpath))
                    startNode = docSource.SelectSingleNode(strXpath);



                XmlNodeList allPages = docSaxon.DocumentElement.SelectNodes("page");

                engine.log("начинаем выгрузку страниц...");
                for (int p = 0; p < allPages.Count; p++)
                {
                    XmlNode pageNode = allPages[p];
                    string parentPageName = XmlUtils.ReadAttr(pageNode, "ParentPageName", true);
                    // Only pages without ParentPageName are started here. Child pages are emitted
                    // from processOnePage after each node of their parent.
                    if (parentPageName == null) processOnePage(pageNode, sw, startNode, allPages);
                }


                sw.WriteLine("</html>");

                sw.Flush();
                sw.Close();
                return fileName;
            }
        }

        private void processOnePage(XmlNode pageNode, StreamWriter writer, XmlNode startNode, XmlNodeList allPages
)
        {
            // A page with no anchor info is rendered once against the current context node.
            CellInfo ci = CellInfo.fromXmlNode(pageNode);
            if (ci == null || ci.HasAnchor == false)
            {
                string curPage = getPage(startNode, pageNode);
                writer.WriteLine(curPage);
            }
            else
            {
                //перебор нод
                XmlNodeList nl;

                // Absolute anchors are evaluated against the whole source document, and relative
                // ones against the context node.
                if (ci.AbsolutePath) nl = docSource.SelectNodes(ci.xPath);
                else if (startNode != null)
                    nl = startNode.SelectNodes(ci.xPath);
                else
                {
                    sbErr.AppendLine("Не найден контекстный узел для пути: " + ci.xPath);
                    return;
                }

                // Each match writes one copy of the page followed by its child pages. Example:
                // page A anchored to three nodes, with child page B, writes A1, then B for node 1,
                // A2, then B for node 2, A3, then B for node 3.
                foreach (XmlNode node in nl)
                {
                    string curPage = getPage(node, pageNode);
                    writer.WriteLine(curPage);

                    var subPages = getSubPages(allPages, pageNode);

                    foreach (XmlNode subNode in subPages)
                    {
                        processOnePage(subNode, writer, node, allPages);
                    }
                }
            }

        }

        private XmlNode[] getSubPages(XmlNodeList allPages, XmlNode pageNode)
        {
            // <page Name="page0003">
            string servName = pageNode.Attributes["Name"].Value;
            // Child pages are those whose ParentPageName equals this page's Name attribute, kept
            // in layout order.
            List<XmlNode> subPages = new List<XmlNode>();

            foreach (XmlNode curPageNode in allPages)
            {
                string parentPageName = XmlUtils.ReadAttr(curPageNode, "ParentPageName", true);
                if (parentPageName != null && parentPageName.Equals(servName))
                {
                    subPages.Add(curPageNode);
                }
            }

            return subPages.ToArray();
        }

        private string getPage(XmlNode startNode, XmlNode pageNode)
        {
            pageCounter++;
            string filter = "";
            if (pageCounter == 2)
            {
              filter = " filter: progid:DXImageTransform.Microsoft.BasicImage(rotation=3); ";
            }
            //Свойства страницы
            StringBuilder sb = new StringBuilder();
            // Each page becomes one paragraph with a forced page break after it, so printed pages
            // come out separated.
            sb.AppendFormat("<p {0} >", "style='page-break-after: always;'");
            // Every child of the page node is read as a Grid2 and rendered non-recursively against
            // the given context node, with the plugin map.
            foreach (XmlNode node in pageNode)
            {
                Grid2 g2 = Grid2.fromXmlNode(node);
                var oldWidth = g2.ActualWidthComputed;
                var w = g2.Width;
                sb.AppendLine(g2.getHtmlContent(startNode, map, false));//не рекурсивно
            }

            sb.AppendLine("</p>");
            return sb.ToString();
        }

        int pageCounter = 0;
    }
}
