/*
 * An Adorner that draws a small black triangle near the right edge of a column header to show sort
 * direction. The triangle points up for ascending and down for descending. Both shapes are parsed
 * once and shared by all instances.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace CommonWpfLib.components
{
    public class SortAdorner : Adorner
    {
        static Geometry ascGeometry =
               Geometry.Parse("M 0 4 L 3.5 0 L 7 4 Z");

        static Geometry descGeometry =
               Geometry.Parse("M 0 0 L 3.5 4 L 7 0 Z");

        public ListSortDirection Direction { get; private set; }

        public SortAdorner(UIElement element, ListSortDirection dir)
            : base(element)
        {
            this.Direction = dir;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // Headers narrower than 20 px get no arrow; the 7 px wide shape sits 15 px from the
            // right edge.
            if (AdornedElement.RenderSize.Width < 20) return;

            // For a 100 x 25 header the shape starts at (85, 10), centred vertically using a 5 px
            // height.
            TranslateTransform transform = new TranslateTransform
                   (
                          AdornedElement.RenderSize.Width - 15,
                          (AdornedElement.RenderSize.Height - 5) / 2
                   );
            drawingContext.PushTransform(transform);

            Geometry geometry = ascGeometry;
            if (this.Direction == ListSortDirection.Descending)
                geometry = descGeometry;
            drawingContext.DrawGeometry(Brushes.Black, null, geometry);

            drawingContext.Pop();
        }
    }
}
