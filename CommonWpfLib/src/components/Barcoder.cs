using CommonLib.components;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace CommonWpfLib.components
{
    /// <summary>
    /// Draws the EAN-8 pattern from BarcodeEAN8 as one vertical line per module on a WPF canvas;
    /// Width is not read by the drawing code.
    /// </summary>
    public class Barcoder
    {
        private double thickness;
        private String message;

        BarcodeEAN8 bc = new BarcodeEAN8();
        /// <summary>
        /// Default constructor. Set width and height to 85
        /// </summary>
        public Barcoder()
        {
            this.Width = 85;
            this.Height = 85;
            this.Thickness = 1;
        }

        public double Width { get; set; }
        public double Height { get; set; }
        public double Thickness { get => thickness; set => thickness = value; }

		/// <summary>
		/// The w and h arguments are ignored; the image comes from the message last passed to
		/// createCanvasWithBarcode, so call that first.
		/// </summary>
		public void SavePic(string path, int w, int h)
		{
			var bmp = bc.Encode(message);
			bmp.Save(path);
		}

		public Canvas createCanvasWithBarcode(string s)
        {
            message = s;
            string s1 = bc.EncodeBarcode(s);
            // Each character of s1 is one module, '1' drawn black and anything else white.
            int l = s1.Length;
            //  Create Canvas object
            Canvas fc = new Canvas();
            // Margin of 5 units on every side, kept white by the canvas background.
            double dx = 5;
            double dy = 5;
            //  Set white background for supporting whitespaces before and after bar code symbols
            fc.Background = Brushes.White;
            //  Calculate supposed width of bar code
            fc.Width = Thickness * 67 + dx * 2;
            //  Set ratio of bar code width and height to acceptable level
            Height = fc.Width * 0.5925925925925926;
            // With Thickness 1 the canvas is 77 wide (67 modules plus two margins) and about 45.6
            // high; Height is overwritten on every call.
            fc.Height = Height;
            // A line's stroke is centred on x, so it is shifted by half the thickness to keep
            // module i between dx + i*Thickness and dx + (i+1)*Thickness.
            for (int i = 0; i < s1.Length; i++)
            {
                //  Create next line
                Line li = new Line();
                //  Calculate x coordinate of bar code begin
                double x = dx + ((Thickness/2.0) + i * Thickness);
                li.X1 = x;
                li.Y1 = dy;
                li.X2 = x;
                li.Y2 = Height - dy;
                //  Set black lines for 1 and white - for 0
                if (s1[i] == '1') li.Stroke = Brushes.Black;
                else li.Stroke = Brushes.White;
                li.StrokeThickness = Thickness;
                //  Add line to FrameworkElement
                fc.Children.Add(li);
            }
            return fc;
        }
    }
}
