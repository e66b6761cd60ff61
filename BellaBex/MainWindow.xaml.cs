using CommonLib;
using CommonLib.SQL;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.classes.nabivalka.abn;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.procInfos;
using WpfFormsLib.forms;

namespace BellaBex
{
	/// <summary>
	/// Главное окно: организация, формы отчетности, журнал, справочники.
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Version of the database structure that CU\uchet.sql creates.
		/// </summary>
		const int DB_VER = 1;
		DinamicSQL sql;
		RefHelper cat;
		/// <summary>
		/// What the form list does with the chosen form: open it, or import a file into it.
		/// </summary>
		Action<string> formChosen;

		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Settings, database, references, the form catalogue and the organisations, in the order
		/// engineLib needs them.
		/// </summary>
		public void start()
		{
			try
			{
				engineLib.IsDevMode = engineLib.isComArgHasValue(engineLib.DEV);
				engineLib.settHelper = new SettHelper2(engineLib.getFull_CU_path("settings.xml"));
				engineLib.settHelper.load();
				engineLib.setIconAndBackground(this);
				sql = engineLib.getSql();
				updateDbIfOld();
				engineLib.loadRefsFromDb(sql);
				cat = new RefHelper(engineLib.getRef());
				loadAbonents();
				tbStatus.Text = "Форм в каталоге: " + cat.ProcCount;
			}
			catch (Exception ex)
			{
				engineLib.runEx(ex);
			}
		}

		void updateDbIfOld()
		{
			int ver = -1;
			try
			{
				var rows = sql.ExecuteQuery("select ver_value from [ver]");
				if (rows.Count > 0) int.TryParse(rows[0]["VER_VALUE"] as string, out ver);
			}
			catch (DbException)
			{
				// a new database has no [ver] table yet
			}
			if (ver < DB_VER)
				engineLib.updateDb(sql, engineLib.getFull_CU_path("uchet.sql"), DB_VER.ToString());
		}

		void loadAbonents()
		{
			engineLib.loadAbonentsToCombo(sql, cbAbonents, false);
			foreach (Abonent a in cbAbonents.Items)
				if (a.Id == engineLib.settHelper.LastAbnId) cbAbonents.SelectedItem = a;
			if (cbAbonents.SelectedItem == null && cbAbonents.Items.Count > 0) cbAbonents.SelectedIndex = 0;
		}

		Abonent getAbn()
		{
			var a = cbAbonents.SelectedItem as Abonent;
			if (a == null) engineLib.tell("Выберите или создайте организацию");
			return a;
		}

