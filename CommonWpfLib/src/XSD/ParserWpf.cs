/*
 * Adapts the shared XSD parser to WPF so that the nodes it builds can copy schema restrictions
 * onto a TextBox as input limits. The link is the parser's factory override: each node it creates
 * becomes an XsdNodeInfoWpf. That node's preset hands its facets to a static mapper. The mapper
 * turns a length-style facet's class name into a TextBox property name and sets it by reflection,
 * with fallbacks for TotalDigits and Length. Main is a console demo that builds a small schema in
 * memory, compiles it and writes it out.
 */
using System;
using System.Collections.Generic;
using CommonLib.XSD;
using CommonLib;
using System.Xml;
using System.Windows.Controls;
using System.Xml.Schema;
using System.Windows;
using System.Reflection;

namespace CommonWpfLib.XSD
{
  public class ParserWpf : Parser
  {
    public ParserWpf(string s)
      : base(s)
    {
    }
    /// <summary>
    /// Factory hook called by the base parser; returning the WPF subclass here is what gives parsed
    /// nodes the preset method.
    /// </summary>
    protected override XsdNodeInfo getNodeInfo(object o, string s)
    {
      return new XsdNodeInfoWpf(o, s);
    }
  }
  public class XsdNodeInfoWpf : XsdNodeInfo
  {
    public XsdNodeInfoWpf(object o)
      : base(o)
    {
    }
    public XsdNodeInfoWpf(object o, string s)
      : base(o, s)
    {
    }
    /// <summary>
    /// Nothing happens when the node has no facets. Facets are applied in list order, so a later
    /// facet that sets MaxLength overwrites an earlier one.
    /// </summary>
    public void preset(TextBox tb)
    {
      if (IsHasFacets)
      {
        setStartRestrictsToTextBox(tb, listFacets);
      }
    }

    public static void setStartRestrictsToTextBox(TextBox tb, List<XmlSchemaFacet> listFacets1)
    {
      listFacets1.ForEach(
        (XmlSchemaFacet f) =>
        {
          // Only numeric facets (length, minLength, maxLength, totalDigits, fractionDigits) are
          // handled; pattern, enumeration, range and whiteSpace facets are skipped.
          if (f is XmlSchemaNumericFacet)
          {
            string s = f.GetType().Name.Substring("XmlSchema".Length);
            // Example: XmlSchemaMaxLengthFacet loses "XmlSchema" and then "Facet", leaving
            // "MaxLength", which matches TextBox.MaxLength.
            s = s.Substring(0, s.Length - "Facet".Length);
            PropertyInfo p0 = tb.GetType().GetProperty(s);
            if (p0 != null)
            {
              p0.SetValue(tb, int.Parse(f.Value), null);
            }
            else
            {
              // Facets with no matching TextBox property and no branch here, such as MinLength and
              // FractionDigits, have no effect.
              if (s == "TotalDigits")
              {
                // One extra character leaves room for the decimal separator, so totalDigits 5
                // gives MaxLength 6.
                tb.MaxLength = int.Parse(f.Value) + 1; ///шоб точка влезала
              }
              else if (s == "Length")
              {
                tb.MaxLength = int.Parse(f.Value);  
              }
            }
          }
        }
        );
    }



    public static void Main()
    {
      XmlSchema myschema = new XmlSchema();
      XmlSchemaSimpleType simpleType = new XmlSchemaSimpleType();
      simpleType.Name = "RatingType";
      XmlSchemaSimpleTypeRestriction restriction = new XmlSchemaSimpleTypeRestriction();

      restriction.BaseTypeName = new XmlQualifiedName("decimal", "http://www.w3.org/2001/XMLSchema");

      XmlSchemaTotalDigitsFacet totaldigits = new XmlSchemaTotalDigitsFacet();
      totaldigits.Value = "2";
      restriction.Facets.Add(totaldigits);

      XmlSchemaFractionDigitsFacet fractiondigits = new XmlSchemaFractionDigitsFacet();
      fractiondigits.Value = "1";
      restriction.Facets.Add(fractiondigits);

      simpleType.Content = restriction;
      // Add the schema type to the schema.
      myschema.Items.Add(simpleType);

      // Create an element that is based on that schema type.
      XmlSchemaElement customerElement = new XmlSchemaElement();
      customerElement.Name = "movie";

      // Create a complex type for the customer element.
      XmlSchemaComplexType complexType = new XmlSchemaComplexType();

      // Create an attribute that is based on the schema type.
      XmlSchemaAttribute ageAttribute = new XmlSchemaAttribute();
      ageAttribute.Name = "rating";
      ageAttribute.SchemaTypeName = new XmlQualifiedName("RatingType", "");

      // Add the increment attribute to the complex type.
      complexType.Attributes.Add(ageAttribute);

      // Add the complex type to the element.
      customerElement.SchemaType = complexType;

      // Add the element to the schema.
      myschema.Items.Add(customerElement);



      XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
      // Any schema error or warning raised during Compile reaches this handler, which rethrows it
      // and stops Main.
      xmlSchemaSet.ValidationEventHandler += schemaSet_ValidationEventHandler;

      xmlSchemaSet.Add(myschema);
      xmlSchemaSet.Compile();
      XmlSchema mySchema1 = null;
      // The set holds only the schema added above, so after the loop mySchema1 is that compiled
      // schema.
      foreach (XmlSchema sch in xmlSchemaSet.Schemas())
      {
        mySchema1 = sch;

      }
      var xmlNamespaceManager = new XmlNamespaceManager(new NameTable());

      // Maps the XSD namespace to the xs prefix so the written schema uses xs: element names.
      xmlNamespaceManager.AddNamespace("xs", "http://www.w3.org/2001/XMLSchema");
      mySchema1.Write(Console.Out, xmlNamespaceManager);
    }

    static void schemaSet_ValidationEventHandler(object sender, ValidationEventArgs e)
    {
      throw e.Exception;
    }

  }
}
