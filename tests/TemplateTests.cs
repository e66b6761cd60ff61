using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using CommonLib.util;
using RennefenLib.util;
using WpfFormsLib.classes;
using WpfFormsLib.classes.editor;
using Xunit;

/// <summary>
/// The forms' data files as the program finds them in its folder: the layout template of each active
/// catalogue entry against the engine's rules and against what the form's code looks up
/// (tests/data/forms/&lt;filename&gt;.txt), and its print template run on an XML of the shape the form
/// exports (tests/data/forms/&lt;filename&gt;.xml). WPF does not load here, so the templates are read as
/// data.
/// </summary>
public class TemplateTests
{
	static readonly string root = findRoot();
	static readonly string program = Path.Combine(root, "BellaBex", "bin", "Debug", "net48");

	static string findRoot()
	{
		string d = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(d, "Reports.sln"))) d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
		return d;
	}

	static string data(string name) { return Path.Combine(root, "tests", "data", "forms", name); }

	/// <summary>Active catalogue entries: filename and the forms subfolder of their direction (DirRS.getSubFolderOfForms).</summary>
	public static IEnumerable<object[]> Forms()
	{
		var doc = new XmlDocument();
		doc.Load(Path.Combine(root, "BellaBex", "CU", "ref.xml"));
		foreach (XmlElement n in doc.SelectNodes("ref/*/item[@active='true']"))
			yield return new object[] { n.GetAttribute("filename"), n.ParentNode.Name == "DirRS" ? "rs" : "" };
	}

	// Element names the loader resolves to IFake types (classes/fake: the types implementing IFake;
	// ComboBoxFake is skipped by GridSplittered2.initFromXml), and the panels of a cell.
	static readonly string[] fakes = { "GridSplittered2", "GridPfr", "GridBuhOtch", "TextBoxFake", "RefBoxFake", "DateTimeFake", "TextBlockFake", "BarcodeFake", "HelperFake", "ComboBoxFake" };
	static readonly string[] grids = { "GridSplittered2", "GridPfr", "GridBuhOtch" };
	static readonly string[] panels = { "WrapPanel", "StackPanel", "Grid" };
	static readonly string[] flags = { "Required", "Pass", "Excluded", "IsExcludable", "PassHalf", "IsClonable", "IsSelectable", "IsDeletable",
		"IsMainPanel", "IsInnerText", "AC", "CanAC", "FullCell", "IsDup", "Invisible", "Bordered", "IsWhiteAlways" };
	// References the code adds itself (generic_nbo, generic_nbo_reorg, NoNdpi504): a local one of the same name makes init throw.
	static readonly string[] codeRefs = { "period_ref", "reorg1", "КодДпи", "КодОснов" };

	static XmlDocument load(string path)
	{
		var doc = new XmlDocument();
		doc.Load(path);
		return doc;
	}

	static string templatePath(string file, string sub) { return Path.Combine(program, "forms", sub, file + ".cu"); }

	static int tabOf(XmlNode n)
	{
		for (; n != null && n.ParentNode != null; n = n.ParentNode)
			if (n.ParentNode.Name == "tabs") return n.ParentNode.ChildNodes.Cast<XmlNode>().Where(t => t is XmlElement).ToList().IndexOf(n);
		return -1;
	}

	static void checkGrid(XmlElement g, string where)
	{
		foreach (XmlElement c in g.SelectNodes("cols/col")) Assert.True(c.HasAttribute("w"), where + ": col without w");
		foreach (XmlElement r in g.SelectNodes("rows/row")) Assert.True(r.HasAttribute("h"), where + ": row without h");
		int rows = g.SelectNodes("rows/row").Count;
		Assert.True(g.SelectSingleNode("elems") != null, where + ": no elems");
		var started = new HashSet<int>();
		foreach (XmlNode cell in g.SelectSingleNode("elems").ChildNodes)
		{
			Assert.True(cell is XmlElement, where + ": not an element in elems");
			var e = (XmlElement)cell;
			Assert.True(e.HasAttribute("c") && e.HasAttribute("r"), where + ": cell without c or r");
			int r = int.Parse(e.GetAttribute("r"));
			int.Parse(e.GetAttribute("c"));
			started.Add(r);
			Assert.True(e.FirstChild is XmlElement && panels.Contains(e.FirstChild.Name), where + ": cell r=" + r + " does not start with a panel");
			foreach (XmlNode f in e.FirstChild.ChildNodes)
				Assert.True(f is XmlElement && fakes.Contains(f.Name), where + ": " + f.Name + " in a cell");
		}
		Assert.True(Enumerable.Range(0, rows).All(started.Contains) && started.All(r => r < rows), where + ": rows 0.." + (rows - 1) + " must each start a cell");
	}

	/// <summary>The engine's rules: FormProcGeneric.init, GridSplittered2.initFromXml, AttribFakeGeneric, engineLib.loadRefsLocal.</summary>
	static void checkEngineRules(XmlDocument doc, string form)
	{
		var tabs = doc.DocumentElement.SelectNodes("tabs/*");
		Assert.True(tabs.Count > 0, form + ": no tabs");
		foreach (XmlNode c in doc.SelectNodes("/*/tabs//comment()|/*/TabControl.Resources//comment()"))
			Assert.True(false, form + ": comment inside tabs or styles: " + c.Value);
		foreach (XmlElement t in tabs)
		{
			Assert.True(t.HasAttribute("text"), form + ": tab without text");
			Assert.True(t.FirstChild is XmlElement && fakes.Contains(t.FirstChild.Name), form + ": tab " + t.GetAttribute("text") + " does not start with an element");
		}
		foreach (XmlElement e in doc.SelectNodes("/*/tabs//*"))
		{
			string where = form + " " + e.Name + " " + e.GetAttribute("Id");
			if (grids.Contains(e.Name)) checkGrid(e, where);
			foreach (string f in flags)
				if (e.HasAttribute(f)) Assert.True(Regex.IsMatch(e.GetAttribute(f), "^(?i:true|false)$"), where + ": " + f);
			if (e.GetAttribute("IsMainPanel").ToLower() == "true")
				Assert.True(e.HasAttribute("Id") && e.GetAttribute("IsSelectable").ToLower() == "true", where + ": IsMainPanel needs Id and IsSelectable");
			if (e.Name == "BarcodeFake") Assert.Matches("^[0-9]{7,8}$", e.GetAttribute("TagName"));
			if (e.HasAttribute("restr")) checkRestr(e.GetAttribute("restr"), where);
		}
		var names = doc.SelectNodes("/*/refs/ref").Cast<XmlElement>().Select(r => r.GetAttribute("name")).ToList();
		var program = Directory.GetFiles(Path.Combine(root, "BellaBex", "CU", "refs"), "*.xml").Select(f => Path.GetFileNameWithoutExtension(f).ToLower());
		Assert.True(names.All(n => n != ""), form + ": ref without name");
		Assert.Equal(names.Count, names.Distinct().Count());
		Assert.Empty(names.Intersect(program.Concat(codeRefs)));
	}

	/// <summary>TextBox1.procFacetString: "index☻value" items joined by "☺"; index 0 throws, a negative one is the base type.</summary>
	static void checkRestr(string restr, string where)
	{
		foreach (string item in restr.Split('☺'))
		{
			string[] p = item.Split('☻');
			Assert.True(p.Length == 2, where + ": restr item " + item);
			int i = int.Parse(p[0]);
			Assert.True(i < 0 ? new[] { "string", "integer", "decimal" }.Contains(p[1]) : i >= 1 && i <= 17, where + ": restr item " + item);
		}
	}

	/// <summary>Statements of tests/data/forms/&lt;name&gt;.txt with its includes.</summary>
	static List<string[]> statements(string name)
	{
		var res = new List<string[]>();
		foreach (string line in File.ReadAllLines(data(name + ".txt")))
		{
			if (line.Trim() == "" || line.TrimStart().StartsWith("#")) continue;
			string[] w = Regex.Matches(line, "\"[^\"]*\"|[^\\s\"=]+=\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value.Replace("\"", "")).ToArray();
			if (w[0] == "include") res.AddRange(statements(w[1]));
			else res.Add(w);
		}
		return res;
	}

	static bool fits(XmlElement e, string[] st)
	{
		foreach (string kv in st.Skip(2))
		{
			int i = kv.IndexOf('=');
			string k = kv.Substring(0, i), v = kv.Substring(i + 1);
			if (k == "tab") { if (tabOf(e) != int.Parse(v)) return false; }
			else if (k == "kind") { if (e.Name != v) return false; }
			else if (k == "in") { if (!e.SelectNodes("ancestor::*").Cast<XmlElement>().Any(a => a.GetAttribute("Id") == v)) return false; }
			else if (v == "-") { if (e.HasAttribute(k)) return false; }
			else if (v == "*") { if (!e.HasAttribute(k)) return false; }
			else if (!string.Equals(e.GetAttribute(k), v, flags.Contains(k) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) return false;
		}
		return true;
	}

	static void checkNeeds(XmlDocument doc, string form)
	{
		foreach (string[] st in statements(form))
		{
			IEnumerable<XmlElement> found;
			if (st[0] == "Id" || st[0] == "Tag")
				found = doc.SelectNodes("/*/tabs//*").Cast<XmlElement>().Where(e => e.GetAttribute(st[0] == "Id" ? "Id" : "TagName") == st[1]);
			else if (st[0] == "Tab")
				found = doc.SelectNodes("/*/tabs/*").Cast<XmlElement>().Skip(int.Parse(st[1])).Take(1).Select(t => t.FirstChild as XmlElement);
			else continue;
			Assert.True(found.Any(e => e != null && fits(e, st)), form + " needs: " + string.Join(" ", st));
		}
	}

	/// <summary>
	/// generic_rosstat: tab 0 holds the title_rs tables; each later tab a heading and the section_rs table
	/// tagged with its tab index (getMainElemOnTab, drawPanelAsGrid, RowRosstat); the s_mes period list
	/// and the controls (checkControls).
	/// </summary>
	static void checkRosstat(XmlDocument doc, string form)
	{
		var tabs = doc.DocumentElement.SelectNodes("tabs/*").Cast<XmlElement>().ToList();
		Assert.True(doc.SelectNodes("/*/tabs/*[1]//*[@Id='title_rs' and @TagName]").Count >= 2, form + ": two tagged title_rs tables on tab 0");
		Assert.True(doc.SelectNodes("/*/refs/ref[@name='s_mes']/item").Count > 0, form + ": s_mes");
		Assert.NotNull(doc.SelectSingleNode("/*/rshelper"));
		for (int k = 1; k < tabs.Count; k++)
		{
			var page = (XmlElement)tabs[k].FirstChild;
			var first = page.SelectNodes("elems/*").Cast<XmlElement>().OrderBy(c => c.HasAttribute("z") ? int.Parse(c.GetAttribute("z")) : 0).First();
			var stack = first.FirstChild.ChildNodes.Cast<XmlElement>().ToList();
			Assert.True(stack.Count >= 2 && stack[0].SelectNodes("rows/row").Count >= 1, form + " tab " + k + ": heading table first");
			var sec = stack[1];
			Assert.True(sec.GetAttribute("Id") == "section_rs" && sec.GetAttribute("TagName") == k.ToString(), form + " tab " + k + ": section_rs tagged " + k);
			int cols = sec.SelectNodes("cols/col").Count;
			var cells = sec.SelectNodes("elems/*").Cast<XmlElement>().ToList();
			for (int r = 1; r < sec.SelectNodes("rows/row").Count; r++)
			{
				var row = cells.Where(c => c.GetAttribute("r") == r.ToString()).ToList();
				Assert.True(Enumerable.Range(0, cols).All(c => row.Count(e => e.GetAttribute("c") == c.ToString()) == 1), form + " section " + k + " row " + r + ": one cell in each column");
				foreach (var c in row.Where(e => e.GetAttribute("c") != "0"))
					Assert.True(c.FirstChild.FirstChild != null && new[] { "TextBlockFake", "TextBoxFake", "RefBoxFake" }.Contains(c.FirstChild.FirstChild.Name), form + " section " + k + " row " + r + " col " + c.GetAttribute("c"));
			}
		}
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void LayoutTemplateShipsAndHoldsWhatTheFormLooksUp(string file, string sub)
	{
		string path = templatePath(file, sub);
		Assert.True(File.Exists(path), "not in the program folder: " + path);
		var doc = load(path);
		checkEngineRules(doc, file);
		if (sub == "rs") checkRosstat(doc, file);
		checkNeeds(doc, file);
	}

	/// <summary>
	/// Print as PanelNabivalka.print1 runs it: the export through the template named by getSaxonFilename
	/// (Visualize: ".xsl" as source, others as compiled), then BarcodeCreator on the page.
	/// </summary>
	[Theory]
	[MemberData(nameof(Forms))]
	public void PrintTemplateTurnsTheExportIntoHtmlWithItsValues(string file, string sub)
	{
		string[] print = statements(file).FirstOrDefault(s => s[0] == "print");
		if (sub == "rs") { Assert.Null(print); return; }
		Assert.NotNull(print);
		string xsl = Path.Combine(program, print[1]);
		Assert.True(File.Exists(xsl), "not in the program folder: " + xsl);
		byte[] xml = File.ReadAllBytes(data(file + ".xml"));
		byte[] res = xsl.EndsWith(".xsl") ? XsltUtils.transform(xml, File.ReadAllBytes(xsl)) : XsltUtils.transformCompiled(xml, File.ReadAllBytes(xsl));
		string dir = Path.Combine(Path.GetTempPath(), "print_" + file);
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
		Directory.CreateDirectory(dir);
		string html = Path.Combine(dir, "1.html");
		File.WriteAllBytes(html, res);
		string text = WebUtility.HtmlDecode(File.ReadAllText(html));
		var sample = load(data(file + ".xml"));
		foreach (XmlNode n in sample.SelectNodes("//@*[not(starts-with(name(), 'xmlns'))]|//text()"))
			if (n.Value.Trim() != "") Assert.True(text.Contains(n.Value.Trim()), file + ": the page lacks " + n.Name + "=" + n.Value);
		var written = (List<string>)new BarcodeCreator(html).generate();
		if (print[1].StartsWith("xml/")) Assert.NotEmpty(written);
	}

	/// <summary>
	/// The sections as generic_rosstat.getRazdels hands them to the controls (drawPanelAsGrid without
	/// skipping empty cells): every row with a code, its input cells as col, spec cells as row attributes,
	/// codes without leading zeros (RowRosstat); every value 1.
	/// </summary>
	static List<XmlDocument> sections(XmlDocument doc)
	{
		var res = new List<XmlDocument>();
		foreach (XmlElement sec in doc.SelectNodes("/*/tabs/*/*//*[@Id='section_rs']"))
		{
			var d = new XmlDocument();
			var se = (XmlElement)d.AppendChild(d.CreateElement("section"));
			se.SetAttribute("code", sec.GetAttribute("TagName"));
			var cells = sec.SelectNodes("elems/*").Cast<XmlElement>().ToList();
			Func<XmlElement, XmlElement> field = c => c.FirstChild.FirstChild as XmlElement;
			var codes = cells.Where(c => c.GetAttribute("r") == "1").ToDictionary(c => c.GetAttribute("c"), c => field(c) == null ? "" : field(c).GetAttribute("text").Trim().TrimStart('0'));
			foreach (var g in cells.Where(c => int.Parse(c.GetAttribute("r")) >= 2).GroupBy(c => c.GetAttribute("r")))
			{
				var code = g.Where(c => c.GetAttribute("c") == "2").Select(field).First().GetAttribute("text").Trim().TrimStart('0');
				if (code == "") continue;
				var row = (XmlElement)se.AppendChild(d.CreateElement("row"));
				row.SetAttribute("code", code);
				foreach (var c in g.Where(c => int.Parse(c.GetAttribute("c")) >= 3))
				{
					var f = field(c);
					if (f.Name == "TextBlockFake") continue;
					string spec = f.GetAttribute("Descr").Split('♣')[0];
					if (spec != "") { row.SetAttribute(spec, "1"); continue; }
					var col = (XmlElement)row.AppendChild(d.CreateElement("col"));
					col.SetAttribute("code", codes[c.GetAttribute("c")]);
					col.InnerText = "1";
				}
			}
			res.Add(d);
		}
		return res;
	}

	static readonly BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
	static object call(RsControlHelper h, string method, params object[] args) { return typeof(RsControlHelper).GetMethod(method, own).Invoke(h, args); }
	static void set(RsControlHelper h, string field, object value) { typeof(RsControlHelper).GetField(field, own).SetValue(h, value); }

	/// <summary>
	/// A control as generic_rosstat.checkControls runs it (RsControlHelper1 over the sections, the
	/// previous period's too, for the period code of the form). The constructor reading the control node
	/// goes through generic_rosstat, which does not load without WPF; its assignments are made here and
	/// the rest is the code's own (fix, periodCheck, the rule parser and Matr1).
	/// </summary>
	static RsControlHelper control(XmlElement c, List<XmlDocument> data, string period)
	{
		var h = new RsControlHelper1();
		set(h, "listMatr", data);
		set(h, "listMatrOld", data);
		set(h, "perExtended", period);
		set(h, "perCla", c.GetAttribute("periodClause"));
		set(h, "condi", call(h, "fix", c.GetAttribute("condition")));
		set(h, "rule", call(h, "fix", c.GetAttribute("rule")));
		byte.Parse(c.HasAttribute("precision") ? c.GetAttribute("precision") : "2");
		CommonUtils.getDoubleFromAnyCulture(c.HasAttribute("fault") ? c.GetAttribute("fault") : "0");
		return h;
	}

	[Theory]
	[MemberData(nameof(Forms))]
	public void RosstatControlsRunThroughTheirParserForEachPeriod(string file, string sub)
	{
		if (sub != "rs") return;
		var doc = load(templatePath(file, sub));
		var data = sections(doc);
		var periods = doc.SelectNodes("/*/refs/ref[@name='s_mes']/item").Cast<XmlNode>().Select(i => Regex.Split(i.InnerText, "[-–]")[0].Trim()).ToList();
		var controls = doc.SelectNodes("/*/rshelper/controls/control").Cast<XmlElement>().ToList();
		Assert.NotEmpty(controls);
		Assert.Contains(controls, c => c.GetAttribute("periodClause") != "");
		foreach (XmlElement c in controls)
			foreach (string per in periods)
			{
				string what = file + " control " + c.GetAttribute("id") + " (" + c.GetAttribute("rule") + ") for " + per + ": ";
				Assert.True(c.HasAttribute("rule"), what + "no rule");
				var h = control(c, data, per);
				Assert.True(h.getIndicesOfRazdels().All(k => k >= 1 && k <= data.Count), what + "a section beyond the last tab");
				try { h.getResult(); }
				catch (Exception e)
				{
					var inner = e is TargetInvocationException ? e.InnerException : e;
					Assert.True(inner is ExceptionNotEnough, what + inner);
				}
			}
	}

	/// <summary>
	/// The rule parser (FuncsInfo, which RsControlHelper.resolveOper runs on every braced part) on a sum
	/// of bare cell references: "[1][02][1]+[1][03][1]" is split at its sign, not taken whole as one
	/// reference, which resolveOper then parsed again until the stack overflowed.
	/// </summary>
	[Fact]
	public void SumOfBareReferencesIsSplitAtItsSign()
	{
		var f = new FuncsInfo("[1][02][1]+[1][03][1]");
		Assert.Equal(new object[] { "[1][02][1]", "[1][03][1]" }, f.Inners);
		Assert.Equal("+", f.sgns1);
		Assert.Equal(new object[] { "[1][02♦05][1]" }, new FuncsInfo("[1][02♦05][1]").Inners);
	}

	/// <summary>RsControlHelper.periodCheck: a clause with "&gt;=", "&lt;=", a lone "=" or a list, against the form's period code.</summary>
	[Fact]
	public void PeriodClauseWithOrEqualComparisonsSelectsItsPeriods()
	{
		var doc = new XmlDocument();
		doc.LoadXml("<control rule='{[1][01][3]}|=|{[1][01][3]}'/>");
		Func<string, string, bool> applies = (clause, per) =>
		{
			doc.DocumentElement.SetAttribute("periodClause", clause);
			return (bool)call(control(doc.DocumentElement, new List<XmlDocument>(), per), "periodCheck");
		};
		Assert.Equal(new[] { false, true, true, false }, new[] { "0401", "0402", "0403", "0404" }.Select(p => applies("np>=0402 and np<=0403", p)));
		Assert.True(applies("np=0403", "0403"));
		Assert.False(applies("np=0403", "0402"));
		Assert.True(applies("np in (0401, 0404)", "0404"));
		Assert.False(applies("np in (0401, 0404)", "0402"));
	}

	/// <summary>One section of rows 1..n (codes with leading zeros when zeros is "0"), one col each.</summary>
	static List<XmlDocument> section(string zeros, params string[] values)
	{
		var d = new XmlDocument();
		d.LoadXml("<section code='1'>" + string.Concat(values.Select((v, i) => "<row code='" + zeros + (i + 1) + "'><col code='" + zeros + "1'>" + v + "</col></row>")) + "</section>");
		return new List<XmlDocument> { d };
	}

	static bool rule(string text, List<XmlDocument> data, List<XmlDocument> old = null)
	{
		var doc = new XmlDocument();
		doc.LoadXml("<control/>");
		doc.DocumentElement.SetAttribute("rule", text);
		var h = control(doc.DocumentElement, data, "0401");
		if (old != null) set(h, "listMatrOld", old);
		return h.getResult();
	}

	/// <summary>
	/// A rule's operators as a control applies them: '/' and '*' from the left, each 'and'/'or' between
	/// its own pair of comparisons (getBoolChain), and a blank scalar minus a number (Matr.minusWith).
	/// </summary>
	[Fact]
	public void RuleOperatorsApplyInTheirOrder()
	{
		var data = section("", "8", "4", "2");
		Assert.True(rule("{[1][1][1]}/{[1][2][1]}*{[1][3][1]} |=| 4", data));
		Assert.True(rule("{[1][1][1]} |=| 1 and {[1][1][1]} |=| 2 or {[1][1][1]} |=| 8", data));
		Assert.False(rule("{[1][1][1]} |=| 1 or {[1][1][1]} |=| 8 and {[1][1][1]} |=| 2", data));
		var blank = new Matr();
		blank.MatrInit("");
		var four = new Matr();
		four.MatrInit(4.0);
		Assert.Equal(-4.0, blank.minusWith(four));
	}

	/// <summary>
	/// A rule on the previous period ({{...}}) over that period's sections as getRazdelsPrev draws them,
	/// row and column codes with leading zeros.
	/// </summary>
	[Fact]
	public void PreviousPeriodRowsWithLeadingZerosAreFound()
	{
		Assert.True(rule("{{[1][1][1]}} |=| 7", section("", "8"), section("0", "7")));
	}
}
