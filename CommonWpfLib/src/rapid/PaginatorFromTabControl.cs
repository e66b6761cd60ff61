using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace CommonWpfLib.rapid
{
    /// <summary>
    /// Page count comes from grid heights, counted separately for each tab.
    /// </summary>
    public class PaginatorFromTabControl : DocumentPaginator
    {
        TabControl tabControl;
        int pageCount;
        double margin;
        Size pageSize;
        int currentTabIndexToPrint = 0;
        Dictionary<int, int> rowsMap = new Dictionary<int, int>();
        

        public PaginatorFromTabControl(TabControl tabControl1, Size psize,  double mar)
        {
            tabControl = tabControl1;
            margin = mar;
            // pageSize must be set before PaginateData, which reads it through WorkHeight.
            pageSize = psize;   
            PaginateData();
        }

        double WorkHeight
        {
            // Usable height inside the top and bottom margins, e.g. 1122 - 2 × 48 = 1026.
            get { return PageSize.Height - margin * 2; }
        }
        // PageSize property (from DocumentPaginator). This sets the user
        // defined page-size for the document paginator.
        public override Size PageSize
        {
            get { return pageSize; }
            set
            {
                // We have to repaginate in response to page-size changes.
                pageSize = value;
                PaginateData();
            }
        }

        void PaginateData()
        {
            pageCount = 0;
            // Row cursors go back to 0 for every tab on each repagination.
            initRowsCursors();
            foreach (TabItem tabItem in tabControl.Items)
            {
                StackPanel stackPanel = getStackFromTabItem(tabItem);
                double tableHeightTotal = 0;
                // Every StackPanel child must be a GridEx, or the foreach cast throws. Every tab
                // must also hold a ScrollViewer containing a StackPanel.
                foreach (GridEx gridEx in stackPanel.Children)
                {
                    tableHeightTotal += gridEx.getTotalHeight();
                }
                               
                // Each tab rounds up on its own: a grid height of 2100 over 1026 is about 2.05,
                // giving 3 pages. A tab with no grids adds 0.
                double d = tableHeightTotal / WorkHeight;
                double pagesNum = Math.Ceiling(d);
                pageCount += (int)pagesNum;
            }
        }

        private void initRowsCursors()
        {
            for (int i = 0; i < tabControl.Items.Count; i++) rowsMap[i] = 0;
        }

        public static StackPanel getStackFromTabItem(TabItem ti)
        {
            ScrollViewer scrollViewer = ti.Content as ScrollViewer;
            // Null when the tab content is not a ScrollViewer holding a StackPanel.
            if (scrollViewer == null) return null;

            StackPanel stackParent = scrollViewer.Content as StackPanel;
            if (stackParent == null) return null;
            return stackParent;
        }
        //// IsPageCountValid property (from DocumentPaginator). We're always sure of our
        //// page count. So we return true.
        public override bool IsPageCountValid
        {
            get { return true; }
        }

        public override int PageCount
        {
            get { return pageCount; }
        }

        // Source property (from DocumentPaginator). In this case we're not
        // wrapping anything else. If we were, we would return it here.
        public override IDocumentPaginatorSource Source
        {
            get { return null; }
        }

        private FormattedText GetFormattedText(string text)
        {
            return GetFormattedText(text, new Typeface("Arial"));
        }

        private FormattedText GetFormattedText(string text, Typeface typeface)
        {
            return new FormattedText(
             text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
             typeface, 12, Brushes.Black);
        }

        // GetPage method (from DocumentPaginator). Page numbers are 0-based and
        // could come in any order at the whims of the printing system; don't
        // assume that they'll be sequential.
        public override DocumentPage GetPage(int pageNumber)
        {
            // Simple rectangle with text drawn on it.
            DrawingVisual drawingVisual = new DrawingVisual();
            using (DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                drawingContext.DrawRectangle(
                  Brushes.Green, new Pen(Brushes.Magenta, 2), new Rect(10, 10, 200, 100));
                FormattedText text = GetFormattedText("my text");
                drawingContext.DrawText(text, new Point(0, 0));
            }


            // Page, bleed and content boxes all cover the full page size.
            return new DocumentPage(
                 drawingVisual, pageSize, new Rect(pageSize), new Rect(pageSize));
        }
    }
}
