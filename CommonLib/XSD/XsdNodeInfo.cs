using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;

namespace CommonLib.XSD
{
	/// <summary>
	/// Сведения об узле скомпилированной схемы: элемент или атрибут (либо простой тип), его
	/// xpath, встроенный базовый тип и фасетки ограничения.
	/// </summary>
	public class XsdNodeInfo
	{
		protected List<XmlSchemaFacet> listFacets = new List<XmlSchemaFacet>();
		List<XsdNodeInfo> children = new List<XsdNodeInfo>();

		/// <param name="o">XmlSchemaElement, XmlSchemaAttribute или XmlSchemaType</param>
		public XsdNodeInfo(object o)
			: this(o, null)
		{
		}

		/// <param name="o">XmlSchemaElement, XmlSchemaAttribute или XmlSchemaType</param>
		/// <param name="s">xpath узла в документе ("/Файл/Документ/@КНД")</param>
		public XsdNodeInfo(object o, string s)
		{
			SchemaObject = o;
			XPath = s;
			XmlSchemaType type;
			XmlSchemaAnnotated annotated = o as XmlSchemaAnnotated;
			if (o is XmlSchemaElement)
			{
				var el = (XmlSchemaElement)o;
				Name = el.QualifiedName.IsEmpty ? el.Name : el.QualifiedName.Name;
				type = el.ElementSchemaType ?? el.SchemaType;
			}
			else if (o is XmlSchemaAttribute)
			{
				var at = (XmlSchemaAttribute)o;
				Name = at.QualifiedName.IsEmpty ? at.Name : at.QualifiedName.Name;
				type = (XmlSchemaType)at.AttributeSchemaType ?? at.SchemaType;
				IsAttribute = true;
			}
			else if (o is XmlSchemaType)
			{
				type = (XmlSchemaType)o;
				Name = type.Name;
			}
			else
				throw new ArgumentException("Ожидается элемент, атрибут или тип XSD-схемы, получено: " + (o == null ? "null" : o.GetType().Name));

			readType(type);
			Documentation = getDocumentation(annotated);
			if (Documentation.Length == 0 && type != null)
				Documentation = getDocumentation(type);
		}

		public object SchemaObject { get; private set; }
		public string XPath { get; private set; }
		public string Name { get; private set; }
		public bool IsAttribute { get; private set; }
		/// <summary>Имя встроенного типа XSD, от которого выведен тип узла ("string", "decimal"...).</summary>
		public string BaseTypeName { get; private set; }
		public string Documentation { get; private set; }
		public List<XsdNodeInfo> Children { get { return children; } }
		public List<XmlSchemaFacet> Facets { get { return listFacets; } }

		public bool IsHasFacets
		{
			get { return listFacets.Count > 0; }
		}

		/// <summary>
		/// Идёт по цепочке наследования до встроенного типа. Фасетку каждого вида берём с
		/// ближайшего шага, где она задана: производный тип переопределяет ограничения базового.
		/// </summary>
		void readType(XmlSchemaType type)
		{
			var kindsSeen = new List<Type>();
			for (XmlSchemaType t = type; t != null; t = t.BaseXmlSchemaType)
			{
				if (t.QualifiedName.Namespace == XmlSchema.Namespace)
				{
					BaseTypeName = t.QualifiedName.Name;
					break;
				}
				XmlSchemaObjectCollection facets = null;
				if (t is XmlSchemaSimpleType && ((XmlSchemaSimpleType)t).Content is XmlSchemaSimpleTypeRestriction)
					facets = ((XmlSchemaSimpleTypeRestriction)((XmlSchemaSimpleType)t).Content).Facets;
				else if (t is XmlSchemaComplexType && ((XmlSchemaComplexType)t).ContentModel != null
					&& ((XmlSchemaComplexType)t).ContentModel.Content is XmlSchemaSimpleContentRestriction)
					facets = ((XmlSchemaSimpleContentRestriction)((XmlSchemaComplexType)t).ContentModel.Content).Facets;
				if (facets == null) continue;

				var kindsHere = new List<Type>();
				foreach (XmlSchemaFacet f in facets)
				{
					if (kindsSeen.Contains(f.GetType())) continue;
					listFacets.Add(f);
					if (!kindsHere.Contains(f.GetType())) kindsHere.Add(f.GetType());
				}
				kindsSeen.AddRange(kindsHere);
			}
		}