		void cbAbonents_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var a = cbAbonents.SelectedItem as Abonent;
			if (a != null) engineLib.settHelper.LastAbnId = a.Id.Value;
		}

		void btnEditAbn_Click(object sender, RoutedEventArgs e)
		{
			var a = getAbn();
			if (a != null && WinOrganiz.editAbn(a, sql) != null) loadAbonents();
		}

		void btnNewAbn_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				var a = new Abonent() { Name = "Новая организация", Inn = "", xml = "" };
				a.Id = a.addToDb(sql);
				engineLib.settHelper.LastAbnId = a.Id.Value;
				if (WinOrganiz.editAbn(a, sql) == null) sql.ExecuteNonQuery("delete from abonent where abn_id=@par1", a.Id.Value.ToString());
				loadAbonents();
			}
			catch (Exception ex)
			{
				engineLib.runEx(ex);
			}
		}

		void btnForms_Click(object sender, RoutedEventArgs e)
		{
			showForms(f => startForm(f, false));
		}

		void btnImport_Click(object sender, RoutedEventArgs e)
		{
			showForms(f => startForm(f, true));
		}

		void showForms(Action<string> chosen)
		{
			if (getAbn() == null) return;
			formChosen = chosen;
			var w = new WinAllForms(loadList, loadDirs, engineLib.settHelper.LastDirIndex, chosen) { Owner = this };
			w.ShowDialog();
		}

		void loadDirs(ComboBox cb, Func<DirGeneric, string> title)
		{
			foreach (var d in engineLib.listDirs.OrderBy(d => d.ZIndex))
				cb.Items.Add(new ComboBoxItem() { Content = title(d), Tag = new DIR_KEEPER() { Dir = d, ProcInfoList = cat.getProcInfoListByDir(d) } });
		}

		/// <summary>
		/// One FormInfo per active form of the chosen direction. On the first call the list's own
		/// columns are bound and counted; the columns WinAllForms adds after them are removed on
		/// each later call.
		/// </summary>
		void loadList(ListVewWpfExt lv, List<ProcInfo> pis, ref int col, Func<ProcInfo, bool> isGoodForm)
		{
			var gv = (GridView)lv.View;
			if (col < 0)
			{
				col = gv.Columns.Count;
				gv.Columns[0].DisplayMemberBinding = new Binding("ProcInfo.FormTitle");
				gv.Columns[1].DisplayMemberBinding = new Binding("ProcInfo.Prikaz");
				gv.Columns[2].DisplayMemberBinding = new Binding("ProcInfo.Prim");
				lv.MouseDoubleClick += (s, e) =>
				{
					var f = lv.SelectedItem as FormInfo;
					if (f == null) return;
					// closes the modal list before the form opens, as its own "Открыть" does
					Window.GetWindow(lv).DialogResult = true;
					formChosen(f.ProcInfo.getFormFilename());
				};
			}
			while (gv.Columns.Count > col) gv.Columns.RemoveAt(col);
			var list = new List<FormInfo>();
			foreach (var pi in pis.Where(isGoodForm))
			{
				var fi = new FormInfo() { ProcInfo = pi };
				fi.setMap(getFormRow(pi));
				pi.setFormInfo(fi);
				fi.reloadFormItems(getLifeSpan(pi));
				list.Add(fi);
			}
			lv.ItemsSource = list;
		}

		/// <summary>
		/// "start - end" as DirGeneric.getDateLifeSpan reads it; an open end is left empty.
		/// </summary>
		static string getLifeSpan(ProcInfo pi)
		{
			string start = pi.PeriodStart.Year == PeriodInfo.MIN_YEAR ? "" : PeriodInfo.getDateOfStartOfPeriod(pi.PeriodStart).ToShortDateString();
			string end = pi.PeriodEnd.IsFarAway ? "" : PeriodInfo.getDateOfEndOfPeriod(pi.PeriodEnd.Period, pi.PeriodEnd.Year).ToShortDateString();
			return start + " - " + end;
		}

		/// <summary>
		/// The form's row as FormInfo reads it; the id is the catalogue entry's id attribute.
		/// </summary>
		static Dictionary<string, object> getFormRow(ProcInfo pi)
		{
			return new Dictionary<string, object>() {
				{ "FORM_ID", int.Parse(pi.Node.ReadAttr("id")) },
				{ "FORM_NAME", pi.FormTitle },
				{ "FORM_DELETE_DATE", null } };
		}

		/// <summary>
		/// Period, FormInfo with the organisation's corrections and history, the processor (with
		/// the imported file as its data when importing) and its panel in a window of its own; the
		/// action goes to the journal.
		/// </summary>
		void startForm(string fname, bool import)
		{
			try
			{
				var abn = getAbn();
				if (abn == null) return;
				var pi = cat.getProcByFilename(fname.ToLower());
				var map = getFormRow(pi);
				int id = (int)map["FORM_ID"];
				var corrs = sql.ExecuteQuery("select * from lastcorr").Where(m => (int)m["CORR_ABN_ID"] == abn.Id).ToList();
				var hist = sql.ExecuteQuery("select * from [history] where fh_date_delete is null")
					.Where(m => (int)m["FH_FORM_ID"] == id && (int)m["FH_ABN_ID"] == abn.Id).ToList();
				bool hasPeriods = !pi.getCatsList().Contains(PerCat.none);
				PeriodInfo per = null;
				if (hasPeriods)
				{
					per = askPeriod(pi, abn, map, hist.Select(m => m["FH_PERIOD"] as string).Where(s => s != null).Distinct());
					if (per == null) return;
				}
				var fi = new FormInfo(map, sql, corrs, hist, abn.Id, per, hasPeriods) { ProcInfo = pi };
				pi.setFormInfo(fi);
				fi.FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "forms", pi.Dir.getSubFolderOfForms(), fname);
				var proc = fi.createProcessor();
				if (import && !importFile(proc, abn, pi.Dir)) return;
				var pn = new PanelNabivalka(proc, abn, null);
				var w = new Window() { Content = pn, Title = pi.FormTitle + (per == null ? "" : ", " + per.verboseAny()), WindowState = WindowState.Maximized };
				engineLib.setIconAndBackground(w);
				// the panel asks "Сохранить форму?" once, whether its own "Закрыть" or the window's closes it
				bool asked = false;
				pn.OnCloseForm += () => { if (!asked) { asked = true; w.Close(); } };
				w.Closing += (s, e) => { if (!asked) { asked = true; e.Cancel = !pn.close_panel_Click(null, null); asked = !e.Cancel; } };
				w.Show();
				engineLib.settHelper.LastDirIndex = engineLib.listDirs.OrderBy(d => d.ZIndex).ToList().FindIndex(d => d.GetType() == pi.Dir.GetType());
				engineLib.addLogToDB(sql, abn.Id.Value, id, (import ? "Импорт из файла: " : "Открытие: ") + pi.FormTitle, per == null ? "" : per.verboseAny());
			}
			catch (Exception ex)
			{
				engineLib.runEx(ex);
			}
		}

		/// <summary>
		/// The report file, picked with the form's filter in the direction's import folder, is
		/// checked by the form (format, organisation and its type, isAllGoodBeforeImport) and
		/// becomes the form's data; the folder is remembered. False when cancelled or refused.
		/// </summary>
		bool importFile(FormProcGeneric proc, Abonent abn, DirGeneric dir)
		{
			var dlg = new Microsoft.Win32.OpenFileDialog() { Filter = proc.getFilterForImportFile(), InitialDirectory = dir.getInitialDirToLoad() };
			if (dlg.ShowDialog(this) != true) return false;
			var doc = new XmlDocument();
			doc.Load(dlg.FileName);
			var wrong = proc.checkImportingFormat(doc);
			if (wrong != null && wrong.Count > 0)
			{
				engineLib.tell("Файл не соответствует формату формы:\r\n" + string.Join("\r\n", wrong.Select(i => i.wrong + ": ожидается " + i.expected)));
				return false;
			}
			var abnFile = proc.readAbonentDataFromXml(doc);
			if (abnFile != null && !proc.compareAbonents(abnFile, abn))
			{
				engineLib.tell("Файл составлен для другой организации (ИНН " + abnFile.Inn + ")");
				return false;
			}
			if (abnFile != null && !proc.IsGoodAbonentType(abnFile))
			{
				engineLib.tell("Форма не предназначена для организации этого типа");
				return false;
			}
			if (!proc.isAllGoodBeforeImport(doc)) return false;
			dir.setPathForImport(Path.GetDirectoryName(dlg.FileName));
			proc.FormInfo.DocXml = doc;
			return true;
		}

		/// <summary>
		/// A period already saved for the organisation (its report is then loaded), or a new one
		/// through WinSelectPeriod, which refuses saved periods; null when cancelled.
		/// </summary>
		PeriodInfo askPeriod(ProcInfo pi, Abonent abn, Dictionary<string, object> map, IEnumerable<string> saved)
		{
			var lb = new ListBox();
			lb.Items.Add("Новый период...");
			foreach (string s in saved)
			{
				string[] a = s.Split('-');
				var p = new PeriodInfo(PeriodItem.parse(a[0]), int.Parse(a[1]));
				lb.Items.Add(new ListBoxItem() { Content = p.verboseAny(), Tag = p });
			}
			if (lb.Items.Count > 1)
			{
				lb.SelectedIndex = 0;
				var w = new WinAskPredst() { Title = "Период отчета", Owner = this };
				lb.MouseDoubleClick += (s, e) => w.pressOK();
				w.initWithScroll(lb);
				if (w.ShowDialog() != true) return null;
				var item = lb.SelectedItem as ListBoxItem;
				if (item != null) return (PeriodInfo)item.Tag;
			}
			// WinSelectPeriod reads the form id from the form's FormInfo
			var fiList = new FormInfo() { ProcInfo = pi };
			fiList.setMap(map);
			pi.setFormInfo(fiList);
			var cur = pi.PeriodStart.Year == PeriodInfo.MIN_YEAR ? new PeriodInfo(pi.getAvailablePeriods()[0], DateTime.Now.Year - 1) : pi.PeriodStart;
			var wp = new WinSelectPeriod(abn, new List<ProcInfo>() { pi }, cur, pi.PeriodStart, pi.PeriodEnd, sql) { Owner = this };
			return wp.ShowDialog() == true ? wp.getPeriod() : null;
		}

		void btnJournal_Click(object sender, RoutedEventArgs e)
		{
			new Window() { Title = "Журнал", Content = new PanelJournal(sql), Owner = this, Width = 800, Height = 600 }.Show();
		}

		void btnRefs_Click(object sender, RoutedEventArgs e)
		{
			var w = new WinRefEditor(sql) { Owner = this };
			if (w.ShowDialog() == true) w.updateToDb();
		}

		void btnAbout_Click(object sender, RoutedEventArgs e)
		{
			var w = new WinAbout() { Owner = this };
			w.init(GetType().Assembly.GetName().Version.ToString());
			w.ShowDialog();
		}

		void Window_Closed(object sender, EventArgs e)
		{
			if (engineLib.settHelper != null) engineLib.settHelper.save();
		}
	}
}
