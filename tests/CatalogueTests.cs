/*
 * Checks the catalogue file ref.xml against the form classes found by reflection, and checks the
 * reference files and the database script that ship with it. The first test walks every catalogue
 * entry: it matches each entry to exactly one concrete form class, checks its direction and its
 * attributes, and then checks uniqueness over all entries. The second test loads two reference
 * files through XmlDocumentRef and scans the SQL script line by line. The helpers find the
 * solution folder and read types and base classes even when an assembly loads only in part.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using WpfFormsLib.classes;
using Xunit;

public class CatalogueTests
{
	/// <summary>
	/// Climbs from the test output folder to the first ancestor that holds the solution file, then
	/// descends into its data folder. If no ancestor has that file, GetDirectoryName eventually
	/// yields null and Path.Combine throws.
	/// </summary>
	static string cu(string name)
	{
		string d = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(d, "Reports.sln"))) d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
		return Path.Combine(d, "BellaBex", "CU", name);
	}

	static Type[] types(Assembly a)
	{
		// GetTypes fails as a whole when any type cannot load, but the exception still lists the
		// loaded types with nulls for the rest, so those are kept.
		try { return a.GetTypes(); }
		catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
	}

	/// <summary>
	/// Walks the base classes nearest first and returns the first name found in names; the type's
	/// own name is never considered, and null means no match.
	/// </summary>
	static string baseNamed(Type t, params string[] names)
	{
		for (Type b = t.BaseType; b != null; b = b.BaseType)
			if (names.Contains(b.Name)) return b.Name;
		return null;
	}

	[Fact]
	public void RefXml_OneValidEntryPerFormClass_UnderItsDirection()
	{
		Assembly lib = typeof(XmlDocumentRef).Assembly;
		var forms = new[] { lib, Assembly.Load("RennefenUchetRes"), Assembly.Load("RennefenUchetResQuaroNia") }
			.SelectMany(types).Where(t => !t.IsAbstract && baseNamed(t, "FormProcGeneric") != null).ToList();
		var dirs = types(lib).Where(t => baseNamed(t, "DirGeneric") != null).Select(t => t.Name).ToList();
		var doc = new XmlDocument();
		doc.Load(cu("ref.xml"));
		var seen = new List<string>();
		var files = new List<string>();
		var ids = new List<int>();
		foreach (XmlNode d in doc.DocumentElement.ChildNodes)
		{
			Assert.Contains(d.Name, dirs);
			foreach (XmlNode n in d.ChildNodes)
			{
				string proc = n.Attributes["proc"].Value;
				// Single throws when proc names no form or when two forms share the name, so each
				// entry must map to exactly one class.
				Type t = forms.Single(f => f.Name == proc);
				string gen = baseNamed(t, "generic_rosstat", "generic_fss", "generic_pfr_tabler");
				// The direction follows from the nearest of the three generic bases: rosstat goes
				// to DirRS, FSS to DirFss, PFR tabler to DirPfr, and any other form to DirFns. The
				// class generic_rosstat itself has no such base, hence the extra name check.
				string dir = proc == "generic_rosstat" || gen == "generic_rosstat" ? "DirRS"
					: gen == "generic_fss" ? "DirFss" : gen == "generic_pfr_tabler" ? "DirPfr" : "DirFns";
				Assert.True(dir == d.Name, proc + " is under " + d.Name);
				// Parse throws unless the value is true or false, and that fails the test.
				bool.Parse(n.Attributes["active"].Value);
				if (d.Name == "DirPfr" || d.Name == "DirFss") Assert.NotNull(n.Attributes["alias"]);
				foreach (string p in new[] { "p1", "p2" })
				{
					XmlAttribute a = n.Attributes[p];
					if (a == null) continue;
					// A period reads as a name, an underscore, digits, a hyphen and four digits;
					// "X_1-2015" passes only when X is a PerCat member.
					Match m = Regex.Match(a.Value, @"^(\w+)_\d+-\d{4}$");
					Assert.True(m.Success && Enum.IsDefined(typeof(PerCat), m.Groups[1].Value), proc + " " + p);
				}
				XmlAttribute per = n.SelectSingleNode("periods/@per") as XmlAttribute;
				if (per != null) Assert.Contains(per.Value, new[] { "all_quarts", "all_months", "all_weeks", "all_yearhalf", "year" });
				seen.Add(proc);
				files.Add(n.Attributes["filename"].Value.ToLower());
				ids.Add(int.Parse(n.Attributes["id"].Value));
			}
		}
		// Both sides are sorted, so every form class must appear exactly once; a duplicate entry
		// or a stray name makes the sequences differ.
		Assert.Equal(forms.Select(f => f.Name).OrderBy(s => s), seen.OrderBy(s => s));
		// File names are lower-cased first, so two names that differ only in case count as a
		// duplicate.
		Assert.Equal(files.Count, files.Distinct().Count());
		Assert.Equal(ids.Count, ids.Distinct().Count());
		// DirRS declares its own entry count, which must equal its number of child elements.
		Assert.Equal(doc.SelectNodes("ref/DirRS/*").Count.ToString(), doc.SelectSingleNode("ref/DirRS/@count").Value);
	}

	[Fact]
	public void Refs_LoadWithHashtags_AndScriptCreatesAllTables()
	{
		var kbk = new XmlDocumentRef("kbk");
		kbk.Load(cu(Path.Combine("refs", "kbk.xml")));
		Assert.True(kbk.Count > 0);
		// For each hashtag, the returned text must be lines of twenty digits, a hyphen and a
		// value, separated by CR/LF.
		foreach (string h in new[] { "imud", "trand", "zemnd" })
			Assert.Matches(@"^(\d{20}-[^\r\n]+(\r\n|$))+$", kbk.getRefOneString(h));
		var okei = new XmlDocumentRef("OKEI");
		okei.Load(cu(Path.Combine("refs", "okei.xml")));
		// The name given to XmlDocumentRef is kept lower-cased.
		Assert.Equal("okei", okei.Name);
		Assert.Contains("384-", okei.getRefOneString());
		Assert.Contains("385-", okei.getRefOneString());

		string[] lines = File.ReadAllLines(cu("uchet.sql"));
		// Each table must be created exactly once, by a line beginning with this exact text.
		foreach (string t in new[] { "abonent", "history", "filestore", "lastcorr", "log", "ref", "ver" })
			Assert.Single(lines, l => l.StartsWith("CREATE TABLE [" + t + "] ("));
		Assert.Contains("insert into [ver] (ver_value) values ('0')", lines);
		// The script may contain no semicolons and only ASCII characters.
		Assert.DoesNotContain(lines, l => l.Contains(";") || l.Any(c => c > 127));
	}
}
