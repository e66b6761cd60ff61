/*
 * Wraps the paginator of a FlowDocument and passes page count, page size, source and pages
 * straight through to it. The orientation flag given to the constructor is only stored.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace CommonWpfLib.rapid
{
    public class Paginator2 : DocumentPaginator
    {
        DocumentPaginator fdp;
        bool horizon;
        bool rot = false;
        /// <summary>
        /// The FlowDocument's own paginator is obtained through IDocumentPaginatorSource, so
        /// setting PageSize here changes the page size of that document itself.
        /// </summary>
        public Paginator2(FlowDocument flow, bool hor = false)
        {
            horizon = hor;
            fdp = ((IDocumentPaginatorSource)flow).DocumentPaginator;
        }

        public override bool IsPageCountValid
        {
            get
            {
                return fdp.IsPageCountValid;
            }
        }

        public override int PageCount
        {
            get
            {
                return fdp.PageCount;
            }
        }

        public override Size PageSize
        {
            get
            {
                return fdp.PageSize;
            }
            set
            {
                fdp.PageSize = value;
            }
        }

        public override IDocumentPaginatorSource Source
        {
            get
            {
                return fdp.Source;
            }
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            return fdp.GetPage(pageNumber);
        }

        /// <summary>
        /// Returns a ContainerVisual holding v plus a drawing of a green 2000 by 30 rectangle with
        /// a red 3-unit outline at (10, 10), drawn over v because it is added later.
        /// </summary>
        private Visual getVisual(Visual v)
        {
            ContainerVisual cv = new ContainerVisual();
            cv.Children.Add(v);
            DrawingVisual dv = new DrawingVisual();
            using (DrawingContext dc = dv.RenderOpen())
            {
                dc.DrawRectangle(Brushes.Green, new Pen(Brushes.Red, 3), new Rect(10, 10, 2000, 30));
            }
            cv.Children.Add(dv);

            return cv;
        }
    }
}
