/*
 * Builds FlowDocument tables and sample documents. Cell wraps a string in a paragraph inside a
 * TableCell, and getTableRow turns a string array into a row of such cells. SetTableColumns adds
 * columns from fixed sizes or from a GridEx's column widths. SetOnlyRightBottomBorders restyles a
 * finished table so each grid line is drawn once.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Text;
using System.IO;
using System.Windows.Xps;
using System.Windows.Controls;
using CommonWpfLib.rapid;

namespace CommonWpfLib.utils {
    public class TableHelper {
        /// <summary>
        /// Each cell draws only its right and bottom edges, and the table draws only its top and
        /// left. Together they give single 1-unit lines with no doubling between neighbours. Only
        /// the first row group is styled, and a table with no row groups throws.
        /// </summary>
        public static void SetOnlyRightBottomBorders(Table table)
        {
            TableRowGroup tg = table.RowGroups[0];
            int ii = 0;
            foreach (TableRow tr in tg.Rows)
            {
                foreach (TableCell tc in tr.Cells)
                {
                    tc.BorderBrush = Brushes.Black;
                    tc.BorderThickness = new Thickness(0, 0, 1, 1);
                    tc.Padding = new Thickness(2);
                    
                    ii++;
                }
            }
            table.BorderBrush = Brushes.Black;
            table.BorderThickness = new Thickness(1, 1, 0, 0);
        }
        
        public static TableRow getTableRow(string[] sarr)
        {
            TableRow r = new TableRow();            
            for (int i = 0; i < sarr.Length; i++)
            {
                // Every cell gets a black border of thickness 1.
                TableCell tc = Cell(sarr[i], 1);
                r.Cells.Add(tc);
            }
            return r;
        }

        /// <summary>
        /// Each size becomes an absolute width in device-independent pixels. Columns are appended,
        /// so calling this twice doubles the column count.
        /// </summary>
        public static void SetTableColumns(Table t, double[] sizes)
        {
            for (int i = 0; i < sizes.Length; i++)
            {                
                TableColumn cc = new TableColumn();
                cc.Width = new GridLength(sizes[i]);
                t.Columns.Add(cc);
            }            
        }

        public static void SetTableColumns(Table t, GridEx gridEx)
        {
            for (int i = 0; i < gridEx.Columns.Count ; i++)
            {
                TableColumn cc = new TableColumn();
                cc.Width = gridEx.Columns[i].Width;
                t.Columns.Add(cc);
            }
        }

        public static TableCell Cell(string text,  double borderThickness=0, Brush borderBrush = null )
        {            
            Paragraph p = new Paragraph();
            p.Inlines.Add(new Run(text));

            TableCell tc = new TableCell();
            // A brush is set only for a positive thickness, and it falls back to black when none
            // is given.
            if ( borderThickness>0) tc.BorderBrush = (borderBrush == null) ? Brushes.Black : borderBrush;
            tc.BorderThickness = new Thickness(borderThickness);
            tc.Blocks.Add(p);

            return tc;
        }

      /// <summary>
      /// Three two-cell rows, with the middle row's second cell holding a whole text file read as
      /// code page 1251.
      /// </summary>
      public static Table getSampleTable()
        {            
            Table t = new Table();
            t.BorderBrush = Brushes.Red;
            t.BorderThickness = new Thickness(5);                    
            string s = System.IO.File.ReadAllText(@"E:\Doc\Txt\INTERNET\PELEVIN\Виктор Пелевин_ Ника.txt", Encoding.GetEncoding(1251));
            TableRow r1 = getTableRow(new string[] { "1", "2" });
            TableRow r2 = getTableRow(new string[] { "3", s });
            TableRow r3 = getTableRow(new string[] { "5", "6" });

            TableRowGroup rg = new TableRowGroup();
            rg.Rows.Add(r1);
            rg.Rows.Add(r2);
            rg.Rows.Add(r3);
            t.RowGroups.Add(rg);            

            return t;
        }

      /// <summary>
      /// The second paragraph uses the built-in text unless a file name is given and the file
      /// exists. In that case the file's contents, decoded as code page 1251, replace it.
      /// </summary>
      public static FlowDocument getSimpleFlowDocument(string textFileName=null)
      {
          FlowDocument fd = new FlowDocument();
          Paragraph p1 = new Paragraph();
          p1.Inlines.Add(new Run("Paragraf 1"));
          Paragraph p2 = new Paragraph();
          string s = "Печальный демон, дух изгнанья, летал над грешною землей и прежних дней воспоминанья пред ним теснилися толпой!ё";
          if (textFileName != null && File.Exists(textFileName)) s = File.ReadAllText(textFileName, Encoding.GetEncoding(1251));
          p2.Inlines.Add(new Run(s));

          
          fd.Blocks.Add(p1);
          fd.Blocks.Add(p2);
          return fd;
      }
    }
}
