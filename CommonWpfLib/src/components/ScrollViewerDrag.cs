/*
 * A ScrollViewer that pans its content by left-button dragging and zooms it with the wheel through
 * a ScaleTransform set as the content's LayoutTransform. Button-down inside the viewport records
 * lastDragPoint and captures the mouse, each move shifts the offsets, and button-up ends the drag.
 * A wheel step records the pointer's position on the content before rescaling. The extent change
 * that follows lets OnScrollViewerScrollChanged move the offsets so that point stays under the
 * pointer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace CommonWpfLib.components
{
    public class ScrollViewerDrag : System.Windows.Controls.ScrollViewer
    {
        private Point? lastCenterPositionOnTarget;
        private Point? lastMousePositionOnTarget;
        private Point? lastDragPoint;

        public ScrollViewerDrag()
            : base()
        {
            this.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            this.ScrollChanged += new System.Windows.Controls.ScrollChangedEventHandler(this.OnScrollViewerScrollChanged);
            this.MouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
            // Button-up is handled at both the preview and the bubbling stage; the reset is
            // identical each time, so running it twice has no extra effect.
            this.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(this.OnMouseLeftButtonUp);
            this.PreviewMouseWheel += new MouseWheelEventHandler(this.OnPreviewMouseWheel);
            this.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(this.OnMouseLeftButtonDown);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.lastDragPoint.HasValue)
            {
                Point posNow = e.GetPosition(this);

                // Offsets move against the mouse so the content follows the pointer: moving 10 px
                // right lowers HorizontalOffset by 10. Storing posNow makes each move apply only
                // the step since the previous one.
                double dX = posNow.X - this.lastDragPoint.Value.X;
                double dY = posNow.Y - this.lastDragPoint.Value.Y;

                this.lastDragPoint = posNow;

                this.ScrollToHorizontalOffset(this.HorizontalOffset - dX);
                this.ScrollToVerticalOffset(this.VerticalOffset - dY);
            }
        }

        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point mousePos = e.GetPosition(this);
            if (mousePos.X <= this.ViewportWidth && mousePos.Y < this.ViewportHeight) //make sure we still can use the scrollbars
            {
                this.Cursor = Cursors.SizeAll;
                this.lastDragPoint = mousePos;
                // Capture keeps moves and the button-up arriving even after the pointer leaves the
                // control.
                Mouse.Capture(this);
            }
        }

        private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
          // Recorded before rescaling and consumed once, by the next extent change.
          this.lastMousePositionOnTarget = Mouse.GetPosition((this.Content as FrameworkElement));

            // The default LayoutTransform is Transform.Identity; it is replaced so that a
            // ScaleTransform can be read back below.
            if (this.grid.LayoutTransform == System.Windows.Media.Transform.Identity)
            {
                this.grid.LayoutTransform = new System.Windows.Media.ScaleTransform(1, 1);
            }
            System.Windows.Media.ScaleTransform gt = this.grid.LayoutTransform as System.Windows.Media.ScaleTransform;
            
            double zoom = gt.ScaleX;            

            // Each notch changes the zoom by a fifth of its current value. Going up from 1 gives
            // 1.2, then 1.44; going down gives 0.8. Up then down from 1 lands at 0.96, not 1.
            if (e.Delta > 0) {
                zoom += zoom/5;}
            if (e.Delta < 0){
                zoom -= zoom / 5;}

            this.grid.LayoutTransform = new System.Windows.Media.ScaleTransform(zoom, zoom);

            // Marking the event handled stops the wheel from also scrolling.
            e.Handled = true;
        }

       
        private void OnMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            this.ReleaseMouseCapture();
            this.lastDragPoint = null;
        }

        private FrameworkElement grid { get { return Content as FrameworkElement; } }

        private void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only extent changes, such as the relayout after a zoom, trigger re-anchoring;
            // ordinary scrolling does not.
            if (e.ExtentHeightChange != 0 || e.ExtentWidthChange != 0)
            {
                Point? targetBefore = null;
                Point? targetNow = null;

                if (!this.lastMousePositionOnTarget.HasValue)
                {
                    if (this.lastCenterPositionOnTarget.HasValue)
                    {
                        Point centerOfViewport = new Point(
                            this.ViewportWidth / 2,
                            this.ViewportHeight / 2);
                        Point centerOfTargetNow =
                              this.TranslatePoint(centerOfViewport, this.grid);

                        targetBefore = this.lastCenterPositionOnTarget;
                        targetNow = centerOfTargetNow;
                    }
                }
                else
                {
                    targetBefore = this.lastMousePositionOnTarget;
                    targetNow = Mouse.GetPosition(this.grid);

                    // Cleared so that later extent changes not caused by the wheel do not reuse a
                    // stale point.
                    this.lastMousePositionOnTarget = null;
                }

                if (targetBefore.HasValue)
                {
                    double dXInTargetPixels = targetNow.Value.X - targetBefore.Value.X;
                    double dYInTargetPixels = targetNow.Value.Y - targetBefore.Value.Y;

                    // Converts content-local pixels to extent pixels. An extent of 1200 over a
                    // Width of 1000 gives 1.2, so a 20 px shift moves the offset by 24.
                    double multiplicatorX = e.ExtentWidth / this.grid.Width;
                    double multiplicatorY = e.ExtentHeight / this.grid.Height;

                    double newOffsetX = this.HorizontalOffset - dXInTargetPixels * multiplicatorX;
                    double newOffsetY = this.VerticalOffset - dYInTargetPixels * multiplicatorY;

                    // Width and Height are NaN unless set on the content, which makes the offsets
                    // NaN; re-anchoring is then skipped.
                    if (double.IsNaN(newOffsetX) || double.IsNaN(newOffsetY))
                    {
                        return;
                    }

                    this.ScrollToHorizontalOffset(newOffsetX);
                    this.ScrollToVerticalOffset(newOffsetY);
                }
            }
        }
    }
}
