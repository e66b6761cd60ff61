/*
 * Hosts a panel that views and edits the ref table through the DinamicSQLGeneric passed to the
 * constructor. The panel is reloaded from the database after construction and after each change.
 * One button inserts six fixed sample rows under two ref types. Another deletes every row after
 * confirmation and reports how many were removed, and updateToDb writes the panel's edits back and
 * shows the returned value.
 */
using CommonLib;
using CommonLib.SQL;
using CommonWpfLib;
using CommonWpfLib.components;
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfFormsLib.forms
{
	/// <summary>
	/// Логика взаимодействия для WinRefEditor.xaml
	/// </summary>
	public partial class WinRefEditor : Window
	{
		private DinamicSQLGeneric sql;
		

		public WinRefEditor(DinamicSQLGeneric sql1 )
		{
			InitializeComponent();
			this.sql = sql1;
			refreshFromDB();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				string target = "test_ref";
				// Each insert runs on its own, so an exception partway through leaves the earlier
				// rows in place; the catch shows the message and skips the refresh.
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', '001', 'первый из базы')", target));
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', '002', 'второй из базы')", target));
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', '003', 'третий из базы')", target));

				target = "test_ref1";
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', 'AA', 'aa первый из базы')", target));
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', 'BB', 'bb второй из базы')", target));
				sql.ExecuteNonQuery(string.Format("insert into [ref] (ref_type, ref_key, ref_val) values ('{0}', 'CC', 'cc третий из базы')", target));

				refreshFromDB();

			}
			catch (Exception ex)
			{
				engineLib.tell(ex.Message);
			}
		}

		private void deleteRefsFromDB_Click(object sender, RoutedEventArgs e)
		{
			if (!engineLib.ask("Удалить все справочники из базы?")) return;
			string s = "delete from [ref]";
			int i = sql.ExecuteNonQuery(s);
			refreshFromDB();
			engineLib.tell("Удалено: {0}", i);

		}

		void refreshFromDB()
		{
			panelRefView1.loadFromDb(sql);
		}

		public void updateToDb()
		{
			engineLib.tell(panelRefView1.updateToDb(sql).ToString());
		}


		private void PanelOkCancel_OnOkClick(object obj)
		{
			DialogResult = true;
		}
	}
}
