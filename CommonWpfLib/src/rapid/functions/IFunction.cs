/*
 * Contract for named functions run against an XmlNode, with a current node and plugin dictionary,
 * plus a node-selection callback.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CommonWpfLib.rapid.functions
{
	public interface IFunction
	{
		string Name { get; set; }
		Object Run(XmlNode node);

		XmlNode CurrentNode { get; set; }

		Dictionary<String, Object> pluginsMap { get; set; }
	}

	public delegate void DelegSelectXmlElement(XmlNode node);

}
