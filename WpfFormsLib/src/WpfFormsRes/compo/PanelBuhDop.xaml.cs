/*
 * Lets the user pick a file for one of three document kinds keyed by POIASN, AUDIT or ZAJAV,
 * showing that kind's title and limiting the file dialog to its extensions. The chosen path lives
 * in the Filename text box. write emits an element only after setNewName has supplied a name, and
 * it writes that name rather than the path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml;
using System.IO;

namespace WpfFormsRes.compo
{
	/// <summary>
	/// Логика взаимодействия для PanelBuhDop.xaml
	/// </summary>
	public partial class PanelBuhDop : UserControl
	{
		private String atr;
		private String tag;
		private String prefix;
		private string nameNew;
		
		public const String POIASN = "Пояснения";
		public const String AUDIT = "АудитЗакл";
		public const String ZAJAV = "ЗаявСХПр";

		/// <summary>
		/// Extension patterns for each kind, joined with semicolons as the file dialog filter
		/// expects after the "|" separator.
		/// </summary>
		private Dictionary<String, String> mapExt = new Dictionary<string, string>() 
		{
		   {POIASN, "*.xls;*.doc;*.rtf;*.tif;*.pdf;*.jpg"}
		 , {AUDIT, "*.tif;*.pdf;*.jpg"}
		 , {ZAJAV, "*.tif;*.pdf;*.jpg"}
		};

		private Dictionary<String, String> mapTitle = new Dictionary<string, string>() 
		{
		   {POIASN, "Пояснения"}
		 , {AUDIT, "Аудиторское заключение"}
		 , {ZAJAV, "Заявление ревизионного союза сельскохозяйственных производителей"}
		};
		/// <summary>
		/// The tag must be one of the three keys; any other value makes the title lookup throw
		/// KeyNotFoundException.
		/// </summary>
		public PanelBuhDop(String tag1,String pre1,String atr1)
		{
			InitializeComponent();
			this.tag = tag1;
			this.prefix = pre1;
			this.atr = atr1;
			Title = getTitleFromTag(tag);
		}

		private string getTitleFromTag(String s)
		{
			return mapTitle[s];
		}
		public TextBox getTextBox()
		{
			return tb2;
		}
		public String Filename
		{
			get { return tb2.Text; }
			set { tb2.Text = value; }
		}

		public String Title
		{
			get { return tb1.Text; }
			set { tb1.Text = value; }
		}

		public void write(XmlTextWriter w)
		{
			// Nothing is written until setNewName gives a non-null name. The element is named by
			// the tag and its attribute by atr, and ОКУД is added only when okud is non-blank.
			if (nameNew != null)
			{
				w.WriteStartElement(tag);
				w.WriteAttributeString(atr, nameNew);
				if (!String.IsNullOrWhiteSpace(okud))
				{
					w.WriteAttributeString("ОКУД", okud);	
				}
				w.WriteEndElement();
			}
		}

		public String Tag1
		{
			get { return tag; }

		}

		public String getTag()
		{
			return tag;
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Файлы приложений|" + mapExt[tag];
			bool? yes = dlg.ShowDialog();
			if (yes == true)
			{
				Filename = dlg.FileName;
			}
		}

		public bool FileNotEmptyAndExist
		{
			get { return !String.IsNullOrWhiteSpace(Filename) && File.Exists(Filename);} 
		}

		public string getPrefix()
		{
			return prefix;
		}


		public string getNameNew()
		{
			return nameNew;
		}

		public void setNewName(String name1)
		{
			nameNew = name1;
		}

		public String okud { get; set; }
	}
}
