/*
 * Creates tiled black-and-clear checker brushes for dashed or dotted strokes. Punktir uses 8-unit
 * tiles and Dotted uses 4-unit tiles.
 */
using System.Windows.Media;
using System.Windows;

namespace CommonWpfLib.utils
{
    public static class BrushHelper
    {
        public static Brush Punktir()
        {
            return Common(8);
        }
        public static Brush Dotted()
        {
            return Common(4);
        }
        public static Brush Common(double sz)
        {
            DrawingBrush brush = new DrawingBrush();
            // Each tile is sz units square in absolute units, and the drawing is scaled into it.
            // With sz 8, each black square is 4 units, placed on opposite corners of the tile.
            brush.Viewport = new Rect(0, 0, sz, sz);
            brush.ViewportUnits = BrushMappingMode.Absolute;
            brush.TileMode = TileMode.Tile;
            GeometryGroup gg = new GeometryGroup();
            gg.Children.Add(new RectangleGeometry(new Rect(0, 0, 50, 50)));
            gg.Children.Add(new RectangleGeometry(new Rect(50, 50, 50, 50)));
            GeometryDrawing aGeometryDrawing = new GeometryDrawing();
            aGeometryDrawing.Brush = Brushes.Black;
            aGeometryDrawing.Geometry = gg;
            DrawingGroup drgroup = new DrawingGroup();
            drgroup.Children.Add(aGeometryDrawing);
            brush.Drawing = drgroup;
            return brush;
        }
    }
}
