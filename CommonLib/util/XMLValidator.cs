using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace CommonLib.util
{
	/// <summary>
	/// Проверяет XML-файл по XSD-схеме и собирает все ошибки, а не только первую. Кодировку
	/// файла (обычно windows-1251) XmlReader берёт из XML-декларации.
	/// </summary>
	public class XMLValidator
	{
		readonly string xmlFile;
		readonly string xsdFile;
		readonly List<string> messages = new List<string>();
		int countErrors;

		public XMLValidator(string xmlFile, string xsdFile)
		{
			this.xmlFile = xmlFile;
			this.xsdFile = xsdFile;
		}

		/// <summary>
		/// Каждый вызов проверяет файл заново. Нарушенный синтаксис XML или схемы тоже
		/// засчитывается как ошибка: после него чтение прекращается.
		/// </summary>
		public void Validate()
		{
			messages.Clear();
			countErrors = 0;
			try
			{
				var settings = new XmlReaderSettings();
				settings.ValidationType = ValidationType.Schema;
				// Без предупреждений документ, корень которого схема не описывает (например,
				// другое пространство имён), прошёл бы как "без ошибок".
				settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
				settings.Schemas.Add(null, xsdFile);
				settings.ValidationEventHandler += (sender, e) =>
				{
					bool isError = e.Severity == XmlSeverityType.Error;
					if (isError) countErrors++;
					add(isError ? "" : "Предупреждение. ", e.Exception.LineNumber, e.Exception.LinePosition, e.Message);
				};
				using (XmlReader r = XmlReader.Create(xmlFile, settings))
				{
					while (r.Read()) { }
				}
			}
			catch (XmlSchemaException ex)
			{
				countErrors++;
				add("Ошибка в схеме " + xsdFile + ". ", ex.LineNumber, ex.LinePosition, ex.Message);
			}
			catch (XmlException ex)
			{
				countErrors++;
				add("Ошибка разбора XML. ", ex.LineNumber, ex.LinePosition, ex.Message);
			}
		}

		void add(string prefix, int line, int pos, string message)
		{
			messages.Add(string.Format("{0}Строка {1}, позиция {2}: {3}", prefix, line, pos, message));
		}

		/// <summary>Все сообщения одной строкой на каждое; пусто, если ошибок нет.</summary>
		public string ErrorMessage
		{
			get { return string.Join("\r\n", messages.ToArray()); }
		}

		/// <summary>Количество ошибок (предупреждения не считаются).</summary>
		public int CountErrors
		{
			get { return countErrors; }
		}

		/// <summary>Нумерованный список сообщений для вывода в окно ошибок.</summary>
		public string getErrorText()
		{
			var b = new StringBuilder();
			for (int i = 0; i < messages.Count; i++)
				b.AppendFormat("{0}. {1}\r\n", i + 1, messages[i]);
			return b.ToString();
		}
	}
}
