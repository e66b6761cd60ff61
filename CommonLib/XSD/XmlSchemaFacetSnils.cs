namespace CommonLib.XSD
{
	/// <summary>
	/// СНИЛС: 11 цифр, допускается запись "XXX-XXX-XXX YY". Контрольное число (две последние
	/// цифры) проверяется только у номеров больше 001-001-998.
	/// </summary>
	public class XmlSchemaFacetSnils : XmlSchemaFacetCustom
	{
		public override string check(string value)
		{
			string s = value.Replace("-", "").Replace(" ", "");
			if (!isDigits(s) || s.Length != 11)
				return "СНИЛС должен состоять из 11 цифр (формат XXX-XXX-XXX YY)";
			if (int.Parse(s.Substring(0, 9)) <= 1001998)
				return null;
			int sum = 0;
			for (int i = 0; i < 9; i++)
				sum += digit(s, i) * (9 - i);
			int control;
			if (sum < 100) control = sum;
			else if (sum == 100 || sum == 101) control = 0;
			else
			{
				control = sum % 101;
				if (control == 100) control = 0;
			}
			return control == int.Parse(s.Substring(9)) ? null : "Неверное контрольное число СНИЛС";
		}
	}
}
