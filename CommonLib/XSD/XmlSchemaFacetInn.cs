/*
 * Validates an INN string: after trimming, it must have 10 or 12 digits, and its check digits must
 * equal the weighted sums computed by control.
 */
namespace CommonLib.XSD
{
	/// <summary>
	/// ИНН: 10 цифр у организации (одно контрольное число), 12 у физического лица (два).
	/// </summary>
	public class XmlSchemaFacetInn : XmlSchemaFacetCustom
	{
		static readonly int[] W10 = { 2, 4, 10, 3, 5, 9, 4, 6, 8 };
		static readonly int[] W11 = { 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };
		static readonly int[] W12 = { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };

		public override string check(string value)
		{
			string s = value.Trim();
			if (!isDigits(s) || (s.Length != 10 && s.Length != 12))
				return "ИНН должен состоять из 10 цифр (организация) или 12 цифр (физическое лицо)";
			bool ok = s.Length == 10
				? control(s, W10) == digit(s, 9)
				: control(s, W11) == digit(s, 10) && control(s, W12) == digit(s, 11);
			return ok ? null : "Неверное контрольное число ИНН";
		}

		static int control(string s, int[] weights)
		{
			int sum = 0;
			for (int i = 0; i < weights.Length; i++)
				sum += digit(s, i) * weights[i];
			// A remainder of 10 gives check digit 0.
			return sum % 11 % 10;
		}
	}
}
