using System;
using System.Collections.Generic;
using System.Xml;

namespace CommonLib.sps
{
	/// <summary>
	/// Style of one SPS node resolved against the selector map of SpsParserGeneric.setCss1.
	/// In an SPS file the HTML attributes of a node (class, id) are kept in its "properties"
	/// child and its own CSS properties as attributes of its "styles" child; plain "class",
	/// "id" and "style" attributes on the node itself are read as well.
	/// </summary>
	public class PropStyler
	{
		private XmlNode node;
		private Dictionary<string, List<string>> css;

		/// <summary>
		/// owner is not used: the only property read here (width) is not inherited in CSS.
		/// </summary>
		public PropStyler(XmlNode node, Dictionary<string, List<string>> css, object owner)
		{
			this.node = node;
			this.css = css;
		}

		/// <summary>
		/// Width as written in the style ("50%", "120px"), or null when none is set. Sources in
		/// rising priority: rules for the tag, for each class, for tag.class, for #id, for
		/// tag#id, then the node's own style; within a source the last declaration wins.
		/// </summary>
		public string getStyleWidth()
		{
			return getProp("width");
		}

		private string getProp(string name)
		{
			List<string> decls = new List<string>();
			string tag = node.Name;
			addRule(decls, tag);
			string cls = getAttr("class");
			if (cls != null)
			{
				string[] classes = cls.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string c in classes)
					addRule(decls, "." + c);
				foreach (string c in classes)
					addRule(decls, tag + "." + c);
			}
			string id = getAttr("id");
			if (id != null)
			{
				addRule(decls, "#" + id);
				addRule(decls, tag + "#" + id);
			}
			string style = getAttr("style");
			if (style != null)
				decls.AddRange(style.Split(';'));
			XmlNode styles = node.SelectSingleNode("styles");
			if (styles != null)
				foreach (XmlAttribute a in styles.Attributes)
					decls.Add(a.Name + ":" + a.Value);

			string res = null;
			foreach (string d in decls)
			{
				int p = d.IndexOf(':');
				if (p > 0 && d.Substring(0, p).Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
					res = d.Substring(p + 1).Trim();
			}
			return string.IsNullOrEmpty(res) ? null : res;
		}

		private void addRule(List<string> decls, string selector)
		{
			List<string> list;
			if (css != null && css.TryGetValue(selector, out list))
				decls.AddRange(list);
		}

		private string getAttr(string name)
		{
			XmlAttribute a = node.Attributes?[name];
			if (a == null)
				a = node.SelectSingleNode("properties")?.Attributes[name];
			return a?.Value;
		}
	}
}
