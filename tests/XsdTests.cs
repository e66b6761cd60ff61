/*
 * Tests the XSD tooling: the schema parser, per-value facet checks (standard and custom checksum
 * facets) and the file validator. The embedded schema is written to a temp file because Parser and
 * XMLValidator take paths. It holds a code type with a derived, shorter type, a decimal element
 * with digit facets, and a root element with a required attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using CommonLib.util;
using CommonLib.XSD;
using Xunit;

public class XsdTests
{
	const string Xsd = @"<?xml version='1.0' encoding='utf-8'?>
<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:simpleType name='КодТип'>
    <xs:restriction base='xs:string'><xs:maxLength value='10'/><xs:pattern value='[0-9]+'/></xs:restriction>
  </xs:simpleType>
  <xs:simpleType name='КороткийКод'>
    <xs:restriction base='КодТип'><xs:maxLength value='4'/></xs:restriction>
  </xs:simpleType>
  <xs:element name='Сумма'>
    <xs:simpleType><xs:restriction base='xs:decimal'><xs:totalDigits value='5'/><xs:fractionDigits value='2'/></xs:restriction></xs:simpleType>
  </xs:element>
  <xs:element name='Файл'>
    <xs:complexType>
      <xs:sequence><xs:element ref='Сумма' maxOccurs='unbounded'/></xs:sequence>
      <xs:attribute name='Код' type='КороткийКод' use='required'/>
    </xs:complexType>
  </xs:element>
</xs:schema>";

	/// <summary>
	/// Writes text with the given encoding to a new temp file and returns its path, so tests can
	/// choose the byte encoding of schema and data files.
	/// </summary>
	static string write(string text, Encoding enc)
	{
		string path = Path.GetTempFileName();
		File.WriteAllText(path, text, enc);
		return path;
	}

	[Fact]
	public void ParserReadsElementsAttributesAndNearestFacets()
	{
		// Roots holds the top-level elements, so Single picks the root element by name.
		var root = new Parser(write(Xsd, Encoding.UTF8)).Roots.Single(r => r.Name == "Файл");

		// The attribute comes before the child element in Children, and its XPath uses the @ form.
		var code = root.Children[0];
		Assert.Equal("/Файл/@Код", code.XPath);
		Assert.True(code.IsAttribute);
		// The declared type is the short code type, but BaseTypeName reports the built-in string
		// at the bottom of the derivation chain.
		Assert.Equal("string", code.BaseTypeName);
		// maxLength берётся с производного типа, pattern наследуется от базового
		Assert.Equal(new[] { "MaxLength:4", "Pattern:[0-9]+" },
			code.Facets.Select(f => f.GetType().Name.Replace("XmlSchema", "").Replace("Facet", "") + ":" + f.Value));

		var sum = root.Children[1];
		Assert.Equal("/Файл/Сумма", sum.XPath);
		Assert.Equal("decimal", sum.BaseTypeName);
		// totalDigits and fractionDigits from the anonymous type make two facets.
		Assert.Equal(2, sum.Facets.Count);
	}

	[Theory]
	[InlineData(typeof(XmlSchemaFacetInn), null, "7707083893", "7707083894")]
	[InlineData(typeof(XmlSchemaFacetInn), null, "500100732259", "500100732258")]
	[InlineData(typeof(XmlSchemaFacetOgrn), null, "1027700132195", "1027700132194")]
	[InlineData(typeof(XmlSchemaFacetOgrn), null, "304500116000157", "304500116000158")]
	[InlineData(typeof(XmlSchemaFacetOkpo), null, "00032537", "00032538")]
	[InlineData(typeof(XmlSchemaFacetOkpo), null, "10000062", "10000012")] // остаток 10 -> веса со сдвигом на 2
	[InlineData(typeof(XmlSchemaFacetOkpo), null, "10000640", "10000641")] // дважды 10 -> 0
	[InlineData(typeof(XmlSchemaFacetSnils), null, "112-233-445 95", "11223344596")]
	[InlineData(typeof(XmlSchemaFacetRosstatDecimal), "5.2", "-123,45", "1234,5")]
	public void CustomFacetAcceptsValidAndRejectsWrong(Type facetType, string facetValue, string valid, string wrong)
	{
		// Checksum facets need no value, so null is set. The decimal facet takes its own value
		// string.
		var facet = (XmlSchemaFacet)Activator.CreateInstance(facetType);
		facet.Value = facetValue;
		var facets = new List<XmlSchemaFacet> { facet };
		// checkViaFacets returns null for an accepted value and a message otherwise. Passing null
		// for type and message tests the facet alone.
		Assert.Null(XsdNodeInfo.checkViaFacets(valid, facets, false, null, null));
		Assert.NotNull(XsdNodeInfo.checkViaFacets(wrong, facets, false, null, null));
	}

	[Fact]
	public void SnilsChecksumSkippedUpTo001001998()
	{
		var facets = new List<XmlSchemaFacet> { new XmlSchemaFacetSnils() };
		// Numbers up to this bound skip checksum validation, so any check digits pass, while the
		// next number is checked and fails.
		Assert.Null(XsdNodeInfo.checkViaFacets("001-001-998 77", facets, false, null, null));
		Assert.NotNull(XsdNodeInfo.checkViaFacets("001-001-999 77", facets, false, null, null));
	}

	[Fact]
	public void CheckViaStandardFacets()
	{
		var patterns = new List<XmlSchemaFacet> {
			new XmlSchemaPatternFacet { Value = "[0-9]{2}" }, new XmlSchemaPatternFacet { Value = @"[0-9]{2}\.[0-9]{2}" } };
		// With several patterns, a match with any one is enough: 01.11 matches only the second
		// pattern.
		Assert.Null(XsdNodeInfo.checkViaFacets("01.11", patterns, true, "string", "ОКВЭД"));
		// When a message is supplied, a failed check returns it unchanged.
		Assert.Equal("ОКВЭД", XsdNodeInfo.checkViaFacets("011", patterns, true, "string", "ОКВЭД"));
		// A value of only whitespace counts as empty, so a required field fails with a
		// required-value message.
		Assert.Contains("обязательно", XsdNodeInfo.checkViaFacets(" ", patterns, true, "string", null));
		Assert.Null(XsdNodeInfo.checkViaFacets("", patterns, false, "string", null));

		var digits = new List<XmlSchemaFacet> {
			new XmlSchemaTotalDigitsFacet { Value = "5" }, new XmlSchemaFractionDigitsFacet { Value = "2" },
			new XmlSchemaMaxInclusiveFacet { Value = "500" } };
		// Leading zero, comma separator and trailing fraction zero are all accepted within 5 total
		// and 2 fraction digits.
		Assert.Null(XsdNodeInfo.checkViaFacets("0123,40", digits, false, "decimal", null));
		Assert.Contains("после запятой", XsdNodeInfo.checkViaFacets("1,234", digits, false, "decimal", null));
		Assert.Contains("не больше", XsdNodeInfo.checkViaFacets("500.01", digits, false, "decimal", null));
		Assert.Contains("числом", XsdNodeInfo.checkViaFacets("1a", digits, false, "decimal", null));
		Assert.Contains("не более 3", XsdNodeInfo.checkViaFacets("abcd",
			new List<XmlSchemaFacet> { new XmlSchemaMaxLengthFacet { Value = "3" } }, false, "string", null));
	}

	[Fact]
	public void XmlValidatorCollectsAllErrorsOfCp1251File()
	{
		var cp1251 = Encoding.GetEncoding(1251);
		string xsd = write(Xsd, Encoding.UTF8);
		string head = "<?xml version='1.0' encoding='windows-1251'?>\r\n";

		var ok = new XMLValidator(write(head + "<Файл Код='12'><Сумма>1.5</Сумма></Файл>", cp1251), xsd);
		ok.Validate();
		Assert.Equal(0, ok.CountErrors);
		Assert.Equal("", ok.ErrorMessage);

		var bad = new XMLValidator(write(head + "<Файл Код='12345'><Сумма>1.555</Сумма></Файл>", cp1251), xsd);
		bad.Validate();
		// Both the attribute length error and the fraction-digit error are counted, so validation
		// goes on after the first error.
		Assert.Equal(2, bad.CountErrors);
		Assert.StartsWith("1. Строка 2", bad.getErrorText());
	}
}
