/*
 * Loads an XSLT file and builds a rough visual layout of its output, one tab per page. readOne
 * walks the nodes recursively from the template matching "/": a "p" opens a new tab page, a
 * "table" becomes a GridXsl, and "span" elements become labels or boxes showing an XPath. GridXsl
 * receives readOne as a callback, so the table's inner content is built by the same rules.
 * listContext is a stack of the select expressions of the enclosing xsl:for-each blocks, shared
 * through the whole recursion and used to build each span's full path. Clicking a grid highlights
 * it and stores it in currGrid, which getGridXsl and the button read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using CommonWpfLib.utils;

namespace CommonWpfLib.xsl
{
    /// <summary>
    /// Логика взаимодействия для XslLoader.xaml
    /// </summary>
    public partial class XslLoader : UserControl
    {
        GridXsl currGrid = null;

        public XslLoader()
        {
            InitializeComponent();
        }

        //запоминаем активную вкладку при переоткрытии файла
        public int getLastTabPage()
        {
            // Gives -1 when no tab is selected, which readXslt(s, indexLast) treats as "keep the
            // first tab".
            return tab1.SelectedIndex;
        }
        private void log(string s)
        {
        }
        //запрашиваем таблицу
        public GridXsl getGridXsl()
        {
            if (currGrid == null) return null;
            GridXsl ret = currGrid;
            return ret;
        }

        public void readXslt(string s)
        {
            readXslt(s, -1);
        }
        //загружаем файл с описанием xslt-преобразования и показываем
        public void readXslt(string s, int indexLast)
        {
            try
            {
                log("открываем файл " + s);
                // Clearing first makes getNewPAge number the pages from "стр. 1" again.
                tab1.Items.Clear();
                XmlDocument doc = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as a DTD the file
                // refers to.
                doc.XmlResolver = null;
                doc.Load(s);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                //добавляем пространство имен
                nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

                var len = doc.DocumentElement.ChildNodes.Count;
                // The query matches on the namespace URI bound above, so it works whatever prefix
                // the file itself uses. If no such template exists, xn is null and readOne throws,
                // which ends in runEx.
                var xn = doc.DocumentElement.SelectSingleNode("xsl:template[@match='/']", nsmgr);

                List<string> listContext = new List<string>();
                // currentPanel starts as null, so the template must reach a "p" before any table,
                // span or for-each content, or Children.Add throws.
                readOne(xn, null, listContext);
                if (tab1.Items.Count > 0) tab1.SelectedIndex = 0;
                //выводим имя файла
                tbFilename.Text = s;
                if (indexLast != -1) tab1.SelectedIndex = indexLast;
            }
            catch (Exception ex)
            {
                // Any failure is only shown in a message box; tabs already built stay in place.
                runEx(ex);
            }
        }

        private void runEx(Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }

        //получаем список всех гридов css
        public List<GridXsl> getAllGrids()
        {
            List<GridXsl> ret = new List<GridXsl>();
            CommonHelper.processAllChild<GridXsl>(this, g => ret.Add(g), false);
            return ret;
        }

        private void readOne(XmlNode n1, Panel currentPanel, List<string> listContext)
        {
            // The new page replaces currentPanel only for this call and its descendants, because
            // the parameter is passed by value; siblings handled by the caller keep the caller's
            // panel.
            if (n1.Name == "p") currentPanel = getNewPAge();

            if (n1.Name == "table")
            {
                //вызываем создание новой таблицы и вложенный цикл из нее
                GridXsl bd = new GridXsl(n1, listContext, readOne);
                // LightGray is the unselected colour that bord_MouseDown restores.
                bd.Background = Brushes.LightGray;
                bd.MouseDown += bord_MouseDown;
                currentPanel.Children.Add(bd);
            }
            else
            if (n1.Name == "span")
            {
                //<span class="xxx">
                FrameworkElement b = getSpan(n1, listContext);
                currentPanel.Children.Add(b);
            }
            else
            {
                // An apply-templates element with no attributes is shown as a red marker and its
                // children are not walked.
                if (n1.Name == "xsl:apply-templates" && n1.Attributes.Count == 0)
                {
                    currentPanel.Children.Add(new TextBlock() { Text = n1.Name, Foreground = Brushes.Red });
                    return;
                }
                //пытаемся открыть потомков
                string nodeName = n1.Name;
                //сначала собираем список потомков с обработкой спанов
                List<object> childNodes = getChildren(n1.ChildNodes, listContext);
                foreach (object oz in childNodes)
                {
                    // WrapPanels hold spans that getChildren has already built, so they are added
                    // as they are.
                    if (oz is WrapPanel)
                    {
                        currentPanel.Children.Add(oz as WrapPanel);
                        continue;
                    }
                    //если объект не содержится в спане, это должен быть обычный узел, просто рапространяем вниз
                    XmlNode n = oz as XmlNode;
                    //проверяем, не является ли узел блоком foreach
                    string select = getForeachSelect(n);
                    if (select != null)
                    {
                        //если это блок foreach, добавляем его путь в стэк
                        log("входим в шаблон " + select);
                        listContext.Add(select);
                    }

                    readOne(n, currentPanel, listContext);

                    //если это блок foreach, удаляем его путь из стэка
                    if (select != null) listContext.RemoveAt(listContext.Count - 1);
                }
            }
        }

        void bord_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // All grids go back to LightGray before the clicked one turns green, so at most one is
            // highlighted.
            var this2 = sender as GridXsl;
            var ar = CommonHelper.getAllChild(this, false);
            foreach (var x in ar)
            {

                if (x is GridXsl)
                {
                    (x as GridXsl).Background = Brushes.LightGray;
                }
            }
            this2.Background = Brushes.Green;
            currGrid = this2;
            // MouseDown bubbles, so marking it handled stops the handlers of enclosing grids from
            // running and selecting the outer grid instead.
            e.Handled = true;
        }

        //получаем сstr выражение select элемента xsl:for-each
        private string getForeachSelect(XmlNode n)
        {
            if (n.Name == "xsl:for-each")
            {
                // A for-each must have a select attribute, or attr is null and reading Value
                // throws.
                XmlAttribute attr = n.Attributes["select"];
                //особый случай
                if (attr.Value == "$XML")
                {
                    //никуда не спускаемся
                    return null;
                }
                return attr.Value;
            }
            return null;
        }

        //получаем список потомков со склейкой спанов
        private List<object> getChildren(XmlNodeList list, List<string> listContext)
        {
            // Runs of consecutive spans are grouped into one WrapPanel so they sit in a single
            // row, and any other node ends the run. For example, children [span, span, table,
            // span] give [WrapPanel(2 items), table, WrapPanel(1 item)]. Spans are built here with
            // the caller's context, since they are siblings of any for-each node in the list.
            List<object> ret = new List<object>();
            if (list.Count == 0) return ret;
            //может быть несколько спанов
            TextBlock tb = null;
            //заполняем список потомков, склеивая спаны
            WrapPanel pan = new WrapPanel();

            foreach (XmlNode n in list)
            {
                if (n.Name == "span")
                {
                    //тупо разворачиваем в wrappanel
                    FrameworkElement fe = getSpan(n, listContext);
                    pan.Children.Add(fe);
                }
                else
                {
                    if (pan.Children.Count > 0)
                    {
                        ret.Add(pan);
                        pan = new WrapPanel();
                    }
                    //если сам узел не спан, то добавляем его
                    ret.Add(n);
                }
            }//заполняем список потомков, склеивая спаны

            //если есть ненулевой остаток в спане, добавляем его
            if (pan.Children.Count > 0)
            {
                ret.Add(pan);
                pan = new WrapPanel();
            }
            return ret;
        }

        private FrameworkElement getSpan(XmlNode n1, List<string> listContext)
        {
            // Only the first child decides the span's kind: xsl:text becomes a plain label,
            // xsl:value-of becomes an editable path box, and anything else, or no child at all,
            // throws up to readXslt's catch.
            if (n1.ChildNodes.Count > 0)
            {
                XmlNode xx = n1.ChildNodes[0];
                if (xx.Name == "xsl:text")
                {
                    //статический текст отображаем
                    TextBlock tbx = new TextBlock();
                    log("метка: " + xx.InnerText);
                    tbx.Text = xx.InnerText;
                    return tbx;
                }
                if (xx.Name == "xsl:value-of")
                {
                    //получаем xpath
                    XmlAttribute attrs = xx.Attributes["select"];
                    if (attrs == null) throw new Exception(string.Format("в элементе {0} не обнаружен атрибут select", xx.Name));
                    //получаем xpath элемента относительно текущей таблицы
                    string relativeXpath = attrs.Value;
                    TextBox tbx = new TextBox
                    {
                        Width = 200
                    };

                    //склеиваем путь от корня до конкретного элемента
                    string fullPath = String.Join("\\", listContext.ToArray()) + "\\" + relativeXpath.Replace("/", "\\");
                    Dictionary<string, string> dd = new Dictionary<string, string>();
                    dd.Add(fullPath, "1");
                    //переносим в текст окна
                    tbx.Text = fullPath;
                    //добавляем хинты для быстрой подстройки
                    string toolStr = fullPath;
                    
                    ToolTip tooltip = new ToolTip();
                    tooltip.Content = toolStr;
                    tbx.ToolTip = tooltip;
                    return tbx;
                }
                throw new Exception("неизвестный узел внутри спана: " + xx.Name);
            }
            else throw new Exception("в спане нет потомков!");
        }

        private Panel getNewPAge()
        {
            // The number is one past the current tab count, so pages read 1, 2, 3 in creation
            // order.
            string strTabName = "стр. " + (tab1.Items.Count + 1);
            TabItem ti = new TabItem() { Header = strTabName };
            log("добавили вкладку " + strTabName);
            tab1.Items.Add(ti);
            ScrollViewer scrollViewer = new ScrollViewer();
            ti.Content = scrollViewer;
            StackPanel sp = new StackPanel();
            scrollViewer.Content = sp;// страница
            StackPanel spHeader = new StackPanel();//хедер (исключительно для хинтов)
            TextBlock tb = new TextBlock();//заполняем заголовок
            tb.Margin = new Thickness(5);
            tb.Text = "болванка для хедера";
            spHeader.Children.Add(tb);
            StackPanel spInner = new StackPanel();//контент, в который будем пихать содержимое
            sp.Children.Add(spHeader);
            sp.Children.Add(spInner);

            // Returning the inner panel puts page content below the header placeholder.
            return spInner;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (currGrid != null)
            {
                // Does nothing until a grid has been clicked.
                CommonHelper.showXaml(currGrid);
            }
        }
    }
}
