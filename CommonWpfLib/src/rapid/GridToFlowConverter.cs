/*
 * Turns the GridEx layouts shown on a TabControl into a FlowDocument and opens it in a
 * FormShowFlowDocument dialog. Each tab becomes a Section that starts on a new page and holds one
 * Table per GridEx found directly in the tab's StackPanel. addGridToFlow walks each grid position
 * by position. createCellFromBordersChild turns a cell's Border into a TableCell and calls back
 * into addGridToFlow for a grid nested in a cell, so nesting of any depth is copied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CommonWpfLib.forms;
using CommonWpfLib.utils;

namespace CommonWpfLib.rapid
{
    public class GridToFlowConverter
    {
        /// <summary>
        /// Each tab's content must be a ScrollViewer whose content is a StackPanel.
        /// </summary>
        public void Convert(TabControl tabControl1)
        {
            FlowDocument doc = new FlowDocument();
            foreach(TabItem ti in tabControl1.Items)
            {
                ScrollViewer sc = ti.Content as ScrollViewer;
                StackPanel stackParent = sc.Content as StackPanel;
                Section section = new Section();
                // The page break makes every tab's tables start on a new printed page.
                section.BreakPageBefore = true;
                for (int i = 0; i < stackParent.Children.Count; i++)
                {
                    GridEx ge = stackParent.Children[i] as GridEx;
                    if (ge == null)
                    {
                        continue;
                    }

                    Table table = addGridToFlow(ge);

                    section.Blocks.Add(table);
                }

                // A tab without any GridEx adds no section, so it produces no empty page.
                if (section.Blocks.Count > 0) doc.Blocks.Add(section);
            }

            FormShowFlowDocument f = new FormShowFlowDocument(doc);
            f.ShowDialog();
        }

        private Table addGridToFlow(GridEx gridEx)
        {
            // Rows and columns come from the grid's definitions, so the loops below visit each
            // (row, column) position once.
            int rows = gridEx.Rows.Count;
            int cols = gridEx.Columns.Count;
            FrameworkElement[] allCells = gridEx.getCells(false);

            Table table = new Table();
            TableHelper.SetTableColumns(table, gridEx);
            TableRowGroup rowGroup = new TableRowGroup();
            for (int r = 0; r < rows; r++)
            {
                TableRow row = new TableRow();
                for (int j = 0; j < cols; j++)
                {
                    Border border = gridEx.getCellByCoords(r, j) as Border;
                    // Where no Border is found at a position, nothing is added, so the row keeps
                    // only the cells that exist.
                    if (border == null)
                    {
                    }
                    else
                    {
                        TableCell cell = createCellFromBordersChild(border);
                        // Children other than TextBlock or GridEx yield an empty cell with the same
                        // spans, so the following cells keep their columns.
                        if (cell == null) cell = new TableCell { ColumnSpan = Grid.GetColumnSpan(border), RowSpan = Grid.GetRowSpan(border) };
                        row.Cells.Add(cell);
                    }
                }
                rowGroup.Rows.Add(row);
            }
            table.RowGroups.Add(rowGroup);
            
            // Zero spacing lets the copied cell borders meet instead of being separated by gaps.
            table.CellSpacing = 0;
            
            return table;
        }

        /// <summary>
        /// Only TextBlock and GridEx children are converted; any other child, or no child at all,
        /// returns null.
        /// </summary>
        private TableCell createCellFromBordersChild(Border border)
        {
            FrameworkElement child = border.Child as FrameworkElement;
            Block block;
            if (child is TextBlock)
            {
                TextBlock textBlock = child as TextBlock;
                string content = textBlock.Text;
                block = new Paragraph();
                Run r = new Run(content);
                // Only foreground, size and family are copied to the run; the TextBlock's weight,
                // style and decorations are not carried over.
                r.Foreground = textBlock.Foreground;
                r.FontSize = textBlock.FontSize;
                r.FontFamily = textBlock.FontFamily;

                (block as Paragraph).Inlines.Add(r);
            }
            else
                if (child is GridEx)
                {
                    GridEx gridEx = child as GridEx;
                    // A grid inside a cell becomes a nested Table through the same conversion used
                    // for top-level grids.
                    Table table = addGridToFlow(gridEx);
                    block = table;
                }
                else return null;

            TableCell cell = new TableCell();
            int columnSpan = Grid.GetColumnSpan(border);
            int rowSpan = Grid.GetRowSpan(border);
            cell.Blocks.Add(block);
            // Spans come from the Grid attached properties on the Border, so a merged cell keeps
            // its width and height in the table.
            cell.ColumnSpan = columnSpan;
            cell.RowSpan = rowSpan;
            cell.BorderThickness = border.BorderThickness;
            cell.BorderBrush = border.BorderBrush;

            return cell;
        }
    }
}
