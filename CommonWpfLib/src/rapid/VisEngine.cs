/*
 * Holds process-wide static state for a table-based WPF UI, along with helpers that find tables in
 * it. Table lookups start from CurrentTabControl, which must be assigned first. getAllTables walks
 * each tab's ScrollViewer and StackPanel and gathers the GridEx children and their sub-tables.
 * getActiveTables, getOnlyOneActiveTableOrCry, getSelectedTextBlocksFromAllTables and
 * getFreeTableName all build on that list. Setting Schema rebuilds the shared xsdForm tree from
 * the file, or leaves it null; other statics keep font settings, counters and brushes for callers
 * to read and write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Xml;
using System.IO;
using CommonWpfLib.utils;
using CommonWpfLib.components;
using System.Windows.Media;
using CommonWpfLib.rapid.functions;
using CommonWpfLib.XSD;
using CommonWpfLib.rapid.forms;
using System.Windows.Xps.Packaging;

namespace CommonWpfLib.rapid {
	public class VisEngine
	{
		public const string AUTOCALC_SYMBOL = "=(AutoC)";
		/// <summary>
		/// Tag value that marks the Label that setXpathInfoToLabel updates.
		/// </summary>
		public const string XP_INFO_TEXT = "xpathinfo";

		private static String schema;
		private static int counter_, lastRowsWasAdded_, lastTableRows; 
		private static int lastTableCells;

		private static double fontSize_;
		private static System.Windows.FontWeight fontWeight_;
		private static System.Windows.FontStyle fontStyle_;
		private static System.Windows.Media.FontFamily fontFamily_;

		private static XsdTreeFormWpf xsdForm_;
		private static TabControl currentTabControl_;

		/// <summary>
		/// Shared brushes that callers read; defaultBackground is a pale green built from RGB 225,
		/// 255, 225.
		/// </summary>
		public static System.Windows.Media.Brush designGridColor =  Brushes.LightGray;
		public static System.Windows.Media.Brush defaultGridColor = Brushes.Black;
		public static System.Windows.Media.Brush defaultBackground = new SolidColorBrush(Color.FromRgb(225, 255, 225));
		public static System.Windows.Media.Brush selectedBackground = Brushes.LightYellow;

		/// <summary>
		/// Looks up the node's name attribute in map and returns that entry cast to IFunction. It
		/// returns null when the key is absent or the entry is not an IFunction. A node without a
		/// name attribute throws NullReferenceException.
		/// </summary>
		public static IFunction getFunctionByXmlNode(XmlNode functionNode, Dictionary<String, object> map)
		{
			String functionName = functionNode.Attributes["name"].Value;
			IFunction function = null;

			if (map.ContainsKey(functionName))
				function = map[functionName] as IFunction;

			return function;

		}

		public static int counter { get { return counter_; } set { counter_ = value; } }
		public static double FontSize { get { return fontSize_; } set { fontSize_ = value; } }
		public static FontWeight FontWeight { get { return fontWeight_; } set { fontWeight_ = value; } }
		public static FontStyle FontStyle { get { return fontStyle_; } set { fontStyle_ = value; } }
		public static FontFamily FontFamily { get { return fontFamily_; } set { fontFamily_ = value; } }


		/// <summary>
		/// Also replaced or cleared whenever Schema is set.
		/// </summary>
		public static XsdTreeFormWpf xsdForm { get { return xsdForm_; } set { xsdForm_ = value; } }

		/// <summary>
		/// The setter first clears xsdForm, so a blank path or a missing file leaves it null. Only
		/// an existing file gets a new XsdTreeFormWpf loaded from it, and a missing file also shows
		/// a message dialog.
		/// </summary>
		public static string Schema
		{
			get
			{
				return schema;
			}
			set
			{
				schema = value;
				xsdForm = null;
				if (String.IsNullOrWhiteSpace(schema)) return;
				if (File.Exists(schema))
				{
					xsdForm = new XsdTreeFormWpf();
					xsdForm.LoadTree(schema);
				}
				else 
				{
					DialogWpf.Tell("файл схемы не найден: " + schema);
				}
			
				
			}
		}

		/// <summary>
		/// Sets msec as the DoubleClickTime of every table in CurrentTabControl, sub-tables
		/// included, and passes del to each table's refreshDelegate.
		/// </summary>
		public static void udateTables(int msec, ShowDelegate del)
		{
			GridEx[] a = getAllTables(CurrentTabControl, null);
			foreach (GridEx item in a)
			{
				item.DoubleClickTime = msec;
				item.refreshDelegate(del);
			}
		}

		public static int LastRowsWasAdded { get => lastRowsWasAdded_; set => lastRowsWasAdded_ = value; }

		public static int LastTableRows { get => lastTableRows; set => lastTableRows = value; }
		public static int LastTableCells { get => lastTableCells; set => lastTableCells = value; }
		/// <summary>
		/// Must be set before any lookup that relies on it, because those helpers read its Items
		/// and would throw on null.
		/// </summary>
		public static TabControl CurrentTabControl { 
			get => currentTabControl_; 
			set => currentTabControl_ = value; 
		}

		



		/// <summary>
		/// Builds stack.Name + "_gridEx" + j, starting at j = 1 and counting up until no table
		/// already has that name. For example, with Page_gridEx1 and Page_gridEx2 present on a
		/// stack named Page, it returns Page_gridEx3. Names are checked across all tabs, not only
		/// this stack.
		/// </summary>
		public static string getFreeTableName(FrameworkElement stack)
		{
			int j = 1;
			GridEx[] gridExs = getAllTables(CurrentTabControl);

			List<string> li = new List<string>();

			foreach (GridEx item in gridExs)
			{
				li.Add(item.Name);
			}

			
			string s = stack.Name+"_gridEx" + j;
			
			while (li.Contains(s))
			{
				j++;
				s = stack.Name + "_gridEx" + j;
			}

			return s;
		}
		/// <summary>
		/// Each tab's Content must be a ScrollViewer holding a StackPanel, or the null casts make
		/// the loop throw. When parentStack is set, only that panel is scanned. Only direct GridEx
		/// children are examined, and each adds its getSubTables results before itself, so nested
		/// tables precede their parent.
		/// </summary>
		public static GridEx[] getAllTables(TabControl tabControl1, StackPanel parentStack, GridEx exceptTable = null)
		{
			List<GridEx> tabs = new List<GridEx>();
			
			int nn = tabControl1.Items.Count;
			
			foreach (TabItem tabItem in tabControl1.Items)
			{
				ScrollViewer scrollViewer = tabItem.Content as ScrollViewer;
				
				StackPanel stackPanel = scrollViewer.Content as StackPanel;

				if (parentStack != null)
				{
					if (parentStack != stackPanel) continue;
				}
				for (int j = 0; j < stackPanel.Children.Count; j++)
				{
					GridEx e = stackPanel.Children[j] as GridEx;
					
					if (e != null)
					{
						// Skipping here also drops the excluded table's sub-tables; exceptTable is
						// also handed to getSubTables.
						if (exceptTable != null && exceptTable == e) continue;
						
						var arr = e.getSubTables(exceptTable);
						
						if (arr.Length>0) tabs.AddRange(arr);
						
						tabs.Add(e);
						
					}
				}
			}
			
			return tabs.ToArray();
		}

		/// <summary>
		/// выделенные текстблоки во всех активных таблицах
		/// </summary>
		/// <returns></returns>
		public static TextBlockEx[] getSelectedTextBlocksFromAllTables()
		{
			return getSelectedTextBlocksFromAllTables(null);
		}
		/// <summary>
		/// выделенные текстблоки во всех активных активных таблицах в стеке
		/// </summary>
		/// <returns></returns>

		public static TextBlockEx[] getSelectedTextBlocksFromAllTables(StackPanel stack)
		{
			List<TextBlockEx> txst = new List<TextBlockEx>();
			GridEx[] gridExs = getActiveTables(CurrentTabControl, stack);

			foreach (GridEx item in gridExs)
			{
				txst.AddRange(item.getSelectedTextBlocks());
			}

			
			return txst.ToArray();
		}

		public static GridEx[] getAllTables(TabControl tabControl1, GridEx exceptTable = null)
		{
			return getAllTables(tabControl1, null, exceptTable);
		}
		public static GridEx getOnlyOneActiveTableOrCry()
		{
			return getOnlyOneActiveTableOrCry(null);
		}
		/// <summary>
		/// Returns the table only when exactly one active table exists, within parent's panel if
		/// given. For zero or several it shows a dialog and returns null, so callers must check for
		/// null.
		/// </summary>
		public static GridEx getOnlyOneActiveTableOrCry(StackPanel parent)
		{
			GridEx[] gridExs = getActiveTables(CurrentTabControl, parent);

			if (gridExs.Length == 1) return gridExs[0];
			else
			{
				DialogWpf.Tell("Должна быть выделена только одна таблица!");
				return null;
			}
		}

		public static GridEx[] getActiveTables(StackPanel parent)
		{
			return getActiveTables(CurrentTabControl, parent);
		}
		/// <summary>
		/// Filters getAllTables by IsActive and keeps its order, so active sub-tables are included
		/// too.
		/// </summary>
		public static GridEx[] getActiveTables(TabControl tabControl1, StackPanel parent)
		{
			GridEx[] gridExs = getAllTables(tabControl1, parent);
			List<GridEx> le = new List<GridEx>();

			foreach (GridEx item in gridExs)
			{
				if (item.IsActive) le.Add(item);
			}

			return le.ToArray();
		}
		public static GridEx[] getActiveTables(TabControl tabControl1)
		{
			return getActiveTables(tabControl1, null);
		}

		public static GridEx[] getActiveTables()
		{
			return getActiveTables(CurrentTabControl, null);
		}

		/// <summary>
		/// Removes RelativeXPath plus one separator character from the start of fullXPath without
		/// comparing that prefix; for example, /a/b/c with /a gives b/c. Equal paths, compared
		/// case-insensitively, give ".", and a blank relative path returns fullXPath unchanged. A
		/// different fullXPath not longer than RelativeXPath makes Substring throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string getRelativeSubPath(string fullXPath, string RelativeXPath)
		{
			if (string.IsNullOrWhiteSpace(RelativeXPath)) return fullXPath;

			string xpath;

			if (fullXPath.Equals(RelativeXPath, StringComparison.CurrentCultureIgnoreCase))
			{
				xpath = ".";
			}
			else xpath = fullXPath.Substring(RelativeXPath.Length + 1);

			return xpath;
		}

		/// <summary>
		/// Updates only the first Label child whose Tag equals XP_INFO_TEXT, then returns, and does
		/// nothing if there is none. Clearing shows "no xpath" on orange. Otherwise it shows the
		/// RelativeXPath in braces on light green, so sp.Tag must be a PageInfo.
		/// </summary>
		public static void setXpathInfoToLabel(StackPanel sp, bool isClear = false)
		{
			foreach (var item in sp.Children)
			{
				if (item is Label && XP_INFO_TEXT.Equals(((Label)item).Tag as string))
				{
					if (isClear)
					{
						(item as Label).Content = "no xpath";
						(item as Label).Background = Brushes.Orange;
					}
					else
					{
						(item as Label).Content = "{" + (sp.Tag as PageInfo).RelativeXPath + "}";
						(item as Label).Background = Brushes.LightGreen;
					}
					return;
				}
			}
		}
	}
}
