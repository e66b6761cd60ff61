/*
 * Builds grids where each cell is an element wrapped in a BorderSps, created row by row with one
 * element per column. Virtual hooks for row and column definitions and for cell content let
 * subclasses change layout and content, and Grid3 uses the mouse hook to track the clicked text
 * block. Mouse-down is registered with handledEventsToo, so the clicked event still fires when a
 * child has handled the press.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using CommonWpfLib.sps.items;
using System.Windows;

namespace CommonWpfLib.components
{
    public class GridExGeneric : Grid
    {
        public event MyDel clicked = null;
        int x = 0;
        public GridExGeneric()
            : base()
        {
            AddHandler(MouseDownEvent, new System.Windows.Input.MouseButtonEventHandler(GridExGeneric_MouseDown), true);
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the mouse handler exists before the
        /// cells are built.
        /// </summary>
        public GridExGeneric(int rows, int cols)
            : this()
        {
            createCells(rows, cols);
        }

        /// <summary>
        /// Turns an HTML-style width into a grid length: "50%" becomes 0.5 star and "120px" becomes
        /// 120 pixels; the px suffix matches in any case, and any other text throws.
        /// </summary>
        protected GridLength getWidthFromHtml(string s)
        {
            GridLength gl;
            if (s.EndsWith("%"))
            {
                s = s.Substring(0, s.Length - 1);
                double d = double.Parse(s);
                d /= 100;
                gl = new GridLength(d, GridUnitType.Star);
            }
            else if (s.ToLower().EndsWith("px"))
            {
                s = s.Substring(0, s.Length - 2);
                gl = new GridLength(double.Parse(s), GridUnitType.Pixel);
            }
            else
                throw new Exception("ширина колонок может указываться в процентах или пикселях, у вас: " + s);
            return gl;
        }

        protected virtual void GridExGeneric_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (clicked != null)
                clicked(e.Source, e.OriginalSource);
        }
        
        /// <summary>
        /// Replaces the content of the border found at row r and column c.
        /// </summary>
        public void substituteChild(int r, int c, UIElement ui)
        {
            Border bs = findBorder(r, c);
            bs.Child = ui;
        }

        protected void processElements(DelegGridElement del)
        {
            foreach (UIElement ue in this.Children)
            {
                del(ue, Grid.GetRow(ue), Grid.GetColumn(ue));
            }
        }


        /// <summary>
        /// Inserts a row definition at index, moves every child at or below index down one row, and
        /// only then fills the new row, so the new cells are not shifted too. For index 2, a cell
        /// on row 2 moves to row 3.
        /// </summary>
        public virtual void insertRow(bool up, int index)
        {
            RowDefinitions.Insert(index, new RowDefinition());
            processElements(delegate(UIElement ui, int r, int c)
                {
                    if (r >= index)
                    {
                        Grid.SetRow(ui, r + 1);
                    }
                });
            createCellsContent(index);
        }
        /// <summary>
        /// Returns the first child at row r and column c, cast to Border; if there is none, or it
        /// is not a Border, the result is null.
        /// </summary>
        protected Border findBorder(int r, int c)
        {
            foreach (UIElement ue in Children)
            {
                if (Grid.GetColumn(ue) == c && Grid.GetRow(ue) == r)
                return ue as Border;
            }
            return null;
        }
        public void createCells(int rows, int cols)
        {
            for (int i = 0; i < rows; i++)
            {
                addRow(cols);
            }
        }
        /// <summary>
        /// Column definitions are created only when the grid has none, so after the first row
        /// colsCount is ignored and every row uses the existing column count.
        /// </summary>
        public void addRow(int colsCount)
        {
            int cc = this.ColumnDefinitions.Count;
            if (cc == 0)
            {
                for (int i = 0; i < colsCount; i++)
                {
                    addColDef();
                }
                cc = this.ColumnDefinitions.Count;
            }
            addRowDef();
            createCellsContent(RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Hook for subclasses; the base just appends a default row through addRowDefPure.
        /// </summary>
        protected virtual void addRowDef()
        {
            addRowDefPure();
        }
        protected RowDefinition addRowDefPure()
        {
            RowDefinition rd = new RowDefinition();
            RowDefinitions.Add(rd);
            return rd;
        }

        /// <summary>
        /// Default columns are 1 star wide, which shares the width equally.
        /// </summary>
        protected virtual void addColDef()
        {
            addColDefPure(new GridLength(1, GridUnitType.Star));
        }
        protected void addColDefPure(GridLength gLen)
        {
            ColumnDefinition cd = new ColumnDefinition();
            cd.Width = gLen;
            ColumnDefinitions.Add(cd);
        }

        /// <summary>
        /// Fills one element per existing column into row r, so column definitions must exist
        /// first.
        /// </summary>
        protected void createCellsContent(int r)
        {
            for (int j = 0; j < ColumnDefinitions.Count; j++)
            {
                insertDefUIElement(r, j);
            }
        }

        protected virtual void insertDefUIElement(int r, int c)
        {
            UIElement ui = processCell();
            insertToCell(ui,r, c);
        }

        /// <summary>
        /// Wraps ui in a new BorderSps placed at row r and column c, so findBorder can locate the
        /// cell later.
        /// </summary>
        public virtual void insertToCell(UIElement ui, int r, int c)
        {
            BorderSps bs = new BorderSps();
            bs.Child = ui;
            Grid.SetRow(bs, r);
            Grid.SetColumn(bs, c);
            Children.Add(bs);
        }
        /// <summary>
        /// Default cell content is a pink text block whose text is "base" followed by a counter;
        /// the counter belongs to this grid and rises with each cell.
        /// </summary>
        protected virtual UIElement processCell()
        {
            TextBlock tb = new TextBlock() { Text = "base" + (x++).ToString() };
            tb.Background = System.Windows.Media.Brushes.Pink;
            return tb;
        }
    }

    public class Grid3:GridExGeneric
    {
        /// <summary>
        /// The text block under the last mouse press, or null when that press was on anything else.
        /// </summary>
        TextBlock tbCurr = null;
        public Grid3(int r, int c)
            : base(r, c)
        {

        }
        public void setCurrText(string s)
        {
            // Does nothing when no text block is current.
            if (tbCurr != null) tbCurr.Text = s;
        }
        public TextBlock getCurrent() { return tbCurr; }
        protected override void GridExGeneric_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Reset on every press, so a press outside a text block clears the current one before
            // listeners are notified.
            this.tbCurr = null;
            if (e.Source is TextBlock) this.tbCurr = e.Source as TextBlock;
            base.GridExGeneric_MouseDown(sender, e);
        }
        protected override UIElement processCell()
        {
            return base.processCell();
        }
    }
}
