using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CommonLib
{
    /// <summary>
    /// Чтение и запись атрибутов, создание элементов и разбор xml-текста.
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// Значение атрибута; отсутствующий атрибут даёт пустую строку.
        /// </summary>
        public static string ReadAttr(this XmlNode node, string name)
        {
            return ReadAttr(node, name, "");
        }

        /// <summary>
        /// Значение атрибута. Отсутствующий атрибут даёт null при bAllowMissing, иначе исключение.
        /// </summary>
        public static string ReadAttr(this XmlNode node, string name, bool bAllowMissing)
        {
            XmlAttribute a = node.Attributes[name];
            if (a != null) return a.Value;
            if (bAllowMissing) return null;
            throw new Exception(string.Format("Не найден атрибут {0} в узле {1}", name, node.Name));
        }

        /// <summary>
        /// Значение атрибута; отсутствующий атрибут даёт defaultValue.
        /// </summary>
        public static string ReadAttr(this XmlNode node, string name, string defaultValue)
        {
            XmlAttribute a = node.Attributes[name];
            return a == null ? defaultValue : a.Value;
        }

        /// <summary>
        /// Ставит атрибут, создавая его при отсутствии. Пустое или null значение пишется как ""
        /// при bWriteEmpty, иначе атрибут убирается.
        /// </summary>
        public static void SetAttr(XmlNode node, string name, string value, bool bWriteEmpty)
        {
            if (string.IsNullOrEmpty(value) && !bWriteEmpty)
            {
                node.Attributes.RemoveNamedItem(name);
                return;
            }
            XmlAttribute a = node.Attributes[name];
            if (a == null)
            {
                a = node.OwnerDocument.CreateAttribute(name);
                node.Attributes.Append(a);
            }
            a.Value = value ?? "";
        }

        /// <summary>
        /// Добавляет в parent элемент name с атрибутами из пар имя, значение (пустые значения тоже
        /// пишутся).
        /// </summary>
        public static void AddElementWithAttributes(XmlDocument doc, XmlNode parent, string name, params string[] namesAndValues)
        {
            parent.AppendChild(CreateElementWithAttributes(doc, name, true, namesAndValues));
        }

        /// <summary>
        /// Новый элемент с атрибутами из пар имя, значение; bWriteEmpty как в SetAttr.
        /// </summary>
        public static XmlElement CreateElementWithAttributes(XmlDocument doc, string name, bool bWriteEmpty, params string[] namesAndValues)
        {
            if (namesAndValues.Length % 2 != 0)
                throw new ArgumentException("Нечётное число строк в парах имя-значение для элемента " + name);
            XmlElement el = doc.CreateElement(name);
            for (int i = 0; i < namesAndValues.Length; i += 2)
                SetAttr(el, namesAndValues[i], namesAndValues[i + 1], bWriteEmpty);
            return el;
        }

        public static XmlElement CreateElementWithText(XmlDocument doc, string name, string text)
        {
            XmlElement el = doc.CreateElement(name);
            if (!string.IsNullOrEmpty(text)) el.AppendChild(doc.CreateTextNode(text));
            return el;
        }

        /// <summary>
        /// Текст xml с корнем rootName, содержимое которого пишет write (без xml-декларации).
        /// </summary>
        public static string procXml(string rootName, Action<XmlTextWriter> write)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter w = new XmlTextWriter(sw);
            setStandardIndents(w);
            w.WriteStartElement(rootName);
            write(w);
            w.WriteEndElement();
            w.Flush();
            return sw.ToString();
        }

        public static void setStandardIndents(XmlTextWriter w)
        {
            w.Formatting = Formatting.Indented;
            w.IndentChar = '\t';
            w.Indentation = 1;
        }

        /// <summary>
        /// Разбирает xmlText и возвращает копию его корня, принадлежащую doc (в дерево не вставляется).
        /// </summary>
        public static XmlNode getNodeFromText(XmlDocument doc, string xmlText)
        {
            return doc.ImportNode(createNodeFromString(xmlText), true);
        }

        /// <summary>
        /// Корневой элемент нового документа, разобранного из xmlText.
        /// </summary>
        public static XmlNode createNodeFromString(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            return doc.DocumentElement;
        }

        /// <summary>
        /// Путь вида /a/b/c от корня документа до node включительно; для документа - "".
        /// </summary>
        public static string GetFullParentPath(XmlNode node)
        {
            List<string> names = new List<string>();
            for (XmlNode n = node; n != null && n.NodeType == XmlNodeType.Element; n = n.ParentNode)
                names.Insert(0, n.Name);
            return names.Count == 0 ? "" : "/" + string.Join("/", names);
        }
    }
}
