/*
 * A sortable grid that shows error messages, centres its cell text and allows a minimum width of
 * zero. A row's message is read from column 2 by joining the inline texts of each text block found
 * there. The current-row and all-rows helpers take the first such text of each row.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonLib;
    using CommonWpfLib.components.gridsort;
    using CommonWpfLib.utils;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class GridSortErrors : GridSort
    {
        public GridSortErrors(params string[] s) : base(s)
        {
        }

        public string getErrorFullText()
        {
            // Indexing [0] throws when the current row has no text in column 2.
            List<string> allTextes = getAllTextes(base.RowCurrent);
            return allTextes[0];
        }

        protected override double getMinWidth()
        {
            return 0.0;
        }

        protected override FrameworkElement getTextBlock(string s, Brush brText)
        {
            FrameworkElement textBlock = base.getTextBlock(s, brText);
            textBlock.HorizontalAlignment = HorizontalAlignment.Center;
            return textBlock;
        }

        /// <summary>
        /// Walks every bordered cell through the base class and keeps, for row r and column 2 only,
        /// the block's inline texts joined with spaces. The list is empty when the row has no such
        /// cell.
        /// </summary>
        public override List<string> getAllTextes(int r)
        {
            List<string> res1 = new List<string>();
            base.processElemsWithPanelAndText(delegate (Border b, int r1, int c, Panel p, TextBlock tb) {
                if ((r == r1) && (c == 2))
                {
                    List<string> inlinesTexts = CommonHelper.getInlinesTexts(tb);
                    string item = string.Join(" ", inlinesTexts.ToArray());
                    res1.Add(item);
                }
            });
            return res1;
        }

        public string getTextsOfAllRows()
        {
            List<string> list = new List<string>();
            // Starts at row 1, so row 0 is left out. The row texts are joined with CRLF.
            for (int i = 1; i < base.RowDefinitions.Count; i++)
            {
                string item = this.getAllTextes(i)[0];
                list.Add(item);
            }
            return string.Join("\r\n", list.ToArray());
        }
    }
}
