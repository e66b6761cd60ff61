using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace CommonLib.sps
{
	/// <summary>
	/// Reading of the CSS used by an SPS design file into a selector map:
	/// key = selector as written (".a1", "td", "#id", "td.a1"), value = its declarations
	/// as "property:value" strings in source order (property lower-cased, both parts trimmed).
	/// </summary>
	public class SpsParserGeneric
	{
		/// <summary>
		/// Text of every stylesheet the SPS document refers to (any attribute whose value ends
		/// with ".css"), in document order, so later files override earlier ones as in a browser.
		/// Relative names are taken from the folder of spsFile, the file the document was loaded
		/// from. Stylesheets that do not exist are skipped; no references give "".
		/// </summary>
		public static string getCssTextFromCssFile(XmlDocument doc, string spsFile)
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(spsFile));
			StringBuilder sb = new StringBuilder();
			foreach (XmlNode a in doc.SelectNodes("//@*"))
			{
				string v = a.Value.Trim();
				if (!v.EndsWith(".css", StringComparison.OrdinalIgnoreCase))
					continue;
				string fn = Path.Combine(dir, v);
				if (File.Exists(fn))
					sb.AppendLine(File.ReadAllText(fn));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Adds the rules of cssText to css. A rule with several selectors ("td, th {...}") is
		/// added under each of them; a selector met again gets its new declarations appended, so
		/// the last one wins for the reader. Comments and @charset/@import statements are
		/// dropped; rules inside @media blocks are read like top-level ones.
		/// </summary>
		public static void setCss1(string cssText, Dictionary<string, List<string>> css)
		{
			string text = Regex.Replace(cssText, @"/\*.*?\*/", "", RegexOptions.Singleline);
			text = Regex.Replace(text, @"@[^{};]*;", "");
			foreach (Match m in Regex.Matches(text, @"([^{}]+)\{([^{}]*)\}"))
			{
				List<string> decls = new List<string>();
				foreach (string d in m.Groups[2].Value.Split(';'))
				{
					int p = d.IndexOf(':');
					if (p <= 0)
						continue;
					decls.Add(d.Substring(0, p).Trim().ToLower() + ":" + d.Substring(p + 1).Trim());
				}
				foreach (string sel in m.Groups[1].Value.Split(','))
				{
					string key = Regex.Replace(sel.Trim(), @"\s+", " ");
					if (key.Length == 0)
						continue;
					List<string> list;
					if (!css.TryGetValue(key, out list))
					{
						list = new List<string>();
						css[key] = list;
					}
					list.AddRange(decls);
				}
			}
		}
	}
}
