/*
 * Tests assorted helpers. They cover EAN-8 encoding and the PNG barcodes written for an HTML page,
 * and reading CSS into a selector map and resolving a column width from it. They also cover
 * parsing a certificate's distinguished name, the recent-files list, and the output encoding of an
 * XSLT transform. The barcode and CSS tests each work in their own fresh temp folder; the recent
 * list persists to a file in the test base directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CommonLib.components;
using CommonLib.sps;
using CommonLib.util;
using CommonLib.util.recent;
using RennefenLib.util;
using Xunit;

public class SpsBarcodeTests
{
	/// <summary>
	/// A GUID-named folder per call keeps tests from sharing files.
	/// </summary>
	static string tmpDir()
	{
		string d = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(d);
		return d;
	}

	[Fact]
	public void Ean8PatternCheckDigitAndInvalidInput()
	{
		var bc = new BarcodeEAN8();
		// Seven digits get the check digit appended. For 9638507, with weights 3 and 1 from the
		// left: 27+6+9+8+15+0+21 = 86, and the next multiple of ten gives 4. Eight digits must
		// already end with that digit, so both calls yield the same pattern.
		string s = bc.EncodeBarcode("9638507");
		Assert.Equal(s, bc.EncodeBarcode("96385074"));
		// The 67 modules are a 3-module guard, 4 × 7 left digits, a 5-module centre guard from
		// module 31, 4 × 7 right digits and a 3-module end guard.
		Assert.Equal(67, s.Length);
		Assert.Equal("101", s.Substring(0, 3));
		Assert.Equal("0001011", s.Substring(3, 7));   // L-code of 9
		Assert.Equal("01010", s.Substring(31, 5));
		Assert.Equal("1011100", s.Substring(57, 7));  // R-code of check digit 4
		Assert.Equal("101", s.Substring(64));
		// A non-digit and a six-digit input both throw.
		Assert.Throws<ArgumentException>(() => bc.EncodeBarcode("96a8507"));
		Assert.Throws<ArgumentException>(() => bc.EncodeBarcode("963850"));
	}

	[Fact]
	public void BarcodeCreatorWritesMissingBarcodeImages()
	{
		string d = tmpDir();
		string html = Path.Combine(d, "1.html");
		// Only the bc/ image is expected to be generated; the upper-case IMG SRC tag is still
		// found, while logo.png gets no file.
		File.WriteAllText(html, "<html><img src='logo.png'><IMG SRC=\"bc/9638507.png\"></html>");
		var list = (List<string>)new BarcodeCreator(html).generate();
		Assert.Equal(new[] { Path.Combine(d, "bc", "9638507.png") }, list);
		using (var bmp = new Bitmap(list[0]))
		{
			// The width is (67 modules + 14 quiet-zone modules) × 2 pixels = 162, so x = 13 is the
			// last quiet pixel and x = 14 starts the first bar.
			Assert.Equal((67 + 14) * 2, bmp.Width);
			Assert.Equal(255, bmp.GetPixel(13, 5).R); // quiet zone
			Assert.Equal(0, bmp.GetPixel(14, 5).R);   // first guard bar
		}
		// The image already exists, so a second run writes nothing.
		Assert.Empty((List<string>)new BarcodeCreator(html).generate()); // already there
	}

	[Fact]
	public void CssReadIntoMapAndWidthResolved()
	{
		string d = tmpDir();
		// The comment is dropped and the selector list is split at its comma. Property names are
		// lower-cased with spaces removed, so "WIDTH : 10%" becomes width:10%. A later .a rule
		// appends to the list, and the missing none.css is skipped.
		File.WriteAllText(Path.Combine(d, "s.css"), "/* c */ td, .a { color:red; WIDTH : 10% }\n.a{width:30px}\ntgridcol.a{width:40px}");
		string sps = Path.Combine(d, "f.sps");
		File.WriteAllText(sps, "<structure><cssstyles><css url='s.css'/><css url='none.css'/></cssstyles></structure>");
		var doc = new XmlDocument();
		doc.Load(sps);
		var css = new Dictionary<string, List<string>>();
		SpsParserGeneric.setCss1(SpsParserGeneric.getCssTextFromCssFile(doc, sps), css);
		Assert.Equal(new[] { "color:red", "width:10%" }, css["td"]);
		Assert.Equal(new[] { "color:red", "width:10%", "width:30px" }, css[".a"]);

		Func<string, string> width = xml => {
			var x = new XmlDocument();
			x.LoadXml(xml);
			return new PropStyler(x.DocumentElement, css, null).getStyleWidth();
		};
		// For a class on properties, the last width in the class list wins: 30px over 10%.
		Assert.Equal("30px", width("<col><properties class='a'/></col>"));
		Assert.Equal("40px", width("<tgridcol class='a'/>"));
		// Explicit styles and inline style take precedence over the CSS map, and an element with
		// nothing gives null.
		Assert.Equal("50%", width("<tgridcol class='a'><styles width='50%'/></tgridcol>"));
		Assert.Equal("5px", width("<col style='color:red; width:5px'/>"));
		Assert.Null(width("<col/>"));
	}

	[Fact]
	public void DistinguishedNameParsedAndNamed()
	{
		// Doubled quotes inside a quoted value become single quotes, and a comma inside quotes
		// does not split the value.
		var map = ASN1Parser.parse("CN=ООО Ромашка, O=\"ООО \"\"Ромашка\"\", филиал\", SN=Иванов, G=Иван Петрович, C=RU");
		Assert.Equal("ООО \"Ромашка\", филиал", map["O"]);
		Assert.Equal("RU", map["C"]);
		// When SN and G are present, the name is made of them; otherwise CN is used, and its key
		// is matched regardless of case.
		Assert.Equal("Иванов Иван Петрович", ASN1Parser.getName(map));
		Assert.Equal("ООО Ромашка", ASN1Parser.getName(ASN1Parser.parse("cn=ООО Ромашка, O=x")));
	}

	/// <summary>
	/// Exposes the protected list for the assertions.
	/// </summary>
	class Recent : RecentManagerGeneric
	{
		public string[] Paths => list.Select(r => r.path).ToArray();
		public string First => list[0].pathPure;
	}

	[Fact]
	public void RecentListOrderDuplicatesCapAndPersistence()
	{
		// The list persists to this file, which is deleted first so the test starts empty.
		string f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recent.txt");
		File.Delete(f);
		var r = new Recent();
		for (int i = 0; i < 12; i++)
			r.addAndSave(Path.Combine("c:", "f" + i + ".xml"));
		// Twelve adds are capped at ten, leaving f11 down to f2. F5 then replaces f5, since paths
		// compare regardless of case, and moves to the front, so the count stays ten.
		r.addAndSave(Path.Combine("C:", "F5.XML"));
		Assert.Equal(10, r.Paths.Length);
		Assert.Equal(Path.Combine("C:", "F5.XML"), r.Paths[0]);
		Assert.Equal("F5.XML", r.First);
		Assert.Equal(new[] { "f11", "f10", "f9" }, r.Paths.Skip(1).Take(3).Select(Path.GetFileNameWithoutExtension));
		Assert.DoesNotContain(r.Paths, p => p.EndsWith("f5.xml"));
		// A new instance reads the same list back from the file.
		Assert.Equal(r.Paths, new Recent().Paths);
		File.Delete(f);
	}

	[Fact]
	public void XsltTransformUsesOutputEncoding()
	{
		// The stylesheet asks for windows-1251 output, so the result bytes come in that encoding,
		// here for 2 + 3 = 5.
		string xsl = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
			+ "<xsl:output method='text' encoding='windows-1251'/>"
			+ "<xsl:template match='/'>Итог: <xsl:value-of select='sum(//v)'/></xsl:template></xsl:stylesheet>";
		byte[] res = XsltUtils.transform(Encoding.UTF8.GetBytes("<r><v>2</v><v>3</v></r>"), Encoding.UTF8.GetBytes(xsl));
		Assert.Equal(Encoding.GetEncoding(1251).GetBytes("Итог: 5"), res);
	}
}