		static string getDocumentation(XmlSchemaAnnotated a)
		{
			var b = new StringBuilder();
			if (a != null && a.Annotation != null)
				foreach (XmlSchemaObject item in a.Annotation.Items)
				{
					var doc = item as XmlSchemaDocumentation;
					if (doc == null || doc.Markup == null) continue;
					foreach (XmlNode n in doc.Markup)
						b.Append(n.InnerText);
				}
			return b.ToString().Trim();
		}

		/// <summary>
		/// Типы собственных фасеток. Порядок менять нельзя: индекс в списке ограничений
		/// (PanelCreateRestrict.listRestr) хранится в закодированных строках ограничений.
		/// </summary>
		public static List<Type> getCustomFacetsTypes()
		{
			return new List<Type>(new Type[] {
				typeof(XmlSchemaFacetInn),
				typeof(XmlSchemaFacetOgrn),
				typeof(XmlSchemaFacetOkpo),
				typeof(XmlSchemaFacetSnils),
				typeof(XmlSchemaFacetRosstatDecimal) });
		}

		/// <summary>
		/// Проверяет значение поля. Возвращает текст ошибки или null, если значение допустимо.
		/// Пустое значение ошибочно только для обязательного поля. При нарушении стандартной
		/// фасетки возвращается descr (описание формата), если оно задано.
		/// </summary>
		/// <param name="baseType">"string", "decimal", "integer" или пусто</param>
		public static string checkViaFacets(string value, List<XmlSchemaFacet> facets, bool req, string baseType, string descr)
		{
			value = value ?? "";
			if (facets == null) facets = new List<XmlSchemaFacet>();

			foreach (var f in facets)
				if (f is XmlSchemaWhiteSpaceFacet)
				{
					if (f.Value == "replace" || f.Value == "collapse")
						value = value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
					if (f.Value == "collapse")
						value = Regex.Replace(value.Trim(), " {2,}", " ");
				}

			if (value.Trim().Length == 0)
				return req ? "Поле обязательно для заполнения" : null;

			string err = checkBaseType(value, baseType);
			if (err != null) return err;

			foreach (var f in facets)
			{
				var custom = f as XmlSchemaFacetCustom;
				if (custom == null) continue;
				err = custom.check(value);
				if (err != null) return err;
			}

			err = checkStandardFacets(value, facets, baseType);
			if (err != null && !string.IsNullOrWhiteSpace(descr))
				return descr;
			return err;
		}

		static bool isNumericBase(string baseType)
		{
			return baseType == "decimal" || baseType == "integer";
		}

		static string checkBaseType(string value, string baseType)
		{
			// Десятичный разделитель допускаем и запятой: так вводят числа, и ячейки Росстата
			// приводят её к точке (RowRosstat).
			if (baseType == "integer" && !Regex.IsMatch(value.Trim(), @"^[+-]?[0-9]+$"))
				return "Значение должно быть целым числом";
			if (baseType == "decimal" && !Regex.IsMatch(value.Trim(), @"^[+-]?([0-9]+([.,][0-9]*)?|[.,][0-9]+)$"))
				return "Значение должно быть числом";
			return null;
		}

