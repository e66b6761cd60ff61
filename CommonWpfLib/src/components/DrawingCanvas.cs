/*
 * Hosts DrawingVisual squares as the panel's own visual children. Ctrl-click adds one through the
 * overridable getDrawVis and draw, a plain click hit-tests, highlights and starts dragging one,
 * and mouse-up ends the drag. The visuals list alone feeds the visual-child overrides, so
 * AddVisual and DeleteVisual keep it and the visual tree in step.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace CommonWpfLib.components
{
    public class DrawingCanvas : Panel
    {
        protected Vector clickOffset;
        protected List<Visual> visuals = new List<Visual>();
        /// <summary>
        /// Reused by each GetVisuals call, which clears it first, so a list returned earlier is
        /// emptied and refilled.
        /// </summary>
        private List<Visual> hits = new List<Visual>();
        protected bool isDragging = false;
        protected DrawingVisual selectedVisual = null;
        /// <summary>
        /// Both pens are 4 wide, which the half-thickness offsets in OnMouseDown and clearSel rely
        /// on.
        /// </summary>
        protected Pen drawingPen = new Pen(Brushes.Yellow, 4);
        protected Pen brightPen = new Pen(Brushes.Red, 4);

        public DrawingCanvas()
        {
            this.Background = Brushes.White;
        }

        protected override Visual GetVisualChild(int index)
        {
            return visuals[index];
        }

        protected override int VisualChildrenCount
        {
            get { return visuals.Count; }
        }

        public void AddVisual(Visual visual)
        {
            visuals.Add(visual);
            base.AddVisualChild(visual);
            base.AddLogicalChild(visual);
        }

        public void DeleteVisual(Visual visual)
        {
            visuals.Remove(visual);
            base.RemoveVisualChild(visual);
            base.RemoveLogicalChild(visual);
        }

        public DrawingVisual GetVisual(Point point)
        {
            // Gives null when the topmost hit, such as the panel background, is not a
            // DrawingVisual.
            HitTestResult hitResult = VisualTreeHelper.HitTest(this, point);
            return hitResult.VisualHit as DrawingVisual;
        }

        public List<Visual> GetVisuals(Geometry region)
        {
            hits.Clear(); 
            GeometryHitTestParameters parameters = new GeometryHitTestParameters(region);
            HitTestResultCallback callback = new HitTestResultCallback(HitTestCallback);
            VisualTreeHelper.HitTest(this, null, callback, parameters);
            return hits;
        }

        private HitTestResultBehavior HitTestCallback(HitTestResult result)
        {
            // The cast holds because only GetVisuals passes this callback, with geometry
            // parameters; only visuals fully inside the region are kept.
            GeometryHitTestResult geometryResult = (GeometryHitTestResult)result;
            DrawingVisual drawingVisual = result.VisualHit as DrawingVisual;
            if (drawingVisual != null && geometryResult.IntersectionDetail == IntersectionDetail.FullyInside)
            {
                hits.Add(drawingVisual);
            }
            return HitTestResultBehavior.Continue;
        }

        /// <summary>
        /// RenderOpen replaces earlier content, so redrawing moves or restyles the 20 by 20 square
        /// instead of adding another.
        /// </summary>
        protected virtual void draw(DrawingVisual drVis, Point pt, bool isSelected)
        {
            using (DrawingContext drawingContext = drVis.RenderOpen())
            {
                drawingContext.DrawRectangle(Brushes.Blue, isSelected ? brightPen : drawingPen, new Rect(pt, new Point(pt.X + 20, pt.Y + 20)));
            }
        }

        protected virtual DrawingVisual getDrawVis()
        {
            DrawingVisual drawingVisual = new DrawingVisual();
            return drawingVisual;
        }

        /// <summary>
        /// Adds an unselected square with its top-left corner at point.
        /// </summary>
        public void addingVisual(Point point)
        {
            DrawingVisual drawingVisual = getDrawVis();
            addingVisual(point, drawingVisual);
        }

        public void addingVisual(Point point, DrawingVisual vis1)
        {
            DrawingVisual drawingVisual = vis1;
            draw(drawingVisual, point, false);
            AddVisual(drawingVisual);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            Point point = e.GetPosition(this);
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                addingVisual(point);
            } else
            {
                DrawingVisual drawingVisual = GetVisual(point);
                if (drawingVisual != null)
                {
                    // ContentBounds includes the stroke, half the pen width beyond the rectangle:
                    // a square drawn at (10,10) reports (8,8), and adding 2 restores (10,10).
                    Point oldPoint = new Point(drawingVisual.ContentBounds.TopLeft.X + drawingPen.Thickness / 2, drawingVisual.ContentBounds.TopLeft.Y + drawingPen.Thickness / 2);
                    draw(drawingVisual, oldPoint, true);
                    // Corner (10,10) clicked at (15,18) gives offset (-5,-8), so a move to (40,40)
                    // redraws at (35,32), keeping the grab point under the cursor.
                    clickOffset = oldPoint - point;
                    isDragging = true;
                    // The old selection is redrawn plain before selectedVisual is replaced;
                    // clicking the selected visual again keeps it highlighted.
                    if (selectedVisual!=null && selectedVisual!=drawingVisual)
                    {
                        clearSel();
                    }
                    selectedVisual = drawingVisual;
                }
            }
        }

        private void clearSel()
        {
            Point oldPoint = new Point(selectedVisual.ContentBounds.TopLeft.X + drawingPen.Thickness / 2, selectedVisual.ContentBounds.TopLeft.Y + drawingPen.Thickness / 2);
            draw(selectedVisual, oldPoint, false);
            selectedVisual = null;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            // The visual stays selected and highlighted; stopDrag is an empty hook for subclasses.
            isDragging = false;
            stopDrag();
        }

        protected virtual void stopDrag()
        {
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isDragging)
            {
                Point point = e.GetPosition(this) + clickOffset;
                draw(selectedVisual, point, true);
            }
        }
    }
}
