using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml;
using CommonLib;
using CommonWpfLib;
using CommonWpfLib.components;

namespace WpfFormsLib.forms
{
	/// <summary>
	/// Логика взаимодействия для WinRefEditor1.xaml, окошко с рефом
	/// </summary>
	public partial class WinRefEditor1 : Window
	{
		/// <summary>
		/// The name the window opened with; keeping that same name is allowed even though it is
		/// already in the list.
		/// </summary>
		private string nameStart = null;
		private bool edit;
		private List<string> list = new List<string>();
		/// <summary>
		/// конструктор
		/// </summary>
		/// <param name="list1"> заполняемый лист</param>
		/// <param name="edit1">флаг редактирования</param>
		/// <param name="nm">имя реф</param>
		public WinRefEditor1(ListBox list1, bool edit1, string nm)
		{
			InitializeComponent();
			edit = edit1;
			foreach (ListBoxItem l in list1.Items)
			{
				// Copies the existing names once, so name uniqueness is checked against the list
				// as it was when the window opened.
				list.Add(l.Content as string);
			}
			if (nm != null)
			{
				nameStart = nm;
				tbName.Text = nm;
			}

		}
		/// <summary>
		/// для редактирования, загрузка
		/// </summary>
		/// <param name="lb">загружаемый ListBox</param>
		public void setValuesForEdit(ListBox lb)
		{
			List<string> l = new List<string>();
			// Each item in lb is cast to string, so this throws if the ListBox holds ListBoxItem
			// objects.
			foreach (string s in lb.Items)
			{
				l.Add(s);
			}
			tbValues.Text = string.Join("\r\n", l.ToArray());
		}
		/// <summary>
		/// установка в текст реф
		/// </summary>
		/// <param name="name">имя реф</param>
		/// <param name="values">текст реф </param>
		/// <returns></returns>
		public static string getText1(string name, string values)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<ref name='{0}' >", System.Security.SecurityElement.Escape(name));
			// Both CR and LF act as separators, so CRLF, LF or CR endings all give one item per
			// line, and empty lines are dropped.
			string[] split = values.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in split)
			{
				string ss = s.Trim();
				// Lines made only of spaces are skipped as well.
				if (!string.IsNullOrWhiteSpace(ss))
				{
					// Escaping keeps <, & and quotes in the text from breaking the XML. For
					// example, "a<b" becomes "a&lt;b".
					sb.AppendFormat("<item>{0}</item>", System.Security.SecurityElement.Escape(ss));
				}
			}
			sb.Append("</ref>");
			return sb.ToString();

		}
		public XmlNode getRefNode(XmlDocument doc)
		{
			return getRefNode1(doc, tbName.Text, tbValues.Text);
		}
		public static XmlNode getRefNode1(XmlDocument doc, string nm, string va)
		{
			string s = getText1(nm, va);
			XmlNode xn = XmlUtils.getNodeFromText(doc, s);
			return xn;
		}
		private void PanelOkCancel_OnOkClick(object obj)
		{
			DialogResult = true;
		}

		private void tbName_TextChanged(object sender, TextChangedEventArgs e)
		{
			bool b = isGoodName();
			tbName.Foreground = b ? Brushes.Black : Brushes.Red;
			setBtnEnab();
		}

		private bool isGoodName()
		{
			// && binds tighter than ||: the name is valid if it is the original name, or if it is
			// not already in the list.
			bool b2 = nameStart != null && tbName.Text == nameStart || !list.Contains(tbName.Text);
			b2 = b2 && tbName.Text.Length > 0;
			return b2;
		}

		private void setBtnEnab()
		{
			// OK needs a valid name and some value text.
			panelOK.OkButtonEnable = isGoodName() && tbValues.Text.Length > 0;
		}

		private void tbValues_TextChanged(object sender, TextChangedEventArgs e)
		{
			setBtnEnab();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			tbName.Text = "some_ref";
			tbValues.Text = "1-первый злобный реф\r\n2-второй злобный реф";

		}
	}
}
