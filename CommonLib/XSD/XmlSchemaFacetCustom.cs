using System.Xml.Schema;

namespace CommonLib.XSD
{
	/// <summary>
	/// Общий предок собственных (не входящих в XSD) фасеток: каждая умеет сама проверить значение.
	/// </summary>
	public abstract class XmlSchemaFacetCustom : XmlSchemaFacet
	{
		/// <summary>
		/// Возвращает текст ошибки или null, если значение допустимо.
		/// </summary>
		public abstract string check(string value);

		protected static bool isDigits(string s)
		{
			if (string.IsNullOrEmpty(s)) return false;
			foreach (char c in s)
				if (c < '0' || c > '9') return false;
			return true;
		}

		protected static int digit(string s, int i)
		{
			return s[i] - '0';
		}
	}
}
