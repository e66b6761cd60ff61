using System.Collections.Generic;
using System.Text;

namespace CommonLib.util
{
	/// <summary>
	/// Reading of a certificate distinguished name as given by X509Certificate2.Subject/Issuer,
	/// e.g. CN=Иванов Иван, O="ООО ""Ромашка"", филиал", SN=Иванов, G=Иван Петрович, C=RU.
	/// </summary>
	public static class ASN1Parser
	{
		/// <summary>
		/// Attribute type -> value. Parts are separated by ',', ';' or '+' outside quotes. A
		/// quoted value keeps its separators, and a doubled quote inside it is one quote;
		/// a backslash takes the next character literally (RFC 4514 style). Types are
		/// upper-cased and trimmed, values trimmed. When a type occurs twice the first one is kept
		/// (Subject lists the most specific part first).
		/// </summary>
		public static Dictionary<string, string> parse(string s)
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			StringBuilder part = new StringBuilder();
			string key = null;
			bool quoted = false;
			for (int i = 0; i <= s.Length; i++)
			{
				char ch = i < s.Length ? s[i] : ',';
				if (ch == '\\' && i + 1 < s.Length)
					part.Append(s[++i]);
				else if (ch == '"')
				{
					if (quoted && i + 1 < s.Length && s[i + 1] == '"')
						part.Append(s[++i]);
					else
						quoted = !quoted;
				}
				else if (quoted)
					part.Append(ch);
				else if (ch == '=' && key == null)
				{
					key = part.ToString().Trim().ToUpper();
					part.Clear();
				}
				else if (ch == ',' || ch == ';' || ch == '+')
				{
					if (key != null && key.Length > 0 && !map.ContainsKey(key))
						map[key] = part.ToString().Trim();
					key = null;
					part.Clear();
				}
				else
					part.Append(ch);
			}
			return map;
		}

		/// <summary>
		/// Name of the certificate owner: surname and given names (SN + G) when both are present,
		/// as in personal certificates, otherwise CN, otherwise the organisation O; "" if none.
		/// </summary>
		public static string getName(Dictionary<string, string> parsed)
		{
			string sn, g, v;
			if (parsed.TryGetValue("SN", out sn) && parsed.TryGetValue("G", out g) && sn != "" && g != "")
				return sn + " " + g;
			if (parsed.TryGetValue("CN", out v) && v != "")
				return v;
			if (parsed.TryGetValue("O", out v))
				return v;
			return "";
		}
	}
}
