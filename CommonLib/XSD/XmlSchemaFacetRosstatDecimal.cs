using System.Globalization;

namespace CommonLib.XSD
{
	/// <summary>
	/// Число в формате Росстата. Value фасетки - "всегоЗнаков.знаковПослеЗапятой" (например "15.3",
	/// собирается из totalDigits и fractionDigits): в целой части не более всегоЗнаков минус
	/// знаковПослеЗапятой цифр, в дробной не более знаковПослеЗапятой. Допускаются знак "-" и
	/// разделитель "," или "." (в т.ч. "5," и ",5" - при выгрузке они приводятся к "5.0" и "0.5").
	/// </summary>
	public class XmlSchemaFacetRosstatDecimal : XmlSchemaFacetCustom
	{
		public override string check(string value)
		{
			string[] format = (Value ?? "").Split('.');
			int total = int.Parse(format[0], CultureInfo.InvariantCulture);
			int fraction = format.Length > 1 && format[1].Trim().Length > 0 ? int.Parse(format[1], CultureInfo.InvariantCulture) : 0;

			string s = value.Trim();
			if (s.StartsWith("-")) s = s.Substring(1);
			string[] parts = s.Split(',', '.');
			string intPart = parts[0].TrimStart('0');
			string fracPart = parts.Length == 2 ? parts[1].TrimEnd('0') : "";
			bool isNumber = parts.Length <= 2 && parts[0].Length + (parts.Length == 2 ? parts[1].Length : 0) > 0
				&& (parts[0].Length == 0 || isDigits(parts[0]))
				&& (parts.Length == 1 || parts[1].Length == 0 || isDigits(parts[1]));
			if (!isNumber)
				return "Значение должно быть числом";
			if (intPart.Length > total - fraction || fracPart.Length > fraction)
			{
				if (fraction == 0)
					return string.Format("Значение должно быть целым числом не более чем из {0} цифр", total);
				return string.Format("Число должно содержать не более {0} цифр в целой части и не более {1} после запятой", total - fraction, fraction);
			}
			return null;
		}
	}
}
