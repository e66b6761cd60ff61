/*
 * Tests the parts of the forms library that run without WPF: the engine's scan of the form
 * assemblies, filtering an XML reference by hashtag, and writing settings and reading them back.
 * The scan runs in a separate application domain. It passes its result out through domain data,
 * and the domain is unloaded afterwards, so the assemblies it loaded do not remain in the test
 * domain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using CommonLib.util;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// WpfFormsLib and the form assemblies, through the parts of them that load without WPF.
	/// </summary>
	public class PartsTests
	{
		/// <summary>
		/// The engine's file pattern and scan (engineLib.loadProcessorsTypes), run in a domain of its
		/// own: under Mono the scan leaves the WPF-bound form classes unloadable for the reflection
		/// of later tests.
		/// </summary>
		static void scanFormAssemblies()
		{
			var found = new List<string>();
			foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "RennefenUchetRes*.dll"))
				AssemblyHelper.processTypes2(Assembly.LoadFrom(file), typeof(FormProcGeneric), t =>
				{
					// Abstract bases are left out, so only forms that can be instantiated are
					// listed.
					if (!t.IsAbstract) found.Add(t.Name);
					return true;
				});
			// The result is stored on the child domain for the caller to read before the domain is
			// unloaded.
			AppDomain.CurrentDomain.SetData("found", found.ToArray());
		}

		[Fact]
		public void EngineTypeScanFindsEveryFormOfTheFormAssemblies()
		{
			// The child copies the current setup, so it probes the same base directory for
			// assemblies.
			var domain = AppDomain.CreateDomain("scan", null, AppDomain.CurrentDomain.SetupInformation);
			string[] found;
			try
			{
				// DoCallBack needs a static method; inside the child domain, the test domain's
				// variables are out of reach, hence the domain data.
				domain.DoCallBack(scanFormAssemblies);
				found = (string[])domain.GetData("found");
			}
			finally { AppDomain.Unload(domain); }
			var expected = new[] {
				"a1t_pr_1", "ea_gms_1", "in_p2kr_1", "q_zp_kultura", "q_zp_obrazovanie", "q_zp_zdrav", "sf_3", "sm_4",
				"stk_un_p1_1", "un_p2_1", "un_p4_2", "un_p4_4", "un_pm_prom_1",
				"NoBoUpr501", "NoBuhotch506", "NoEnvd506", "NoImud503", "NoNdpi504", "NoUsn505", "NoVodanal501", "ndfl_6",
				"form_4fss", "form_4fss08", "form_4fss09", "pfr_szv_m", "rsv1_2014", "rsv1_2015", "test",
				"NoTrand503", "NoZemnd503" };
			// Both lists are sorted, so the scan order does not matter; a missing form, an extra
			// form or a form found twice still fails.
			Assert.Equal(expected.OrderBy(s => s), found.OrderBy(s => s));
		}

		[Fact]
		public void XmlRefLinesAreFilteredByHashtag()
		{
			var r = new XmlDocumentRef("KBK");
			string fn = Path.GetTempFileName();
			// Three lines: two tagged with an h attribute and one untagged.
			File.WriteAllText(fn, "<r><a b='1' h='trand'>транспорт</a><a b='2' h='zemnd'>земля</a><a b='3'>прочее</a></r>");
			try { r.Load(fn); }
			finally { File.Delete(fn); }
			Assert.Equal("kbk", r.Name);
			Assert.Equal(3, r.Count);
			// A hashtag keeps only the lines tagged with it.
			Assert.Equal("2-земля", r.getRefOneString("zemnd"));
			Assert.Equal("2", r.getFirstVal());
			// An empty hashtag returns every line, untagged ones included, in file order and
			// joined by CR/LF.
			Assert.Equal("1-транспорт\r\n2-земля\r\n3-прочее", r.getRefOneString(""));
		}

		[Fact]
		public void SettingsAreWrittenAndReadBackOverTheDefaults()
		{
			string fn = Path.GetTempFileName();
			// The file is removed so that load starts without one and falls back to the defaults.
			File.Delete(fn);
			try
			{
				var s = new SettHelper2(fn);
				s.load();
				// With nothing saved, PerIndex stays at -1.
				Assert.Equal(-1, s.PerIndex);
				s.LastAbnId = 7; s.pathFns = @"c:\fns"; s.IsShowTips = true; s.ConnStr = "Data Source=other";
				s.save();
				// A fresh instance proves the values come from the file and not from memory.
				var r = new SettHelper2(fn);
				r.load();
				Assert.Equal(7, r.LastAbnId);
				Assert.Equal(@"c:\fns", r.pathFns);
				Assert.True(r.IsShowTips);
				Assert.Equal("Data Source=other", r.ConnStr);
			}
			finally { File.Delete(fn); }
		}
	}
}
