/*
 * Encodes a GDI+ bitmap as JPEG bytes in memory through the installed JPEG encoder, with quality
 * as the single encoder parameter.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace CommonLib.util
{
    public static class Gdi
    {
        /// <summary>
        /// Картинка в формате JPEG с качеством quality (0-100).
        /// </summary>
        public static byte[] getJpegBytesFromBitmap(Bitmap bmp, int quality)
        {
            // First throws if no installed encoder has the JPEG format id.
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            using (EncoderParameters pars = new EncoderParameters(1))
            using (MemoryStream ms = new MemoryStream())
            {
                // The long cast selects the long-valued parameter constructor.
                pars.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                bmp.Save(ms, codec, pars);
                return ms.ToArray();
            }
        }
    }
}
