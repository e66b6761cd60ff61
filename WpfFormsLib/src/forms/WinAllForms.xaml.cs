/*
 * Shows a dialog that lists forms for the directory chosen in combo1 and opens one in the editor.
 * The constructor fills combo1 and sets its index while isLoading blocks combo1_SelectionChanged.
 * Window_Loaded then calls that handler once to fill listView1 through the injected delegate, add
 * two directory-specific columns and hook up the search panel. A grid row click or the list
 * selection supplies the FormInfo whose file name btnOpenInDev_Click passes to startForm after
 * setting DialogResult.
 */
using CommonLib;
using CommonWpfLib;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using WpfFormsLib.classes;
using CommonWpfLib.components.gridsort;
using System.Windows.Data;
using System.Linq;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.procInfos;
namespace WpfFormsLib.forms
{
	/// <summary>
	/// Список видов потоков
	/// </summary>
	public partial class WinAllForms : Window
	{
		private LoadListViewDelegate loadListViewViaDelegate;
		
		private Func<Style> getStyle;
		private Action<string> startForm;
		private Func<List<ProcInfo>, GridSort2> getTable;
		/// <summary>
		/// Stays true until the constructor has filled and positioned combo1, so selection changes
		/// raised during setup don't reload the list.
		/// </summary>
		private bool isLoading = true;

		/// <summary>
		/// Set by a grid row click; btnOpenInDev_Click falls back to the list selection only while
		/// this is null.
		/// </summary>
		private FormInfo fi_curr = null;
        private bool firstSorted = false;

		/// <summary>
		/// для окна выбора форм
		/// </summary>
		public WinAllForms(LoadListViewDelegate loadList1, Action<ComboBox, Func<DirGeneric, string>> loadDirs1, int i, Action<string> startForm1)
		{
			InitializeComponent();
			listView1.setColsClickers();
			listView1.getSelectedDir += this.getSelectedDir1;

			loadListViewViaDelegate = loadList1;
			
			engineLib.setVis(wrapHide);
			engineLib.setIconAndBackground(this);
			startForm = startForm1;
			this.MinWidth = this.Width = 1100;
			this.MinHeight = this.Height = 768;

			loadDirs1(combo1, dg => dg.Title);
			combo1.SelectedIndex = i;
			isLoading = false;
		}
		/// <summary>
		/// Passed by ref to the list-loading delegate on every directory change, so whatever it
		/// stores there carries over between reloads; starts at -1.
		/// </summary>
		int col = -1;

		DirGeneric getSelectedDir1()
		{
			// Returns null when nothing is selected, unlike getSelDir, which needs a selected
			// item.
			if (combo1.SelectedItem == null) return null;
			return ((DIR_KEEPER)(combo1.SelectedItem as ComboBoxItem).Tag).Dir;
		}



		/// <summary>
		/// для версии 2 - поток 5
		/// </summary>
		private void initBegin(Action<string>   startForm1,
			Func<List<ProcInfo>, GridSort2> getTable1,
			Action<ComboBox, Func<DirGeneric, string>> loadDirs1, int i)
		{
			engineLib.setVis(wrapHide);
			engineLib.setIcon(this);
			engineLib.setBackground(this);
			startForm = startForm1;
			this.MinWidth = this.Width = 1024;
			this.MinHeight = this.Height = 768;
			loadDirs1(combo1, dg => dg.Title);

			getTable = getTable1;

			combo1.SelectedIndex = i;

		}

		public void setCurrentDir(int i)
		{
			if (i < 0) return;
			combo1.SelectedIndex = i;
		}
		

		private void reloadTable(List<ProcInfo> a)
		{
			// getTable is assigned only in initBegin, so initBegin must run before this. The count
			// is row definitions minus one: 11 rows show 10.
			GridSort2 g = getTable(a);
			g.OnRowClickWithSender += g_OnRowClickWithSender;
			tbCount.Text = (g.RowDefinitions.Count - 1).ToString();

			g1.Children.Clear();
			g1.Children.Add(g);
		}

		void g_OnRowClickWithSender(GridSort gs, int arg2)
		{
			// The current row's Tag is read as a FormInfo; any other Tag gives null.
			FormInfo fi = gs.RowDefinitions[gs.RowCurrent].Tag as FormInfo;
			fi_curr = fi;
			
			
		}

		private void btnOpenInDev_Click(object sender, RoutedEventArgs e)
		{
			// Without a clicked grid row, the form selected in the list.
			if (fi_curr == null) fi_curr = listView1.SelectedItem as FormInfo;
			// With neither a clicked row nor a list selection, nothing happens and the dialog
			// stays open.
			if (fi_curr != null)
			{
				DialogResult = true;
				string s = "";
				s = fi_curr.ProcInfo.getFormFilename();
				startForm(s);
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			
			// Expects g1 to hold a Grid as its first child and shows that grid's column widths,
			// one per line.
			Grid g = g1.Children[0] as Grid;
			List<string> l = new List<string>();
			foreach (var cd in g.ColumnDefinitions)
			{
				l.Add(cd.Width.ToString());
			}
			string s = string.Join("\r\n", l.ToArray());
			engineLib.tell(s);

		}

		private DirGeneric getSelDir()
		{
			return ((DIR_KEEPER)(combo1.SelectedItem as ComboBoxItem).Tag).Dir;
		}

		private void combo1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (isLoading) return;
			DIR_KEEPER dk= (DIR_KEEPER)(combo1.SelectedItem as ComboBoxItem).Tag;
			List<ProcInfo> ppp = dk.ProcInfoList;
				// The delegate refills the list, keeping only ProcInfo entries for which IsActive
				// is true. The two columns below then bind to Array2[0] and Array2[1], with
				// headers taken from the directory.
				loadListViewViaDelegate(listView1, ppp, ref col, pi => pi.IsActive());

			Binding b = new Binding("Array2[0]");
			GridViewColumn1 gvc1 = new GridViewColumn1(	dk.Dir.HDR_PERIODICHNOST + "|120", b, listView1);
			(listView1.View as GridView).Columns.Add(gvc1);
			b = new Binding("Array2[1]");
			gvc1 = new GridViewColumn1(dk.Dir.HDR_SROK_DEY + "|120", b, listView1);
			(listView1.View as GridView).Columns.Add(gvc1);


				// Both counts start as the full item count; afterwards the search panel updates
				// only tbCount1 through the callback.
				tbCount.Text = tbCount1.Text = listView1.Items.Count.ToString();
				panelSearch1.fill(dk.Dir, listView1, s => { tbCount1.Text = s; });
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// The handler ignores its arguments, so null is passed to run the first load that
			// isLoading held back.
			combo1_SelectionChanged(null, null);
		}
	}
}
