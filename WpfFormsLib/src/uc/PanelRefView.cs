/*
 * Holds the program's references in an in-memory XML document and shows them in two list boxes.
 * The document has a root, one named <ref> per reference and one <item> per line. loadFromDb
 * rebuilds the document from the [ref] table, and updateToDb writes it back. Additions, edits and
 * deletions made through the buttons change only the document until updateToDb runs. After every
 * change, refreshNames rebuilds the name list and then, through showValues, the value list.
 */
using CommonLib.SQL;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WpfFormsLib.forms;

namespace WpfFormsLib.uc
{
	/// <summary>
	/// The program's own references (table [ref]): names on the left, lines of the chosen one on
	/// the right; references are added and edited through WinRefEditor1.
	/// </summary>
	public class PanelRefView : UserControl
	{
		/// <summary>
		/// All of the panel's state lives here; each name item's Tag points at a node inside it, so
		/// the items are rebuilt whenever the document changes.
		/// </summary>
		XmlDocument doc = new XmlDocument();
		ListBox lbNames = new ListBox() { MinWidth = 150 };
		ListBox lbValues = new ListBox();

		public PanelRefView()
		{
			// The root must exist even before loadFromDb, because edit and refreshNames work
			// through DocumentElement.
			doc.LoadXml("<refs/>");
			var tools = new StackPanel() { Orientation = Orientation.Horizontal };
			tools.Children.Add(getButton("Добавить...", (s, e) => edit(false)));
			tools.Children.Add(getButton("Изменить...", (s, e) => edit(true)));
			tools.Children.Add(getButton("Удалить", (s, e) => delete()));
			var dp = new DockPanel();
			DockPanel.SetDock(tools, Dock.Top);
			DockPanel.SetDock(lbNames, Dock.Left);
			dp.Children.Add(tools);
			dp.Children.Add(lbNames);
			dp.Children.Add(lbValues);
			lbNames.SelectionChanged += (s, e) => showValues();
			Content = dp;
		}

		Button getButton(string text, RoutedEventHandler click)
		{
			var b = new Button() { Content = text, Margin = new Thickness(4) };
			b.Click += click;
			return b;
		}

		XmlNode getSelRef()
		{
			// The selected name item carries its <ref> node in Tag, so the selection leads
			// straight to the node to edit, replace or remove.
			var lbi = lbNames.SelectedItem as ListBoxItem;
			return lbi == null ? null : lbi.Tag as XmlNode;
		}

		void showValues()
		{
			lbValues.Items.Clear();
			var n = getSelRef();
			if (n == null) return;
			foreach (XmlNode item in n.SelectNodes("item")) lbValues.Items.Add(item.InnerText);
		}

		void refreshNames(XmlNode toSelect)
		{
			lbNames.Items.Clear();
			foreach (XmlNode n in doc.DocumentElement.SelectNodes("ref"))
			{
				// Every <ref> must carry a name attribute; one without it stops the list from
				// being built.
				var lbi = new ListBoxItem() { Content = n.Attributes["name"].Value, Tag = n };
				lbNames.Items.Add(lbi);
				// Only the node passed in is reselected; with null nothing is selected, so
				// showValues leaves the value list empty.
				if (n == toSelect) lbi.IsSelected = true;
			}
			showValues();
		}

		void edit(bool isEdit)
		{
			var old = getSelRef();
			// Editing needs a selected reference, but adding does not.
			if (isEdit && old == null) return;
			var w = new WinRefEditor1(lbNames, isEdit, isEdit ? old.Attributes["name"].Value : null);
			w.Owner = Window.GetWindow(this);
			// The editor receives the current lines from lbValues, which showValues filled from
			// the selected node.
			if (isEdit) w.setValuesForEdit(lbValues);
			if (w.ShowDialog() != true) return;
			var n = w.getRefNode(doc);
			// A replaced node takes the old node's position, so the order of references is kept; a
			// new one goes last.
			if (isEdit) doc.DocumentElement.ReplaceChild(n, old);
			else doc.DocumentElement.AppendChild(n);
			refreshNames(n);
		}

		void delete()
		{
			var n = getSelRef();
			// If nothing is selected or the question is declined, the document is left unchanged.
			if (n == null || !engineLib.ask("Удалить справочник " + n.Attributes["name"].Value + "?")) return;
			doc.DocumentElement.RemoveChild(n);
			refreshNames(null);
		}

		/// <summary>
		/// Reads the references from the table, one "код-значение" line per row.
		/// </summary>
		public void loadFromDb(DinamicSQLGeneric sql)
		{
			// Reloading starts from an empty root, so edits not yet written to the table are
			// discarded.
			doc.LoadXml("<refs/>");
			XmlElement curr = null;
			foreach (var row in sql.ExecuteQuery("select ref_type, ref_key, ref_val from [ref] order by ref_type, ref_key"))
			{
				// ExecuteQuery returns its column keys in upper case, hence REF_TYPE for ref_type.
				string type = row["REF_TYPE"] as string;
				// The rows arrive sorted by type, so one pass groups them. A new <ref> starts
				// whenever the type differs from the previous row's: types A, A, B give two
				// references, holding two lines and one line.
				if (curr == null || curr.GetAttribute("name") != type)
				{
					curr = doc.CreateElement("ref");
					curr.SetAttribute("name", type);
					doc.DocumentElement.AppendChild(curr);
				}
				var item = doc.CreateElement("item");
				// With the default toTrim, key "01" and value "x" become the line "01-x";
				// updateToDb splits it back with getValuesOfOneRefString.
				item.InnerText = row["REF_KEY"] + PanelReference.toTrim + row["REF_VAL"];
				curr.AppendChild(item);
			}
			refreshNames(null);
		}

		/// <summary>
		/// Replaces the table's rows with the references shown; returns the text of the result.
		/// </summary>
		public object updateToDb(DinamicSQLGeneric sql)
		{
			// The whole table is emptied and rewritten from the document, so references deleted in
			// the panel disappear from the table too.
			sql.ExecuteNonQuery("delete from [ref]");
			int cnt = 0;
			foreach (XmlNode n in doc.DocumentElement.SelectNodes("ref/item"))
			{
				string key, value;
				// The split happens at the first hyphen or en dash, so a key containing one is cut
				// there; a line with neither is stored with an empty value.
				PanelReference.getValuesOfOneRefString(n.InnerText, out key, out value);
				// Each insert's count of affected rows is added up for the result text.
				cnt += sql.ExecuteNonQuery("insert into [ref] (ref_type, ref_key, ref_val) values (@par1, @par2, @par3)",
					n.ParentNode.Attributes["name"].Value, key, value);
			}
			return "Записано строк справочников: " + cnt;
		}
	}
}
