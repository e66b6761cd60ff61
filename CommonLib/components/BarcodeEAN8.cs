using System;
using System.Drawing;
using System.Linq;
using System.Text;

namespace CommonLib.components
{
	/// <summary>
	/// EAN-8 barcode: 7 data digits and a check digit. The pattern is 67 modules:
	/// guard 101, four left digits in L-code, centre guard 01010, four right digits in
	/// R-code, guard 101.
	/// </summary>
	public class BarcodeEAN8
	{
		private static readonly string[] L = {
			"0001101", "0011001", "0010011", "0111101", "0100011",
			"0110001", "0101111", "0111011", "0110111", "0001011" };

		private const int MODULE = 2;
		private const int QUIET = 7;
		private const int HEIGHT = 60;

		/// <summary>
		/// Module pattern of the code, one character per module: '1' black, '0' white.
		/// 7 digits get their check digit appended; 8 digits (a page code with its own last digit) are drawn as given.
		/// </summary>
		public string EncodeBarcode(string code)
		{
			string digits = getDigits(code);
			StringBuilder sb = new StringBuilder("101");
			for (int i = 0; i < 4; i++)
				sb.Append(L[digits[i] - '0']);
			sb.Append("01010");
			for (int i = 4; i < 8; i++)
				foreach (char ch in L[digits[i] - '0'])
					sb.Append(ch == '1' ? '0' : '1');
			sb.Append("101");
			return sb.ToString();
		}

		/// <summary>
		/// Black-on-white picture of the pattern, MODULE pixels per module, with a quiet zone
		/// of 7 modules on each side.
		/// </summary>
		public Bitmap Encode(string code)
		{
			string s = EncodeBarcode(code);
			Bitmap bmp = new Bitmap((s.Length + 2 * QUIET) * MODULE, HEIGHT);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				for (int i = 0; i < s.Length; i++)
					if (s[i] == '1')
						g.FillRectangle(Brushes.Black, (QUIET + i) * MODULE, 0, MODULE, HEIGHT);
			}
			return bmp;
		}

		/// <summary>
		/// Check digit of 7 data digits: weights 3,1,3,1,3,1,3 from the left, then the amount
		/// up to the next multiple of 10.
		/// </summary>
		internal static char checkDigit(string seven)
		{
			int sum = 0;
			for (int i = 0; i < 7; i++)
				sum += (seven[i] - '0') * (i % 2 == 0 ? 3 : 1);
			return (char)('0' + (10 - sum % 10) % 10);
		}

		private static string getDigits(string code)
		{
			string s = (code ?? "").Trim();
			if ((s.Length != 7 && s.Length != 8) || s.Any(ch => ch < '0' || ch > '9'))
				throw new ArgumentException("Код EAN-8 должен состоять из 7 или 8 цифр: \"" + code + "\"");
			if (s.Length == 7)
				return s + checkDigit(s);
			return s;
		}
	}
}
