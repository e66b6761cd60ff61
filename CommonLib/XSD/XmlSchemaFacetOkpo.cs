namespace CommonLib.XSD
{
	/// <summary>
	/// ОКПО: 8 цифр у организации, 10 у индивидуального предпринимателя, 14 у обособленного
	/// подразделения; последняя цифра - контрольное число.
	/// </summary>
	public class XmlSchemaFacetOkpo : XmlSchemaFacetCustom
	{
		public override string check(string value)
		{
			string s = value.Trim();
			if (!isDigits(s) || (s.Length != 8 && s.Length != 10 && s.Length != 14))
				return "Код ОКПО должен состоять из 8 цифр (организация), 10 цифр (индивидуальный предприниматель) или 14 цифр (обособленное подразделение)";
			// Веса 1..10 (дальше по кругу); если остаток равен 10, считаем ещё раз с весами,
			// сдвинутыми на 2 (3..10,1..), и если снова 10 - контрольное число 0.
			int rest = remainder(s, 0);
			if (rest == 10)
			{
				rest = remainder(s, 2);
				if (rest == 10) rest = 0;
			}
			return rest == digit(s, s.Length - 1) ? null : "Неверное контрольное число кода ОКПО";
		}

		static int remainder(string s, int shift)
		{
			int sum = 0;
			for (int i = 0; i < s.Length - 1; i++)
				sum += digit(s, i) * ((i + shift) % 10 + 1);
			return sum % 11;
		}
	}
}
