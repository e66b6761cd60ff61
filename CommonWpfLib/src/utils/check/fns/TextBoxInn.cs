using CommonLib.XSD;
using System.Collections.Generic;
using System.Xml.Schema;

namespace CommonWpfLib.utils.check.fns
{
	/// <summary>
	/// ИНН: 10 or 12 digits with valid control digits.
	/// </summary>
	public class TextBoxInn : TextBoxCheckGeneric
	{
		public TextBoxInn()
		{
			setRestricts(new List<XmlSchemaFacet>() { new XmlSchemaMaxLengthFacet() { Value = "12" }, new XmlSchemaFacetInn() }, "string", null);
		}
	}
}
