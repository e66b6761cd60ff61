using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace RennefenLib.util
{
	/// <summary>
	/// XSLT over byte arrays, used to turn an exported report XML into its printable HTML.
	/// transformCompiled is a stand-in for the compiled-Saxon engine (see there).
	/// </summary>
	public static class XsltUtils
	{
		/// <summary>
		/// Applies the XSLT stylesheet xsl to xml. The result is written as the stylesheet's
		/// xsl:output says (method, encoding, indent). document() and scripts stay disabled
		/// (default XsltSettings).
		/// </summary>
		public static byte[] transform(byte[] xml, byte[] xsl)
		{
			XslCompiledTransform t = new XslCompiledTransform();
			using (XmlReader r = XmlReader.Create(new MemoryStream(xsl)))
				t.Load(r);
			using (XmlReader r = XmlReader.Create(new MemoryStream(xml)))
			using (MemoryStream res = new MemoryStream())
			{
				t.Transform(r, null, res);
				return res.ToArray();
			}
		}

		public static byte[] transformCompiled(byte[] xml, byte[] compiledXsl)
		{
			// Stand-in for the compiled-Saxon engine: "*.xsl.saxon" templates were meant for a
			// precompiled Saxon stylesheet, and no Saxon for .NET is available here, so the bytes
			// are taken as XSLT 1.0 source and run by XslCompiledTransform. Templates that are
			// really compiled (or use XSLT 2.0) fail to load with an XsltException.
			return transform(xml, compiledXsl);
		}
	}
}
