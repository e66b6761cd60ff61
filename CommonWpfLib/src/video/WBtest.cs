/*
 * Loads image files into a list of BGRA byte frames and shows them on the WriteableBitmap behind a
 * WPF Image, either one frame per paint call (cycling) or all in a row with a pause between them.
 * The scratch pixels array is sized once from the Image's Width and Height at construction. first
 * builds a new 96 dpi Bgra32 bitmap, while second writes into the Image's existing source. Both
 * mark the same small Red, Blue and Black pattern into the shared pixels array. paint and paintAll
 * need the Image's Source to already be a WriteableBitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;

namespace CommonWpfLib.video
{
    public class WBtest
    {
        /// <summary>
        /// Width and height are taken from the Image's layout size cast to int, so a fractional
        /// size is truncated.
        /// </summary>
        private int w;
        private int h;
        /// <summary>
        /// Four bytes per pixel; for a 100 x 50 Image this is 20000 bytes. It is shared by first
        /// and second, so marks from one call remain in the other.
        /// </summary>
        private byte[] pixels;

        private System.Windows.Controls.Image img1;
        /// <summary>
        /// Stays null until the first loadOneToList call; paint returns early while it is null.
        /// </summary>
        List<byte[]> list = null;
        /// <summary>
        /// Index of the frame the next paint call shows; it wraps back to 0 after the last frame.
        /// </summary>
        private int currInd = 0;

        public WBtest(System.Windows.Controls.Image im)
        {
            this.img1 = im;
            w = (int)img1.Width;
            h = (int)img1.Height;
            pixels = new byte[w * h * 4];
        }

        public byte[] getDiff(Bitmap bmp1, Bitmap bmp2)
        {
            return null;
        }

        public void loadOneToList(string s)
        {
            // The list is created lazily, so the null test in paint means that no frame has been
            // loaded yet.
            if (list == null) list = new List<byte[]>();
            byte[] a = getBytesFromPicture(s);
            list.Add(a);
        }

        /// <summary>
        /// Loads every file in the top level of the source folder into list, in the order
        /// Directory.GetFiles returns them.
        /// </summary>
        private void createArrays()
        {
            string src = "c:\\0\\render\\short\\";
            string trg = "c:\\0\\render\\";
            Random r = new Random();

            string[] files = Directory.GetFiles(src, "*.*", SearchOption.TopDirectoryOnly);
           
            foreach (string s in files)
            {
                loadOneToList(s);
            }
        }

        /// <summary>
        /// формат bgra
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private byte[] getBytesFromPicture(string s)
        {
            // Reads the image one pixel at a time with GetPixel, row by row from the top, and
            // writes B, G, R, A for each pixel. A 2 x 1 image therefore yields 8 bytes.
            Bitmap bmp = new Bitmap(s);
            System.Drawing.Imaging.PixelFormat pf = bmp.PixelFormat;
            byte[] pix = new byte[bmp.Width * bmp.Height * 4];

            int index = 0;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    System.Drawing.Color col = bmp.GetPixel(x, y);
                    pix[index] = col.B;
                    pix[index + 1] = col.G;
                    pix[index + 2] = col.R;
                    pix[index + 3] = col.A;
                    index += 4;

                }
            }
            return pix;
        }


        /// <summary>
        /// Passes every (x, y) inside the Image's size to setPixToArray with the same colour, using
        /// the Image width as the row length. The loop bounds compare against a double, so a width
        /// of 10.5 runs x from 0 to 10.
        /// </summary>
        public void processAllPixels(System.Windows.Media.Color co, byte[] pixels1)
        {
            for (int y = 0; y < img1.Height; y++)
            {
                for (int x = 0; x < img1.Width; x++)
                {
                    WriteableBitmapHelper.setPixToArray(pixels1, x, y, (int)img1.Width, co);
                }
            }

        }


        /// <summary>
        /// Shows one stored frame per call and then advances. With 3 frames, successive calls show
        /// 0, 1, 2, 0, and so on.
        /// </summary>
        public void paint()
        {
            if (list == null) return;
            WriteableBitmap wb = img1.Source as WriteableBitmap;

            WriteableBitmapHelper.setPixel(wb, list[currInd]);

            currInd++;
            if (currInd == list.Count) currInd = 0;
        }

        public void drawFromJpegArray(string s)
        {
            byte[] bytes = System.IO.File.ReadAllBytes(s);

            MemoryStream ms = new System.IO.MemoryStream(bytes);
        }
   
        /// <summary>
        /// The Sleep blocks the calling thread for 50 ms after each frame, so 20 frames take at
        /// least one second.
        /// </summary>
        public void paintAll()
        {

            WriteableBitmap wb = img1.Source as WriteableBitmap;
            foreach (byte[] a in list)
            {
               
                WriteableBitmapHelper.setPixel(wb, a);
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Draws the pattern starting at row 40. The row length is the Image's current width: 3 red
        /// pixels at x 0–2, 4 blue pixels at x 2–5 one row down, then black at x 6–8 on the next
        /// two rows.
        /// </summary>
        public void second()
        {
            int indent_y = 40;
            int wi = (int)img1.Width;
            int he = (int)img1.Height;
            WriteableBitmapHelper.setPixToArray(pixels, 0, indent_y, wi, System.Windows.Media.Colors.Red);
            WriteableBitmapHelper.setPixToArray(pixels, 1, indent_y, wi, System.Windows.Media.Colors.Red);
            WriteableBitmapHelper.setPixToArray(pixels, 2, indent_y, wi, System.Windows.Media.Colors.Red);

            WriteableBitmapHelper.setPixToArray(pixels, 2, indent_y + 1, wi, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 3, indent_y + 1, wi, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 4, indent_y + 1, wi, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 5, indent_y + 1, wi, System.Windows.Media.Colors.Blue);

            WriteableBitmapHelper.setPixToArray(pixels, 6, indent_y + 2, wi, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 7, indent_y + 2, wi, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 8, indent_y + 2, wi, System.Windows.Media.Colors.Black);

            WriteableBitmapHelper.setPixToArray(pixels, 6, indent_y + 3, wi, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 7, indent_y + 3, wi, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 8, indent_y + 3, wi, System.Windows.Media.Colors.Black);


            WriteableBitmap wb = img1.Source as WriteableBitmap;
            WriteableBitmapHelper.setPixel(wb, pixels);
        }


        /// <summary>
        /// Draws the same pattern as second, but from row 0 and with the constructor's w as the row
        /// length. The result goes into a new bitmap that is returned instead of assigned to the
        /// Image.
        /// </summary>
        public WriteableBitmap first()
        {
            int indent_y = 0;

            WriteableBitmap writeablBitmap = new WriteableBitmap(w, h, 96d, 96d, System.Windows.Media.PixelFormats.Bgra32, null);
            WriteableBitmapHelper.setPixToArray(pixels, 0, indent_y, w, System.Windows.Media.Colors.Red);
            WriteableBitmapHelper.setPixToArray(pixels, 1, indent_y, w, System.Windows.Media.Colors.Red);
            WriteableBitmapHelper.setPixToArray(pixels, 2, indent_y, w, System.Windows.Media.Colors.Red);

            WriteableBitmapHelper.setPixToArray(pixels, 2, indent_y + 1, w, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 3, indent_y + 1, w, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 4, indent_y + 1, w, System.Windows.Media.Colors.Blue);
            WriteableBitmapHelper.setPixToArray(pixels, 5, indent_y + 1, w, System.Windows.Media.Colors.Blue);

            WriteableBitmapHelper.setPixToArray(pixels, 6, indent_y + 2, w, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 7, indent_y + 2, w, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 8, indent_y + 2, w, System.Windows.Media.Colors.Black);

            WriteableBitmapHelper.setPixToArray(pixels, 6, indent_y + 3, w, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 7, indent_y + 3, w, System.Windows.Media.Colors.Black);
            WriteableBitmapHelper.setPixToArray(pixels, 8, indent_y + 3, w, System.Windows.Media.Colors.Black);


            WriteableBitmapHelper.setPixel(writeablBitmap, pixels);
            return writeablBitmap;
        }


    }
}
