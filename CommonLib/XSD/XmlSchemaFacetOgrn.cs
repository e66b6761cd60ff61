namespace CommonLib.XSD
{
	/// <summary>
	/// ОГРН (13 цифр) или ОГРНИП (15 цифр): последняя цифра - остаток от деления числа из
	/// остальных цифр на 11 (для ОГРНИП на 13), взятый по модулю 10.
	/// </summary>
	public class XmlSchemaFacetOgrn : XmlSchemaFacetCustom
	{
		public override string check(string value)
		{
			string s = value.Trim();
			if (!isDigits(s) || (s.Length != 13 && s.Length != 15))
				return "ОГРН должен состоять из 13 цифр, ОГРНИП - из 15 цифр";
			long number = long.Parse(s.Substring(0, s.Length - 1));
			int divisor = s.Length == 13 ? 11 : 13;
			if (number % divisor % 10 != digit(s, s.Length - 1))
				return s.Length == 13 ? "Неверное контрольное число ОГРН" : "Неверное контрольное число ОГРНИП";
			return null;
		}
	}
}
