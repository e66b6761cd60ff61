/*
 * A spreadsheet-like view: a header grid (gridTop) with column numbers and splitters sits above a
 * body grid (grid1) whose fixed physical cells show a scrolled window of logical columns. Logical
 * column widths are kept in listTipWides, and cell contents in mapData, keyed by logical
 * "row,col". A resize or a horizontal scroll runs redrawHeaders, which copies the window's widths
 * into both grids, renumbers the headers, clears every body cell and then fills the cells whose
 * logical position holds data. Dragging a splitter writes the widths back into listTipWides and
 * recomputes the scroll range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CommonWpfLib.utils.excel
{
    /// <summary>
    /// Interaction logic for ExcelPanel.xaml
    /// </summary>
    public partial class ExcelPanel : UserControl
    {
        private const double MIN_HEIGHT = 20;

        /// <summary>
        /// map holds the body cells keyed by physical "row,col". mapColsIndices holds the header
        /// text blocks keyed "0,col".
        /// </summary>
        private Dictionary<string, FrameworkElement> map;
        private Dictionary<string, FrameworkElement> mapColsIndices;

        /// <summary>
        /// The logical column count used for the scroll range. Its value, 20, matches the widths
        /// created from colsCount.
        /// </summary>
        private int factWidth = 20;
        private int colsCount = 20;
        private int rowsCount = 33;
        private GridLength defWidth = new GridLength(40, GridUnitType.Pixel);
        private Dictionary<string, TextBlock> mapData = new Dictionary<string, TextBlock>();
        /// <summary>
        /// One width per logical column, indexed by logical column rather than by physical grid
        /// column.
        /// </summary>
        private List<GridLength> listTipWides = new List<GridLength>();


        public ExcelPanel()
        {
            
            InitializeComponent();

            // The designer skips building the grid and the sample data.
            if (!design())
            {

                createGrid();

                // These sample entries use logical positions, so "2,19" only shows once the scroll
                // window reaches column 19.
                var tb = new TextBlock() { Text = "zz1" };
                tb.FontWeight = FontWeights.Bold;
                mapData.Add("2,3", tb);

                tb = new TextBlock() { Text = "xx2" };
                tb.FontStyle = FontStyles.Italic;
                mapData.Add("2,19", tb);

                tb = new TextBlock() { Text = "yy2" };
                tb.FontSize = 18;
                tb.FontWeight = FontWeights.Bold;
                mapData.Add("4,4", tb);
            }
        }

        private bool design()
        {
            return System.ComponentModel.DesignerProperties.GetIsInDesignMode(this);
        }

        /// <summary>
        ///  Добавление ячейки в таблицу
        /// </summary>
        private TextBlock addCell(Grid grid2, int row, int col, Dictionary<string, FrameworkElement> map1)
        {
            var border = new Border();
            var tb = new TextBlock();
            border.Child = tb;
            border.BorderThickness = new Thickness(0, 0, 1, 1);
            border.BorderBrush = Brushes.Gray;

            Grid.SetColumn(border, col);
            Grid.SetRow(border, row);
            grid2.Children.Add(border);

            // The key format matches getBlock and StructCell.getStr. Dictionary.Add throws on a
            // duplicate key, so a position can be added only once per dictionary.
            var key = string.Format("{0},{1}", row, col);
            map1.Add(key, tb);
            return tb;
        }

        /// <summary>
        /// извлекаем ячейку из главного грида
        /// </summary>
        private TextBlock getBlock(int r, int c)
        {
            var key = r.ToString() + "," + c.ToString();
            // Returns null for a position outside the body grid rather than throwing.
            if (!map.ContainsKey(key))
                return null;
            var res = map[key] as TextBlock;
            return res;
        }

        public void bold(int r, int c)
        {
            // The position must exist in the body grid, because a missing cell gives null here.
            var b = this.getBlock(r, c);
            b.FontWeight = FontWeights.Bold;
        }

        private string old;

        public string ActualOld
        {
            get { return this.old; }
            set { this.old = value; }
        }

        public string getActual()
        {
            var w1 = gridMain.ActualWidth;
            var h1 = gridMain.ActualHeight;
            var res = string.Format("{0}; {1}", w1, h1);
            return res;
        }


        private void gridMain_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Reports the sizes of both grids, then recomputes the scroll range before redrawing,
            // so that redrawHeaders reads an up-to-date scroll bar.
            if (change != null)
                change(string.Format("main: {0}; {1}\r\nsmall: {2}; {3}", gridMain.ActualWidth, gridMain.ActualHeight,
                    grid1.ActualWidth, grid1.ActualHeight));
            calcScroll();
            redrawHeaders();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Swallows the mouse wheel so the enclosing ScrollViewer does not move. Scrolling goes
            // only through the scroll bars.
            e.Handled = true;
        }

        Action<string> change;
        public event Action<string> sendInfo
        {
            add
            {
                Action<string> prev;
                Action<string> fst;
                do
                {
                    fst = change;
                    prev = fst;
                    var next = (Action<string>)Delegate.Combine(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change, next, prev);
                }
                while ((object)fst != (object)prev);
            }
            remove
            {
                Action<string> prev;

                Action<string> fst;
                do
                {
                    fst = change;
                    prev = fst;
                    var next = (Action<string>)Delegate.Remove(prev, value);
                    fst = System.Threading.Interlocked.CompareExchange(ref change, next, prev);
                }
                while ((object)fst != (object)prev);
            }
        }

        private void send(string s)
        {
            if (change!=null)
                change(s);
        }



        /// <summary>
        /// For example, with c = 3 this returns {"a0","a1","a2"} and {"b0","b1","b2"}.
        /// </summary>
        public List<string[]> getTEstList(int c)
        {
            return new List<string[]>()
            {
                getLine("a", c),
                getLine("b", c)
            };
        }

        private string[] getLine(string s, int c)
        {
            var lst = new List<string>();
            for (int i = 0; i < c; i++)
            {
                lst.Add(s + i.ToString());
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Рассчитать сколько колонок доступно для ввода данных
        /// </summary>
        private int visCols()
        {
            // Adds column widths until they reach the grid width, and the column that crosses the
            // edge is counted. For widths of 40 and a width of 130: 40, 80 and 120 raise ind to 4,
            // then 160 breaks, giving 4. If every column fits, the result is the column count plus
            // one.
            double w = gridMain.ActualWidth;
            double sum = 0;
            int ind = 1;
            foreach (var item in this.grid1.ColumnDefinitions)
            {
                sum += item.Width.Value;
                if (sum >= w)
                {
                    break;
                }
                ind++;
            }
            return ind;

        }

        /// <summary>
        /// Рассчитать необходимые данные для полос прокрутки
        /// </summary>
        private void calcScroll()
        {
            int fact = this.factWidth;
            int vis = visCols();
            // With factWidth 20 and vis 4, Maximum is 16 and ViewportSize is 4, so the last window
            // starts at column 16 and shows columns 16 to 19. When every column fits, scrolling is
            // disabled by setting Maximum to 0.
            if (fact <= vis)
            {
                this.scrHor.Maximum = 0;
            }
            else
            {
                this.scrHor.Maximum = fact - vis;
                this.scrHor.ViewportSize = vis;
                this.scrHor.SmallChange = 1;
            }
            this.t5.Text=string.Format("vis: {0}, max: {1}",vis, scrHor.Maximum);
        }

        private void scrollHor(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
            send(string.Format("{0}; int: {1}", scrHor.Value, (int)scrHor.Value));
            redrawHeaders();
        }

        public void createGrid()
        {
            createCells(rowsCount,colsCount);
            calcScroll();
        }

        /// <summary>
        /// Column 4 is widened after the loop, so c must be at least 5. The wider width only
        /// appears once redrawHeaders applies listTipWides.
        /// </summary>
        private void createCells(int r, int c)
        {
            grid1.RowDefinitions.Clear();
            grid1.ColumnDefinitions.Clear();
            gridTop.ColumnDefinitions.Clear();

            for (int i = 0; i < c; i++)
            {
                var cd = new ColumnDefinition { Width = defWidth };
                grid1.ColumnDefinitions.Add(cd);
                cd = new ColumnDefinition { Width = defWidth };
                gridTop.ColumnDefinitions.Add(cd);
                listTipWides.Add(defWidth);
            }

            listTipWides[4] = new GridLength(80, GridUnitType.Pixel);


            for (int i = 0; i < r; i++)
            {
                grid1.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(MIN_HEIGHT, GridUnitType.Pixel) });
            }

            this.map = new Dictionary<string, FrameworkElement>();
            this.mapColsIndices = new Dictionary<string, FrameworkElement>();
            for (int j = 0; j < c; j++)
            {
                var tb=addCell(gridTop, 0, j, mapColsIndices);
                tb.Tag = defWidth;

                // Each header column gets a splitter in the same cell as its header text, and each
                // drag feeds topSizeChange.
                var split = new GridSplitter();
                split.DragDelta += g_DragDelta;
                split.Background = Brushes.Green;
                split.Width = 3;
                Grid.SetColumn(split, j);
                Grid.SetRow(split, 0);
                gridTop.Children.Add(split);

                
            }
            // A trailing column with default sizing takes the leftover header width. For that
            // reason topSizeChange skips the last header column.
            gridTop.ColumnDefinitions.Add(new ColumnDefinition());
            
            for (int i = 0; i < r; i++)
            {
                for (int j = 0; j < c; j++)
                {
                    addCell(grid1, i, j, map);
                }
            }
            redrawHeaders();
        }

        void g_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            topSizeChange();
        }

        private void redrawHeaders()
        {
            if (design())
                return;
           // Physical column i shows logical column ind1 + i. With a scroll value of 3, physical 1
           // takes the 80-pixel width of logical 4.
           int ind1 = (int)this.scrHor.Value;

           int i1 = ind1;
            int h1 = (int)scrVer.Value;

           int vis = this.visCols();
           int visRows = this.visRows();
            for(int i=0;i<vis+1;i++)
            {
                // ind is the logical column shown by physical column i.
                int ind = i + ind1;
                // Guards against physical columns beyond grid1 and logical columns beyond
                // listTipWides. Header numbers are only written for keys that exist.
                if (i < this.grid1.ColumnDefinitions.Count && ind <= this.listTipWides.Count - 1)
                {
                    this.gridTop.ColumnDefinitions[i].Width = this.listTipWides[ind];
                    this.grid1.ColumnDefinitions[i].Width = this.listTipWides[ind];
                }
                var key = "0," + i.ToString();
                if (this.mapColsIndices.ContainsKey(key))
                {
                    var tb = this.mapColsIndices[key] as TextBlock;
                    tb.Text = i1.ToString();
                    t1.Text = tb.Text;
                }
                i1++;
            } //colheader

            // The data window covers columns cc1 to cc2-1 and rows rr1 to rr2-1. For example, a
            // scroll value of 3 with vis 4 covers logical columns 3 to 6.
            int cc1 = ind1;
            int cc2 = ind1 + vis;
            int rr1 = h1;
            int rr2 = h1 + visRows;
            t2.Text = string.Format("{0}|{1}|{2}|{3}", cc1, cc2, rr1, rr2);

            var smap = new List<StructCell>();
            for (int r = rr1; r < rr2; r++)
            {
                for (int c = cc1; c < cc2; c++)
                {
                    smap.Add(new StructCell() { row = r, col = c });
                }
            }

            // Clears every body cell first, so text from the previous window does not linger in
            // cells that now have no data.
            this.clearVisualCells();
            int count1 = 0;
            foreach (var item in smap)
            {
                var s = item.getStr();
                if (mapData.ContainsKey(s))
                {
                    // Logical positions are shifted by the window start to find the physical cell.
                    // For example, "2,19" with cc1 16 and rr1 0 lands in cell (2,3). count1 also
                    // counts entries whose cell is missing.
                    var g = getBlock(item.row-rr1, item.col-cc1);
                    if (g == null)
                        t3.Text = "не найдена ячейка";
                    else
                    {
                        var src = mapData[s];
                        g.Text = src.Text;
                        g.FontWeight = src.FontWeight;
                        g.FontStyle = src.FontStyle;
                        g.FontSize = src.FontSize;
                    }
                        
                    count1++;
                }
            }

            this.t4.Text = "Отобразили: " + count1;



        }

        private void clearVisualCells()
        {
            foreach (var item in this.map)
            {
                var tb = item.Value as TextBlock;
                tb.Text = "";
            }
        }

        /// <summary>
        /// Рассчитать сколько строк доступно для ввода данных
        /// </summary>
        private int visRows()
        {
            // Works like visCols but with row heights against the grid height. With 20-pixel rows
            // and a height of 50 it returns 3.
            double w = gridMain.ActualHeight;
            double sum = 0;
            int ind = 1;
            foreach (var item in this.grid1.RowDefinitions)
            {
                sum += item.Height.Value;
                if (sum >= w)
                {
                    break;
                }
                ind++;
            }
            return ind;

        }

        private void scrHor_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void scrHor_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = false;

        }

        private void scrHor_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void topSizeChange()
        {
            var sInd= (int)scrHor.Value;
            // The header width of physical column i is copied to the body and stored for logical
            // column sInd + i. Indexes outside listTipWides are skipped.
            for (int i = 0; i < this.gridTop.ColumnDefinitions.Count - 1; i++)
            {
                var tw = gridTop.ColumnDefinitions[i].Width ;
                this.grid1.ColumnDefinitions[i].Width = tw;
                if (sInd + i < 0)
                    continue;
                if (sInd + i > this.listTipWides.Count - 1)
                    continue;
                this.listTipWides[sInd + i] = tw;

            }
            calcScroll();
        }

        private struct StructCell
        {
            public int row { get; set; }
            public int col { get; set; }

            public string getStr()
            {
                // Produces the same "row,col" key format used by mapData and addCell.
                return row.ToString() + "," + col.ToString();
            }
        }
    }
}
