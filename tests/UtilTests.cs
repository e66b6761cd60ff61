/*
 * Unit tests for the shared helper library: XML attribute reading and writing, building XML
 * through a writer callback, node paths, human-readable file sizes, lenient number parsing,
 * culture-aware number formatting without an exponent, ASCII digit checks and in-memory zip
 * archives. Each test is independent. The culture test swaps the thread culture only inside a
 * try/finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using CommonLib;
using CommonLib.util;
using Xunit;

public class UtilTests
{
    [Fact]
    public void ReadAttr_MissingAttributeRules()
    {
        // The element has only attribute x, so each ReadAttr overload below is tested on one
        // present and one missing attribute. A missing attribute gives "" from the extension form,
        // null when missing is allowed or the default is null, an Exception when it is not
        // allowed, and the supplied default otherwise.
        var doc = new XmlDocument();
        doc.LoadXml("<a x='1'/>");
        XmlNode n = doc.DocumentElement;
        Assert.Equal("1", n.ReadAttr("x"));
        Assert.Equal("", n.ReadAttr("y"));
        Assert.Null(XmlUtils.ReadAttr(n, "y", bAllowMissing: true));
        Assert.Throws<Exception>(() => XmlUtils.ReadAttr(n, "y", false));
        Assert.Null(XmlUtils.ReadAttr(n, "y", null));
        Assert.Equal("d", XmlUtils.ReadAttr(n, "y", "d"));
        Assert.Equal("1", XmlUtils.ReadAttr(n, "x", "d"));
    }

    [Fact]
    public void SetAttr_WriteEmptyFlag()
    {
        var doc = new XmlDocument();
        XmlElement el = doc.CreateElement("e");
        // With the write-empty flag set, a null value still produces an empty attribute. Rewriting
        // b then replaces its value rather than adding a second b.
        XmlUtils.SetAttr(el, "a", null, true);
        XmlUtils.SetAttr(el, "b", "1", false);
        XmlUtils.SetAttr(el, "b", "2", true);
        Assert.Equal("<e a=\"\" b=\"2\" />", el.OuterXml);
        // With the flag off, an empty value removes the existing attribute instead of writing a
        // blank one.
        XmlUtils.SetAttr(el, "b", "", false);
        Assert.Null(el.Attributes["b"]);

        // The flag is false, so the empty pair p is dropped and only q="v" is kept.
        XmlElement c = XmlUtils.CreateElementWithAttributes(doc, "c", false, "p", "", "q", "v");
        Assert.Equal("<c q=\"v\" />", c.OuterXml);
        XmlUtils.AddElementWithAttributes(doc, el, "i", "p", "");
        // The SelectSingleNode result would be null if the attribute were absent, so reading Value
        // shows AddElementWithAttributes keeps the empty attribute p.
        Assert.Equal("", el.SelectSingleNode("i/@p").Value);
    }

    [Fact]
    public void ProcXml_RoundTripAndPaths()
    {
        // procXml opens the named root element, runs the callback inside it and returns the
        // finished text. The callback only writes the child.
        string xml = XmlUtils.procXml("root", w =>
        {
            w.WriteStartElement("inn");
            w.WriteString("7701");
            w.WriteEndElement();
        });
        var doc = new XmlDocument();
        doc.LoadXml(xml);
        Assert.Equal("7701", doc.SelectSingleNode("/root/inn").InnerText);

        // The fragment is parsed and owned by doc, so it can be appended without ImportNode.
        XmlNode imported = XmlUtils.getNodeFromText(doc, "<item okud='1'><x/></item>");
        Assert.Same(doc, imported.OwnerDocument);
        doc.DocumentElement.AppendChild(imported);
        Assert.Equal("/root/item/x", XmlUtils.GetFullParentPath(imported.FirstChild));
        // A document node has no element ancestors, so its path is empty.
        Assert.Equal("", XmlUtils.GetFullParentPath(doc));
    }

    [Fact]
    public void VerboseFileSize_UnitsAndRounding()
    {
        // The units are 1024-based: 1023 stays in bytes, 2048 becomes exactly 2 with no fraction
        // shown, and 1536 × 1024 is 1.5 of the next unit, written with a comma.
        Assert.Equal("1023 байт", FileUtils.verboseFileSize(1023L));
        Assert.Equal("2 КБ", FileUtils.verboseFileSize(2048L));
        Assert.Equal("1,5 МБ", FileUtils.verboseFileSize(1536L * 1024));
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[1536]);
        // The path overload measures the file: 1536 bytes gives 1.5 of the kilobyte unit.
        try { Assert.Equal("1,5 КБ", FileUtils.verboseFileSize(path)); }
        finally { File.Delete(path); }
    }

    [Fact]
    public void GetDouble_SeparatorsAndInvalidInput()
    {
        Assert.Equal(1.5, "1.5".getDoubleOrNull());
        // Surrounding spaces are trimmed, and a comma works as the decimal separator as well as a
        // dot.
        Assert.Equal(-2.25, CommonUtils.getDoubleOrNull(" -2,25 "));
        Assert.Null(CommonUtils.getDoubleOrNull(""));
        // Mixing both separators in one value gives null rather than a guess.
        Assert.Null(CommonUtils.getDoubleOrNull("1,2.3"));
        Assert.Null(CommonUtils.getDoubleOrNull("12a"));
        // With true, invalid text yields 0; with false, empty text throws FormatException.
        Assert.Equal(0, CommonUtils.getDouble("x", true));
        Assert.Equal(3, CommonUtils.getDouble("3", false));
        Assert.Throws<FormatException>(() => CommonUtils.getDouble("", false));
    }

    [Fact]
    public void ToLongString_NoExponentCultureSeparator()
    {
        CultureInfo old = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ru-RU");
        try
        {
            // Very small and very large values come out in full positional form, not as 1E-07 or
            // 1.5E+20.
            Assert.Equal("0,0000001", 1e-7.ToLongString());
            Assert.Equal("-150000000000000000000", (-1.5e20).ToLongString());
            Assert.Equal("1234,5", 1234.5.ToLongString());
            // 0.1 + 0.2 is not exactly 0.3 as a double, yet the expected text is 0,3, so the
            // output is rounded rather than the round-trip form.
            Assert.Equal("0,3", (0.1 + 0.2).ToLongString());
        }
        finally { Thread.CurrentThread.CurrentCulture = old; }
    }

    [Fact]
    public void IsDigitString_OnlyAsciiDigits()
    {
        Assert.True(TextUtils.IsDigitString("0123"));
        Assert.False(TextUtils.IsDigitString(""));
        Assert.False(TextUtils.IsDigitString("1.2"));
        // These are Arabic-Indic digits, which char.IsDigit would accept, so only 0–9 count.
        Assert.False(TextUtils.IsDigitString("١٢"));
    }

    [Fact]
    public void ZipToMemory_ReadableArchive()
    {
        var data = new byte[1000];
        // A repeating 0..6 pattern gives the compressor something to shrink, and the byte
        // comparison later checks the decompressed content.
        for (int i = 0; i < data.Length; i++) data[i] = (byte)(i % 7);
        // The 5 is passed as the compression argument. The second, empty file checks that
        // zero-length entries are still written.
        byte[] zip = ZipUtils.zipToMemory(new List<MemoryFile> { new MemoryFile("a", data), new MemoryFile("b", new byte[0]) }, 5);
        using (var arc = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
        {
            Assert.Equal(2, arc.Entries.Count);
            var ms = new MemoryStream();
            using (Stream s = arc.GetEntry("a").Open()) s.CopyTo(ms);
            Assert.Equal(data, ms.ToArray());
            Assert.Equal(0, arc.GetEntry("b").Length);
        }
    }
}
