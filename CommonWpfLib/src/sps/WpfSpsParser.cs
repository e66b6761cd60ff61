/*
 * Builds a WPF visual tree from an sps XML file. load clears the given StackPanel, reads CSS
 * selectors into mapSelectors1, adds an editing strip with a status TextBlock and a RichTextBox,
 * and then walks the template body recursively. processChildren groups runs of adjacent text,
 * newline and autocalc nodes into one TextBlock each and sends every other node to processNode.
 * processNode turns template, paragraph, conditionbranch and condition nodes into bordered
 * StackPanels and turns tgrid nodes into GridSps tables, whose cells recurse back into
 * processChildren. Clicking a grid selects elements and copies the clicked text into the editor,
 * and Ctrl+Enter copies it back. The stack, tb and rtb fields are set only during load, so the
 * selection and editing methods need load to have run first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Input;
using CommonWpfLib.sps.items;
using CommonWpfLib.utils;
using CommonWpfLib.components;
using CommonLib.sps;

namespace CommonWpfLib.sps
{
    /// <summary> 
    /// occupies itself with "original" (not generated)sps file
    /// </summary>
    public class WpfSpsParser
    {
        /// <summary>
        /// These are element names used as XPath steps; nodes in this format keep their sub-nodes
        /// under a children element.
        /// </summary>
        private const string CHILDREN = "children";
        private const string CONDITION = "condition"; 


        /// <summary>
        /// setCss1 fills this selector map in load, and createCols later receives it. Each load
        /// replaces it with a new dictionary, so selectors from an earlier file do not carry over.
        /// </summary>
        Dictionary<string, List<string>> mapSelectors1 = new Dictionary<string, List<string>>();
        /// <summary>
        /// This is the status TextBlock created by getUpperPAnel; grid_clicked writes the type
        /// names of the click source and original source into it.
        /// </summary>
        TextBlock tb;
        /// <summary>
        /// This is the root panel passed to load; getAllElements starts its walk here.
        /// </summary>
        StackPanel stack;
        /// <summary>
        /// This is the editor above the document; its Tag holds the TextBlock currently being
        /// edited.
        /// </summary>
        RichTextBox rtb;
        static DelegSelBorders hz;
        public WpfSpsParser() { }

       /// <summary>
       /// how to replace calback on lambda-expression
       /// public delegate void DelegOneElement(UIElement element);
       /// </summary>
        private void processAllElements(DelegOneElement del)
        {
            // Calls del once for each element in getAllElements, in the walk's order.
            List<UIElement> list = getAllElements();
            foreach (UIElement ui in list)
            {
                del(ui);
            }

        }

        /// <summary>
        /// Collects every GridSps in the tree; with selOnly true it keeps only those whose
        /// IsSelected is set.
        /// </summary>
        public List<GridSps> getAllTables(bool selOnly)
        {
            List<GridSps> list = new List<GridSps>();
            processAllElements(delegate(UIElement ui) {
                if (ui is GridSps)
                {
                    if (selOnly)
                    {
                        if ((ui as GridSps).IsSelected) list.Add(ui as GridSps);
                    }
                    else list.Add(ui as GridSps);
                }
            });
            return list;
       

        }
        /// <summary>
        /// Flattens the whole tree under the loaded root panel into one list, with the root first.
        /// </summary>
        public List<UIElement> getAllElements()
        {
            List<UIElement> list = getAllElements1(this.stack);
            return list;
        }
        /// <summary>
        /// Walks the tree depth-first: the panel is added first, then each child. A Border is
        /// added, and if its Child is a Panel that panel is walked, otherwise the Child is added as
        /// a leaf. A nested Panel is walked, so it adds itself first, and any other element is
        /// added as a leaf. Example: a root holding Border{StackPanel[TextBlock]} yields [root,
        /// Border, StackPanel, TextBlock].
        /// </summary>
        private List<UIElement> getAllElements1(Panel p)
        {
            List<UIElement> list = new List<UIElement>();
            list.Add(p);
            foreach (UIElement children in p.Children)
            {
                if (children is Border)
                {
                    Border bo = children as Border;
                    if (bo.Child is Panel)
                    {
                        list.Add(bo);
                        list.AddRange(getAllElements1(bo.Child as Panel));
                    }
                    else
                    {
                        list.Add(bo);
                        list.Add(bo.Child);
                    }

                }
                else if(children is Panel)
                {
                    
                    list.AddRange(getAllElements1(children as Panel));
                }
                else list.Add(children);
            }
            return list;
        }
        

        public void load(StackPanel stack1, string spsFile)
        {
            // Clearing first lets load be called again on the same panel without duplicating its
            // content.
            stack1.Children.Clear();
            this.stack = stack1;
            mapSelectors1 = new Dictionary<string, List<string>>();
       
            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or is not well-formed XML; by then the panel has
            // already been cleared.
            doc.Load(spsFile);

            // The CSS map is filled before processChildren runs, so the column creation in grid
            // can use the selectors.
            string cssText = SpsParserGeneric.getCssTextFromCssFile(doc, spsFile);
            SpsParserGeneric.setCss1(cssText, mapSelectors1);
            
            // The file must contain this exact chain of elements; the nodes under it become the
            // body of the rendered document.
            XmlNode nodeBase = doc.DocumentElement.SelectSingleNode("mainparts/children/globaltemplate/children/template/children");

            // The editing strip is added first so that it stays above all rendered content.
            stack1.Children.Add(getUpperPAnel());
  
            processChildren(nodeBase, stack1);
         
        }
        /// <summary>
        /// Creates the status TextBlock and a 50-unit-high RichTextBox and stores both in fields
        /// that grid_clicked and rtb_PreviewKeyDown use later.
        /// </summary>
        private FrameworkElement getUpperPAnel()
        {
            tb = new TextBlock();
            tb.Text = "test";
            tb.Background = Brushes.LightGreen;
            StackPanel pn = new StackPanel();
            pn.Children.Add(tb);
            rtb = new RichTextBox();
            rtb.PreviewKeyDown += new KeyEventHandler(rtb_PreviewKeyDown);
            rtb.Height = 50;
            pn.Children.Add(rtb);
            return pn;
        }
        /// <summary>
        /// Ctrl+Enter commits the edit: the inlines of the first paragraph are copied into the
        /// TextBlock held in Tag, and the editor is disabled until the next click. Plain Enter
        /// inserts a LineBreak at the selection start and collapses the selection there, so the
        /// text stays in the single paragraph that the commit reads.
        /// </summary>
        void rtb_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            RichTextBox rtbSender = sender as RichTextBox;

            if  (e.Key == Key.Return)
            {
            // Only the left Ctrl key is checked, so right Ctrl with Enter takes the line-break
            // branch.
            if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl))
                {
                TextBlock tbb1 = rtbSender.Tag as TextBlock;
                if (tbb1 != null) copyInlines((rtbSender.Document.Blocks.FirstBlock as Paragraph).Inlines, tbb1.Inlines);
                // Marking the key handled stops the default Enter behaviour, which would start a
                // new paragraph.
                e.Handled = true;
                rtbSender.IsEnabled = false;
                }
            else
                {
                    TextPointer tp232 = rtbSender.Selection.Start.InsertLineBreak();
                    rtbSender.Selection.Select(tp232, tp232);
                    e.Handled = true;
                }
            }
            
        }
        /// <summary>
        /// Turns the child nodes of chi into UI in document order. Each group of adjacent text-like
        /// nodes becomes one TextBlock, and every other node goes to processNode.
        /// </summary>
        private void processChildren(XmlNode chi, StackPanel sp)
        {
            List<object> list = getNodesList(chi.ChildNodes);
            foreach (object obj in list)
            {
                if (obj is TextHolder)
                {
                    addComplexTextBlock((TextHolder)obj, sp);
                }
                else
                {
                    XmlNode subNode = (XmlNode)obj;
                    processNode(subNode, sp);
                }

            }
           
        }

        private void processNode(XmlNode subNode, Panel stack)
        {
            // The condition name shares addTemplate with the other container kinds; addTemplate
            // then adds the radio strip for it.
            if (subNode.Name == "template" || subNode.Name == "paragraph" || subNode.Name == "conditionbranch" || subNode.Name == CONDITION)
            {
                addTemplate(subNode, stack);
            }
            else if (subNode.Name == "tgrid")
            {
                grid(subNode, stack);
            }
            else 
            { 
                // Text-like nodes are grouped by getNodesList before they reach this point, so any
                // unlisted name, text-like or not, throws here.
                if (isTextNode(subNode)) throw new Exception("в processNode не может оказаться текстовый узел!");
                else throw new Exception("неизвестный узел: " + subNode.Name);
            }

          

        }
        /// <summary>
        /// These three element kinds are inline content; getNodesList groups them and
        /// addComplexTextBlock renders them.
        /// </summary>
        private bool isTextNode(XmlNode subNode)
        {
            return (subNode.Name == "text" || subNode.Name == "newline" || subNode.Name == "autocalc");
        }

        private TextBlock getTextBlockDefault()
        {
            return new TextBlock() {Background = Brushes.LightCyan };
        }

        /// <summary>
        /// Renders one group of nodes as a single TextBlock: newline becomes a LineBreak, autocalc
        /// a placeholder Run, and text a Run holding its fixtext attribute. A text node without
        /// fixtext adds a message Run and turns the whole block red, not only that run.
        /// </summary>
        private void addComplexTextBlock(TextHolder holder, Panel parentPanel)
        {
            TextBlock tb = getTextBlockDefault();
            foreach (XmlNode subChil in holder.getNodes())
            {
                if (subChil.Name == "newline")
                {
                    tb.Inlines.Add(new LineBreak());
                }
                else if (subChil.Name == "autocalc")
                {
                    tb.Inlines.Add(new Run("=(AutoCalc)"));
                }
                else if (subChil.Name == "text")
                {
                    XmlAttribute atAttr = subChil.Attributes["fixtext"];
                    if (atAttr == null)
                    {
                        tb.Inlines.Add(new Run("fixtext not found in text element!"));
                        tb.Foreground = Brushes.Red;
                    }
                    else
                    {
                        string text = atAttr.Value;

                        tb.Inlines.Add(new Run(text));
                    }

                }
            }
            parentPanel.Children.Add(tb);
        }

        /// <summary>
        /// Builds a table inside a bordered panel, which is added to the parent first. A GridSps
        /// gets its columns from the tgridcol nodes and the CSS map, then each row group under
        /// children adds its rows. Column 0 of every row is a technical cell carrying the match
        /// path. Data cells start at column 1 and are filled by processChildren, or with an empty
        /// TextBlock when the cell has no children element.
        /// </summary>
        private void grid(XmlNode node, Panel parentPanel)
        {
            Border bo1 = getBorder("");
            parentPanel.Children.Add(bo1); 



            XmlNodeList nodesCols = node.SelectNodes("children/tgridbody-cols/children/tgridcol");
            GridSps grid = new GridSps();
            // Clicks inside the grid reach grid_clicked, which handles selection and editing.
            grid.clicked += grid_clicked;
            grid.createCols(nodesCols,mapSelectors1);

            XmlNode bodyNode = node.SelectSingleNode(CHILDREN);
            StackPanel pp = bo1.Child as StackPanel;
            // Set once a header or footer group is seen and never reset, so the whole table's
            // border turns red.
            bool isRed = false;
            foreach (XmlNode subNode in bodyNode.ChildNodes)
            {
                //body,  header
                if (subNode.Name.Contains("-rows")) // can be tgridbody-rows, tgridheader-rows, tgridempty-rows
                {
                    if (subNode.Name == "tgridheader-rows" || subNode.Name == "tgridfooter-rows") { isRed = true; }
                    XmlNode children1 = subNode.SelectSingleNode(CHILDREN);
                    string matchText = null;
                    List<string> listTempl = new List<string>();
                    XmlNodeList realList;
                    // When the first child is not a tgridrow, the rows are wrapped in templates;
                    // getRealList unwraps them and records each match value.
                    if (children1.ChildNodes.Count > 0 && children1.ChildNodes[0].Name != "tgridrow")
                    {
                        realList = getRealList(children1, listTempl);
                    }
                    else
                    {
                        realList = children1.ChildNodes;
                    }
                   
                    if (listTempl.Count > 0)
                    {

                        // Example: rows nested under templates matching a and then b give
                        // matchText a/b. With no wrapping templates, matchText stays null.
                        matchText = string.Join("/", listTempl.ToArray());
                    }


                    // This is called once for each row group, before that group's rows are added.
                    grid.createFirstRowWithTechnicalCell(nodesCols, matchText);
                    foreach (XmlNode rowParent in realList)
                    {
                        string rowpname = rowParent.Name;

                        RowDefinition rowDef = new RowDefinition();
                        grid.RowDefinitions.Add(rowDef);
                        int ci = 1;
                        // ri is the index of the row just added; column 0 of that row holds the
                        // technical cell.
                        int ri = grid.RowDefinitions.Count - 1;
                        grid.createTechnicalCell(0, ri, matchText);
                        foreach(XmlNode rowChil in rowParent.SelectSingleNode(CHILDREN).ChildNodes)
                        {
                            XmlNode cellBodyNode = rowChil.SelectSingleNode(CHILDREN);
                            StackPanel sp1 = new StackPanel();
                            if (cellBodyNode == null)
                            {

                                TextBlock tb1 = new TextBlock();
                                sp1.Children.Add(tb1);
                            }
                            else
                            {
                                processChildren(cellBodyNode, sp1);
                            }
                            grid.insertToCell(sp1, ri, ci);
                            // Cells take columns 1, 2, 3 and so on in document order; the count is
                            // not compared with the number of tgridcol nodes.
                            ci++;
                        }
                    }


                }
            }
     

            if(isRed) bo1.BorderBrush = Brushes.Red;
            
            (bo1.Child as StackPanel).Children.Add(grid);
        }

        /// <summary>
        /// Calls delSelbo for each BorderSps in the tree whose IsSelected is true.
        /// </summary>
        private void processSelectedBorders(DelegSelBorders delSelbo)
        {
            List<UIElement> list = getAllElements();
            foreach (UIElement ui in list)
            {
                if (ui is BorderSps && (ui as BorderSps).IsSelected) delSelbo(ui as BorderSps);
            }
        }
        /// <summary>
        /// Paints the background of each selected BorderSps red.
        /// </summary>
        public void fontUp()
        {
           
            processSelectedBorders(delegate(BorderSps b) {
                b.Background = Brushes.Red;
            });
        }
       
        /// <summary>
        /// Unless left Ctrl is held, every BorderSps and GridSps is deselected first, so holding
        /// Ctrl adds to the selection. The first BorderSps in the parent chain of source is
        /// selected, together with its parent GridSps. If the source is a TextBlock or an inline in
        /// one, its inlines go into a new editor paragraph, and Tag keeps the TextBlock for the
        /// Ctrl+Enter commit.
        /// </summary>
        void grid_clicked(object source, object origSource)
        {
            tb.Text = source.GetType().Name + ", " + origSource.GetType().Name;
            bool isKeepMltSel = System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl);
            if(!isKeepMltSel)clearAllTableBorders();


            List<object> parentsList = CommonHelper.getParentalsChain(source, true);
            foreach (object elem in parentsList)
            {
                if(elem is BorderSps)
                {
                    BorderSps bo = elem as BorderSps;
                    bo.select(true);
                    // gr is taken from the border's direct Parent.
                    GridSps gr = bo.Parent as GridSps;
                    gr.select(true);
                    break;
                }
              
            }
            TextBlock tb1 = null;
            if (source is Inline)
            {
               
                Inline ilTemp2 = source as Inline;

                // Parent is the TextBlock only for an inline placed directly in it; a Run inside a
                // Span gives the Span, so tb1 stays null.
                tb1 = ilTemp2.Parent as TextBlock;
                
            }

            if (source is TextBlock) tb1 = source as TextBlock;

            if (tb1 != null)
            {
                Paragraph par = new Paragraph();
                int ind = tb1.Inlines.Count;
                copyInlines(tb1.Inlines, par.Inlines);
                
                // The editor is re-enabled here because the commit path disables it.
                rtb.IsEnabled = true;
                rtb.Document.Blocks.Clear();
                rtb.Document.Blocks.Add(par);
                rtb.Tag = tb1;
                rtb.Focusable = true;
                rtb.Focus();
                rtb.CaretPosition = rtb.CaretPosition.DocumentStart;
                
            }
          
        }


        public void focusRtb()
        {
            rtb.Focus();
        }

        /// <summary>
        /// Each source inline is turned into a XAML string by CommonHelper, read back with
        /// getInlineFromXaml and then added. The destination is cleared first, so its contents are
        /// replaced rather than appended to.
        /// </summary>
        private void copyInlines(InlineCollection collSrc,InlineCollection collDst)
        {
            List<String> list111 = CommonHelper.getInlinesXamlArr(collSrc);

            collDst.Clear();
            foreach (string str in list111)
            {
                Inline inl = CommonHelper.getInlineFromXaml(str);
                collDst.Add(inl);

            }
        }
        /// <summary>
        /// Deselects every BorderSps and GridSps in the tree before a new single selection.
        /// </summary>
        private void clearAllTableBorders()
        {
            List<UIElement> list = getAllElements();
            foreach (UIElement ui in list)
            {

                if (ui is BorderSps) (ui as BorderSps).select(false);
                if (ui is GridSps) (ui as GridSps).select(false);
            }
        }

        /// <summary>
        /// Descends through nested template elements until a level holds tgridrow children, adding
        /// each template's match value to listTempl on the way. Example:
        /// template[match=a]/children/template[match=b]/children/tgridrow returns the tgridrow list
        /// with listTempl set to [a, b].
        /// </summary>
        private XmlNodeList getRealList(XmlNode children1, List<string> listTempl)
        {
            XmlNodeList bList = children1.SelectNodes("tgridrow");
            
            if (bList.Count == 0)
            {
                XmlNode templ = children1.SelectSingleNode("template");

                listTempl.Add(templ.Attributes["match"].Value);
                XmlNode children2 = templ.SelectSingleNode(CHILDREN);
                return getRealList(children2, listTempl);
            }
            else
            {
                return bList;
            }
            
        }

        /// <summary>
        /// Builds one radio button per branch of a condition. Each is labelled with the branch's
        /// xpath attribute in brackets, or [otherwise] when the attribute is absent, and stores its
        /// index in Tag.
        /// </summary>
        private WrapPanel getRadioForConditions(XmlNode condNode)
        {
            XmlNodeList brCond = condNode.SelectSingleNode(CHILDREN).ChildNodes;
            WrapPanel wp = new WrapPanel();
            for (int i1 = 0; i1 < brCond.Count;  i1++)
            {
                XmlNode brCon2 = brCond[i1];
                XmlAttribute xpathAttrObj = brCon2.Attributes["xpath"];
                string itemCont = xpathAttrObj == null ? "otherwise" : xpathAttrObj.Value;
                RadioButton rb = new RadioButton() { Content = "[" + itemCont + "]" };
                rb.Margin = new Thickness(10, 3, 0, 3);
                // IsChecked is set before the Checked handler is attached, so the handler does not
                // fire here; addTemplate shows branch 0 itself.
                if (i1 == 0) rb.IsChecked = true;
                rb.Tag = i1;
                rb.Checked += delegate(object sender, RoutedEventArgs e)
                {
                    RadioButton rbSender = sender as RadioButton;
                    int i3 = (int)rbSender.Tag;
                    
                    // The button sits in the WrapPanel, which sits in the condition's StackPanel,
                    // so two Parent steps reach the panel that holds the branch borders.
                    StackPanel sp1 = ((rbSender.Parent as Panel).Parent as StackPanel);
                    UIElementCollection coll = sp1.Children;
                   
                    showOnlyOneBorder(sp1, i3);
                };
                wp.Children.Add(rb);
            }
            return wp;
        }
        //addTemplate
        private void addTemplate(XmlNode node, Panel parentPanel)
        {

            // Wraps the node in a bordered panel that shows its label both before and after its
            // content. The label is the match attribute if present, otherwise PARA for a paragraph
            // or COND for a condition. A condition also gets its radio strip at the top. Child
            // nodes are rendered through processChildren between the two labels.
            Border bo = getBorder("");
            parentPanel.Children.Add(bo);

            // This is the fallback label when no match attribute applies and the name is neither
            // paragraph nor condition.
            string matchText13 = "неизвестная текстовка из параграфа или темплейта";
            XmlAttribute matchAtt = node.Attributes["match"];
            if (matchAtt != null)
            {
                matchText13 = matchAtt.Value;
            }
            else if (node.Name == "paragraph")
            {
                matchText13 = "PARA";
            }
            else if(node.Name == CONDITION)
            {
                matchText13 = "COND";
                 WrapPanel wp= getRadioForConditions(node);
                (bo.Child as StackPanel).Children.Add(wp);
            }
            TextBlock tb21 = new TextBlock() { Text = matchText13 };
            (bo.Child as StackPanel).Children.Add(tb21);



            XmlNode chi = node.SelectSingleNode(CHILDREN);
            if (chi != null)
            {
                processChildren(chi, bo.Child as StackPanel);
            }
           

            TextBlock tb22 = new TextBlock() { Text = matchText13 };
            (bo.Child as StackPanel).Children.Add(tb22);
            
            if (node.Name == CONDITION)
            {
                StackPanel sp21 = bo.Child as StackPanel;
                // Only Border children are counted, so index 0 is the first branch border; the
                // other borders start collapsed.
                showOnlyOneBorder(sp21, 0);
            }
        }

        /// <summary>
        /// Counts only the Border children of sp1. The i-th gets automatic height and a transparent
        /// background, and every other border shrinks to a 10-unit grey strip. Example: with three
        /// branches and i = 1, the first and third become grey strips.
        /// </summary>
        private void showOnlyOneBorder(StackPanel sp1, int i)
        {
            int sc = 0;
            foreach (FrameworkElement el in sp1.Children)
            {
                if (el is Border)
                {
                    Border bo = el as Border;
                    if (sc == i)
                    {
                        bo.Height = Double.NaN;
                        bo.Background = Brushes.Transparent;
                    }
                    else
                    {
                        bo.Height = 10;
                        bo.Background = Brushes.Gray;
                    }
                    sc++;
                }
            }
        }
        /// <summary>
        /// Holds an ordered group of adjacent text-like nodes that is rendered as one TextBlock.
        /// </summary>
        private class TextHolder
        {


            public void addNode(XmlNode n)
            {
                list.Add(n);
            }
            public List<XmlNode> getNodes()
            {
                return list;
            }
            public override string ToString()
            {
                return "nodes: " + list.Count;
            }
            private List<XmlNode> list = new List<XmlNode>();
            public int Count { get { return list.Count; } }
        }

        /// <summary>
        /// Splits a node list into an ordered mix of TextHolder and XmlNode items. Example: text,
        /// newline, template, text yields [holder of 2, template, holder of 1]. A new holder starts
        /// after each flush, so no two groups share a node.
        /// </summary>
        private List<object> getNodesList(XmlNodeList list)
        {
            List<object> resList = new List<object>();
            var holder = new TextHolder();
           
            foreach (XmlNode subChil in list)
            {
                if (isTextNode(subChil))
                {
                    holder.addNode(subChil);
                }
                else
                {

                    if (holder.Count > 0)
                    {  
                        resList.Add(holder);
                        holder = new TextHolder();
                    }
                    resList.Add(subChil); 
                }
            }
            if (holder.Count > 0) resList.Add(holder);
            return resList;
        }
        //getBorder
        private Border getBorder(string text)
        {
            // Builds the standard container: a 1-unit black Border holding a StackPanel, with a
            // heading only when text is not blank. Callers reach the panel through bo.Child as
            // StackPanel.
            Border bo = new Border() { BorderBrush = Brushes.Black, BorderThickness = new Thickness(1) };
            StackPanel sp = new StackPanel();
            if (!string.IsNullOrWhiteSpace(text))
            {
                TextBlock tb21 = new TextBlock();
                tb21.Text = text;
                sp.Children.Add(tb21);
            }

            bo.Child = sp;
            // The larger left margin indents each nesting level by 10 units.
            bo.Margin = new Thickness(10, 3, 3, 3);
            return bo;
        }
    }
}
