using CommonLib.util.check;
using CommonLib.XSD;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Schema;

namespace CommonWpfLib.utils.check
{
	/// <summary>
	/// TextBox checked against XSD facets; a failed check paints the text red.
	/// </summary>
	public class TextBoxCheckGeneric : TextBox, ICheckPlugin
	{
		List<XmlSchemaFacet> listFacets = null;
		string restrBaseType = null;
		string descr = null;
		Brush foreNorm = null;

		public TextBoxCheckGeneric()
		{
			TextChanged += (s, e) =>
			{
				if (listFacets != null) checkRunRed(this);
				if (OnChange != null) OnChange(this);
			};
		}

		public bool Req { get; set; }

		public event Action<ICheckPlugin> OnChange;

		public string getValue()
		{
			return Text;
		}

		public void setValue(object o)
		{
			Text = o == null ? "" : o.ToString();
		}

		/// <summary>
		/// Facets, the XSD base type name and the text shown when the value does not fit.
		/// </summary>
		public void setRestricts(List<XmlSchemaFacet> facets, string baseType, string description)
		{
			listFacets = facets;
			restrBaseType = baseType;
			descr = description;
			foreach (var f in facets)
				if (f is XmlSchemaMaxLengthFacet || f is XmlSchemaLengthFacet)
					MaxLength = int.Parse(f.Value);
		}

		public virtual string check()
		{
			if (listFacets == null)
				return Req && string.IsNullOrWhiteSpace(Text) ? "Поле обязательно для заполнения" : null;
			return XsdNodeInfo.checkViaFacets(Text, listFacets, Req, restrBaseType, descr);
		}

		/// <summary>
		/// Runs the check of a TextBoxCheckGeneric: on an error it is painted red with the error as
		/// its tooltip and returned; otherwise its colour is restored and null is returned.
		/// </summary>
		public static TextBoxCheckGeneric checkRunRed(object plugin)
		{
			var t = plugin as TextBoxCheckGeneric;
			if (t == null) return null;
			if (t.foreNorm == null) t.foreNorm = t.Foreground;
			var err = t.check();
			if (string.IsNullOrEmpty(err))
			{
				t.Foreground = t.foreNorm;
				t.ToolTip = null;
				return null;
			}
			t.Foreground = Brushes.Red;
			t.ToolTip = err;
			return t;
		}
	}
}
