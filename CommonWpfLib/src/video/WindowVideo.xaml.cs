/*
 * Plays a video file through the DifferentiatorBMP in differ. loadFirstFrame starts reading and
 * puts the first frame into img1 as a new WriteableBitmap. Each later frame is a Bitmap whose Tag
 * holds the rectangle it covers, and its raw bytes are copied into that region. Playback is driven
 * by CompositionTarget.Rendering: each render reads and draws one frame, updates the slider and
 * sleeps 50 ms, and reading starts over at the end. When the user moves the slider, playback seeks
 * to the nearest key frame and reads forward to the chosen frame. A separate DifferentiatorBMP
 * builds a video from a folder of PNG files on a background thread and reports progress to pb1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Drawing;
using System.Windows.Threading;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using CommonWpfLib.utils;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

namespace CommonWpfLib.video
{
    /// <summary>
    /// Логика взаимодействия для WindowVideo.xaml
    /// </summary>
    public partial class WindowVideo : System.Windows.Window
    {
        /// <summary>
        /// Set by the constructor. When it is true, Window_Loaded starts playback at once.
        /// </summary>
        private bool autostart = false;
        DifferentiatorBMP differ = new DifferentiatorBMP();
        /// <summary>
        /// The same path is read by playback and written by video creation.
        /// </summary>
        string videoFile = "c:\\0\\video2.dat";

        /// <summary>
        /// draw() advances this before indexing, so the first call shows list[1]. With 3 bitmaps,
        /// calls show 1, 2, 0, and so on.
        /// </summary>
        int curr = 0;
        List<Bitmap> list;
        /// <summary>
        /// Reset on load and on each restart from the beginning, so tbTime shows time within the
        /// current pass.
        /// </summary>
        DateTime dtStart; //время запуска проигрывания

        private string folderWithPics = "d:\\svn\\TaxServerRegion\\Tools\\screen_capture\\screen_capture\\bin\\Debug\\capture\\";
        DifferentiatorBMP differ1; // копия с ссылкой на прогресс
        /// <summary>
        /// True only while btnNext_Click sets the slider, so slider1_ValueChanged does not treat
        /// that change as a user seek.
        /// </summary>
        bool auto = false;

        #region constructors
        public WindowVideo()
        {
            InitializeComponent();

            autostart = false;
            init();
        }

        /// <summary>
        /// Passing true makes the window begin playing as soon as it has loaded.
        /// </summary>
        public WindowVideo(bool autostart1)
        {
            InitializeComponent();
            autostart = autostart1;
            init();
        }

        private void init()
        {
            tbPicsSource.Text = folderWithPics;
            CommonHelper.SetAlmostFullscreenWindowSize(this);
        }
        #endregion

        #region tests
        /// <summary>
        /// Sets img1's Width and Height to the image's pixel size, so it is laid out at one unit
        /// per pixel.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bmp = new BitmapImage();
            bmp.BeginInit();
            bmp.UriSource = new Uri(@"c:\0\render\1\000.png");
            bmp.EndInit();

            int w = bmp.PixelWidth;
            double img1Width = img1.Width;

            img1.Width = bmp.PixelWidth;
            img1.Height = bmp.PixelHeight;
            img1.Source = bmp;
        }
        #endregion

        #region анимация
        /// <summary>
        /// Round-trips through PNG encoding in a memory stream, then wraps the decoded frame in a
        /// WriteableBitmap so later draw calls can write into it. OnLoad reads all pixels before
        /// the stream is disposed. Any failure, including a decoder with other than exactly one
        /// frame, returns null. A null bitmap throws ArgumentNullException.
        /// </summary>
        public BitmapSource CreateBitmapSourceFromBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
                throw new ArgumentNullException("bitmap");
            using (var stream = new MemoryStream())
            {
                try
                {
                    bitmap.Save(stream, ImageFormat.Png);
                    // Save leaves the stream at its end, so the stream must be rewound before
                    // decoding.
                    stream.Seek(0, SeekOrigin.Begin);

                    var bitmapDecoder = BitmapDecoder.Create(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    var result = bitmapDecoder.Frames.Single();
                    string resultName = result.GetType().Name;
                    WriteableBitmap wb = new WriteableBitmap(result);
                    return wb;
                  
                }
                catch(Exception ee)
                {
                    return null;
                }
            }
        }
        #endregion

        #region 2
        private void f1()
        {
            System.Windows.Media.PixelFormat PF = PixelFormats.Bgr32;
            int wi = 200;
            int he = 200;

            // For Bgr32 at width 200: stride = (200*32+7)/8 = 800, byteCount = 200*4 = 800, and
            // the buffer is 800*200 = 160000 bytes. byteCount is passed as the stride, which
            // matches for 32 bits per pixel.
            int stride = (wi * PF.BitsPerPixel + 7) / 8;
            int byteCount = wi * (PF.BitsPerPixel / 8);
            byte[] pixels1 = new byte[byteCount * he];

            Random rnd = new Random();
            rnd.NextBytes(pixels1);

            BitmapSource wb = BitmapSource.Create(wi, he, 96, 96, PF, null, pixels1, byteCount);
            img1.Width = wi; img1.Height = he;
            img1.Source = wb;

        }


        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            f1();
        }


        /// <summary>
        /// Shows the first photo as a WriteableBitmap, then writes the second photo's pixels into
        /// it with their top-left corner at (20, 20). WritePixels needs that offset rectangle to
        /// fit within wbb.
        /// </summary>
        private void btnBmp2Writeble_Click(object sender, RoutedEventArgs e)
        {
            Bitmap bmp = new Bitmap("c:\\0\\photo1.jpg");
            BitmapSource bs = CreateBitmapSourceFromBitmap(bmp);
            img1.Source = bs;

            WriteableBitmap wbb = img1.Source as WriteableBitmap;
            // Bytes per pixel of the decoded format, for example 4 for 32-bit or 3 for 24-bit.
            int bpp = wbb.Format.BitsPerPixel / 8;

            Bitmap bmp2 = new Bitmap("c:\\0\\photo2.jpg");
            System.Drawing.Rectangle rec = new System.Drawing.Rectangle(20, 20, bmp2.Width, bmp2.Height);
            byte[] pixels1 = getArrayFromBitmap(bmp2, rec, bpp);
            wbb.WritePixels(new Int32Rect(20, 20, bmp2.Width, bmp2.Height), pixels1, bmp2.Width * bpp, 0);

        }
        /// <summary>
        /// Only the rectangle's Width and Height are used; pixels are read from b1 starting at (0,
        /// 0). Each bpp1-byte slot gets B, G, R. With bpp1 = 4, the fourth byte keeps the array's
        /// initial 0.
        /// </summary>
        public byte[] getArrayFromBitmap(Bitmap b1, System.Drawing.Rectangle rec1, int bpp1)
        {
            byte[] pix = new byte[rec1.Width * rec1.Height * bpp1];
            int index = 0;
            for (int y = 0; y < rec1.Height; y++)
            {
                for (int x = 0; x < rec1.Width; x++)
                {
                    System.Drawing.Color col = b1.GetPixel(x, y);
                    pix[index] = col.B;
                    pix[index + 1] = col.G;
                    pix[index + 2] = col.R;
                    index += bpp1;

                }
            }
            return pix;
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            draw();
        }

        /// <summary>
        /// Steps to the next stored bitmap, wrapping to index 0 after the last one, and draws it.
        /// </summary>
        private void draw()
        {
            curr++;
            if (curr == list.Count) curr = 0;

            Bitmap differenceBitmap = list[curr];
            draw(differenceBitmap);
        }

        /// <summary>
        /// Draws into img1's current source, so loadFirstFrame or another WriteableBitmap
        /// assignment must come first.
        /// </summary>
        private void draw(Bitmap bmp)
        {
            WriteableBitmap wb = img1.Source as WriteableBitmap;
            draw(bmp, wb);
        }

        private void draw(Bitmap bmp, WriteableBitmap wb)
        {
            // The frame's Tag must hold a Rectangle giving where the frame goes in wb; otherwise
            // this cast throws.
            System.Drawing.Rectangle rectDest = (System.Drawing.Rectangle)bmp.Tag;
            // Lock Bitmap and get pointer
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            tb1.Text = bmp.PixelFormat.ToString();
            IntPtr ptr = bmpData.Scan0;
            // Copies whole locked rows, including stride padding. For example, a stride of 400 and
            // a height of 30 give 12000 bytes.
            int bytes = Math.Abs(bmpData.Stride) * bmp.Height;
            byte[] rgbValues = new byte[bytes];
            Marshal.Copy(ptr, rgbValues, 0, bytes);

            bmp.UnlockBits(bmpData);
            // bmpData.Stride is a value recorded at lock time, so it can still be read after
            // UnlockBits. It tells WritePixels the row length in rgbValues.
            wb.WritePixels(new Int32Rect(rectDest.X, rectDest.Y, rectDest.Width, rectDest.Height), rgbValues, bmpData.Stride, 0);
        }
     
        #endregion

        private void pause()
        {

        }

        /// <summary>
        /// загружается первый кадр
        /// </summary>
        private void loadFirstFrame()
        {
            // Playing restarts, so elapsed time counts from here.
            dtStart = DateTime.Now;
            lbl1.Content = videoFile + ", " + CommonLib.FileUtils.verboseFileSize(videoFile);
            differ.startRead(videoFile);

            lblMaxPos.Content = differ.Filesize.ToString();

            FrameExt f = differ.readOneFrame();
            // A new WriteableBitmap replaces img1's source, sized to the first frame. Later frames
            // are drawn into their rectangles over this one.
            BitmapSource bs = CreateBitmapSourceFromBitmap(f.bitmap);
            img1.Width = f.bitmap.Width;
            img1.Height = f.bitmap.Height;
            img1.Source = bs;
        }

        /// <summary>
        /// Toggles playback. While playing, it unhooks the render handler and pauses. While paused,
        /// it clears the pause. When not yet reading, it loads the first frame. The last two cases
        /// both re-hook the handler. A new EventHandler for the same method removes the existing
        /// one, because delegates with the same target and method compare equal.
        /// </summary>
        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            if (differ.IsReading && differ.isPaused==false )
            {
                //пауза
                CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
                differ.isPaused = true;
            }
            else //продолжить воспроизведение
            {
                if (differ.isPaused)
                {
                    //проигрывание по паузу продолжается см. CompositionTarget.Rendering
                    differ.isPaused = false;
                }
                else
                {
                    loadFirstFrame();
                }
                
                //запускается проигрывание видео
                CompositionTarget.Rendering += new EventHandler(CompositionTarget_Rendering);
            }
        }

        /// <summary>
        /// состоялся вывод кадра
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            tbTime.Text = (DateTime.Now - dtStart).ToString("hh\\:mm\\:ss");
            // Each render pass advances one frame. The 50 ms Sleep runs on the UI thread, which
            // limits playback to at most about 20 frames per second.
            btnNext_Click(null, null);
            System.Threading.Thread.Sleep(50);
        }


        /// <summary>
        /// Reads and draws the next frame, then moves the slider to differ.FrameCurrent.
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {

            FrameExt f = differ.readOneFrame();
            if (f == null) //чтение конечно, начинаем сначала
            {
                // At the end, reading goes back to the start, the clock is reset and the first
                // frame of the new pass is drawn. The slider is not updated on this path.
                differ.reward();
                dtStart = DateTime.Now;
                f = differ.readOneFrame();
                if (f != null)
                    draw(f.bitmap);
                return;
            }
            
            // A frame with a null bitmap is not drawn, but it still updates the slider.
            if (f.bitmap != null)
            {
                draw(f.bitmap);
            }
            auto=true;
            // The slider's top value is the last frame index: 250 frames give a range of 0 to 249.
            slider1.Maximum = differ.FramesCount-1;
            slider1.Value=differ.FrameCurrent;
            auto = false;
        }

        // The event happens when the window is closing
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unhooks the render handler before endRead, so no further render pass reads from the
            // closed reader.
            if (differ.IsReading && differ.isPaused == false)
            {
                //пауза
                CompositionTarget.Rendering -= new EventHandler(CompositionTarget_Rendering);
                differ.isPaused = true;
            }
            differ.endRead();
        }
        #region create video

        private XmlDocument getProjectDoc()
        {
            XmlDocument doc = new XmlDocument();
            // A fixed project document with one frame element (id 10) and an empty rect, which is
            // passed to createVideo.
            string s = "<root>\r\n<frame id=\"10\">\r\n    <rect />\r\n</frame>\r\n</root>";
            doc.LoadXml(s);
            return doc;
        }

        /// <summary>
        /// Can be called from the worker thread. BeginInvoke queues the update on pb1's dispatcher
        /// without making the caller wait.
        /// </summary>
        private void showProgr(int v, int m)
        {
            pb1.Dispatcher.BeginInvoke(new ThreadStart(() =>
            {
                pb1.Maximum = m;
                pb1.Value = v;

                System.Windows.Forms.Application.DoEvents();
            }));
        }
     

        /// <summary>
        /// возвращает null если кнопка отменить нажата
        /// </summary>
        /// <returns></returns>
        private string getFolderWithPics()
        {
            // Used as the dialog's starting folder. If it exists, its path is also added to the
            // description.
            string defaultFolder = @"d:\svn\TaxServerRegion\Tools\screen_capture\screen_capture\bin\Debug\capture\";
            System.Windows.Forms.FolderBrowserDialog FBD;
            FBD = new System.Windows.Forms.FolderBrowserDialog();

            FBD.SelectedPath = defaultFolder;
            FBD.Description = "Выберите папку с картинками";
            if (Directory.Exists(defaultFolder))
            {
                FBD.Description = FBD.Description + "\r\n" + defaultFolder;
            }
          
            if (FBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return FBD.SelectedPath;
            }
            // Returned for Cancel and for any result other than OK.
            return null;
        }

        /// <summary>
        /// создается видео
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateVideo_Click(object sender, RoutedEventArgs e)
        {
            string s;
            try
            {
                // The field is overwritten even when the user cancels.
                folderWithPics = getFolderWithPics();
                if (folderWithPics == null) return;

                // A new instance is created for each build, so the progress handler and mustStop
                // belong only to this run.
                differ1 = new DifferentiatorBMP();
                differ1.progr += new MyDelProgr((v,m) => { showProgr(v, m); });

               
                s = "*.png";
                // Only *.png files in the top level of the folder are used, in the order
                // Directory.GetFiles returns them.
                string[] srr = Directory.GetFiles(folderWithPics, s, SearchOption.TopDirectoryOnly);

                if (srr.Length == 0)
                {
                    System.Windows.MessageBox.Show(string.Format("в папке нет нужных файлов ({0})", s));
                    return;
                }

                XmlDocument doc = getProjectDoc();

                // A background thread keeps the UI responsive and does not keep the process alive
                // if the window closes.
                new Thread(() =>
                {
                    try
                    {
                    string s1 = differ1.createVideo(videoFile, srr, doc);
                    showProgr(0, 100);//пустым чтобы спрятать бар с заголовком
                    // A null result from createVideo is reported as a stop by the user.
                    if (s1 == null) s1 = "Прервано пользователем";
                    System.Windows.MessageBox.Show("готово. " + s1);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.MessageBox.Show(ex.ToString());
                    }
                }) { IsBackground = true }.Start();

            }
            catch (Exception ee)
            {
                System.Windows.MessageBox.Show(ee.ToString());
                return;
            }
        }
        #endregion

        #region create frames

        private void btnCreatePics_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // int.Parse throws on non-numeric text in tbPicsCount; the catch below shows the
                // error.
                differ.createPicsExt("c:\\0\\render\\screen1.png", "c:\\0\\render\\screen2.png", "c:\\0\\render\\1\\", int.Parse(tbPicsCount.Text));
                System.Windows.MessageBox.Show("готово");
            }
            catch(Exception ee)
            {
                System.Windows.MessageBox.Show(ee.ToString());
            }
        }
        #endregion



        #region jump

        private void btnJump_Click(object sender, RoutedEventArgs e)
        {
            long pos2Jump = long.Parse(tbPos2Jump.Text);
        }


        /// <summary>
        /// Positions the reader at the key frame nearest pos11, then reads forward and draws each
        /// frame, so every later frame's rectangle is painted over the image. It stops at frame
        /// number fr or at the end of the file.
        /// </summary>
        private void jump(long pos11, int fr)
        {
            //остановка чтения идет в differ.endRead внутри функции
            differ.setPositionOnNearestKeyFrame(pos11);
            long pos = differ.getPosition();
            while (true)
            {
                FrameExt f = differ.readOneFrame();
                if (f == null) return;

                if (f.bitmap != null)
                {
                    draw(f.bitmap);
                }


                long pos1 = differ.getPosition();
                if (f.frameNumber == fr) return;
            }
        }

        /// <summary>
        /// Only user changes seek. A frame number is turned into an estimated byte position, and
        /// any exception is shown in a message box.
        /// </summary>
        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (auto)
            {
            }
            else
            {
                try
                {
                    int i = (int)slider1.Value;
                    long pos = differ.getAveragePosByFrameNumber(i);

                    jump(pos, i);
                }
                catch (Exception ee)
                {
                    System.Windows.MessageBox.Show(ee.ToString());
                }
            }
        }



        #endregion

        private void btnGoToBegin_Click(object sender, RoutedEventArgs e)
        {
            // Setting the value raises ValueChanged and so seeks to frame 0, but only if the
            // slider was not already at 0.
            slider1.Value = 0;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Called with null arguments, since btnPlay_Click does not use them.
            if (autostart) btnPlay_Click(null, null);
        }

        private void btnStopCreating_Click(object sender, RoutedEventArgs e)
        {
            // Sets the flag on differ1, the instance that builds the video.
            if (differ1 != null) differ1.mustStop = true;
        }

        /// <summary>
        /// Single-steps: the first press loads the first frame, and each later press shows the next
        /// one, whether or not playback is paused.
        /// </summary>
        private void btnPlayFrame_Click(object sender, RoutedEventArgs e)
        {
            if (differ.IsReading)
            {
                btnNext_Click(null, null);
            }
            else
            {
                loadFirstFrame();
            }
        }



    }
}
