using System;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Canvas with a cross cursor that snaps to a 20-unit grid; a click drops an element at the
    /// current snapped point.
    /// </summary>
    public class CanvasGrided : Canvas
    {
        Path pa;
        double snapX;
        double snapY;

        public CanvasGrided()
        {
            this.Background = Brushes.White;
            //рисуем курсор
            pa = new Path();
            pa.Stroke = Brushes.Blue;
            // Create a GeometryGroup
            GeometryGroup gg = new GeometryGroup();
            // Add a line geometry to the geometry group.
            LineGeometry lg = new LineGeometry();
            lg.StartPoint = new Point(0, -10);//в две стороны
            lg.EndPoint = new Point(0, 10);
            gg.Children.Add(lg);
            // Add a second line geometry to the geometry group.
            lg = new LineGeometry();
            lg.StartPoint = new Point(-10, 0);//в две стороны
            lg.EndPoint = new Point(10, 0);
            gg.Children.Add(lg);
            pa.Data = gg;
            this.Children.Add(pa);
            // The system cursor is hidden, so the blue cross drawn by the canvas is the only
            // pointer shown.
            this.Cursor = Cursors.None;
        }

        /// <summary>
        /// Override to choose what a click places; the element's top-left corner is put at the
        /// snapped point, not its centre.
        /// </summary>
        virtual protected UIElement getUiElement()
        {
            Rectangle uiRect = new Rectangle() { Fill = Brushes.Gray, Width = 10, Height = 10 };
            return uiRect;
        }


        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            //по точке показателя мыши создать обработчик
            // Create UIElement to add to the Canvas
            UIElement uiElement = getUiElement();

            // Specify the canvas location using the uiElement's attached properties.
            Canvas.SetLeft(uiElement, Canvas.GetLeft(pa));
            Canvas.SetTop(uiElement, Canvas.GetTop(pa));
            // Add the newly created UIElement to the Canvas' Children property.
            this.Children.Add(uiElement);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            pa.Visibility = Visibility.Visible;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            pa.Visibility = Visibility.Hidden;
        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point p = e.GetPosition(this);
            double snapSize = 20;
            // The tolerance equals the grid step, while rounding never lands more than half a step
            // away, so the check always passes and the cross snaps on every move. For example,
            // x=29 rounds to 20 and x=31 rounds to 40.
            double snapTolerance = snapSize;
            double snapRemainderX = Math.Round(p.X / snapSize);
            snapX = snapRemainderX * snapSize;
            double snapRemainderY = Math.Round(p.Y / snapSize);
            snapY = snapRemainderY * snapSize;
            double diffX = Math.Abs(p.X - snapX);
            double diffY = Math.Abs(p.Y - snapY);
            if (diffX <= snapTolerance && diffY <= snapTolerance)
            {
                Canvas.SetLeft(pa, snapX);
                Canvas.SetTop(pa, snapY);
            }
        }
    }
}
