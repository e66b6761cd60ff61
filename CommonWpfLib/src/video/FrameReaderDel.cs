/*
 * Callbacks for a delivered System.Drawing Bitmap frame and for progress as a value and maximum.
 */
using System.Drawing;

namespace CommonWpfLib.video
{
	public delegate void FrameReaderDel(Bitmap bmp);
	public delegate void MyDelProgr(int val, int max);
}
