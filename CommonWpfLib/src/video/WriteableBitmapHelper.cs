/*
 * Builds and edits WPF WriteableBitmaps whose bytes are in Bgra32 order (B, G, R, A). getWBslow
 * and getWBfast fill a bitmap, sized from an Image control's Width and Height, with the same grid
 * pattern. getWBslow issues one WritePixels call per pixel, while getWBfast fills a byte array and
 * then writes it. setPixToArray edits a raw buffer, and the setPixel overloads push either a whole
 * buffer or a single pixel into an existing bitmap. The methods share no state.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CommonWpfLib.video
{
    public static class WriteableBitmapHelper
    {

        public static WriteableBitmap getWBslow(System.Windows.Controls.Image img)
        {
            
            // Width and Height are doubles truncated toward zero, so 120.9 gives 120; the Image
            // needs explicit sizes for this to be meaningful.
            int wi = (int)img.Width;
            int he = (int)img.Height;
            
            WriteableBitmap wb = new WriteableBitmap(wi, he, 96d, 96d, System.Windows.Media.PixelFormats.Bgra32, null);

            Random rnd = new Random();
            for (int x = 0; x < wb.PixelWidth; x++)
            {
                for (int y = 0; y < wb.PixelHeight; y++)
                {
                    int alpha = 0, r = 0, g = 0, b = 0;
                    // Pixels on every fifth column or every seventh row get the opaque grid
                    // colour. For example, (10,3) is on the grid because 10 % 5 == 0. Other pixels
                    // are mostly transparent (alpha 50), with the red and blue gradients swapped.
                    if (x % 5 == 0 || y % 7 == 0)
                    {
                        // y / height is below 1, so the channel stays in 0..254; y = 50 of 100
                        // gives 127.
                        r = (int)(y / (double)wb.PixelHeight * 255);
                        // Next(100, 255) excludes its upper bound, so green ranges over 100..254.
                        g = rnd.Next(100, 255);
                        b = (int)(x / (double)wb.PixelWidth * 255);

                        alpha = 255;
                    }
                    else
                    {
                        r = (int)(x / (double)wb.PixelWidth * 255);
                        g = rnd.Next(100, 255);
                        b = (int)(y / (double)wb.PixelHeight * 255);
                        alpha = 50;
                    }
                    // The byte order B, G, R, A matches the in-memory layout of Bgra32.
                    byte[] pixels = new byte[] { 
                       (byte)b, (byte)g, (byte)r, (byte)alpha
                    };
                    Int32Rect rect = new Int32Rect(x, y, 1, 1);

                    // Stride is that of a full row although only one pixel is written; WritePixels
                    // reads just the 4 bytes given.
                    int stride = wb.PixelWidth * wb.Format.BitsPerPixel / 8;
                    wb.WritePixels(rect, pixels, stride, 0);
                }
            }

            
            return wb;

 
        }

        /// <summary>
        /// Assumes 4 bytes per pixel and no row padding: pixel (x,y) starts at (x + y*picWidth)*4,
        /// e.g. (2,1) in width 10 is byte 48.
        /// </summary>
        public static void setPixToArray(byte[] pixels,int x, int y, int picWidth, System.Windows.Media.Color col1)
        {
            int shift = 4;
            // Nothing is bounds-checked. An x past the row end wraps to the next row, so x = 10 in
            // width 10 lands on (0, y+1), and a position past the array throws
            // IndexOutOfRangeException.
            int addr = (x + y * picWidth) * shift;
            System.Windows.Media.Color col = col1;
            pixels[addr] = col.B;
            pixels[addr + 1] = col.G;
            pixels[addr + 2] = col.R;
            pixels[addr + 3] = col.A;
        }

        public static void setPixel(WriteableBitmap wb, byte[] pixels)
        {

            int width1 = wb.PixelWidth;
            int height11 = wb.PixelHeight;

            Int32Rect rect = new Int32Rect(0, 0, width1, height11);
            // Pixels must be tightly packed and cover the whole bitmap: Width*Height*bytesPerPixel
            // bytes.
            int stride = wb.PixelWidth * (wb.Format.BitsPerPixel / 8);
            wb.WritePixels(rect, pixels, stride, 0);
        }

        /// <summary>
        /// Four bytes are written into a buffer sized from the format, so the bitmap must use 32
        /// bits per pixel.
        /// </summary>
        public static void setPixel(WriteableBitmap wb, int x, int y, System.Windows.Media.Color col1)
        {
            int width1 = wb.PixelWidth;
            int height11 = wb.PixelHeight;
            
            Int32Rect rect = new Int32Rect(x, y, 1, 1);
            // A one-pixel buffer covers only the target pixel, so every other pixel keeps its content.
            byte[] pixels1 = new byte[wb.Format.BitsPerPixel / 8];
            // For a one-pixel rectangle, the stride only has to cover that pixel, which is 4 bytes
            // for Bgra32.
            int stride = wb.Format.BitsPerPixel / 8;

            int shift = 0;
            System.Windows.Media.Color col = col1;
            pixels1[shift] = col.B;
            pixels1[shift + 1] = col.G;
            pixels1[shift + 2] = col.R;
            // Alpha is taken from col1.
            pixels1[shift + 3] = col.A;
            wb.WritePixels(rect, pixels1, stride, 0);
        }



        public static WriteableBitmap getWBfast(System.Windows.Controls.Image img)
        {
            int wi = (int)img.Width;
            int he = (int)img.Height;

            WriteableBitmap wb = new WriteableBitmap(wi, he, 96d, 96d, System.Windows.Media.PixelFormats.Bgra32, null);

            Int32Rect rect = new Int32Rect(0, 0, wi, he);
            // Holds the whole image tightly packed; 200x100 at 4 bytes per pixel is 80,000 bytes,
            // which equals stride times height.
            byte[] pixels1=new byte[wi*he*wb.Format.BitsPerPixel/8];

            Random rnd = new Random();
            int stride = wb.PixelWidth * (wb.Format.BitsPerPixel / 8);
            for (int y = 0; y < wb.PixelHeight; y++)
            {
                for (int x = 0; x < wb.PixelWidth; x++)
                {
                    int alpha = 0, r = 0, g = 0, b = 0;
                    if (x % 5 == 0 || y % 7 == 0)
                    {
                        r = (int)(y / (double)wb.PixelHeight * 255);
                        g = rnd.Next(100, 255);
                        b = (int)(x / (double)wb.PixelWidth * 255);

                        alpha = 255;
                    }
                    else
                    {
                        r = (int)(x / (double)wb.PixelWidth * 255);
                        g = rnd.Next(100, 255);
                        b = (int)(y / (double)wb.PixelHeight * 255);
                        alpha = 50;
                    }

                    // Byte offset of (x,y) in the packed buffer; (3,2) at width 10 is (3 + 20) * 4
                    // = 92.
                    int shift = (x + y * wb.PixelWidth) * wb.Format.BitsPerPixel / 8;
                    pixels1[shift] = (byte)b;
                    pixels1[shift + 1] = (byte)g;
                    pixels1[shift + 2] = (byte)r;
                    pixels1[shift + 3] = (byte)alpha;
              
                }
                // The whole buffer is written once per row, so each write uploads the full image
                // including rows still zero.
                wb.WritePixels(rect, pixels1, stride, 0);
            }

            return wb;
        }

    }
}
