using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CommonLib.util
{
	/// <summary>
	/// Настройки в XML-файле: открытые свойства наследника (строки, числа, bool) хранятся элементами
	/// с именами свойств внутри корня &lt;settings&gt;. Файл читается load(), записывается save().
	/// Пример файла: &lt;settings&gt;&lt;ConnStr&gt;Data Source=uchet.sdf&lt;/ConnStr&gt;&lt;PerIndex&gt;3&lt;/PerIndex&gt;&lt;/settings&gt;
	/// </summary>
	public class SettHelper
	{
		private const string ROOT = "settings";
		private readonly string fileName;

		/// <summary>
		/// Только запоминает файл: конструктор наследника задает значения по умолчанию, а load()
		/// затем заменяет их сохраненными.
		/// </summary>
		public SettHelper(string fileName)
		{
			this.fileName = fileName;
		}

		/// <summary>
		/// Читает значения из файла, если он есть; свойства, которых нет в файле, не трогаются.
		/// </summary>
		public void load()
		{
			if (!File.Exists(fileName))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(fileName);
			foreach (PropertyInfo pi in getProps())
			{
				XmlElement el = doc.DocumentElement[pi.Name];
				if (el != null)
					pi.SetValue(this, Convert.ChangeType(el.InnerText, pi.PropertyType, CultureInfo.InvariantCulture), null);
			}
		}

		/// <summary>
		/// Записывает в файл все сохраняемые свойства; свойства со значением null не пишутся.
		/// </summary>
		public void save()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(ROOT);
			doc.AppendChild(root);
			foreach (PropertyInfo pi in getProps())
			{
				object v = pi.GetValue(this, null);
				if (v == null)
					continue;
				XmlElement el = doc.CreateElement(pi.Name);
				el.InnerText = Convert.ToString(v, CultureInfo.InvariantCulture);
				root.AppendChild(el);
			}
			doc.Save(fileName);
		}

		private PropertyInfo[] getProps()
		{
			return Array.FindAll(GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance), pi =>
				pi.CanRead && pi.CanWrite && pi.GetIndexParameters().Length == 0
				&& (pi.PropertyType == typeof(string) || pi.PropertyType.IsPrimitive));
		}
	}
}
