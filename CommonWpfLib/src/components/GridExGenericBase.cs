/*
 * Implements a WPF Grid in which each cell is a Border child holding a default TextBlock. The grid
 * grows by inserting rows and columns, and cells merge or split by changing RowSpan/ColumnSpan
 * while removing or re-inserting neighbouring children. Cells are found by scanning Children for
 * elements whose Grid.Row and Grid.Column equal the requested slot, so a merged cell is reachable
 * only through its top-left index. Every new cell passes through insertBorderWithDefaultContent,
 * getElementForContent and insertToCell, the virtual hooks that subclasses override. A mouse-down
 * handler rebuilds SelectedBorders from the clicked element's ancestor chain and then raises
 * clickHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonWpfLib.utils;
using System.Windows.Input;

namespace CommonWpfLib.components
{
    /** 
     * Functionalities:
     * 1. Dynamic extension - row insert, cell split
     * 2. Mouse click handling 
     * 3. Highlighting
     * */
    public class GridExGenericBase : Grid
    {
        /// <summary>
        /// Raised after each mouse-down inside the grid with the grid, the event's Source and its
        /// OriginalSource; SelectedBorders has already been refilled when it fires.
        /// </summary>
        public event Action<GridExGenericBase, object, object> clickHandler;
        protected List<Border> listSelectedBorders = new List<Border>();

        Brush brNormal = Brushes.Maroon;
        Brush brActive = Brushes.Red;

        /// <summary>
        /// Counter appended to each default cell's text and incremented once per created cell, so
        /// texts run Name0, Name1 and so on over the grid's lifetime.
        /// </summary>
        protected int x = 0;
        public GridExGenericBase()
            : base()
        {
            // Registered with handledEventsToo set to true, so clicks still reach the handler
            // after a child control has marked the event handled.
            this.AddHandler(UIElement.MouseDownEvent, new MouseButtonEventHandler(GridExGeneric_MouseDown), true);
        }

        public GridExGenericBase(int rows, int cols)
            : this()
        {
            // createCells is virtual, so a subclass override and its insertToCell run here, before
            // the subclass constructor body.
            createCells(rows, cols);
        }

        /// <summary>
        /// Splits a merged cell: restorePure resets the spans to 1 and reports the old ones, then
        /// new cells are inserted only along the old area's first column and first row. Example:
        /// rowSpan 2 and colSpan 3 at (0,0) refill (1,0), (0,1) and (0,2), while (1,1) and (1,2)
        /// get nothing.
        /// </summary>
        public void spanRestore(int r, int c)
        {
            int rSpan, cSpan;
            restorePure(r, c, out rSpan, out cSpan);

            if (rSpan > 1)
                restoreRow(r, c, rSpan);
            if (cSpan > 1)
                restoreCol(r, c, cSpan);
        }

        protected virtual void restorePure(int r, int c, out int rSpan, out int cSpan)
        {
            Border b = findBorder(r, c);
            rSpan = GetRowSpan(b);
            cSpan = GetColumnSpan(b);

            SetColumnSpan(b, 1);
            SetRowSpan(b, 1);
        }

        private void restoreRow(int r, int c, int span)
        {
            for (int i = 0; i < span - 1; i++)
            {
                insertBorderWithDefaultContent(r + 1 + i, c);
            }
        }

        private void restoreCol(int r, int c, int span)
        {
            for (int i = 0; i < span - 1; i++)
            {
                insertBorderWithDefaultContent(r, c + 1 + i);
            }
        }

        public string getRowValues()
        {
            List<string> l = new List<string>();
            foreach (RowDefinition rd in RowDefinitions)
            {
                l.Add(rd.Height.ToString());
            }

            return String.Join("|", l.ToArray());
        }

        public string getColValues()
        {
            List<string> l = new List<string>();
            foreach (ColumnDefinition cd in ColumnDefinitions)
            {
                l.Add(cd.Width.ToString());
            }

            return String.Join("|", l.ToArray());
        }

        /// <summary>
        /// Fills every slot that has no child whose Grid.Row/Grid.Column equal it; slots covered by
        /// another cell's span count as empty here and also receive a new cell.
        /// </summary>
        protected virtual void restoreAllCells()
        {
            processElementsByIndices((r, c) =>
            {
                UIElement[] l = findElements(r, c);
                if (l.Length == 0)
                {
                    insertBorderWithDefaultContent(r, c);
                }
            });
        }

        /// <summary>
        /// Merges the cell downward by removing the cell directly under the current span. Nothing
        /// happens if that slot has no child. If the start cell (r, c) is missing, nothing
        /// happens either.
        /// </summary>
        public virtual void spanDownAdd(int r, int c)
        {
            Border b = findBorder(r, c);
            if (b == null)
                return;
            int rowSpan = GetRowSpan(b);

            // надо найти нижний borders для удаления
            Border bNext = findBorder(r + rowSpan, c);
            // Example: a cell at row 1 with rowSpan 2 removes the border at row 3 in the same
            // column and grows to span 3.
            if (bNext != null)
            {
                Children.Remove(bNext);
                SetRowSpan(b, rowSpan + 1);
            }
        }

        /// <summary>
        /// cnt is the desired total width of a single-column cell, so cnt - 1 merges are made; a
        /// cnt of 3 gives span 3, and 1 or less changes nothing.
        /// </summary>
        public void spanRightAddSeveral(int r, int col, int cnt)
        {
            for (int i = 0; i < cnt - 1; i++)
                spanRightAdd(r, col);
        }

        /// <summary>
        /// Works like spanDownAdd to the right: the Border at column c + colSpan is removed and the
        /// span grows by one.
        /// </summary>
        public virtual void spanRightAdd(int r, int c)
        {
            Border b = findBorder(r, c);
            if (b == null)
                return;
            int colSpan = GetColumnSpan(b);
            Border bNext = findBorder(r, c + colSpan);
            if (bNext != null)
            {
                Children.Remove(bNext);
                SetColumnSpan(b, colSpan + 1);
            }
        }

        /// <summary>
        /// Resets every direct Border child to brNormal first, so at most one cell keeps brActive;
        /// an index with no Border only clears the highlight.
        /// </summary>
        public void highlight(int r, int c)
        {
            processChildren((ui, r1, c1) =>
            {
                Border b = ui as Border;
                if (b != null)
                {
                    b.BorderBrush = brNormal;
                }
            });

            Border bActive = findBorder(r, c);
            if (bActive != null)
                bActive.BorderBrush = brActive;
        }

        public List<Border> SelectedBorders
        {
            get { return listSelectedBorders; }
        }
        protected virtual Type getBorderType()
        {
            return typeof(Border);
        }

        /// <summary>
        /// Walks the list from its last entry to its first and, starting at the entry equal to this
        /// grid, collects each element whose exact type is getBorderType(); entries before the grid
        /// are skipped, and Border subclasses do not match.
        /// </summary>
        protected virtual void findBorder(List<object> list)
        {
            bool found = false;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] == this)
                    found = true;

                if (found && list[i].GetType() == getBorderType())
                {
                    listSelectedBorders.Add(list[i] as Border);
                }
            }
        }

        protected virtual void GridExGeneric_MouseDown(object sender, MouseButtonEventArgs e)
        {
            List<object> list = CommonHelper.getParentalsChain(e.OriginalSource, true);
            // Clearing first keeps only this click's borders, because findBorder only appends.
            listSelectedBorders.Clear();
            findBorder(list);

            if (clickHandler != null)
                clickHandler(this, e.Source, e.OriginalSource);

        }

        public void substituteChild(int r, int c, UIElement ui)
        {
            Border b = findBorder(r, c);
            if (b != null)
                b.Child = ui;
        }
        protected void processElementsByIndices(Action<int, int> del)
        {
            for (int iCol = 0; iCol < ColumnDefinitions.Count; iCol++)
            {
                for (int iRow = 0; iRow < RowDefinitions.Count; iRow++)
                {
                    del(iRow, iCol);
                }
            }
        }

        protected void processSubElements(Action<UIElement> act)
        {
            List<UIElement> l = CommonHelper.getAllChild(this, false);
            foreach (UIElement ui in l)
            {
                act(ui);
            }
        }

        protected void processChildren(Action<UIElement, int, int> del)
        {
            foreach (UIElement ui in Children)
            {
                del(ui, GetRow(ui), GetColumn(ui));
            }
        }

        public void insertColumnToEnd()
        {
            insertColumn(ColumnDefinitions.Count);
        }

        public void insertColumn(int index)
        {
            insertColumnEmpty(index);
            for (int i = 0; i < RowDefinitions.Count; i++)
            {
                insertBorderWithDefaultContent(i, index);
            }
        }
        /// <summary>
        /// New columns share the width equally as 1* star columns, and new rows size to their
        /// content (Auto); overrides can change both.
        /// </summary>
        protected virtual ColumnDefinition getColDef()
        {
            return new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
        }
        protected virtual RowDefinition getRowDef()
        {
            return new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
        }
        private void insertColumnEmpty(int index)
        {
            // определение врозиложения границ в зависимости от index

            ColumnDefinitions.Insert(index, getColDef());

            // Children at or to the right of the insertion point move one column right so they
            // stay with their own definitions, since Grid indices do not shift on their own.
            processChildren((ui, r, c) =>
            {
                if (c >= index)
                {
                    SetColumn(ui, c + 1);
                }
            });
        }

        public void insertRowToEnd()
        {
            insertRow(RowDefinitions.Count);
        }
        public void insertRow(int index)
        {
            CommonHelper.addRowInGrid(this, index, getRowDef());
            createCellsContent(index);
        }

        /// <summary>
        /// Matches children by their origin row and column only, in Children order; a slot covered
        /// by another cell's span returns an empty array.
        /// </summary>
        public UIElement[] findElements(int r, int c)
        {
            List<UIElement> list = new List<UIElement>();
            processChildren((ui, r1, c1) =>
            {
                if (r1 == r && c1 == c)
                {
                    list.Add(ui);
                }
            });
            return list.ToArray();
        }

        protected Border findBorder(int r, int c)
        {
            UIElement[] l = findElements(r, c);
            if (l.Length > 0)
            {
                // Only the first match is checked; if it is not a Border the result is null, even
                // when a Border sits later in the same slot.
                return l[0] as Border;
            }
            else return null;
        }


        /// <summary>
        /// Columns are created only when the first addRow finds none, so cols is ignored on a grid
        /// that already has columns; createCells(2, 3) on an empty grid makes 3 columns, then 2
        /// rows of 3 cells.
        /// </summary>
        public virtual void createCells(int rows, int cols)
        {
            for (int i = 0; i < rows; i++)
            {
                addRow(cols);
            }
        }

        public void deleteCol(int i)
        {
            CommonHelper.deleteColInGrid(this, i);
        }

        public void deleteRow(int i)
        {            
            CommonHelper.deleteRowInGrid(this, i);
        }

        private void addRow(int colsCount)
        {
            if (ColumnDefinitions.Count == 0)
            {
                // колонок нет
                for (int i = 0; i < colsCount; i++)
                {
                    insertColumnEmpty(i);
                }
            }

            // колонки были созданы
            insertRow(RowDefinitions.Count);
        }
        protected void createCellsContent(int r)
        {
            for (int i = 0; i < ColumnDefinitions.Count; i++)
            {
                insertBorderWithDefaultContent(r, i);
            }
        }

        protected virtual void insertBorderWithDefaultContent(int r, int c)
        {
            UIElement ui = getElementForContent();
            insertToCell(ui, r, c);
        }


        protected virtual Border getBorder(int r, int c)
        {
            return new Border { BorderThickness = new Thickness(2), BorderBrush = brNormal };
        }
		
	    /// <summary>
	    /// Adds a new child without removing what is already at (r, c), so a slot can hold several
	    /// children and findBorder sees the earliest one.
	    /// </summary>
	    public virtual void insertToCell(UIElement ui, int r, int c)
        {
            Border b = getBorder(r, c);
            b.Child = ui;
            SetRow(b, r);
            SetColumn(b, c);
            Children.Add(b);
        }		

        protected virtual string getInitText()
        {
            return this.GetType().Name;
        }

        protected virtual System.Windows.UIElement getElementForContent()
        {
            TextBlock tb = new TextBlock { Text = getInitText() + x };
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Background = Brushes.Pink;
            x++;
            return tb;
        }
    }
}
