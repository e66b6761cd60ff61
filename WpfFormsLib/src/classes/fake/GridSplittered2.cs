/*
 * Turns an editable designer grid into a runtime WPF layout and saves it as XML. In the designer,
 * each cell is a BorderSplit that wraps a Border whose Panel holds IFake placeholders. initFromXml
 * and writeXml read and write that structure, together with column, row, span and z attributes,
 * and createFromXsltGrid builds it from a grid produced by XSLT. getElement walks the BorderSplit
 * cells in ZIndex order, moves each inner Border into a new Grid, swaps every placeholder for its
 * real control, and adds plus/minus buttons to rows that hold duplicable fields. When TagName is
 * set, the result is wrapped in a PanelMul that receives this grid's XML node and its
 * ITagablePanel properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Ink;
using CommonWpfLib;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Resources;
using System.Xml;
using System.Windows;
using System.Reflection;
using CommonLib.util;
using CommonWpfLib.xsl;
using System.Windows.Input;
using WpfFormsEditor.classes;
using WpfFormsLib.forms;
using CommonWpfLib.components;
using CommonWpfLib.utils;
using CommonLib;
using System.IO;
using CommonWpfLib.rapid2;
using WpfFormsLib.classes.fake;
namespace WpfFormsLib.classes.fake
{
    public class GridSplittered2:GridSplittered, IFake, ITagablePanel, IElement
    {
        /// <summary>
        /// Tag value that marks a cell Border whose child is the plus/minus button panel.
        /// isBtnBorder tests for it.
        /// </summary>
        const string BTN_BORDER = "BTN_BORDER";
        /// <summary>
        /// Used both as the fixed pixel height of new designer rows in getRowDef and as the width
        /// of each plus/minus button.
        /// </summary>
        const double ROW_DEF_HEIGHT = 20;
        Brush bSel = Brushes.Red;
        bool selected = false;
        const string ALIGN_HOR = "ha";
        const string ALIGN_VER = "va";
        const string STYLE_TAG = "StyleName";
        string tagName;
        /// <summary>
        /// XML node handed to initFromXml. getElement reads it and may add an Id attribute to it
        /// when TagName is set, so that branch needs initFromXml to have run first.
        /// </summary>
        XmlNode nodeGrid;

        string zIndex;
        public string ZIndex { get { return zIndex; } set { zIndex = value; } }
        bool excluded;
        public bool Excluded { get { return excluded; } set { excluded = value; } }

        List<string> listAtribs = new List<string>{
            "IsClonable", "Ref",
                    "NameRef",
                    "Id",
                    "Pass",
                    "NumLblName",
                    "NumPrefix",
                    "AutoCloneId",
                    "TagName"
        };
        public GridSplittered2()
        {
            init();
        }
        /// <summary>
        /// The callback runs for every child, and b is overwritten on each match, so the last
        /// BorderSplit at (r1, c1) wins. Returns null when none is found.
        /// </summary>
        public BorderSplit findBorderSplit(int r1, int c1)
        {
            BorderSplit b = null;
            processChildren(new Action<UIElement, int, int>((u, r, c) =>
                {
                    if (u is BorderSplit)
                        if (r == r1)
                            if (c == c1)
                            {
                                b = u as BorderSplit;
                            }
                }
            ));
            return b;
        }
        /// <summary>
        /// Adds every BorderSplit at (r1, c1) to the selection without clearing what is already
        /// selected. selectOneBorder is the version that replaces the selection.
        /// </summary>
        public void selectBorderSplit(int r1, int c1)
        {
            processChildren(new Action<UIElement, int, int>((u, r, c) =>
            {
                if (u is BorderSplit)
                    if (r == r1)
                        if (c == c1)
                        {
                            listSelectedBorders.Add(u as BorderSplit);
                        }
            }
            ));

        }

        /// <summary>
        /// Builds a designer grid with the same row and column counts and copies only the column
        /// widths. Each cell Border whose child is a StackPanel is mapped to the BorderSplit at the
        /// same row and column. Children that are not Borders with a StackPanel child are skipped.
        /// </summary>
        public static GridSplittered2 createFromXsltGrid(GridXsl gridXsl)
        {
            GridSplittered2 gridToReturn = new GridSplittered2(gridXsl.RowDefinitions.Count, gridXsl.ColumnDefinitions.Count);
            gridToReturn.ShowGridLines = true;
            for (int i = 0; i < gridXsl.ColumnDefinitions.Count; i++)
            {
                gridToReturn.ColumnDefinitions[i].Width = gridXsl.ColumnDefinitions[i].Width;
            }
            for (int i = 0; i < gridXsl.Children.Count; i++)
            {
                Border xslStackParentBorder = gridXsl.Children[i] as Border;
                var list = xslStackParentBorder.Child as StackPanel;
                if (list == null)
                {
                    continue;
                }

                Border bForCell = gridToReturn.getBorder1(Grid.GetRow(xslStackParentBorder)
                    , Grid.GetColumn(xslStackParentBorder));
                BorderSplit borderSplit = bForCell as BorderSplit;
                if (borderSplit != null)
                {
                    if (list.Children.Count > 0)
                    {
                        // All TextBlock texts found in the cell's WrapPanels are joined into this
                        // one TextBlockFake. It is added after the text-box placeholders, so it
                        // ends up last in the cell.
                        TextBlockFake tb = new TextBlockFake();
                        foreach (Panel panel in list.Children)
                        {
                            if (panel is WrapPanel)
                            {
                                foreach (UIElement element in panel.Children)
                                {
                                    TextBlock tbX = element as TextBlock;
                                    if (tbX != null)
                                    {
                                        tb.Text += tbX.Text;
                                    }
                                    else
                                    {
                                        TextBox tBox = element as TextBox;
                                        if (tBox != null)
                                        {
                                            string tag = tBox.Text;
                                            // A TextBox's text is treated as a backslash-separated
                                            // path, and only its last segment is used. For
                                            // example, "a\b\@x@" gives "x" once '@' is trimmed
                                            // from both ends, and that becomes both TagName and
                                            // Id.
                                            string[] arr = tag.Split('\\');
                                            if (arr.Length > 0)
                                            {
                                                TextBoxFake r9 = new TextBoxFake { 
                                                TagName = arr[arr.Length-1].Trim('@')
                                                , Id = arr[arr.Length - 1].Trim('@') };
                                                borderSplit.Panel.Children.Add(r9);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        borderSplit.Panel.Children.Add(tb);
                    }

                }
            }

            return gridToReturn;
        }

        public Thickness Margin1 { get; set; }
        public Thickness Margin2 { get; set; }
        public bool Bordered { get; set; }
        public bool PassHalf { get; set; }
        public string Id1 { get; set; }

        public string PartName { get; set; }

        public bool IsDeletable { get; set; }

        public bool IsMainPanel { get; set; }

        public bool Invisible { get; set; }



        public bool IsWhiteAlways { get; set; }
        public bool IsSelectable { get; set; }

        /// <summary>
        /// Visits only children whose exact runtime type is the border type (BorderSplit here).
        /// Subclasses of it are not passed to act.
        /// </summary>
        public void processBordersElems(Action<UIElement, int, int> act)
        {
            Type tp = getBorderType();
            processChildren(new Action<UIElement, int, int>((ui, r, c) =>
                {
                    if (ui.GetType() == tp)
                    {
                        act(ui, r, c);
                    }
                }));
        }
        /// <summary>
        /// For each designer cell, takes the inner Border out of its BorderSplit, copies the row,
        /// column and spans onto it, converts its contents, and adds it to gridToReturn. When rs is
        /// true, cells that are empty or start with a TextBlock get the shared Rosstat background.
        /// </summary>
        void fillTable(FormProcGeneric proc, Grid gridToReturn, List<UIElement> list1, List<int> listDupRows, bool rs)
        {
            foreach (var kv in list1)
            {
                BorderSplit w = kv as BorderSplit;
                Border bForCell = w.Child as Border;
                int col1 = Grid.GetColumn(w);
                Grid.SetColumn(bForCell, col1);
                int row1 = Grid.GetRow(w);
                Grid.SetRow(bForCell, row1);
                processInnerBorder(proc, bForCell, row1, col1, listDupRows);
                if (rs)
                {
                    Panel pnl = bForCell.Child as Panel;
                    if ((pnl.Children.Count > 0 && pnl.Children[0] is TextBlock) || pnl.Children.Count == 0)
                    {
                        bForCell.Background = engineLib.brushRosstatGrid;
                    }
                }
                Grid.SetColumnSpan(bForCell, Grid.GetColumnSpan(w));
                Grid.SetRowSpan(bForCell, Grid.GetRowSpan(w));
                // The inner Border must be detached from the BorderSplit before the Add below. A
                // WPF element can have only one parent, and adding it while still attached would
                // throw.
                w.Child = null;
                gridToReturn.Children.Add(bForCell);
                x++;
            }
        }
        /// <summary>
        /// Replaces each placeholder in the cell's panel with the control returned by
        /// IFake.getElement. Row numbers of cells holding an ICheckAttrib with IsDup set are
        /// recorded in listDupRows, without repeats. Every child must implement IFake.
        /// </summary>
        protected virtual void processInnerBorder(FormProcGeneric proc, 
            Border bForCell, int row1, int col1, List<int> listDupRows)
        {
            Panel lastWrapePanel = bForCell.Child as Panel;
            // Children are first copied into a buffer because the panel is cleared and refilled.
            // Adding to Children while enumerating it would throw.
            List<UIElement> buffer = new List<UIElement>();
            foreach (object panelOrBtn in lastWrapePanel.Children)
            {
                UIElement elem = panelOrBtn as UIElement;
                buffer.Add(elem);
            }
            lastWrapePanel.Children.Clear();
            foreach (var elem in buffer)
            {
                {
                    var ponb = elem;
                    var fd = ((ponb as IFake).getElement(proc)
                        as FrameworkElement);
                    fd.SnapsToDevicePixels = true;
                    lastWrapePanel.Children.Add(fd);
                    if (ponb is ICheckAttrib && (ponb as ICheckAttrib).IsDup)
                    {
                        var r1 = row1;
                        if (!listDupRows.Contains(r1)) listDupRows.Add(r1);
                    }
                }
            }


            // Resets the cell's border before setBorderIfNeeded, so the designer's border look
            // never carries over to the runtime cell.
            bForCell.BorderBrush = Brushes.Transparent;
            bForCell.BorderThickness = new Thickness(0);
            setBorderIfNeeded(Bordered, bForCell, col1, row1);

        }

        /// <summary>
        /// Draws a grid line only once between neighbouring cells. Each cell always gets a right
        /// and bottom edge, but a left edge only in column 0 and a top edge only in row 0. For
        /// example, the cell at row 0, column 2 gets Thickness(0,1,1,1).
        /// </summary>
        private static void setBorderIfNeeded(bool Bordered,  Border bForCell, int col1, int row1)
        {
            if (Bordered)
            {
                Thickness th = bForCell.BorderThickness;
                Brush br = bForCell.BorderBrush;
                bForCell.BorderBrush = Brushes.Black;
                double t = 0, l = 0;
                if (col1 == 0) l = 1;
                if (row1 == 0) t = 1;
                bForCell.BorderThickness = new Thickness(l, t, 1, 1);
            }
        }
        /// <summary>
        /// Empty runtime Grid with copies of this grid's row heights and of its column widths and
        /// MinWidths. New definition objects are created because a RowDefinition or
        /// ColumnDefinition can belong to only one Grid.
        /// </summary>
        protected Grid getGridToReturn()
        {
            var gridToReturn = new Grid();
            gridToReturn.SnapsToDevicePixels = true;
            foreach (var rdef in RowDefinitions)
            {
                gridToReturn.RowDefinitions.Add(new RowDefinition
                {
                    Height = rdef.Height
                });
            }
            foreach (var cdef in this.ColumnDefinitions)
                gridToReturn.ColumnDefinitions.Add(new ColumnDefinition { Width = cdef.Width, MinWidth = cdef.MinWidth });
            return gridToReturn;
        }



        /// <summary>
        /// Builds the runtime control. Cells are collected and sorted by ascending ZIndex, so cells
        /// with a higher z are added later and drawn above earlier ones. The cells are then moved
        /// and converted, tab order is set, and button panels are placed in column 0 of every
        /// duplicable row.
        /// </summary>
        public FrameworkElement getElement(FormProcGeneric proc)
        {
            Grid gridToReturn = getGridToReturn();
            List<UIElement> list1 = new List<UIElement>();
            processBordersElems(new Action<UIElement, int, int>((ui, r, c) =>
                {
                    list1.Add(ui);
                }));
            list1.Sort(new Comparison<UIElement>((u1, u2) =>
            {
                BorderSplit b1 = u1 as BorderSplit;
                BorderSplit b2 = u2 as BorderSplit;
                var s1 = b1.ZIndex;
                var s2 = b2.ZIndex;
                return s1.CompareTo(s2);
            }));
            List<int> listDupRows = new List<int>();
            // The Rosstat background in fillTable applies only when this grid's Id is exactly
            // "section_rs".
            fillTable(proc, gridToReturn, list1, listDupRows, Id == "section_rs");

            setTabOrder(gridToReturn);
            foreach (int dupRow in listDupRows)
            {
                Panel wpButtons = getTwoButtonsPanel(Bordered);
                Grid.SetRow(wpButtons, dupRow);
                Grid.SetColumn(wpButtons, 0);
                // The button panel replaces the child of the cell Border already sitting at column
                // 0 of that row. If no cell is there, procCells does nothing and the row gets no
                // buttons.
                procCells(gridToReturn, dupRow, 0, new Action<UIElement>(u =>
                    {
                        Border bb = u as Border;
                        bb.Tag = BTN_BORDER;
                        bb.Child = wpButtons;
                    }
                    ));

            }
            // A grid with a TagName is wrapped in a PanelMul. The node is given an Id first: if it
            // has none, a new GUID in "N" format (32 hex digits, no dashes) is written both to the
            // node and to Id.
            if (!string.IsNullOrWhiteSpace(TagName))
            {
                PanelMul panelMul = getPanelMul();
                var a = nodeGrid.Attributes["Id"];
                if (a == null)
                {
                    a = nodeGrid.OwnerDocument.CreateAttribute("Id");
                    a.Value = Guid.NewGuid().ToString("N");
                    Id = a.Value;
                    nodeGrid.Attributes.Append(a);
                }

                panelMul.setGridNode(nodeGrid);
                setCommonProps(panelMul);
                panelMul.refreshBorder();

                gridToReturn.Margin = Margin1;
                panelMul.Child = gridToReturn;
                return panelMul;
            }

            // Without a TagName the grid is wrapped in a plain transparent Border. Margin1 becomes
            // its padding, and the Id is stored in its Tag.
            Border borderToReturn = new Border
            {
                Padding = Margin1,
                Tag = Id,
                BorderThickness = new Thickness(0),
                BorderBrush = Brushes.Transparent,
                Child = gridToReturn
            };
            return borderToReturn;
        }

        protected virtual PanelMul getPanelMul()
        {
            return new PanelMul();
        }

        /// <summary>
        /// Returns the children of the cell's panel, which setTabOrder scans for TextBox1 controls.
        /// Subclasses can override this for cells with a different layout.
        /// </summary>
        protected virtual List<UIElement> getElementsToSetTabOrder(Border bb)
        {
            var wp = bb.Child as Panel;//WrapPanel
            var ci = new List<UIElement>();
            for (int i = 0; i < wp.Children.Count; i++)
                ci.Add(wp.Children[i]);
            return ci;
        }


        /// <summary>
        /// Walks rows and their cells in the order given by generic_rosstat. Every TextBox1 in one
        /// cell shares the current engineLib.tab_order_index, and the counter then rises once per
        /// cell. Because the counter is global, numbering continues across grids. Boxes with AC set
        /// are taken out of the tab order.
        /// </summary>
        private void setTabOrder(Grid g1)
        {
            var mm = generic_rosstat.getMapOfRows(g1);
            for (int i = 0; i < mm.Count; i++)
            {
                var col = generic_rosstat.getCellsSorted(mm[i]);
                for (int j = 0; j < col.Count; j++)
                {
                    var bb = col[j] as Border;
                    List<UIElement> ci = getElementsToSetTabOrder(bb);
                    foreach (var u in ci)
                    {
                        if (u is TextBox1)
                        {
                            TextBox1 tb = u as TextBox1;
                            tb.IsTabStop = !tb.AC;
                            KeyboardNavigation.SetTabIndex(tb, engineLib.tab_order_index);
                        }
                    }
                    engineLib.tab_order_index++;
                }
            }
        }
        /// <summary>
        /// Applies act to the first child at (r, c) only, then stops.
        /// </summary>
        private void procCells(Grid g, int r, int c, Action<UIElement> act)
        {
            for (int i = 0; i < g.Children.Count; i++)
            {
                if (Grid.GetColumn(g.Children[i]) == c)
                    if (Grid.GetRow(g.Children[i]) == r)
                    {
                        act(g.Children[i]);
                        break;
                    }
            }
        }

        /// <summary>
        /// Static because the buttons live in runtime grids, not in this designer object. The plus
        /// button's Tag holds the bordered flag, which bplus_Click reads back to style the cloned
        /// row. The minus button has no Tag.
        /// </summary>
        private static Panel getTwoButtonsPanel(bool brd)
        {
            WrapPanel wpForButtons = new WrapPanel();
            wpForButtons.VerticalAlignment = VerticalAlignment.Center;
            Button bplus = new Button { Content = "+" };
            bplus.Tag = brd;
            setPropsToBtn(bplus);
            bplus.Click += bplus_Click;
            wpForButtons.Children.Add(bplus);
            Button bminus = new Button { Content = "-" };
            setPropsToBtn(bminus);
            bminus.Click += minus_Click;
            wpForButtons.Children.Add(bminus);

            return wpForButtons;
        }

        private static void setPropsToBtn(Button b)
        {
            b.Width = ROW_DEF_HEIGHT;
        }

        /// <summary>
        /// Walks up from a clicked button: button, then panel, then cell Border, then Grid. It
        /// returns that Grid, and its out parameter gives the Border's row. This matches the layout
        /// built by getTwoButtonsPanel and cloneRow.
        /// </summary>
        private static Grid getGridForPlusMinusButtons(object sender, out int r)
        {
            Button btn = sender as Button;
            Border border = ((btn.Parent as Panel).Parent) as Border;
            r = Grid.GetRow(border);
            Grid g = border.Parent as Grid;
            return g;
        }

        /// <summary>
        /// Rows from getRosstatRows1 are indexed at r - 2, so clicking in grid row 5 reads list
        /// entry 3. Rows whose second cell has the same value count as one group. If this is the
        /// group's only row, the user is asked whether to clear its text boxes instead of deleting
        /// it. Otherwise grid row r is removed.
        /// </summary>
        private static void minus_Click(object sender, RoutedEventArgs e)
        {
            int r;
            var g = getGridForPlusMinusButtons(sender, out r);
            var gridList = generic_rosstat.getRosstatRows1(g, false);

            String val = gridList[r - 2].ListCells[1].Value;
            var rrr1 = gridList.Where(a => a.ListCells[1].Value == val).ToArray();
            if (rrr1.Length == 1)
            {
                bool b1 = engineLib.ask("Нельзя удалить последний множественный ряд. Хотите удалить из него данные?");
                if (b1)
                {
                    rrr1[0].processCells(cell =>
                        {
                            if (cell.elem is TextBox)
                                (cell.elem as TextBox).Text = "";
                        });


                        if (rrr1[0].HasButtons)
                            rrr1[0].clearSubscr();
                }
            }
            else
                CommonHelper.deleteRowInGrid(g, r);
        }

        private static void afterRefPressed1(TextBox1 tb, Button b, string textNew, string textOld)
        {
        }

        static byte aa = 165;
        /// <summary>
        /// Shared grey (165,165,165) border brush for designer cells, created once for all
        /// instances.
        /// </summary>
        public static Brush bNorm= new SolidColorBrush(Color.FromRgb(aa, aa, aa));
        public static bool isBtnBorder(Border b)
        {
            // True only when Tag is the exact string BTN_BORDER. A null Tag or one that is not a
            // string gives false.
            bool isIt = b.Tag != null && b.Tag is string && ((string)(b.Tag)) == BTN_BORDER;
            return isIt;
        }
        /// <summary>
        /// Inserts an Auto-height row below row r and fills it with copies of row r. Column 0
        /// always gets a new plus/minus Border. Every other cell is copied by a XAML round trip,
        /// which does not carry event handlers. For that reason, reference buttons are wired again
        /// and TextBox1 boxes are cleared and get setKeyUp again. Returns the new button Border
        /// first, then the copies in column order.
        /// </summary>
        public static List<UIElement> cloneRow(Grid g, int r, bool bordered, FormProcGeneric proc)
        {
            var rd = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
            CommonHelper.addRowInGrid(g, r + 1, rd);

            List<UIElement> listColsOfRow = new List<UIElement>();
            foreach (UIElement ui in g.Children)
            {
                if (Grid.GetRow(ui) == r)
                    listColsOfRow.Add(ui);
            }
            // Sorting by column makes index 0 the leftmost cell. The loop below starts at 1
            // because column 0 is replaced by the new button Border.
            listColsOfRow.Sort(new Comparison<UIElement>((u1, u2) =>
                    {
                        int c1 = Grid.GetColumn(u1);
                        int c2 = Grid.GetColumn(u2);
                        return c1.CompareTo(c2);
                    }));


            var p1 = getTwoButtonsPanel(bordered);
            Border b = new Border(); b.Tag = BTN_BORDER;
            setBorderIfNeeded(bordered, b, 0, r + 1);
            b.Child = p1;
            Grid.SetColumn(b, 0);
            Grid.SetRow(b, r + 1);
            g.Children.Add(b);

            List<UIElement> lst = new List<UIElement>();
            lst.Add(b);
            for (int i = 1; i < listColsOfRow.Count; i++)
            {
                string s7 = CommonHelper.getXamlFromElement(listColsOfRow[i]);
                FrameworkElement f = CommonHelper.GetObjectFromXaml(s7) as FrameworkElement;
                proc.processCellAfterTableClone(f, i);
                CommonHelper.processAllChild<FrameworkElement>(f, new Action<FrameworkElement>(
                 (ff) =>
                     {
                         if (ff is Button)
                         {
                             engineLib.setReferenceButton(ff,
                                 proc.getAfterRefPressedDel());
                         }
                         if (ff is TextBox1)
                         {
                             (ff as TextBox1).Text = "";
                             (ff as TextBox1).setKeyUp();
                         }
                     }), false);


                // The copy keeps the row it was given in the XAML and is placed one row below it.
                int srcRow = Grid.GetRow(f);
                Grid.SetColumn(f, Grid.GetColumn(listColsOfRow[i]));
                Grid.SetRow(f, srcRow + 1);
                g.Children.Add(f);
                lst.Add(f);
            }


            return lst;
        }
        static void bplus_Click(object sender, RoutedEventArgs e)
        {

            int r;
            var g = getGridForPlusMinusButtons(sender, out r);
            var b = sender as Button;
            var withBrd = (bool)(b.Tag);
            // The processor for the grid containing the button supplies the clone hooks and the
            // reference-button handler.
            var p =PanelNabivalka.getPanelsCurrentProcessor(b);
            cloneRow(g, r, withBrd, p);
        }

        /// <summary>
        /// Passes the ITagablePanel property names and both objects to
        /// AttribFakeGeneric.ExchangeProps. This is how getElement passes this grid's settings on
        /// to its PanelMul.
        /// </summary>
        public static void ExchangePropsOfPanels(Object src, Object dst)
        {
            var ta = getAtribsToReadAndWrite();
            WpfFormsEditor.classes.AttribFakeGeneric.ExchangeProps(ta
                , dst, src, false);
        }

        private void setCommonProps(PanelMul panelMul)
        {
            ExchangePropsOfPanels(this, panelMul);
        }

        public GridSplittered2(int r, int c)
            : base(r, c)
        {
            init();
        }
        /// <summary>
        /// Both constructors share this setup. paintBordersByTagName runs here so a new grid starts
        /// with cell backgrounds cleared and the table brush applied.
        /// </summary>
        private void init()
        {
            IsSelectable = false;
            Margin = new Thickness(10);
            paintBordersByTagName();


        }

        string stlye;
        public string StyleName { get { return stlye; } set { stlye = value; } }
        public bool Required { get; set; }

        string namee;
        public string name { get { return namee; } set { namee = value; } }
        protected override Type getBorderType() { return typeof(BorderSplit); }
        public void testSplitHand()
        {
        }

        /// <summary>
        /// Selects only the first item in the list whose exact type is BorderSplit, then returns.
        /// The selection is not cleared first.
        /// </summary>
        protected override void findBorder(List<object> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].GetType() == getBorderType())
                {
                    listSelectedBorders.Add(list[i] as Border); return;
                }
            }
        }

        /// <summary>
        /// A new column copies the width of the selected column. When there is not exactly one
        /// selected border, getCurrCol returns -117, so the column falls back to 1* width.
        /// </summary>
        protected override ColumnDefinition getColDef()
        {
            int cnt = getCurrCol();
            var cols = new ColumnDefinition();
            cols.Width = new GridLength(1, GridUnitType.Star);
            if (cnt >= 0)
                cols.Width = ColumnDefinitions[cnt].Width;
            return cols;
        }
        private Thickness getThickness(double w)
        {
            var bt = new Thickness(w, w, w, w);
            return bt;
        }
        protected override String getInitText()
        {
            return "bbbb_";
        }


        protected override RowDefinition getRowDef()
        {
            RowDefinition def = base.getRowDef();
            def.Height = new GridLength(ROW_DEF_HEIGHT, GridUnitType.Pixel);
            return def;
        }
        /// <summary>
        /// Labels each default TextBlockFake "abc_" followed by the shared counter x, then advances
        /// the counter.
        /// </summary>
        private void getDefaultContent(Panel w)
        {
            TextBlockFake tb = new TextBlockFake();
            tb.Text = "abc_"+x.ToString();
            x++;
            w.Children.Add(tb);
        }

        /// <summary>
        /// Each cell's content is a Border around a white WrapPanel. That Border-around-Panel shape
        /// is what fillTable, resetRowHeight and writeChildren read back from every BorderSplit.
        /// </summary>
        protected override UIElement getElementForContent()
        {
            WrapPanel p1 = new WrapPanel();
            p1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            p1.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            Border b1 = new Border();
            p1.Background = Brushes.White;
            b1.Child = p1;
            return b1;
        }


        /// <summary>
        /// Designer cells start with a 1-pixel grey frame and a light green background.
        /// paintBordersByTagName later makes that background transparent.
        /// </summary>
        protected override Border getBorder(int r, int c)
        {
            return new BorderSplit
            {
                BorderThickness =getThickness(1),
                BorderBrush = bNorm,
                Background = Brushes.LightGreen,
            };
        }
        ContextMenu getMenuForBorderSplit(BorderSplit b)
        {
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem { Header = "Добавить из буфера" };
            // Pastes clipboard text into the cell as a new TextBlockFake. Empty or whitespace-only
            // text is ignored.
            mi.Click += ((s, e) =>
                {
                    var ss = System.Windows.Clipboard.GetText();
                    if (!string.IsNullOrWhiteSpace(ss))
                    {
                        TextBlockFake tb = new TextBlockFake();
                        tb.Text = ss;
                        b.insertElem(tb);
                    }
                });
            cm.Items.Add(mi);
            return cm;
        }

        public string XsdPath { get; set; }
        /// <summary>
        /// Setting the tag repaints at once, because the table background depends on whether
        /// TagName is blank.
        /// </summary>
        public string TagName
        {
            get { return tagName; }
            set
            {
                tagName = value;
                paintBordersByTagName();
            }
        }

        /// <summary>
        /// Clears the background of every Border child so the grid's own background shows through.
        /// It then sets that background from getBrushForTable.
        /// </summary>
        public void paintBordersByTagName()
        {
            processChildren(new Action<UIElement, int, int>((ui, r, c) =>
                {
                    if (ui is Border)
                    {
                        Border a = ui as Border;
                        a.Background = Brushes.Transparent;
                    }
                }));
            Brush b = getBrushForTable();
            Background = b;
        }

        public void resetAllRowsHeigh()
        {
            for (int i = 0; i < RowDefinitions.Count; i++)
            {
                resetRowHeight(i);
            }
        }




        /// <summary>
        /// Counts the items in the inner panels of every Border in row i. When there are none, it
        /// returns an error message and leaves the height as it is. Otherwise it sets the row to
        /// Auto and returns null, so null means success.
        /// </summary>
        public string resetRowHeight(int i)
        {
            int cnt = 0;
            processChildren(new Action<UIElement, int, int>((ui, r, c) =>
                {
                    if (r == i)
                        if (ui is Border)
                        {
                            Border b = ui as Border;
                            // Assumes each Border in the row wraps another Border holding a Panel,
                            // the shape built by getElementForContent.
                            Panel p2 = (b.Child as Border).Child as Panel;
                            cnt += p2.Children.Count;
                        }
                }));
            if (cnt == 0) return "Нельзя сбросить ряд, в котором нет ни одного элемента!";
            var row = RowDefinitions[i];
            row.Height = new GridLength(1, GridUnitType.Auto);
            return null;
        }

        public string getRowsHeightAsString()
        {
            List<string> list = new List<string>();
            foreach (var rrr in RowDefinitions)
            {
                list.Add(rrr.Height.ToString());
            }
            // Joins one GridLength string per row, in row order, separated by CRLF.
            String sdEnto = String.Join("\r\n", list.ToArray()); return sdEnto;
        }


        /// <summary>
        /// Returns -117 unless exactly one border is selected. Callers such as getColDef treat
        /// negative values as "no current cell".
        /// </summary>
        public int getCurrRow()
        {
            if (base.SelectedBorders.Count != 1) return -117;
            return Grid.GetRow(SelectedBorders[0]);
        }
        public int getCurrCol()
        {
            if (base.SelectedBorders.Count != 1) return -117;
            return Grid.GetColumn(SelectedBorders[0]);
        }

        public void light(bool en)
        {
            selected = en;
            paintBordersByTagName();
        }

        /// <summary>
        /// Context menu whose only item shows the runtime type name of the element through
        /// engineLib.tell.
        /// </summary>
        private ContextMenu getMenuForIFake(FrameworkElement fe)
        {
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem { Header = "Кликнуть в метку описания" };

            mi.Click += new RoutedEventHandler((s, e) =>
                {
                    engineLib.tell(fe.GetType().Name);
                });
            cm.Items.Add(mi);
            return cm;
        }

        /// <summary>
        /// Reads cols/col (w, optional mw), rows/row (h) and elems from the node. Each elems child
        /// gives a cell with attributes c, r, optional cs and rs (default 1) and optional z. Its
        /// first child element names the panel type and holds the IFake nodes. ITagablePanel
        /// attributes are read last.
        /// </summary>
        public void initFromXml(XmlNode n)
        {
            nodeGrid = n;
            var cols = n.SelectNodes("cols/col");
            var rows = n.SelectNodes("rows/row");
            foreach (var cl in cols)
            {
                XmlNode c = cl as XmlNode;
                var cd = new ColumnDefinition();
                string s = c.Attributes["w"].Value;
                cd.Width = Grid2.getGridLengthValue(s);
                var zz = c.Attributes["mw"];
                // MinWidth is parsed in a culture-independent way, so files written with either a
                // comma or a dot as the decimal separator both load.
                if (zz != null) cd.MinWidth = CommonUtils.getDoubleFromAnyCulture(zz.Value);
                ColumnDefinitions.Add(cd);
            }

            foreach (var rw in rows)
            {
                XmlNode r = rw as XmlNode;
                var rd = new RowDefinition();
                string s = r.Attributes["h"].Value;
                rd.Height = Grid2.getGridLengthValue(s);
                RowDefinitions.Add(rd);
            }

            XmlNode elems = n.SelectSingleNode("elems");
            foreach (XmlNode elem in elems.ChildNodes)
            {
                var border = new Border();
                var childElem = elem.ChildNodes[0];
                var childPanel = getPanelByName(childElem.Name);
                readPanelAlignment(childElem, childPanel);
                border.Child = childPanel;


                foreach (XmlNode node in childElem.ChildNodes)
                {
                    // ComboBoxFake nodes are skipped and are not restored into the cell.
                    if (node.Name == "ComboBoxFake")
                    {
                        continue;
                    }
                    var fake = engineEdit.getIFake(node.Name);
                    fake.initFromXml(node);
                    FrameworkElement f = fake as FrameworkElement;
                    childPanel.Children.Add(f);
                }

                int col = int.Parse(elem.Attributes["c"].Value);
                int row = int.Parse(elem.Attributes["r"].Value);
                int cs = 1, rs = 1;
                if (elem.Attributes["rs"] != null)
                    rs = int.Parse(elem.Attributes["rs"].Value);
                if (elem.Attributes["cs"] != null)
                    cs = int.Parse(elem.Attributes["cs"].Value);
                this.insertToCell(border, row, col);
                if (elem.Attributes["z"] != null)
                {
                    int z = int.Parse(elem.Attributes["z"].Value);
                    // The z value goes to the element three places from the end of Children after
                    // insertToCell, cast to BorderSplit.
                    var br = Children[Children.Count - 3] as BorderSplit;
                    br.ZIndex = z;
                }
                // Spans are applied to every element findElements returns for the cell's top-left
                // position, so all layers of the cell cover the same area.
                var arr = findElements(row, col);
                if (cs > 1)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        Grid.SetColumnSpan(arr[i], cs);
                    }
                }
                if (rs > 1)
                {
                    for (int i = 0; i < arr.Length; i++)
                    {
                        Grid.SetRowSpan(arr[i], rs);
                    }
                }
            }
            readAttribs(n);
        }
        public Border getBorder1(int r, int c)
        {
            return base.findBorder(r, c);
        }

        public string getInfo()
        {
            return "детей: " + Children.Count;
        }


        #region
        /// <summary>
        /// Only WrapPanel, StackPanel and Grid can be rebuilt. Any other element name throws, which
        /// stops initFromXml.
        /// </summary>
        private Panel getPanelByName(String s)
        {
            if (s == typeof(WrapPanel).Name)
            {
                return new WrapPanel();
            }
            if (s == typeof(StackPanel).Name)
            {
                return new StackPanel();
            }
            if (s == typeof(Grid).Name)
            {
                return new Grid();
            }
            throw new Exception("неизвестный тип панели: " + s);
        }
        #endregion
        /// <summary>
        /// The element and attribute names are passed in. writeXml uses cols/col/w and rows/row/h,
        /// matching what initFromXml selects. The mw attribute is always written, even when
        /// MinWidth is 0.
        /// </summary>
        private void writeColsAndRows(XmlTextWriter w, String cols, String col, String rows, String row, String w1, String h)
        {
            w.WriteStartElement(cols);
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                w.WriteStartElement(col);
                w.WriteAttributeString(w1, cd.Width.ToString());
                w.WriteAttributeString("mw",cd.MinWidth.ToString());
                w.WriteEndElement();
            }
            w.WriteEndElement();

            //rows
            w.WriteStartElement(rows);
            foreach (RowDefinition rd in RowDefinitions)
            {
                w.WriteStartElement(row);

                w.WriteAttributeString(h, rd.Height.ToString());
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private void writeBorderThickmess(Border b, XmlTextWriter w)
        {
            w.WriteAttributeString("BorderThickness", b.BorderThickness.ToString());
        }

        private void readPanelAlignment(XmlNode n, Panel p)
        {
            String ss1;
            if (n.Attributes["HorizontalAlignment"] != null)
            {
                ss1 = n.Attributes["HorizontalAlignment"].Value;
                var h = CommonHelper.horizontalAlignmentParse(ss1);
                p.HorizontalAlignment = h;
            }
            if (n.Attributes["VerticalAlignment"] != null)
            {
                ss1 = n.Attributes["VerticalAlignment"].Value;
                var v = CommonHelper.verticalAlignmentParse(ss1);
                p.VerticalAlignment = v;
            }
        }
        /// <summary>
        /// Writes an alignment only when it is not Stretch, the default for a new panel. The
        /// attribute name comes from the enum's type name, "HorizontalAlignment" or
        /// "VerticalAlignment", which is the name readPanelAlignment looks for.
        /// </summary>
        private void writePanelAlignment(XmlTextWriter w, Panel p)
        {

            var hh = p.HorizontalAlignment;
            var vv = p.VerticalAlignment;
            if (hh != System.Windows.HorizontalAlignment.Stretch)
            {
                w.WriteAttributeString(hh.GetType().Name, hh.ToString());
            }
            if (vv != System.Windows.VerticalAlignment.Stretch)
            {
                w.WriteAttributeString(vv.GetType().Name, vv.ToString());
            }
        }
        /// <summary>
        /// For each BorderSplit, writes an element named after its inner Border's type with
        /// BorderThickness, c, r and z. cs and rs are written only when above 1, since the reader
        /// treats a missing value as 1. Inside it goes a panel element with its alignment and each
        /// child's own XML. Every panel child must implement IFake, or the foreach cast throws.
        /// </summary>
        private void writeChildren(XmlTextWriter w, bool elems, String c1, String r1, String cs, String rs)
        {
            if (elems) w.WriteStartElement("elems");
            Type tp = getBorderType();
            processChildren(new Action<UIElement, int, int>((ui, r, c) =>
                {
                    if (ui.GetType() == tp)
                    {
                        int colSpan = Grid.GetColumnSpan(ui);
                        int rowSpan = Grid.GetRowSpan(ui);
                        int col = Grid.GetColumn(ui);
                        int row = Grid.GetRow(ui);
                        var border1 = (ui as Border).Child as Border;
                        w.WriteStartElement(border1.GetType().Name);
                        writeBorderThickmess(border1, w);
                        w.WriteAttributeString(c1, col.ToString());
                        w.WriteAttributeString(r1, row.ToString());
                        w.WriteAttributeString("z", (ui as BorderSplit).ZIndex.ToString());
                        if (colSpan > 1) w.WriteAttributeString(cs, colSpan.ToString());
                        if (rowSpan > 1) w.WriteAttributeString(rs, rowSpan.ToString());
                        Panel pWrap = border1.Child as Panel;
                        w.WriteStartElement(pWrap.GetType().Name);
                        this.writePanelAlignment(w, pWrap);
                        foreach (IFake fk in pWrap.Children)
                        {
                            fk.writeXml(w);
                        }
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                }));
            if (elems) w.WriteEndElement();
        }


        /// <summary>
        /// Writes into a memory buffer as UTF-8 without a byte-order mark. The writer is flushed
        /// and closed before the bytes are decoded, so no buffered output is lost.
        /// </summary>
        public static string getSer(Action<XmlTextWriter> act)
        {
            MemoryStream ms = new MemoryStream(); XmlTextWriter w = new XmlTextWriter(ms, new UTF8Encoding(false));
            act(w);
            w.Flush();
            w.Close();
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        public string getSerialized()
        {
            string s = getSer(new Action<XmlTextWriter>(w =>
                {
                    writeXml(w);
                }));
            return s;
        }

        public bool Pass { get; set; }



        /// <summary>
        /// The saved, loaded and exchanged attributes are exactly the property names declared on
        /// ITagablePanel. A property added to that interface is handled by writeAtribs, readAttribs
        /// and ExchangePropsOfPanels with no other change.
        /// </summary>
        public static List<string> getAtribsToReadAndWrite()
        {
            PropertyInfo[] pInfo = PropHelper.GetAllPropsOfInterface(typeof(ITagablePanel));
            List<string> l1 = new List<string>();
            foreach (PropertyInfo prp in pInfo)
            {
                l1.Add(prp.Name);
            }
            return l1;
        }


        private void writeAtribs(XmlTextWriter w)
        {
            var ta = getAtribsToReadAndWrite();
            WpfFormsEditor.classes.AttribFakeGeneric.writeAttribs(w,ta, this);
        }
        /// <summary>
        /// Repaints after loading, because TagName and Excluded may have changed through reflection
        /// without going through the TagName setter's repaint.
        /// </summary>
        private void readAttribs(XmlNode n)
        {
            
            var ta = getAtribsToReadAndWrite();
            WpfFormsEditor.classes.AttribFakeGeneric.initFrom(ta, this, n);
            paintBordersByTagName();
        }


        /// <summary>
        /// The root element is named after the runtime type, so a subclass writes its own type
        /// name. The order is attributes, then columns and rows, then cells.
        /// </summary>
        public void writeXml(XmlTextWriter w)
        {
            w.WriteStartElement(GetType().Name);
            writeAtribs(w);
            writeColsAndRows(w, "cols", "col", "rows", "row", "w", "h");
            writeChildren(w, true, "c", "r", "cs", "rs");
            w.WriteEndElement();
        }


        public string Ref { get; set; }

        public string NameRef { get; set; }

        public string NumLblName { get; set; }

        public string NumPrefix { get; set; }

        public string Id { get; set; }

        public string AutoCloneId { get; set; }

        public bool IsClonable { get; set; }

        public bool IsExcludable { get; set; }
        /// <summary>
        /// Draws a 50x20 bitmap filled light green when tag is true and pink otherwise, writes "A"
        /// on it, and turns it into an ImageBrush.
        /// </summary>
        private Brush getBrushWithText(bool tag)
        {
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(50, 20);

            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
            System.Drawing.Brush br;

            if (tag)
                br = System.Drawing.Brushes.LightGreen;
            else
                br = System.Drawing.Brushes.Pink;


            g.FillRectangle(br,
                new System.Drawing.Rectangle(0, 0, b.Width, b.Height));
            g.DrawString(String.Format("A"), new System.Drawing.Font("Arial", 10), System.Drawing.Brushes.Black, new System.Drawing.PointF(00, 00));

            ImageBrush br11 = CommonHelper.getImageBrushFromBitmap(b);
            return br11;
        }
        protected virtual Brush getBackForTable(bool tagable)
        {
            if (tagable)
            {
                return Brushes.LightGreen;
            }
            else
            {
                return Brushes.Pink;
            }
        }

        /// <summary>
        /// Makes bs the only selected border.
        /// </summary>
        public void selectOneBorder(BorderSplit bs)
        {
            listSelectedBorders.Clear();
            listSelectedBorders.Add(bs);
        }

        /// <summary>
        /// Calls spanRestore for the row and column of every BorderSplit.
        /// </summary>
        public void resetSpans()
        {
            processBordersElems(new Action<UIElement, int, int>((u, r, c) =>
                {
                    spanRestore(r, c);
                }));
        }
        /// <summary>
        /// A blank TagName gives plain pink. Otherwise the brush draws a 100000x100000 light green
        /// area with the TagName in a 50-pixel column at the top left. Beside it is a 5-pixel bar,
        /// blue normally and red when Excluded. Stretch.None with left and top alignment keeps the
        /// label at its natural size in the corner instead of scaled.
        /// </summary>
        private Brush getBrushForTable()
        {
            if (string.IsNullOrWhiteSpace(TagName))
                return Brushes.Pink;
            VisualBrush visualBrush = new VisualBrush();
            visualBrush.Stretch = Stretch.None;
            visualBrush.AlignmentX = AlignmentX.Left;
            visualBrush.AlignmentY = AlignmentY.Top;

            Grid g = new Grid();
            g.Width = 00100000;
            g.Height = 00100000;
            g.Background = Brushes.LightGreen;
            GridLength glW = new GridLength(5, GridUnitType.Pixel);
            Grid g1 = new Grid();
            g1.ColumnDefinitions.Add(new ColumnDefinition{Width=new GridLength(50, GridUnitType.Pixel)});
            g1.ColumnDefinitions.Add(new ColumnDefinition { Width = glW });
            g1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(15, GridUnitType.Pixel) });
            TextBlock tb = new TextBlock();
            tb.Text = TagName;
            g1.Children.Add(tb);
            Grid g2 = new Grid();
            g2.Height = 5;
            Brush brBrush = Brushes.Blue;
            if (Excluded) brBrush = Brushes.Red;
            g2.Background = brBrush;
            Grid.SetColumn(g2, 1);
            g1.Children.Add(g2);

            g.Children.Add(g1);
            
            visualBrush.Visual = g;
            return visualBrush;
        }

    }
}
