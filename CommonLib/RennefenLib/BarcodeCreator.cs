using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using CommonLib.components;

namespace RennefenLib.util
{
	/// <summary>
	/// Supplies the barcode pictures a printable HTML page refers to. A print template marks a
	/// barcode as an image named after its code, e.g. &lt;img src="02010017.png"/&gt; or
	/// src="bc/1234567.gif" (7 or 8 digits, relative to the page); the EAN-8 picture of that
	/// code is written there when the file does not exist yet.
	/// </summary>
	public class BarcodeCreator
	{
		private string htmlFile;

		public BarcodeCreator(string htmlFile)
		{
			this.htmlFile = htmlFile;
		}

		/// <summary>
		/// Writes the missing barcode pictures and returns their full paths (List&lt;string&gt;),
		/// empty when the page asks for none.
		/// </summary>
		public object generate()
		{
			string html = File.ReadAllText(htmlFile);
			string dir = Path.GetDirectoryName(Path.GetFullPath(htmlFile));
			List<string> written = new List<string>();
			BarcodeEAN8 enc = new BarcodeEAN8();
			Regex img = new Regex(@"<img\b[^>]*?\bsrc\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase);
			Regex name = new Regex(@"^(?:[^:?#]*[\\/])?(\d{7,8})\.(png|gif|bmp|jpe?g)$", RegexOptions.IgnoreCase);
			foreach (Match m in img.Matches(html))
			{
				string src = m.Groups[1].Value;
				Match n = name.Match(src);
				if (!n.Success)
					continue;
				string fn = Path.GetFullPath(Path.Combine(dir, src));
				if (File.Exists(fn))
					continue;
				Directory.CreateDirectory(Path.GetDirectoryName(fn));
				using (Bitmap bmp = enc.Encode(n.Groups[1].Value))
					bmp.Save(fn, getFormat(n.Groups[2].Value.ToLower()));
				written.Add(fn);
			}
			return written;
		}

		private static ImageFormat getFormat(string ext)
		{
			switch (ext)
			{
				case "gif": return ImageFormat.Gif;
				case "bmp": return ImageFormat.Bmp;
				case "png": return ImageFormat.Png;
				default: return ImageFormat.Jpeg;
			}
		}
	}
}
