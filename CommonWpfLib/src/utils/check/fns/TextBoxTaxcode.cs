/*
 * Limits a checked text box to exactly four decimal digits, using an XML Schema length facet and a
 * pattern facet over a string base type.
 */
using System.Collections.Generic;
using System.Xml.Schema;

namespace CommonWpfLib.utils.check.fns
{
	/// <summary>
	/// Код налогового органа: 4 digits.
	/// </summary>
	public class TextBoxTaxcode : TextBoxCheckGeneric
	{
		public TextBoxTaxcode()
		{
			setRestricts(new List<XmlSchemaFacet>() { new XmlSchemaLengthFacet() { Value = "4" }, new XmlSchemaPatternFacet() { Value = "[0-9]{4}" } }, "string", "Код налогового органа, 4 цифры");
		}
	}
}
