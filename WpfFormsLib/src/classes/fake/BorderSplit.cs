/*
 * Grid cell wrapper: a Border placed in a Grid, whose child Border holds a Panel with the cell's
 * attribute blocks. Row, Col and the IsLast checks read the Grid attached properties, while
 * insertElem and getChild work on the inner panel. Every member that touches Panel therefore
 * depends on this nested layout.
 */
using CommonLib.util;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.fake
{
    public class BorderSplit : Border
    {
        /// <summary>
        /// A stored value of its own, shown by ToString and separate from the Panel.ZIndex attached
        /// property.
        /// </summary>
        int zIndex;

        public int ZIndex
        {
            get
            {
                return zIndex;
            }

            set
            {
                zIndex = value;
            }
        }

        public override string ToString()
        {
            return base.ToString() + ", Z: " + ZIndex;
        }

        public IFakeAttrib FirstChild
        {
            get
            {
                return getChild(0);
            }
        }

        /// <summary>
        /// Returns null for an empty panel or for a child that is not an IFakeAttrib; on a
        /// non-empty panel, an index past the end throws.
        /// </summary>
        public IFakeAttrib getChild(int i)
        {
            if (this.Panel.Children.Count == 0) return null;
            return Panel.Children[i] as IFakeAttrib;
        }

        public Grid Grid
        {
            get
            {
                return Parent as Grid;
            }
        }

        public GridSplittered2 GridSplittered2
        {
            get
            {
                return Parent as GridSplittered2;
            }
        }

        public int Row
        {
            get
            {
                return Grid.GetRow(this);
            }
        }
        public int Col
        {
            get
            {
                return Grid.GetColumn(this);
            }
        }

        public Panel Panel
        {
            get
            {
                return (Child as Border).Child as Panel;
            }
        }

        public void insertElem(FrameworkElement fe)
        {
            Panel p = Panel;
            p.Children.Add(fe);
        }

        /// <summary>
        /// True when the cell's span reaches the last column: column 2 with span 2 in a four-column
        /// grid ends at column 3, which equals 4 - 1.
        /// </summary>
        public bool getIsLastInColumn()
        {
            int span = Grid.GetColumnSpan(this) - 1;
            int col = Grid.GetColumn(this) + span;
            Grid g = this.Parent as Grid;
            bool ret = col >= g.ColumnDefinitions.Count - 1;
            return ret;
        }

        public bool IsLastInColumn
        {
            get
            {
                return getIsLastInColumn();
            }
        }
        /// <summary>
        /// Same test as IsLastInColumn, applied to rows and row span.
        /// </summary>
        public bool IsLastInRow
        {
            get
            {
                int span = Grid.GetRowSpan(this) - 1;
                int row = Grid.GetRow(this) + span;
                Grid g = this.Parent as Grid;
                bool ret = row >= g.RowDefinitions.Count - 1;
                return ret;
            }
        }
    }
}