		static string checkStandardFacets(string value, List<XmlSchemaFacet> facets, string baseType)
		{
			var patterns = new List<string>();
			var enumeration = new List<string>();
			string numValue = isNumericBase(baseType) ? value.Trim() : value;

			foreach (var f in facets)
			{
				if (f is XmlSchemaFacetCustom) continue;
				if (f is XmlSchemaPatternFacet) { patterns.Add(f.Value); continue; }
				if (f is XmlSchemaEnumerationFacet) { enumeration.Add(f.Value); continue; }

				if (f is XmlSchemaLengthFacet && value.Length != int.Parse(f.Value))
					return string.Format("Длина значения должна быть равна {0} (сейчас {1})", f.Value, value.Length);
				if (f is XmlSchemaMinLengthFacet && value.Length < int.Parse(f.Value))
					return string.Format("Длина значения должна быть не менее {0} (сейчас {1})", f.Value, value.Length);
				if (f is XmlSchemaMaxLengthFacet && value.Length > int.Parse(f.Value))
					return string.Format("Длина значения должна быть не более {0} (сейчас {1})", f.Value, value.Length);

				if (f is XmlSchemaMinInclusiveFacet && compare(numValue, f.Value) < 0)
					return "Значение должно быть не меньше " + f.Value;
				if (f is XmlSchemaMinExclusiveFacet && compare(numValue, f.Value) <= 0)
					return "Значение должно быть больше " + f.Value;
				if (f is XmlSchemaMaxInclusiveFacet && compare(numValue, f.Value) > 0)
					return "Значение должно быть не больше " + f.Value;
				if (f is XmlSchemaMaxExclusiveFacet && compare(numValue, f.Value) >= 0)
					return "Значение должно быть меньше " + f.Value;

				if (f is XmlSchemaTotalDigitsFacet || f is XmlSchemaFractionDigitsFacet)
				{
					int intDigits, fracDigits;
					if (!countDigits(numValue, out intDigits, out fracDigits))
						return "Значение должно быть числом";
					if (f is XmlSchemaTotalDigitsFacet && intDigits + fracDigits > int.Parse(f.Value))
						return string.Format("Число должно содержать не более {0} цифр", f.Value);
					if (f is XmlSchemaFractionDigitsFacet && fracDigits > int.Parse(f.Value))
						return string.Format("Число должно содержать не более {0} цифр после запятой", f.Value);
				}
			}

			// Несколько шаблонов (и несколько значений перечисления) одного ограничения
			// объединяются по "или"; шаблон, как в XSD, должен совпасть со всем значением.
			if (patterns.Count > 0 && !patterns.Exists(p => Regex.IsMatch(value, "^(?:" + p + ")$")))
				return patterns.Count == 1
					? "Значение не соответствует шаблону " + patterns[0]
					: "Значение не соответствует ни одному из шаблонов: " + string.Join("; ", patterns.ToArray());
			if (enumeration.Count > 0 && !enumeration.Contains(numValue))
				return "Значение должно быть одним из: " + string.Join(", ", enumeration.ToArray());
			return null;
		}

		/// <summary>
		/// Числа сравниваются как числа, прочее (даты и т.п. в формате XSD) - посимвольно.
		/// </summary>
		static int compare(string value, string bound)
		{
			decimal a, b;
			if (tryParseDecimal(value, out a) && tryParseDecimal(bound, out b))
				return a.CompareTo(b);
			return string.CompareOrdinal(value, bound);
		}

		static bool tryParseDecimal(string s, out decimal d)
		{
			return decimal.TryParse(s.Trim().Replace(',', '.'), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
				CultureInfo.InvariantCulture, out d);
		}

		/// <summary>
		/// Значащие цифры числа, как их считают totalDigits/fractionDigits: без ведущих нулей
		/// целой части и без хвостовых нулей дробной.
		/// </summary>
		static bool countDigits(string value, out int intDigits, out int fracDigits)
		{
			intDigits = fracDigits = 0;
			var m = Regex.Match(value.Trim(), @"^[+-]?([0-9]*)(?:[.,]([0-9]*))?$");
			if (!m.Success || m.Groups[1].Length + m.Groups[2].Length == 0) return false;
			intDigits = m.Groups[1].Value.TrimStart('0').Length;
			fracDigits = m.Groups[2].Value.TrimEnd('0').Length;
			return true;
		}
	}
}
