using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace WpfFormsLib.uc
{
	/// <summary>
	/// List of reference lines ("код-значение") to pick one from, and the parsing of such lines.
	/// A reference is kept as one text whose lines are separated by CR/LF.
	/// </summary>
	public class PanelReference : UserControl
	{
		/// <summary>
		/// Characters trimmed, with spaces, from the code and the value of a reference line.
		/// </summary>
		public static string toTrim = "-";

		ListBox lb = new ListBox();
		string[] lines;

		public new event Action<int> MouseDoubleClick;
		public event Action<string> OnRowClick;

		public PanelReference(string[] lines1)
		{
			lines = lines1 ?? new string[0];
			foreach (var s in lines) lb.Items.Add(s);
			lb.SelectionChanged += (s, e) => { if (OnRowClick != null) OnRowClick(getRes()); };
			lb.MouseDoubleClick += (s, e) => { if (MouseDoubleClick != null && lb.SelectedIndex >= 0) MouseDoubleClick(lb.SelectedIndex); };
			Content = lb;
		}

		/// <summary>
		/// Code and value of the chosen line, or null when nothing is chosen.
		/// </summary>
		public string[] getAllVAl()
		{
			if (lb.SelectedIndex < 0) return null;
			string key, value;
			getValuesOfOneRefString(lines[lb.SelectedIndex], out key, out value);
			return new string[] { key, value };
		}

		/// <summary>
		/// Code of the chosen line, or null when nothing is chosen.
		/// </summary>
		public string getRes()
		{
			var arr = getAllVAl();
			return arr == null ? null : arr[0];
		}

		/// <summary>
		/// Lines of the reference with this name among the form's and the program's references;
		/// null when there is no such reference.
		/// </summary>
		public static string[] getLinesByRefName(string refName)
		{
			if (refName == null || engineLib.mapRefsLocal == null || !engineLib.mapRefsLocal.ContainsKey(refName))
				return null;
			return getLinesFromOneStringRef(engineLib.mapRefsLocal[refName]);
		}

		/// <summary>
		/// Non-empty lines of a reference text; null for no text.
		/// </summary>
		public static string[] getLinesFromOneStringRef(string refText)
		{
			if (refText == null) return null;
			var res = new List<string>();
			foreach (var s in refText.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
				if (!string.IsNullOrWhiteSpace(s)) res.Add(s.Trim());
			return res.ToArray();
		}

		/// <summary>
		/// Splits "код-значение" or "код – значение" at the first hyphen or en dash. Without one the
		/// whole line is the code, the value is empty and false is returned.
		/// </summary>
		public static bool getValuesOfOneRefString(string line, out string key, out string value)
		{
			int i = line.IndexOfAny(new char[] { '-', '–' });
			if (i < 0)
			{
				key = line.Trim(); value = "";
				return false;
			}
			char[] trim = (" " + toTrim).ToCharArray();
			key = line.Substring(0, i).Trim(trim);
			value = line.Substring(i + 1).Trim(trim);
			return true;
		}

		public static string getFirstValue(string line)
		{
			string key, value;
			getValuesOfOneRefString(line, out key, out value);
			return key;
		}

		public static List<string> getFirstValues(string[] lines)
		{
			var res = new List<string>();
			foreach (var s in lines) res.Add(getFirstValue(s));
			return res;
		}

		/// <summary>
		/// Code to value; a repeated code keeps its first value.
		/// </summary>
		public static Dictionary<string, string> getMapFromRefArray(string[] lines)
		{
			var res = new Dictionary<string, string>();
			if (lines == null) return res;
			foreach (var s in lines)
			{
				string key, value;
				getValuesOfOneRefString(s, out key, out value);
				if (!res.ContainsKey(key)) res.Add(key, value);
			}
			return res;
		}

		public static Dictionary<string, string> getMapFromRefName(string refName)
		{
			return getMapFromRefArray(getLinesByRefName(refName));
		}
	}
}
