/*
 * A user control that shows an image in colour while enabled and a faded grey copy of it while
 * disabled. The image constructor loads the bitmap through CommonHelper, shows it in img1,
 * converts it to a System.Drawing bitmap, greys that bitmap in place with createGray, and converts
 * the result back into imgGray. IsEnable1 then switches which of the two images is visible.
 */
namespace CommonWpfLib.components { 
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using CommonWpfLib.utils;
    using System.Drawing.Imaging;
    using CommonWpfLib;

    /// <summary>
    /// Gridgray.xaml 的交互逻辑
    /// </summary>
    public partial class GridGray : UserControl
    {
        public GridGray()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Backing flag for IsEnable1. The image constructor sets it to true; the parameterless
        /// constructor leaves it at the default false.
        /// </summary>
        private Boolean en;

        /// <summary>
        /// 使用传入的图片uri,以及额外参考的一个类,构造一个灰色图像.额外的图片必须以Build Action:ApplicationDefinition或ContentWithTargetPath方式加入程序.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="tp1"></param>
        public GridGray(string s, System.Type tp1)
            : this()
        {
            //使用传入的图片uri,以及额外参考的一个类,构造一个灰色图像.额外的图片必须以Build Action:ApplicationDefinition或ContentWithTargetPath方式加入程序.
            en = true;
            BitmapImage b1 = CommonHelper.getBitmapImage(s, tp1);
            this.img1.Source = b1;
            System.Drawing.Bitmap bm = CommonHelper.GetBitmapFromBitmapSource(b1);
            // createGray overwrites bm itself, so imgGray is built from bm after this call, while
            // img1 keeps the original b1.
            createGray(bm);
            BitmapSource bs = CommonHelper.CreateBitmapSourceFromBitmap(bm);
            this.imgGray.Source = bs;
            // The grey copy is drawn at 30% opacity and stays hidden until IsEnable1 is set to
            // false.
            this.imgGray.Opacity = 0.3d;
            this.imgGray.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// 本控件是否可用
        /// </summary>
        public Boolean IsEnable1
        {
            get { return this.en; }
            set { 
                this.en = value;
                // Exactly one of the two images is visible after each assignment.
                if (en) { 
                    this.imgGray.Visibility = Visibility.Hidden;
                    this.img1.Visibility = Visibility.Visible;
                }else {
                    this.imgGray.Visibility = Visibility.Visible;
                    this.img1.Visibility = Visibility.Hidden;
                }
            }
        }
        /// <summary>
        /// 创建灰色图像
        /// </summary>
        private void createGray(System.Drawing.Bitmap bmp)
        {
            ImageAttributes imageAttributes = new ImageAttributes();
            //声明颜色矩阵对象
            ColorMatrix clrMatrix=new ColorMatrix();
            //座标矩阵,此一为固定用法
            //第四行第四列为1构成对角阵
            clrMatrix.Matrix00 = 1f/3f;
            clrMatrix.Matrix01= 1f/3f;
            clrMatrix.Matrix02= 1f/3f;  
    
            clrMatrix.Matrix10= 1f/3f;
            clrMatrix.Matrix11= 1f/3f;
            clrMatrix.Matrix12= 1f/3f;
    
            clrMatrix.Matrix20= 1f/3f;
            clrMatrix.Matrix21= 1f/3f;
            clrMatrix.Matrix22= 1f/3f;   
           
            imageAttributes.SetColorMatrix(clrMatrix);
            // Draws the bitmap onto itself through the matrix, replacing its pixels.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.DrawImage(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height),
            0, 0, bmp.Width,bmp.Height, System.Drawing.GraphicsUnit.Pixel,imageAttributes);
            g.Flush();
        } 
    }
}
