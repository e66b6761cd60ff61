/*
 * Holds state for placing HTML table cells on a grid: the current column, header and footer flags,
 * and the cells that span rows. For each later row that a spanning cell covers, it records the
 * column and column span so the layout can look up how far to skip there.
 */
using System.Collections.Generic;

namespace CommonWpfLib.utils.html
{
    public class GridInfo
    {

        public bool IsColsFinished { get; set; }

        public int CurrCol { get; set; }

        private Dictionary<int, List<SpanInfo>> mapRows = new Dictionary<int, List<SpanInfo>>();

        public bool IsThead { get; set; }

        public bool IsTfooter { get; set; }

        public int getJumpValue(int row, int col)
        {
            // Returns 0 when no spanning cell covers that row and column. Otherwise it returns the
            // span of the first entry recorded at that column.
            if (!mapRows.ContainsKey(row))
                return 0;
            foreach (var item in mapRows[row])
            {
                if (item.Col == col)
                    return item.SpanVal;
            }
            return 0;
        }

        public void addRowSpanInfo(int currRow, int rowspan, int currCol, int colSpan)
        {
            // Records entries for rows currRow+1 to currRow+rowspan-1. For currRow 2, rowspan 3,
            // currCol 1 and colSpan 2, rows 3 and 4 each get {Col 1, SpanVal 2}. A rowspan of 1 or
            // less adds nothing.
            for (int i = currRow + rowspan, k = currRow + 1; k < i; k++)
            {
                if (mapRows.ContainsKey(k))
                {
                    mapRows[k].Add(new SpanInfo() { Col = currCol, SpanVal = colSpan });
                }
                else
                {
                    var rowlist = new List<SpanInfo>();
                    rowlist.Add(new SpanInfo() { Col = currCol, SpanVal = colSpan });
                    mapRows.Add(k, rowlist);
                }
            }
        }

        private struct SpanInfo
        {
            public int Col { get; set; }
            public int SpanVal { get; set; }
        }

    }
}
