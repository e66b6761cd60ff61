using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace CommonLib.XSD
{
	/// <summary>
	/// Компилирует XSD-схему и строит дерево XsdNodeInfo по её глобальным элементам: у каждого
	/// элемента сначала атрибуты, потом дочерние элементы в порядке объявления.
	/// </summary>
	public class Parser
	{
		readonly List<XsdNodeInfo> roots = new List<XsdNodeInfo>();

		public Parser(string xsdPath)
		{
			// Ошибки схемы не глотаем: XmlSchemaException с номером строки уходит вызывающему.
			var schemaSet = new XmlSchemaSet();
			schemaSet.Add(null, xsdPath);
			schemaSet.Compile();

			foreach (XmlSchemaElement el in schemaSet.GlobalElements.Values)
				roots.Add(walkElement(el, "", new List<XmlSchemaType>()));
		}

		/// <summary>Узлы глобальных элементов схемы.</summary>
		public List<XsdNodeInfo> Roots { get { return roots; } }

		protected virtual XsdNodeInfo getNodeInfo(object o, string s)
		{
			return new XsdNodeInfo(o, s);
		}

		/// <param name="typesOnPath">типы предков: рекурсивный тип разворачиваем один раз</param>
		XsdNodeInfo walkElement(XmlSchemaElement el, string parentPath, List<XmlSchemaType> typesOnPath)
		{
			string path = parentPath + "/" + el.QualifiedName.Name;
			XsdNodeInfo info = getNodeInfo(el, path);
			var ct = el.ElementSchemaType as XmlSchemaComplexType;
			if (ct == null || typesOnPath.Contains(ct))
				return info;

			foreach (XmlSchemaAttribute at in ct.AttributeUses.Values)
				info.Children.Add(getNodeInfo(at, path + "/@" + at.QualifiedName.Name));

			typesOnPath.Add(ct);
			var childElements = new List<XmlSchemaElement>();
			collectElements(ct.ContentTypeParticle, childElements);
			foreach (var child in childElements)
				info.Children.Add(walkElement(child, path, typesOnPath));
			typesOnPath.Remove(ct);
			return info;
		}

		static void collectElements(XmlSchemaParticle particle, List<XmlSchemaElement> res)
		{
			if (particle is XmlSchemaElement)
			{
				var el = (XmlSchemaElement)particle;
				if (!res.Exists(e => e.QualifiedName == el.QualifiedName))
					res.Add(el);
			}
			else if (particle is XmlSchemaGroupBase)
			{
				foreach (XmlSchemaObject item in ((XmlSchemaGroupBase)particle).Items)
					collectElements(item as XmlSchemaParticle, res);
			}
			else if (particle is XmlSchemaGroupRef)
				collectElements(((XmlSchemaGroupRef)particle).Particle, res);
		}
	}
}
