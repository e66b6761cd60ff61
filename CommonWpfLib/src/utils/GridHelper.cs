/*
 * Grows a WPF Grid one row or column at a time, filling each new cell with a TextBox 20 units
 * high. The row and column counts of the grid are the only state these helpers read. InitCell sets
 * up the first cell of an empty grid, and AddRow and AddColumn extend it from there.
 */
using System.Windows.Controls;

namespace CommonWpfLib.utils
{
    public class GridHelper
    {
        public static void AddRow(Grid grid)
        {
            // The count before adding becomes the index of the new row. For example, a grid with 2
            // rows and 3 columns gets three boxes in row 2, and its height becomes 3 × 20 = 60.
            int r = grid.RowDefinitions.Count;
            int c = grid.ColumnDefinitions.Count;
            RowDefinition rd = new RowDefinition();
            grid.RowDefinitions.Add(rd);
            for (int cl = 0; cl < c; cl++)
            {
                TextBox tb = new TextBox();
                tb.Height = 20;
                Grid.SetRow(tb, r);
                Grid.SetColumn(tb, cl);
                grid.Children.Add(tb);
            }
            grid.Height = grid.RowDefinitions.Count * 20;
        }

        public static void AddColumn(Grid grid)
        {
            // The old column count is the new column's index. The height is left alone because the
            // number of rows does not change.
            int r = grid.RowDefinitions.Count;
            int c = grid.ColumnDefinitions.Count;
            ColumnDefinition cd = new ColumnDefinition();
            grid.ColumnDefinitions.Add(cd);            
            for (int rw = 0; rw < r; rw++)
            {
                TextBox tb = new TextBox();
                tb.Height = 20;
                Grid.SetRow(tb, rw);
                Grid.SetColumn(tb, c);
                grid.Children.Add(tb);
            }
        }

        /// <summary>
        /// Adds one row and one column, then places a single box at (r, c). The defaults point at
        /// that first cell.
        /// </summary>
        public static void InitCell(Grid grid, int r=0, int c=0)
        {
            RowDefinition rd = new RowDefinition();
            grid.RowDefinitions.Add(rd);

            ColumnDefinition cd = new ColumnDefinition();
            grid.ColumnDefinitions.Add(cd);

            TextBox tb = new TextBox();
            tb.Height = 20;
            Grid.SetRow(tb, r);
            Grid.SetColumn(tb, c);
            grid.Children.Add(tb);

            grid.Height = 20;
        }

    }
}
