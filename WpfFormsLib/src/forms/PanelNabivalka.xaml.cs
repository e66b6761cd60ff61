/*
 * Hosts one form processor (FormProcGeneric) whose TabControl of pages, built from PanelMul blocks
 * and input fields, is shown inside this control. The control handles panel selection, cloning,
 * deletion and exclusion, and runs calculation and checks. Errors appear in a bottom grid whose
 * links jump back to the field. Form data is saved to the database through FormInfo, to an upload
 * file, or to a temp file that is turned into HTML through XSLT for printing. The constructor
 * initializes the processor and calls runProc, which inserts the tab control; saved data is loaded
 * only when that tab control first raises Loaded, through runLoaded. The isMody flag drives the
 * title asterisk and the save prompt on closing.
 */
using CommonLib;
using CommonWpfLib.components;
using CommonWpfLib.utils;
using CommonWpfLib.components.gridsort;
using CommonWpfLib.forms;
using CommonWpfLib.utils.serial;
using RennefenLib.util;
using WpfFormsLib.classes.editor;
using WpfFormsLib.classes.fake;
using WpfFormsLib.classes.nabivalka;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using WpfFormsEditor.classes;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using Path = System.IO.Path;

namespace WpfFormsLib.forms {
	public partial class PanelNabivalka : UserControl {
		#region Fields
		/// <summary>
		/// Image file names for the error and warning markers; getPictureOfError uses the same
		/// names as literals.
		/// </summary>
		public const string PIC_ERROR="agt_stop.png";
		public const string PIC_WARN  =	"warn.png";
		/// <summary>
		/// Current processor, assigned only through setProc; every call made through the proc
		/// property reads this field.
		/// </summary>
		private FormProcGeneric pr;
		/// <summary>
		/// pageToShow is preselected by runProc only in dev mode, and only when the tab control has
		/// more pages than that index; widthStarToLeftPanel is the star weight prev gives to
		/// colMain.
		/// </summary>
		int pageToShow=0;        double widthStarToLeftPanel=1.5;
		/// <summary>
		/// Schema paths keyed by the processor's type name; xsd_Click reports a missing key or a
		/// missing file instead of validating.
		/// </summary>
		Dictionary<string, string> mapXsd = new Dictionary<string, string> {
		  {"NoBuhotch506" , @"d:\doc\ФНС\0710099_5.06\NO_BUHOTCH_1_105_00_05_06_01.xsd"},
		  {"NoUsn505" , @"d:\svn\TaxFormat\XSLDev\1152017_5.05\NO_USN_1_030_00_05_05_01.xsd"},
		};
		/// <summary>
		/// onClose backs OnCloseForm, and close_panel_Click prompts and closes only when it is
		/// non-null; auto is the template path that run stores and runProc needs to be non-null.
		/// </summary>
		Action onClose=null;string auto=null;
		/// <summary>
		/// Backing delegate for the getProcFunc event.
		/// </summary>
		Func<string, FormProcGeneric> procFunc=null;
		/// <summary>
		/// Element whose XAML and parent chain the two inspection buttons show; both handlers
		/// report when it is null.
		/// </summary>
		UIElement currClicked = null;
		/// <summary>
		/// Set through setAbonent; getCurrentAbn falls back to a freshly built Abonent when it is
		/// null.
		/// </summary>
		Abonent abnCurr = null;
		/// <summary>
		/// Code page 1251 encoding, used to turn serialized bytes into text for display.
		/// </summary>
		Encoding enc1251 =  Encoding.GetEncoding(1251);
		/// <summary>
		/// test_xml is where btnCreateXML_Click writes the generated XML, and the XSD buttons
		/// validate that same file afterwards. currPanList holds the selected panels: a plain click
		/// replaces the list and a Ctrl-click toggles one entry.
		/// </summary>
		string test_xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.xml");List<PanelMul> currPanList=new List<PanelMul>();
		const string ROOT = "root_1";
		/// <summary>
		/// isStarting lets only the first Loaded event of the tab control run runLoaded, because
		/// WPF can raise Loaded again when the control is re-attached. While oldWay is false, the
		/// non-initial branch of runLoaded does nothing.
		/// </summary>
		private bool isStarting = true; private bool oldWay = false;
		/// <summary>
		/// isWasAutoSelect is set by selectMainMul when the processor selects a main panel itself,
		/// and btnDeletePanels_Click reads it. title1 is the form title, to which showTitle adds "
		/// *". fnSerial is the file that Button_Click_8 writes.
		/// </summary>
		bool isWasAutoSelect = false;string title1;string fnSerial= Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "classes.xml");
		/// <summary>
		/// Last element reached through goToTabAndElement.
		/// </summary>
		FrameworkElement feToBring = null;
		#endregion
		#region Methods
		/// <summary>
		/// Build order matters. prev creates the named controls, and the processor is initialized
		/// before setProc and run use it. run inserts the tab control, but the data itself loads
		/// later, in runLoaded.
		/// </summary>
		public PanelNabivalka(FormProcGeneric proc2, Abonent abn1, Action<PanelNabivalka> onload) {
			// InitializeComponent runs inside prev, so none of the XAML-named controls exist
			// before this call.
			prev(); 
			settHelper = engineLib.settHelper;
			// The template sits next to the form file with a ".cu" extension, e.g. "dir\form.xml"
			// gives "dir\form.cu".
			var fn = proc2.FormInfo.FilePath; var dir = Path.GetDirectoryName(fn); var name = Path.GetFileNameWithoutExtension(fn);
			fn = Path.Combine(dir, name + ".cu");
			var dt11 = DateTime.Now;
			engineLib.log("загружаем элементы " + proc2.GetType().Name);
			// The second log line reports how long the processor took to load its elements.
			proc2.init(fn, (abn1));engineLib.log("закончили загружать элементы "+ (DateTime.Now-dt11).ToString());
			// Existing panels get the click handler now; panels the processor creates later get it
			// through setClickHandler1.
			proc2.processPanels(p=> { setClickHandler(p); }); proc2.setClickHandler1 += setClickHandler;
			setProc(proc2);
			setOrganizeInfo();
			// The "as" cast passes null when ObjectToSend is not a UIElement.
			proc.setAnsweredElement(proc.FormInfo.ObjectToSend as UIElement);
			// Subscribers are called by runLoaded, after the data has been loaded and the
			// selection state refreshed.
			this.OnTabLoad += onload;
			run(proc.FormInfo.FilePath);//при запуске ничего сделать нельзя с IsDatabaseSaveLoad, потому что он загрузится лишь тогда, когда закладка загрузится в таб
		}
		public SettHelper2 settHelper { get; set; }
		/// <summary>
		/// One-time UI setup: the generated controls, initial visibility, the three tab-navigation
		/// command bindings, the dev-only tools and the button icons.
		/// </summary>
		void prev() {
			InitializeComponent();
			cbPassPage.Visibility = Visibility.Collapsed;
			colMain.Width = new GridLength(widthStarToLeftPanel, GridUnitType.Star);
            if (engineLib.settHelper != null) tbCurrControlId.Text = engineLib.settHelper.lastRsCtrlId;
			this.SnapsToDevicePixels = true;
			engineLib.setVisToGroup(new UIElement[] { btnElems, btnPreview, btnXsd, btnXaml, btnResave, cbHelper , btnSave2File});
			engineLib.setVis(toolBarHidden);
			showNoErrorsPanel(false);
			// Req opens a list of all tabs, ReqHome jumps to the first tab and ReqEnd to the last
			// one.
			CommandBinding cb = new CommandBinding(DataCommands1.Req);
			cb.Executed += new ExecutedRoutedEventHandler(cb_Executed); this.CommandBindings.Add(cb);
			cb = new CommandBinding(DataCommands1.ReqHome);
			cb.Executed += new ExecutedRoutedEventHandler(cb_Executed_Home); this.CommandBindings.Add(cb);
			cb = new CommandBinding(DataCommands1.ReqEnd);
			cb.Executed += new ExecutedRoutedEventHandler(cb_Executed_End); this.CommandBindings.Add(cb);
			toolBarUp.Visibility = Visibility.Collapsed;
			dockErrors.Visibility = Visibility.Collapsed;
			auto = @"c:\0\test.wpfforms";
			var isDev = engineLib.IsDevMode;isDev = false;
			cbHelper.IsChecked = isDev;
			var vis = isDev ? Visibility.Visible : Visibility.Collapsed;
			gridLog.Visibility = btnXsd.Visibility = vis;			
			// cbHelper follows the real dev-mode flag, and its click handler is called directly
			// because no click happens at startup to apply the help-column layout.
			cbHelper.IsChecked = engineLib.IsDevMode;
			cbHelper_Click_1(null, null);
			// Must run after InitializeComponent, because setPic1 takes each button's caption from
			// its current string Content.
			setPics();
		}
		/// <summary>
		/// Selection is updated first, with Ctrl held meaning toggle, and then the processor gets
		/// the click.
		/// </summary>
		void p_OnPanelClick(PanelMul obj) { grid1_MouseDown1(obj, Keyboard.IsKeyDown(Key.LeftCtrl)); proc.panelClick(obj, this); }
		/// <summary>
		/// Clicks on non-selectable panels are ignored, and so are all clicks while the current
		/// page's main panel is excluded. Without Ctrl the click selects one panel. With Ctrl it
		/// toggles that panel's highlight and list membership, and the clone buttons stay enabled
		/// only while exactly one panel is selected.
		/// </summary>
		void grid1_MouseDown1(PanelMul ppp, bool withControl) {			
			PanelMul p = ppp;
			if (!p.IsSelectable) return;
			TabItem ti = tab1.SelectedItem as TabItem;FrameworkElement fm = proc.getMainElementOfTabItem(ti);
			if (fm is PanelMul && (fm as PanelMul).Excluded) return;
			PanelMul p1 = p;
			if (!withControl) {
				selectOnePanel(p1);
			} else {
				if (p1.isSelected) { p1.highlight(false); currPanList.Remove(p1); }
				else { p1.highlight(true); currPanList.Add(p1); }
				setCloneBtnsEnability();
			}			
		}
		public void clearPanelList() { currPanList.Clear(); }
		/// <summary>
		/// Adds to the selection without clearing it, so callers use clearPanelList first for a
		/// fresh selection.
		/// </summary>
		public void AddPanelMulToSelectedList(PanelMul p) { p.highlight(true); currPanList.Add(p); }
		/// <summary>
		/// e.g. two selected panels give Count 2, so both clone buttons are disabled.
		/// </summary>
		void setCloneBtnsEnability() { setEnableToButtons(currPanList.Count == 1, btnClone, btnCloneFull); }
		/// <summary>
		/// Each call swaps a button's text caption for an icon-plus-caption stack, so it must run
		/// once per button.
		/// </summary>
		void setPics() {
			#region icons
			var ttt = this.GetType();
			setPic1(btnClone, "edit_add1.png", ttt);
			setPic1(btnCloneFull, "edit_add2.png", ttt);
			setPic1(btnClonePage, "edit_add3.png", ttt);
			setPic1(btnClonePageFull, "edit_add4.png", ttt);
			setPic1(btnDeletePanels, "cancel.png", ttt);
			setPic1(btnDeleteTab, "cancel1.png", ttt);
			cbPass.Content= engineLib.getVklOtklButtonName();
			setPic1(cbPass, getPicToExclude(), ttt);
			setPic1(btnCalc, "business.png", ttt);
			setPic1(btnCheck, "spellcheck.png", ttt);
			setPic1(btnSerialize, "db.png", ttt);
			setPic1(btnUpload, "filesave.png", ttt);
			setPic1(btnPrint, "fileprint.png", ttt);
			cbPassPage.Content = engineLib.getVklOtklButtonName();
			setPic1(cbPassPage, getPicToExclude(), ttt);
			#endregion
		}
		/// <summary>
		/// Gives "package_settings.png", or "GR6.png" when the "dev1" command-line argument has a
		/// value.
		/// </summary>
		string getPicToExclude() { string s= "package_settings";
			if (engineLib.isComArgHasValue("dev1")) s = "GR6";
			return s + ".png";
		}
		/// <summary>
		/// Does nothing on an empty tab control, since index 0 would be invalid.
		/// </summary>
		void cb_Executed_Home(object sender, ExecutedRoutedEventArgs e) {
			TabControl tc = proc.getTabControl();
			if (tc.Items.Count > 0) { tc.SelectedIndex = 0; }
		}
		void cb_Executed_End(object sender, ExecutedRoutedEventArgs e) {
			TabControl tc = proc.getTabControl();
			if (tc.Items.Count > 0) { tc.SelectedIndex = tc.Items.Count - 1; }
		}
		/// <summary>
		/// Lists every tab caption and tags each ListBoxItem with its TabItem, so the chosen entry
		/// maps straight back to the tab. A double-click confirms the dialog. Cancel, or OK with
		/// nothing selected, leaves the current tab unchanged.
		/// </summary>
		void cb_Executed(object sender, ExecutedRoutedEventArgs e) {
			TabControl tc = proc.getTabControl();
			ListBox lb = new ListBox();
			for (int i = 0; i < tc.Items.Count; i++) {
				ListBoxItem lbi = new ListBoxItem();
				lbi.Content = proc.getTextOfTab(i);
				lbi.Tag = tc.Items[i];
				lb.Items.Add(lbi);
			}
			var w = new WinAskPredst();w.Title = "Список закладок";engineLib.setIconAndBackground(w);
			lb.MouseDoubleClick += (s, e1) => { w.pressOK(); };
			w.initWithScroll(lb);
			bool? bb = w.ShowDialog();
			if (bb == true) {
				if (lb.SelectedItems.Count > 0) {
					ListBoxItem lbi = lb.SelectedItems[0] as ListBoxItem;
					TabItem ti1 = lbi.Tag as TabItem;
					tc.SelectedItem = ti1;
				}
			}
		}
	
		/// <summary>
		/// Custom accessors combine or remove the handler with a CompareExchange retry loop: when
		/// another thread changed onClose between the read and the swap, the loop re-reads and
		/// tries again, so no subscription is lost.
		/// </summary>
		public event Action OnCloseForm {
			add { Action a = onClose;
				Action b;
				do {b = a; Action c = (Action)Delegate.Combine(b, value);a = System.Threading.Interlocked.CompareExchange<Action>(ref onClose, c, b);} while (a != b);
			}
			remove {
				Action a = onClose;Action b;
				do {b = a;Action c = (Action)Delegate.Remove(b, value);a = System.Threading.Interlocked.CompareExchange<Action>(ref onClose, c, b);} while (a != b);
			}
		}
		
		/// <summary>
		/// Имя картинки в ресурсах
		/// </summary>
		public static string getImgPath(string s) { return "img/" + s; }
		/// <summary>
		/// Adds ".png" when the name lacks it, checked case-insensitively, e.g. "warn" becomes
		/// "warn.png" and "Warn.PNG" is kept. The image is read from the "img/" resources relative
		/// to the FormProcGeneric type.
		/// </summary>
		public static Image getImagePng(string s) { if (!s.ToLower().EndsWith(".png")) s += ".png"; Image img = getImage2(s, typeof(FormProcGeneric)); return img; }
		public static Image getImage2(string s, Type t) {
			var path = getImgPath(s);Image a = CommonHelper.getImageFromRes(path, t);return a;
		}
		
		public static void setPicGrayed(ButtonBase butt1, string s, Type t) {
		}
		#region icons
		/// <summary>
		/// When the content is a Panel, as setPic1 builds it, its first child is taken to be the
		/// GridGray, so the icon greys together with the disabled button.
		/// </summary>
		public static void setButtEnab(ButtonBase btn1, bool enab) {
			var typ = btn1.Content.GetType();
			if (btn1.Content is Panel) {
				var gr = (btn1.Content as Panel).Children[0] as GridGray;
				gr.IsEnable1 = enab;
			}
			btn1.IsEnabled = enab;			
		}
		
		/// <summary>
		/// Defaults are a 32-pixel icon, a wrapping caption and a maximum width of 80.
		/// </summary>
		public static void setPic1(ButtonBase butt1, string s, Type t) {
			setPic1(butt1, s, t, true, 32d, 80d);
		}
		public static void setPic1(ButtonBase butt1, string s, Type t, bool wrap, double imgsize1, double maxW) {			
			// The caption comes from the current string Content; if the content was already
			// replaced by a panel, the cast yields null and the new caption is empty.
			string s1 = butt1.Content as string;
			StackPanel sp = new StackPanel();
			sp.MaxWidth = maxW;
			double imgsize = imgsize1;
			// GridGray is the icon holder that setButtEnab later switches between normal and grey.
			var gr = new GridGray(getImgPath(s), t);
			gr.Width = imgsize; gr.Height = imgsize;
			sp.Children.Add(gr);
			TextBlock tb = new TextBlock() { TextAlignment = TextAlignment.Center, Text = s1, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
			if (wrap) {
				tb.TextWrapping = TextWrapping.Wrap;
			}
			sp.Children.Add(tb);
			butt1.Content = sp;
			butt1.HorizontalAlignment = HorizontalAlignment.Stretch;
		}
		/// <summary>
		/// Same layout as setPic1, but with a plain resource Image in place of GridGray and fixed
		/// 32/80 sizes.
		/// </summary>
		public static void setPic1_old(ButtonBase butt1, string s, Type t) {
			string s1 = butt1.Content as string;
			StackPanel sp = new StackPanel();
			sp.MaxWidth =80;
			Image img = getImage2(s, t);
			double imgsize = 32d;
			img.Width = imgsize; img.Height = imgsize;
			Border bord = new Border();bord.BorderBrush = Brushes.Blue;bord.BorderThickness = new Thickness(1);
			sp.Children.Add(img);
			TextBlock tb = new TextBlock() { TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap, Text = s1, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
			sp.Children.Add(tb);
			butt1.Content = sp;
			butt1.HorizontalAlignment = HorizontalAlignment.Stretch;
		}
		/// <summary>
		/// Places icon and caption side by side in a WrapPanel and aligns the button to the left.
		/// </summary>
		public static void setPic(Button b, string s, Type t) {
			string s1 = b.Content as string;
			WrapPanel wp = new WrapPanel();
			Image img = getImage2(s, t);			
			wp.Children.Add(img);
			wp.Children.Add(new TextBlock() { Text = s1, VerticalAlignment= VerticalAlignment.Center});
			b.Content = wp;
			b.HorizontalAlignment = HorizontalAlignment.Left;
		}
		#endregion
		/// <summary>
		/// Same lock-free add/remove pattern as OnCloseForm, applied to procFunc.
		/// </summary>
		public event Func<string, FormProcGeneric> getProcFunc {
			add {
				Func<string, FormProcGeneric> a = procFunc;
				Func<string, FormProcGeneric> b;
				do {
					b = a;
					Func<string, FormProcGeneric> c = (Func<string, FormProcGeneric>)Delegate.Combine(b, value);
					a = System.Threading.Interlocked.CompareExchange<Func<string, FormProcGeneric>>(ref procFunc, c, b);
				} while (a != b);
			}
			remove {
				Func<string, FormProcGeneric> a = procFunc;
				Func<string, FormProcGeneric> b;
				do {
					b = a;
					Func<string, FormProcGeneric> c = (Func<string, FormProcGeneric>)Delegate.Remove(b, value);
					a = System.Threading.Interlocked.CompareExchange<Func<string, FormProcGeneric>>(ref procFunc, c, b);
				} while (a != b);
			}
		}
		//прочитанная информация о форме		
		public FormProcGeneric getProc() { return pr; }
		/// <summary>
		/// Every call subscribes OnTextChanging on the given processor, so any text edit marks the
		/// form modified.
		/// </summary>
		public void setProc(FormProcGeneric pr1) {
			pr = pr1;
			pr.OnTextChanging += () => { setMody(true); };
		}
		/// <summary>
		/// Запуск процессора с файлом. Этот файл это не выгрузка, а файл с темплейтом.
		/// Он лежит рядом с исходником.
		/// </summary>
		public void run(string s = null) {
			try {
				// A null argument keeps the previous auto path; runProc(true) asks runLoaded to
				// load saved data once the tab control is loaded.
				if (s != null) auto = s;
				if (auto != null) {
					runProc(true);
				}
			} catch (Exception ex) { runEx(ex); }
		}
		public static void setEnableToButtons(bool enab, params ButtonBase[] butts) {
			for (int i = 0; i < butts.Length; i++) { setButtEnab(butts[i], enab); }
		}
		/// <summary>
		/// Кликнули на панельку просто
		/// </summary>
		void selectOnePanel(PanelMul currPan2) {
			// Highlights are cleared on every panel the processor knows, not only on those in
			// currPanList.
			proc.processPanels((p) => { p.highlight(false); });
			currPanList.Clear();//сначала удаление, потом добавление
			currPanList.Add(currPan2);
			currPan2.highlight(true);//light out all and drive in current
			// A panel directly inside the page ScrollViewer counts as upper level and cannot be
			// cloned as a block; whole pages use the page clone buttons.
			setEnableToButtons(currPan2.IsClonable && !isUpperLevelPanel(currPan2), btnClone, btnCloneFull);
			checkDeleteButt(currPan2);
			// The exclusion checkbox is enabled only for excludable panels and shows the panel's
			// current Excluded state.
			setButtEnab(cbPass, currPan2.IsExcludable);
			cbPass.IsChecked = currPan2.Excluded;
			setCloneButtEnability(currPan2);
		}
		/// <summary>
		/// Nested panels always qualify; an upper-level panel follows the page-clone button's
		/// state. currPanList must not be empty here.
		/// </summary>
		bool IsGoodPAgeToClone() { if (!this.isUpperLevelPanel(currPanList[0])) return true; return this.btnClonePage.IsEnabled; }
		public void setAbonent(Abonent a) { abnCurr = a; }
		/// <summary>
		/// Returns abnCurr when it is set; otherwise each call builds a new Abonent with fixed
		/// field values.
		/// </summary>
		Abonent getCurrentAbn() {
			if (abnCurr != null) return abnCurr;
			else {
				Abonent a = new Abonent();
				a.Inn = "7700000000";
				a.Kpp = "770001001";
				a.Inn = "770000000000";
				a.Fam = "Тестов";
				a.Ima = "Тест";
				return a;
			}
		}
		/// <summary>
		/// The database flag is set on the processor before createRes1 writes: true for database
		/// saves, false for uploads and printing.
		/// </summary>
		void createRes(Stream targetStream, bool isWriteToDatabase) {
			proc.IsDatabaseSaveLoad=(isWriteToDatabase);
			proc.createRes1(targetStream);
		}
		/// <summary>
		/// The helper panel is switched on so that tb1 is visible. The form is recalculated,
		/// written to memory, and decoded with the processor's own encoding. The text is shown in
		/// tb1 and written to test.xml in that same encoding. The XSD buttons and showPreview rely
		/// on this file.
		/// </summary>
		void btnCreateXML_Click(object sender, RoutedEventArgs e) {
			try {
				if (cbHelper.IsChecked != true) { cbHelper.IsChecked = true; cbHelper_Click_1(null,null); }
				proc.calc(false);
				proc.beforeAllInNabivalka();
				var dt11 = DateTime.Now;				
				MemoryStream mem = new MemoryStream();
				bool toBase = cbAsToBase.IsChecked==true;
				createRes(mem, toBase);
				var enc = proc.getEncoding();
				var bb = mem.ToArray(); var s = enc.GetString(bb);
				tb1.Text = s;
				File.WriteAllText(test_xml, s, enc);
			} catch (Exception ex) { engineLib.runEx(ex); }
		}
		void dia(string s) { engineLib.tell(s); engineLib.log(s); }
		/// <summary>
		/// Throws unless exactly one panel is selected, including when none is.
		/// </summary>
		PanelMul getOneFirstPanel() {
			if (currPanList.Count != 1) throw new Exception("Выбрано больше одного блока!");
			return currPanList[0];
		}
		/// <summary>
		/// A panel counts as upper level when its direct parent is a ScrollViewer, which is the
		/// page's scroll area.
		/// </summary>
		bool isUpperLevelPanel(PanelMul pmul) {
			var de = pmul.Parent;
			if (de is ScrollViewer) { return true; }
			return false;
		}
		void clonePanel_Click(object sender, RoutedEventArgs e) {
			try {
				var pmul = getOneFirstPanel();
				// The factory supplies the XAML for the new panel: here the panel's initial XAML,
				// whereas btnCloneFull_Click passes the full XAML.
				var pmulNew=proc.clonePanel(pmul, ()=> { return pmul.getXamlInitial(this.proc); });
				// The source panel's delete availability is rechecked after cloning.
				checkDeleteButt(pmul);
			}
			catch (Exception ex) { runEx(ex); }
		}
		void checkDeleteButt(PanelMul pmul) { setButtEnab(btnDeletePanels, pmul.IsDeletable); }
		void Button_Click_2(object sender, RoutedEventArgs e) {
			MessageBox.Show("ну привет");
		}
		void btnShowXAML_Click(object sender, RoutedEventArgs e) { CommonHelper.showXaml(gridMain); }
		void setClickHandler(PanelMul p) { p.OnPanelClick += p_OnPanelClick; }
		void btnCloneFull_Click(object sender, RoutedEventArgs e) {
			try {
				var pp = getOneFirstPanel();
				var ppNew=proc.clonePanel(pp, ()=> { return pp.getXamlFull(); });
				checkDeleteButt(pp);
			}
			catch (Exception ex) { runEx(ex); }
		}
		/// <summary>
		/// Relies on runProc having placed the tab control as the first child of gridMain.
		/// </summary>
		TabControl getCurrTabControl() { return gridMain.Children[0] as TabControl; }
		void ClonePage_Click(object sender, RoutedEventArgs e) { clonePagePure(false); }
		/// <summary>
		/// Asks for confirmation first: full=true copies the page and false adds a page; exceptions
		/// are reported rather than rethrown.
		/// </summary>
		void clonePagePure(bool full) {
			string ss = "";if (full) ss = "Копировать"; else ss = "Добавить";
			if (!engineLib.ask(ss + " страницу?")) return;
			try { proc.clonePage(full); }
			catch (Exception ex) { runEx(ex); }
		}
		void ClonePageFull_Click(object sender, RoutedEventArgs e) { clonePagePure(true); }
		void btnLoadPages_Click(object sender, RoutedEventArgs e) {		}
		void btnSavePages_Click(object sender, RoutedEventArgs e) {		}
		void Button_Click_5(object sender, RoutedEventArgs e) {
		}
		/// <summary>
		/// Times saveData and reports the returned value, the same value formatted by
		/// verboseFileSize, and the elapsed time.
		/// </summary>
		void Button_Click_6(object sender, RoutedEventArgs e) {
			engineLib.log("начали старым способом");
			Stopwatch sw = new Stopwatch();sw.Start();
			var v = proc.saveData();
			sw.Stop();engineLib.log("кончили старым способом");
			dia(string.Format("{0}\r\n{1}\r\n{2}", v, CommonLib.FileUtils.verboseFileSize(v), sw.Elapsed));
		}
		void btnLoad_Click(object sender, RoutedEventArgs e) {		
			proc.restoreData();
		}		
		/// <summary>
		/// Read-only alias for pr, used throughout the class.
		/// </summary>
		FormProcGeneric proc { get { return pr; } }
		void loadMenu() {
		}
		/// <summary>
		/// Loads an assembly from a fixed path, finds the type named by the prefix plus sss, and
		/// creates it through its parameterless constructor; a missing type makes CreateInstance
		/// throw.
		/// </summary>
		FormProcGeneric fly(string sss) {
			string n = @"c:\Users\devuser\Documents\Visual Studio 2013\Projects\WPF\forms_compiler\forms_lib_test\bin\Debug\forms_lib_test.dll";
			string prefix = "forms_lib_test.";
			Assembly s = Assembly.LoadFile(n);
			string nn = prefix + sss;
			Type ttt = s.GetType(nn);
			Type[] ttt1 = s.GetTypes(); //это мне не нужно. Это я просто смотрел, что внутри
			FormProcGeneric ccc = (FormProcGeneric)Activator.CreateInstance(ttt);
			return ccc;
		}
		#region Ontabload event
		/// <summary>
		/// Backing delegate for OnTabLoad, which runLoaded invokes with this control.
		/// </summary>
		Action<PanelNabivalka> onloat1 = null;
		public event Action<PanelNabivalka> OnTabLoad {
			add {
				Action<PanelNabivalka> a = onloat1;
				Action<PanelNabivalka> b;
				do {
					b = a;
					Action<PanelNabivalka> c = (Action<PanelNabivalka>)Delegate.Combine(b, value);
					a = System.Threading.Interlocked.CompareExchange<Action<PanelNabivalka>>(ref onloat1, c, b);
				} while (a != b);
			}
			remove {
				Action<PanelNabivalka> a = onloat1;
				Action<PanelNabivalka> b;
				do {
					b = a;
					Action<PanelNabivalka> c = (Action<PanelNabivalka>)Delegate.Remove(b, value);
					a = System.Threading.Interlocked.CompareExchange<Action<PanelNabivalka>>(ref onloat1, c, b);
				} while (a != b);
			}
		}
		#endregion
		/// <summary>
		/// Replaces gridMain's content with the processor's tab control. Loading is deferred to the
		/// control's first Loaded event, and the isStarting flag keeps it from running again. The
		/// modified flag is cleared because nothing has been edited yet.
		/// </summary>
		void runProc(bool loadInit) {
			try {
				engineLib.log("==== запускаем " + proc.GetType().Name+ " ====");
				gridMain.Children.Clear();
				TabControl tab1 = proc.getTabControl();
				tab1.Loaded += (s1, e1) => {
					if (isStarting) { runLoaded(loadInit,true); isStarting = false;}
				};
				tab1.SelectionChanged += tabMain_SelectionChanged;
				gridMain.Children.Add(tab1);
				// Dev mode only: opens pageToShow when the tab control has that many pages.
				if (engineLib.IsDevMode && tab1.Items.Count > pageToShow) { tab1.SelectedIndex = pageToShow; }
				setMody(false);
			} catch (Exception ex) { engineLib.runEx(ex); }
		}
		/// <summary>
		/// Data is read first, then the excluded-pages information from the same document; the
		/// error table appears only when the processor reports load errors.
		/// </summary>
		void loadAndShowErrors(XmlDocument doc1) {
			proc.xmlLoadFromDoc1(doc1);
			proc.loadExcludedPagesInfo(doc1);
			List<ErrorItem> lst = proc.xmlGetErrorsList(); if (lst != null && lst.Count > 0) showErrorsInBottomTable(lst, "Ошибки загрузки из XML");
		}
		/// <summary>
		/// Lets the processor force the same refresh as a tab switch; the handler ignores its event
		/// arguments, so null is passed.
		/// </summary>
		void proc_MakeTabChanging(object o) { tabMain_SelectionChanged(o, null); }
		/// <summary>
		/// SelectionChanged is a routed event, so selections in nested lists or combo boxes inside
		/// a page also reach this handler; it ignores e and always rebuilds from the tab control's
		/// own state. The exclusion checkbox is disabled first, and a negative index ends the
		/// refresh.
		/// </summary>
		void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			setButtEnab(cbPass, false);
			var ta = getCurrTabControl(); 
			var obj = ta.SelectedContent; int i = ta.SelectedIndex;
			if (i<0) return;//наверное, при закрытии
			if (obj != null) {
				// Assumes each TabItem's content is a ScrollViewer, whose parent is that same
				// TabItem.
				var scrol = (ta.Items[i] as TabItem).Content as ScrollViewer;
				TabItem ti = scrol.Parent as TabItem;
				FrameworkElement fm = proc.getMainElementOfTabItem(ti);
				var list1 = new List<PanelMul>();
				// Every PanelMul that is excludable or already excluded gets setExclude applied,
				// across the whole page.
				CommonHelper.processAllChild(fm, (u) => {
					if (u is PanelMul && ((u as PanelMul).IsExcludable || (u as PanelMul).Excluded)) { (u as PanelMul).setExclude(); list1.Add(u as PanelMul); }
				}, true);
				PanelMul pmul = fm as PanelMul;//папелька, которая была только одна, то мы выделим, а она почти всегда только одна
				// All clone and delete buttons are disabled and the page checkbox hidden before
				// the page's own properties are applied, so no state lingers from the previous
				// tab.
				setEnableToButtons(false, btnClonePage, btnClonePageFull, btnClone,btnCloneFull, btnDeletePanels,btnDeleteTab);
				cbPassPage.Visibility = Visibility.Collapsed;
				if (pmul != null) {
					setEnabToButtonsByPageProps(pmul);
					// The page checkbox is synchronised by calling its click handler, which marks
					// the form as modified. setMody then restores the previous flag, because only the
					// display changed here.
					if (pmul.IsExcludable) {var wasMody = isMody;cbPassPage.Visibility = Visibility.Visible;cbPassPage.IsChecked = pmul.Excluded;cbPassPage_Click(null, null);setMody(wasMody); }
					// The tip is refreshed for the newly selected tab, and the processor may then
					// select the page's main panel.
					showOneHelper(i, ti);
					selectMainMul(pmul);
				}
			}
		}
		/// <summary>
		/// The first child of the tab's main grid is a Border that holds the tip. It is emptied
		/// first so that switching tabs or turning tips off leaves no old text. A new tip is shown
		/// only when the processor returns help text and settings allow tips. needTips can be true
		/// only when settHelper is non-null, so the checkbox handler may use it directly.
		/// </summary>
		void showOneHelper(int indSel, TabItem ti) {			
			var grr = proc.getMainGridOfTab(ti);
			var b = (grr.Children[0] as Border);
			b.Child = null;//могут же быть переключения
			var v = proc.getHelpForTab(indSel, ti);
			bool needTips = false; if (engineLib.settHelper != null) needTips = engineLib.settHelper.IsShowTips;
			if (v != null && needTips) {
				var th = new Thickness(3);
				var tb = new TextBlock(); tb.Text = v.ToString(); tb.FontSize = 14; tb.FontWeight = FontWeights.Bold; tb.Foreground = Brushes.Maroon;
				tb.TextWrapping = TextWrapping.Wrap; tb.Margin = th;
				StackPanel sp = new StackPanel();
				sp.Children.Add(tb);
				var cb = new CheckBox();
				cb.Margin = th;
				cb.Content = "Показывать подсказки";
				cb.IsChecked = true;
				// Unchecking saves the setting and refreshes every tab; since tips are now off,
				// each Border is left empty.
				cb.Click += (s, e1) => { engineLib.settHelper.IsShowTips = cb.IsChecked == true; b.Child = null; turnHelpers(); };
				sp.Children.Add(cb);
				b.Child = sp;
			}
		}
		/// <summary>
		/// Rebuilds the tip area of every tab, not only the selected one.
		/// </summary>
		public void turnHelpers() {
			for (int i = 0; i < this.tab1.Items.Count; i++) {
				TabItem ti = tab1.Items[i] as TabItem;showOneHelper(i, ti);
		}
		}
		/// <summary>
		/// When the processor selects a main panel itself, delete availability follows that panel,
		/// and isWasAutoSelect records it for btnDeletePanels_Click.
		/// </summary>
		public void selectMainMul(PanelMul pMul) {
			var mainpp1 = proc.selectMainMulpanelIfExists(pMul);
			if (mainpp1 != null) { var l = this.currPanList; checkDeleteButt(mainpp1);isWasAutoSelect = true; }
		}
		/// <summary>
		/// можно ли копировать панельку вглубь таблицы
		/// </summary>
		void setCloneButtEnability(PanelMul p) {
			// Full cloning is enabled only when the processor confirms the panel can be cloned.
			setButtEnab(btnCloneFull, proc.isPanelCanBeClone(p));
		}
		/// <summary>
		/// Everything is disabled first, then re-enabled from the page's properties. Example: a
		/// clonable, deletable page that is excluded gets both page clone buttons and the
		/// delete-tab button disabled. The page checkbox is visible only for excludable pages.
		/// </summary>
		public void setEnabToButtonsByPageProps(PanelMul pMul) {
			setEnableToButtons(false, btnClonePage, btnClonePageFull, btnClone, btnCloneFull, btnDeletePanels, btnDeleteTab);	
			setEnableToButtons(pMul.IsClonable && !pMul.Excluded, btnClonePage, btnClonePageFull);
			setButtEnab(btnDeleteTab, pMul.IsDeletable && !pMul.Excluded);
			this.cbPassPage.Visibility = Visibility.Collapsed;
			if (pMul.IsExcludable) cbPassPage.Visibility = Visibility.Visible;
			cbPassPage.IsChecked = pMul.Excluded;
			bool n = btnDeleteTab.IsEnabled;
		}
		void showHelpIfNeeded() {
		}
		/// <summary>
		/// Shows the full exception text, logs it, and also writes it to RennefenLogger as an
		/// error.
		/// </summary>
		void runEx(Exception ex) { dia(ex.ToString()); RennefenLogger.error(ex.ToString()); }
		/// <summary>
		/// Closes the window at the top of this control's parent chain; nothing happens when the
		/// last element is not a Window.
		/// </summary>
		void Button_Click(object sender, RoutedEventArgs e) {
			var p2 = this.Parent; var chain = CommonHelper.getParentalsChain(this, true);
			Window w = chain[chain.Count - 1] as Window;if (w != null) w.Close();
		}
		/// <summary>
		/// Deletion needs a selection. askBeforeDelPanel returns either a question or null, and
		/// null means delete without asking. isWasAutoSelect is reset before deletePanels, so only
		/// an auto-selection made during this deletion keeps the buttons enabled. The form is
		/// marked modified only when at least one panel was removed.
		/// </summary>
		void btnDeletePanels_Click(object sender, RoutedEventArgs e) {
			try {
				if (currPanList.Count == 0) { engineLib.tell("Нет выбранных панелей!"); return; }
				var q=proc.askBeforeDelPanel(currPanList);
				if (q!=null) { if (!engineLib.ask(q)) return; }
				isWasAutoSelect = false;
				int n = proc.deletePanels(currPanList,true);				
				if (n > 0) {
					setMody(true);
					if (!isWasAutoSelect) { setButtEnab(btnDeletePanels, false); setEnableToButtons(false, btnClone, btnCloneFull); }
				}
			} catch (Exception ex) { this.runEx(ex); }
		}		
		/// <summary>
		/// The checkbox state goes to every selected panel. Re-including a panel also clears
		/// Excluded on every PanelMul ancestor, so an included panel never sits inside an excluded
		/// one. The processor is notified once per panel.
		/// </summary>
		void cbPass_Click(object sender, RoutedEventArgs e) {			
			foreach (var pp in currPanList) {
				pp.Excluded = cbPass.IsChecked.Value;
				if (!pp.Excluded) { var pms = CommonHelper.getParentalsChain(pp, false); for (int j = 0; j < pms.Count; j++) { if (pms[j] is PanelMul && (pms[j] as PanelMul).Excluded) (pms[j] as PanelMul).Excluded = false; } }
				proc.OnPanelExcluding(pp);
			}
			
		}
		void Button_Click_1(object sender, RoutedEventArgs e) {
			var w = new WinTestComboBox(); w.ShowDialog();
		}
		/// <summary>
		/// Registers the names of properties the serializer should handle. Guid1 is registered with
		/// PanelMul and val with ComboBoxItem1; the rest, including the lists from
		/// AttribFakeGeneric and GridSplittered2, are registered with null.
		/// </summary>
		void addSpecialProps(SerializerBase ser) {
			var l1= AttribFakeGeneric.getCommonPropsAsStrings();
			l1.ForEach(s1 => { ser.addProperty(new PropInfoExt(s1, null)); });
			var l2 = GridSplittered2.getAtribsToReadAndWrite();
			l2.ForEach(s => ser.addProperty(new PropInfoExt(s,null)));
			ser.addProperty(new PropInfoExt("Guid1", typeof(PanelMul)));
			ser.addProperty(new PropInfoExt("IsSelected",null));
			ser.addProperty(new PropInfoExt("ToolTip", null));
			ser.addProperty(new PropInfoExt("Tag", null));
			ser.addProperty(new PropInfoExt("TextWrapping", null));
			ser.addProperty(new PropInfoExt("Editable", null));
			ser.addProperty(new PropInfoExt("Name", null));
			ser.addProperty(new PropInfoExt("IsReadOnly", null));
			ser.addProperty(new PropInfoExt("val", typeof(ComboBoxItem1)));
		}
		void serialize1(object sender, RoutedEventArgs e) {
			runSerialize1(new MemoryStream(), true);			
		}
		/// <summary>
		/// The form is written with the database flag set. When the stream is a MemoryStream, its
		/// bytes go to FormInfo.InsertOrUpdate and SaveCorrLast follows. The message is detailed in
		/// dev mode and short otherwise. The modified flag is cleared only when no exception was
		/// thrown on the way.
		/// </summary>
		void runSerialize1(Stream stream, bool isTell=true) {
			try {
				Stopwatch sw = new Stopwatch();sw.Restart();
				createRes(stream,true);
				if (stream is MemoryStream) {
					var bb = (stream as MemoryStream).ToArray();
					var a3 = proc.FormInfo.InsertOrUpdate(bb);
					proc.FormInfo.SaveCorrLast();
					sw.Stop();
					if (isTell) {
						string sss;
						if (engineLib.IsDevMode) { sss = string.Format("Записей добавлено или обновлено: {2}, длина: {0}, lastId: {1}", bb.Length, proc.FormInfo.LastFSid, a3); }
						else { sss = "Данные сохранены."; }
						dia(sss);
					}
				}
				if (stream is FileStream) { throw new NotSupportedException(); }
				setMody(false);
			}
			catch (Exception ex) { engineLib.runEx(ex); }
		}
		/// <summary>
		/// Creates an "extra" element holding the accordion states from getACstates; it is not
		/// attached to doc, so the caller must append it.
		/// </summary>
		XmlNode getExtraDataNode(XmlDocument doc) {//дополнительная нода, куда запишем, что в аккордионах открыто
			var xacc = doc.CreateElement("extra");//Здесь хранится дополнительная информация, которую не стоит записывать отдельными свойствами
			var xacc1 = proc.getACstates(doc);
			xacc.AppendChild(xacc1);
			return xacc;
		}
		void log(string s) { engineLib.log(s); }
		/// <summary>
		/// When no form is stored for the current correction, the stored corrections are sorted and
		/// the last one is used. It returns null when the list is empty, when readForm finds
		/// nothing (after a message), or after an exception has been reported.
		/// </summary>
		Stream getStreamForCurrentCorr() {
			try {
				var corr=proc.FormInfo.Corr;
				bool isNeed = proc.FormInfo.IsHasCorrNumber(corr);if (!isNeed) {
					//ищем другие в базе
					var l = proc.FormInfo.getCorrsList();
					if (l!=null && l.Count > 0) { l.Sort();corr = l[l.Count - 1]; } else return null;
				}
				Stream s = proc.FormInfo.readForm(corr);
				if (s == null) { engineLib.tell(string.Format("Не найдено сохраненных форм (период: {0}, корректировка: {1}) !", proc.FormInfo.PeriodOnForm.ToString(), corr)); return null; }
				return s;
			} catch (Exception ex) { engineLib.runEx(ex); return null; }
		}
		void Deserialize_Click(object sender, RoutedEventArgs e) {
			try {
				Stream s = getStreamForCurrentCorr();var isOk = proc.IsDatabaseSaveLoad;
				proc.IsDatabaseSaveLoad=(true);
				// Setting XmlResolver to null stops the document from resolving external DTDs or
				// entities while loading.
				XmlDocument doc1 = new XmlDocument(); doc1.XmlResolver = null; doc1.Load(s);
				loadAndShowErrors(doc1);
				return;
			} catch (Exception ex) { engineLib.runEx(ex); return; }
		}
		/// <summary>
		/// Round-trip test: serializes gridMain to bytes, deserializes them with WpfFormsLib.dll
		/// registered, and shows the rebuilt element in a modal window.
		/// </summary>
		void Button_Click_3(object sender, RoutedEventArgs e) {
			try {
				MemoryStream ms1 = new MemoryStream();Serializer s = new Serializer(ms1);			
				s.serialize(gridMain);s.close();
				var v = ms1.ToArray();				
				MemoryStream ms = new MemoryStream(v);
				ms.Position = 0;
				Deserializer d = new Deserializer();
				var f = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WpfFormsLib.dll"));
				d.addAssembly(f );
				UIElement p = d.load(ms);
				Window w = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = p };
				w.ShowDialog();
				var s1 = enc1251.GetString(v);
			}
			catch (Exception ex) { runEx(ex); }
		}
		void calc_Click(object sender, RoutedEventArgs e) { runCalc(); }
		/// <summary>
		/// Runs the processor's pass over panels, then clears calculated TextBox1 fields that are
		/// calc members with AC set and no RefText. Calculation-only checks come next, and the
		/// calculation itself runs only when they leave no level-0 errors. The result is that error
		/// list, or the calculation errors, or null after an exception. Callers treat null or a
		/// non-empty list as failure.
		/// </summary>
		public List<ErrorItem> runCalc() {
			try {
				log("запуск расчетов...");
				proc.runThruPanels();
				log("сбрасываем значения расчетных полей...");
				
				proc.processElements(this.tab1, (u) => {
					if (u is TextBox1) {var u1 = u as TextBox1;
						if (!u1.IsCalcMember) return;
						if (!string.IsNullOrWhiteSpace(u1.RefText)) return;
						if (!u1.AC) return;
						u1.setText("");
					} });
				log("готово. Проверяем форму...");
				var errCalc = runErrors(true, "Расчет успешно завершен");
				if (errCalc.Count == 0) {
					log("ошибок нет. запускаем расчет");
					proc.calc(true); errCalc = proc.getListCalcErrors();
					if (errCalc.Count > 0) showErrorsInBottomTable(errCalc, "Ошибки расчета");
					log("расчет окончен");
				}
				else { log("были ошибки при проверке"); }
				return errCalc;
			} catch (Exception ex) { engineLib.runEx(ex); return null; }
		}
		void lighOff() {
			proc.lightOff();
		}
		/// <summary>
		/// Builds the error text plus a hyperlink that clears highlights and jumps to the error's
		/// element.
		/// </summary>
		FrameworkElement getElemWithError(ErrorItem ei) {
			var wp = new WrapPanel();
			TextBlock tb = new TextBlock();
			tb.TextWrapping = TextWrapping.Wrap;
			tb.Text = ei.text;
			wp.Children.Add(tb);
			var tb2 = new TextBlock();
			var th = new Thickness(5, 0, 0, 0);
			tb2.Margin = th;
			Hyperlink hl = new Hyperlink();
			hl.Click+=(s,e)=> { var ui1 = ei.getUI(); goToTabAndElement(ui1); };
			tb2.Inlines.Add(hl);
			hl.Inlines.Add(new Run("перейти"));
			wp.Children.Add(tb2);
			return wp;
		}
		

		/// <summary>
		/// Перейти к указанному контролу
		/// </summary>
		public static FrameworkElement goToTabAndElement1(UIElement ui, TabControl tab2) {
			// After the loop, ti holds the last TabItem met in the parent chain, and that tab is
			// selected.
			var l = CommonHelper.getParentalsChain(ui, true);TabItem ti = null;
			foreach (var oo in l) { 
				var o = oo;
				if (o is TabItem) { ti = o as TabItem; }
			}
			tab2.SelectedItem = ti;
			var fe = ui as FrameworkElement;
			var l1 = CommonHelper.getParentalsChain(fe, true);
			// Only the first ScrollViewer in the chain is scrolled to its end before the element
			// is focused and brought into view.
			foreach (var o in l1) { if (o is ScrollViewer) { (o as ScrollViewer).ScrollToEnd(); break; } }
			fe.Focus();
			fe.BringIntoView();
			
			// Elements implementing ITagableAttrib are highlighted as the target.
			if (ui is ITagableAttrib) (ui as ITagableAttrib).light(true);
			return fe;
		}
		/// <summary>
		/// Highlights are cleared first, so only the target stays lit; the element reached is
		/// remembered in feToBring.
		/// </summary>
		void goToTabAndElement(UIElement ui) {
			lighOff();
			var q=goToTabAndElement1(ui, proc.getTabControl());
			feToBring = q;
		}
		void showNoErrorsPanel(bool show, string txt = "Ошибок нет") {
			if (show) {
				gridNoErrors.Visibility = Visibility.Visible;
				tbNoErrors.Text = txt;
			}
			else gridNoErrors.Visibility = Visibility.Collapsed;
		}
		/// <summary>
		/// An empty list hides the table and shows the no-errors panel with txtNoErrors. Otherwise
		/// each error gets the part name found from its element, and the list is sorted by that
		/// name. The rows then show an icon, a 0-based index and the linked text. gs.List keeps
		/// each row's element in row order, so a double-click can navigate to it.
		/// </summary>
		void showErrorsInBottomTable(List<ErrorItem> verList, string title, string txtNoErrors = "Ошибок нет") {
			dockErrors.Visibility = Visibility.Collapsed;
			if (verList.Count == 0) { showNoErrorsPanel(true, txtNoErrors);return; }
			showNoErrorsPanel(false,txtNoErrors);
			tbErrTitle.Text = title; dockErrors.Visibility = Visibility.Visible;
			tbErrorsInfo.Text = ""; tbErrorsInfo.Foreground = Brushes.Black;
			if (verList.Count == 0) { return; }
			tbErrorsInfo.Text = "ошибок: " + verList.Count.ToString(); tbErrorsInfo.Foreground = Brushes.Red;
			var gs = new GridSortErrors("", "", "текст");
			gs.ShowHeader = false;
			gs.VerticalAlignment = VerticalAlignment.Top;
			gs.setColumnWidth(new GridLength(1, GridUnitType.Auto), 0);
			gs.setColumnWidth(new GridLength(1, GridUnitType.Auto), 1);
			gs.MouseDoubleClick += i => {
				UIElement uu = gs.List[i] as UIElement;if (uu == null) return;
				this.goToTabAndElement(uu);
			};
			gs.OnRowClick += i => { setButtEnab(btnCopySelectedError, gs.RowCurrent > 0); };
			for (int i = 0; i < verList.Count; i++) {
				var err = verList[i];
				var ui = err.getUI();
				var fax = findPartNameFromElement(ui);
				err.setPartName(fax);
			}
			// Errors with a null part name compare as equal; List.Sort is not stable, so their
			// relative order can change.
			verList.Sort((ErrorItem e1, ErrorItem e2) => {
				var e11 = e1.getPartName();
				var e21 = e2.getPartName();
				if (e11 == null || e21 == null) return 0;
				return e11.CompareTo(e21);
			});
			for (int i = 0; i < verList.Count; i++) {
				string s = i.ToString();
				// The empty cell and the plain text are replaced just below in the row just added
				// (RowDefinitions.Count-1): column 0 gets the level icon and column 2 the linked
				// text.
				gs.addValues(new[] { "", s, verList[i].text }, false);
				var err = verList[i];
				var twl = getLongTextWithLinks(err);
				gs.substituteElement(twl, gs.RowDefinitions.Count-1, 2);
				FrameworkElement im = getPictureOfError(verList[i].LevelCrit);
				gs.substituteElement(im, gs.RowDefinitions.Count-1, 0);
				gs.List.Add(verList[i].getUI());
			}
			scrollErrors.Content = gs;
		}
		/// <summary>
		/// Starts with "PartName. " when a part name exists. Then each list entry adds inlines:
		/// null is skipped, a Hyperlink is added as is, a UIElement becomes links, and a string
		/// becomes a Run padded with spaces. Any other type throws.
		/// </summary>
		TextBlock getLongTextWithLinks(ErrorItem ei) {
			var tb1 = new TextBlock(); tb1.Foreground = ei.Foreground; tb1.Margin = new Thickness(1); tb1.TextWrapping = TextWrapping.Wrap;
			var l = ei.getList();
			var partName = ei.getPartName();
			if (!string.IsNullOrWhiteSpace(partName)) {
				tb1.Inlines.Add(new Run(partName + ". "));
			}
			int n = -1;
			foreach (var q in l) {
				n++;
				var ui = q;
				if (ui == null) { }
				else if (ui is Hyperlink) { tb1.Inlines.Add(ui as Hyperlink); }
				else if (ui is UIElement) {
					var f=getLinkFromElement(ui as UIElement);
					if (f.Count>0) {
						tb1.Inlines.AddRange(f);
					}
				}else if (ui is string) { tb1.Inlines.Add(new Run(" "+ui+" ")); }
				else throw new Exception(string.Format("В списке, который вернул [{0}], должна быть строка или элемент, а обнаружилось: [{1}]", typeof(ErrorItem).Name, ui.GetType().Name));
			}
			return tb1;
		}
		/// <summary>
		/// Only ICheckAttrib elements produce a link. Its text is the value looked up by RefErrTxt
		/// followed by RefErrDescr, or "Поле" when both are blank. It navigates to the element, and
		/// a "(код строки …)" Run follows when RefErrKod is set.
		/// </summary>
		List<Inline> getLinkFromElement(UIElement ui) {
			var l = new List<Inline>();var s2 = "";
			var ich = ui as ICheckAttrib;if (ich == null) return l;
			var ui1 = ui;
			if (ich != null) {
				if (!string.IsNullOrWhiteSpace(ich.RefErrTxt)) { s2 += proc.getElemTextByRef(ich.RefErrTxt); }
				if (!string.IsNullOrWhiteSpace(ich.RefErrDescr)) { s2 += ich.RefErrDescr; }
			}
			if (s2.Length == 0) s2 = "Поле";
			var hl = new Hyperlink();hl.Inlines.Add( new Run(s2));
			hl.Click += (o, e) => { this.goToTabAndElement(ui1); };
			l.Add(hl);
			if (ich != null) {
				if (!string.IsNullOrWhiteSpace(ich.RefErrKod)) {
					var s3 = proc.getElemTextByRef(ich.RefErrKod);
					var s4 = " (код строки " + s3 + ") ";
					l.Add(new Run(s4));
				}
			}
			return l;
		}
		/// <summary>
		/// The first match in the parent chain wins: a PanelMul with a PartName, or a TabItem whose
		/// header is a Panel with a TextBlock first child, in which case its inline texts are
		/// joined with spaces. Without either the result is "Неизвестный раздел", and for a null
		/// element it is null.
		/// </summary>
		string findPartNameFromElement(UIElement ui) {
			if (ui == null) return null;
			var parents = CommonHelper.getParentalsChain(ui, false);
			string s1="Неизвестный раздел";
			foreach (var p in parents) {
				if (p is PanelMul && !string.IsNullOrWhiteSpace((p as PanelMul).PartName)) { s1 = (p as PanelMul).PartName; break;}
				if (p is TabItem) {
					var t1 = (p as TabItem).Header as Panel;
					var t2 = t1.Children[0] as TextBlock;
					var t3=CommonHelper.getInlinesTexts(t2);
					s1 = string.Join(" ", t3.ToArray());break;
				}
			}
			return s1;
		}
		/// <summary>
		/// Выявляет все ошибки
		/// </summary>
		List<ErrorItem> runErrors(bool onlyForCalc,string noErr="Ошибок нет") {
			// Highlights are cleared before checking. Every error found is shown, but only level-0
			// ones are returned; e.g. levels 0, 1, 0 show three rows and return two.
			lighOff();
			List < ErrorItem > ver;
			if (onlyForCalc) {
				ver = proc.checkOnlyForCalc();
			} else ver = proc.check();
			showErrorsInBottomTable(ver, "Ошибки заполнения", noErr);
			var errCalc = ver.Where<ErrorItem>(err1 => err1.LevelCrit == 0).ToList<ErrorItem>();
			return errCalc;
		}
		/// <summary>
		/// Level 0 gets the stop image, and level 1 (or a negative level) gets the warning image,
		/// both at 16 pixels. Levels above 1 get a 15-pixel gray circle.
		/// </summary>
		FrameworkElement getPictureOfError(int lvl) {
			if (lvl>1) {
				var rc = new Ellipse();
				rc.Margin = new Thickness(2);rc.Width = 15;rc.Height = 15;
				Brush ci = Brushes.Gray;
				if (lvl == 0) ci = Brushes.Red; else if (lvl == 1) ci = Brushes.Orange;
				rc.Fill = ci;
				return rc;	
			}else {
				Image img;
				if (lvl == 0) img = getImagePng("agt_stop.png"); else img = getImagePng("warn.png");
				img.Width = img.Height = 16;
				img.Margin = new Thickness (2);
				return img;
			}
		}
		/// <summary>
		/// The full check runs only when the calculation step succeeded with no errors.
		/// </summary>
		void btnCheck_Click(object sender, RoutedEventArgs e) {
			try {
				var errCalc = runCalc();
				if (errCalc == null || errCalc.Count > 0) { return; }
				runErrors(false, "Ошибок нет");
			} catch (Exception ex) { engineLib.runEx(ex); return; }
		}		
		void CheckBox_Click(object sender, RoutedEventArgs e) {
			var cb = sender as CheckBox;
			if (cb.IsChecked==true) tb1.TextWrapping = TextWrapping.Wrap;else tb1.TextWrapping=TextWrapping.NoWrap;			
		}
		public Abonent getAbonent() { return getProc().getAbn(); }
		public void setOrganizeInfo() {//запихнули информацию об организации
			FormProcGeneric proc = getProc();
			title1 = proc.FormTitleExt;
		}
		void showTitle() {
			string s = "";if (isMody) s = " *";
			panelTitle.Title = title1 + s;
		}
		bool isMody = false;
		/// <summary>
		/// Changing the flag through setMody refreshes the title; the IsMody setter does not.
		/// </summary>
		public void setMody(bool m) { isMody = m; showTitle(); }
		public bool IsMody { get { return isMody; } set { isMody = value; } }
		/// <summary>
		/// When unchecked, the help column shrinks to Auto and the help grid and splitter collapse;
		/// when checked, the column takes a star share.
		/// </summary>
		void cbHelper_Click_1(object sender, RoutedEventArgs e) {
			Visibility v = Visibility.Visible;
			if (cbHelper.IsChecked == false) {
				v = Visibility.Collapsed;
				gridBig.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Auto);
			}
			else {
				gridBig.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
			}
			gridHelp.Visibility = v; splitter1.Visibility = v;
		}
		void Button_Click_4(object sender, RoutedEventArgs e) { dockErrors.Visibility = Visibility.Collapsed; }
		void Button_Click_7(object sender, RoutedEventArgs e) {
			
		}
		public void showCalcErrors(List<ErrorItem> errCalc) { showErrorsInBottomTable(errCalc, "Ошибки расчета", "Расчет произведен успешно"); }
		/// <summary>
		/// Upload is refused while calculation errors exist. Outside dev mode, level-0 errors from
		/// the full check also block it. An existing target file is deleted only after the user
		/// confirms overwriting. The saved path is reported, followed by the note about the default
		/// folder when that folder was used.
		/// </summary>
		void btnUpload_Click(object sender, RoutedEventArgs e) {
			try {
				string msg_noerr = "Выгрузку нельзя сделать, пока имеются ошибки. Сначала устраните их!";
				var errCalc = runCalc();
				if (errCalc == null || errCalc.Count > 0) { engineLib.tell(msg_noerr); return; }
				//запускаем проверки
				int i;
				if (engineLib.IsDevMode) i = 0; else {
					var result_errors=runErrors(false, "Ошибок нет");
					i = result_errors.Count;
				}//только в девелоп моде убираем проверку
				if (i > 0) { engineLib.tell(msg_noerr, this); return; }
				proc.beforeAllInNabivalka();
				string manual;
				var fn = getFullFilenameToSave(out manual);
				if (File.Exists(fn)) {
					bool isOk1=engineLib.ask(string.Format("Файл уже существует. Перезаписать?"));
					if (!isOk1) return;
					File.Delete(fn);
				}
				var fn2 = savePure(out manual, false);
				if (!string.IsNullOrWhiteSpace(manual)) fn2 += manual;
				engineLib.tell("Сохранено: " + fn2);
			} catch (Exception ex) { engineLib.runEx(ex);return; }
		}
		/// <summary>
		/// Получить полное имя к выгрузке с папкой
		/// </summary>
		string getFullFilenameToSave(out string manual) {//метод ищет полное имя + путь файла, в который будем сохранять
			// manual stays empty unless the default folder is used, and then carries a note for
			// the user.
			manual = "";
			var n = proc.getFilename();
			string path = proc.Dir.getPathToSave();
			// Example: file name "a.xml" with no configured path and a CU path of "C:\app" gives
			// "C:\app\result_xml\a.xml".
			if (string.IsNullOrWhiteSpace(path)) {string p1 = engineLib.getFull_CU_pathOnly();
				path = Path.Combine(p1, "result_xml");manual = "\r\n(путь выгрузки не был задан в настройках, выгрузили в папку с программой)";}
			var n1 = Path.Combine(path, n);
			return n1;
		}
		/// <summary>
		/// Printing writes to a temp file named by the processor, and uploading writes to the
		/// configured target. The directory is created when missing, and the file is written with
		/// the database flag off. afterUpload then receives the file name.
		/// </summary>
		string savePure(out string manual1, bool print) {//чистое сохранение
			proc.IsPrint = print;string manual = "";
			string fn;if (print)
			{ fn = engineLib.getFileInTemp(proc.getFilename()); }
			else fn = getFullFilenameToSave(out manual);
			string path = Path.GetDirectoryName(fn);
			if (!Directory.Exists(path)) Directory.CreateDirectory(path);
			manual1 = manual;
			Stream s = new FileStream(fn, FileMode.Create);
			createRes(s,false);
			proc.afterUpload(fn);
			return fn;
		}
		/// <summary>
		/// The form counts as modified only when the processor reports that the tab was deleted.
		/// </summary>
		void DeleteTab_Click(object sender, RoutedEventArgs e) {
			try {
				bool isOk = proc.deleteTab();
				if (isOk) {
					setMody(true);
				}
			}
			catch(Exception ex) { runEx(ex); }
		}
		/// <summary>
		/// Returns null when the error area holds no GridSortErrors.
		/// </summary>
		GridSortErrors getGridSortErrors() { var gs = scrollErrors.Content as GridSortErrors; return gs; }
		void listBoxErrors_SelectionChanged(object sender, SelectionChangedEventArgs e) {		}
		public void showPreview() {
			btnCreateXML_Click(null,null);//в тестовый xml
		}
		/// <summary>
		/// The schema is expected at the form path plus ".cu.xsd", e.g. "f.xml" gives
		/// "f.xml.cu.xsd". test.xml is regenerated first, and a blank validator message is shown as
		/// "Ошибок нет".
		/// </summary>
		void btnXsd_Click(object sender, RoutedEventArgs e) {
			btnCreateXML_Click(null, null);
			var xsl = proc.FormInfo.FilePath + ".cu.xsd";if (!File.Exists(xsl)) { engineLib.tell("Не найден файл схемы:\r\n" + xsl);return; }
			var v = new CommonLib.util.XMLValidator(test_xml,xsl);v.Validate();
			var msg=v.ErrorMessage;var msg1 = msg.Trim().Length == 0 ? "Ошибок нет" : msg;
			engineLib.tell(msg1);
		}
		void Button_Click_8(object sender, RoutedEventArgs e) {
			runSerialize1(new FileStream(fnSerial,FileMode.Create), true);
		}
		/// <summary>
		/// Сохраняем проц
		/// </summary>
		void ser2_Click(object sender, RoutedEventArgs e) {
			// Serializes the tab control with Serializer2 and shows the bytes as code-page 1251
			// text.
			var ms = new MemoryStream();var ser=new WpfFormsLib.classes.nabivalka.Serializer2(ms);
			ser.serialize(gridMain.Children[0]);
			ser.close();
			var s1 = System.Text.Encoding.GetEncoding(1251).GetString(ms.ToArray());
			tb1.Text = s1;
		}
		void runElem(XmlTextWriter w, FrameworkElement fe) {
		}
		void deser2_Click(object sender, RoutedEventArgs e) {
			
		}
		void path1_MouseUp(object sender, MouseButtonEventArgs e) {
			
		}

		/// <summary>
		/// Acts only when a close handler is subscribed. A modified form asks Yes/No/Cancel: Cancel
		/// returns false and keeps the panel open, Yes saves to the database first, No closes
		/// without saving. Every other path returns true.
		/// </summary>
		public bool close_panel_Click(object sender, MouseButtonEventArgs e) {
			if (onClose != null) {
				if (isMody) {
					var v = engineLib.askCancel("Сохранить форму?");
					if (v == MessageBoxResult.Cancel) { return false; }
					if (v == MessageBoxResult.Yes) { serialize1(null,null);}
				}
				onClose(); }
			return true;
		}		
		void Button_Click_9(object sender, RoutedEventArgs e) {
			throw new Exception("a");
		}
		string getXslNameAny() {
			// The name is lowercased. A ".xsl" template is looked up in "forms" and any other in
			// "xml", e.g. "Form1.XSL" gives base\forms\form1.xsl.
			var s = proc.getSaxonFilename();s = s.ToLower();var s0 = "xml";
			if (s.EndsWith(".xsl")) s0 = "forms";
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s0, s);
			return dir;
		}
		/// <summary>
		/// Shows in a modal HTML window whatever print1 passes as the document, titled with the
		/// trimmed form title; blank output gives a message instead.
		/// </summary>
		void print_Click(object sender, RoutedEventArgs e) {
			print1((htm, tit) => {//tit - заголовок
				if (string.IsNullOrWhiteSpace(htm)) {
					engineLib.tell("Не удалось сформировать документ для визуализации!");return;
				}
				tit = tit.Trim();
				new CommonWpfLib.forms.FormShowHtml(htm) { Title = tit }.ShowDialog();
			});
		}
		void print2_Click(object sender, RoutedEventArgs e) {
			print1((htm, tit) => {
				WinWebBrowser.showHtml(htm, tit);
			});
		}
		/// <summary>
		/// Rosstat processors produce the document through printDoc. Other forms are recalculated
		/// and written to a temp file with the print flag. They are then transformed with the
		/// template found by getXslNameAny, and the callback receives the output file path and
		/// title. The modified flag is cleared once visualization has produced a file.
		/// </summary>
		void print1(Action<string,string> act) {
			try {
				if (proc is generic_rosstat) { var htm = (proc as generic_rosstat).printDoc(); act(htm, title1); return; }
				log("Начинаем приготовления к печати...");log("выгружаем во временную папку...");
				
				proc.calc(false);
				string manual;
				var fname=savePure(out manual, true);//выгружаем во временную папку файл
				log("выгружено: " + fname);
				fname = fname.ToLower();
				var dir = getXslNameAny();
				if (!File.Exists(dir)) { engineLib.tell("Не найден шаблон "+dir); return; }
				log("получили имя файла шаблона: " + dir);
				log("визуализируем...");
				string resfile=Visualize(fname, dir);
				log("визуализация завершена.");
				if (string.IsNullOrWhiteSpace(resfile)) { engineLib.tell("Визуализированный файл не найден: " + resfile); return;}
				setMody(false);
				BarcodeCreator b = new BarcodeCreator(resfile);
				var tab = b.generate();
				act(resfile, title1);
			} catch (Exception ex) { engineLib.runEx(ex); }
		}
		/// <summary>
		/// Templates ending in ".xsl" go through the plain transform and any other through the
		/// compiled one. Output always goes to tmp\1.html under the base directory, so each call
		/// overwrites the previous result.
		/// </summary>
		public static string Visualize(string xmlName, string xslName) {
			var mm = new {xml = File.ReadAllBytes(xmlName), xsl = File.ReadAllBytes(xslName)};
			byte[] resa = null;if (xslName.ToLower().EndsWith(".xsl")) {//читаем именно из файлов
				resa = XsltUtils.transform(mm.xml, mm.xsl);
			}
			else { resa = XsltUtils.transformCompiled(mm.xml, mm.xsl); }
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmp", "1.html");
			string path = Path.GetDirectoryName(dir); if (!Directory.Exists(path)) Directory.CreateDirectory(path);
			File.WriteAllBytes(dir, resa);
			return dir;
		}
		/// <summary>
		/// The new processor is initialized with the old one's template file and abonent, then
		/// becomes current; the tab control is not rebuilt here.
		/// </summary>
		void substituteProc(FormProcGeneric pOld, FormProcGeneric p) {
			var s = pOld.getTemplateFilenameToInitTab();
			var a = pOld.getAbn();
			p.init(s,a);
			setProc(p);
		}
		/// <summary>
		/// Each read asks the current processor for its tab control.
		/// </summary>
		TabControl tab1 { get { return proc.getTabControl(); } }
		void ser3_Click(object sender, RoutedEventArgs e) { resave(); }
		/// <summary>
		/// Remembers the tab index and scroll offset, saves silently, reloads the history and data
		/// from the database, then restores the tab and scroll position.
		/// </summary>
		void resave() {
			int n = tab1.SelectedIndex;
			var sv = proc.getCurrentScroll();
			double d1 = sv.VerticalOffset;
			runSerialize1(new MemoryStream(), false);
			proc.FormInfo.reloadHistoryManually();
			Deserialize_Click(null, null);
			tab1.SelectedIndex = n;
			proc.getCurrentScroll().ScrollToVerticalOffset(d1);
			engineLib.tell("восстановлено");
		}
		/// <summary>
		/// Shows the XAML of the element behind the current row of the error grid.
		/// </summary>
		void btnElems_Click(object sender, RoutedEventArgs e) {
			var gs = getGridSortErrors();
			var epel = gs.List[gs.RowCurrent] as UIElement;
			var xaml = CommonHelper.getXamlFromElement(epel);
			engineLib.tell(xaml);
		}
		/// <summary>
		/// button close panel
		/// </summary>
		void Button_Click_10(object sender, RoutedEventArgs e) {			
			close_panel_Click(null, null);
		}
		void Button_Click_11(object sender, RoutedEventArgs e) {//весь xaml текущего eleme
			if (currClicked == null) engineLib.tell("нет объекта");
			else CommonHelper.showXaml(currClicked as FrameworkElement);
		}
		void Button_Click_12(object sender, RoutedEventArgs e) {
			var l = CommonHelper.getParentalsChain(currClicked, true);
			var l1=l.Select(a1=>a1.GetType().Name).ToArray();
			engineLib.tell(string.Join("\r\n", l1));
		}

		void test_Click(object sender, RoutedEventArgs e) {
			if (!(proc is generic_rosstat)) { engineLib.tell("только для росстата!"); return; }
			var fn = @"d:\doc\razdels.xml"; (proc as generic_rosstat).writeRazdels(fn); engineLib.tell("сохранено: " + fn);
		}
		void getFilename_Click(object sender, RoutedEventArgs e) {
			var s=proc.getFilename();
			engineLib.tell(s);
		}
		void setDigits_Click(object sender, RoutedEventArgs e) {
			// Numbers every TextBox1 in order with 1 to 998: after 998 the counter reaches 999 and
			// resets to 1.
			int x = 1;
			proc.processElements(proc.getTabControl(), (u) => {
				if (u is TextBox1) { (u as TextBox1).Text = x.ToString(); x++;if (x==999) x = 1;
				}
			});
		}
		void setDigits_Click1(object sender, RoutedEventArgs e) {
			// Same numbering, limited to the current tab and to boxes with AC unset, cycling
			// through 1 to 49.
			int x = 1;
			proc.processElements((proc.getTabControl().SelectedItem as TabItem), (u) => {
				if (u is TextBox1 && !(u as TextBox1).AC) { (u as TextBox1).Text = x.ToString(); x++;if (x==50) x = 1;
				}
			});
		}

		/// <summary>
		/// Returns the chosen XML path, or null when the dialog is cancelled.
		/// </summary>
		string getFreeXml() {//показать какой-то xml
			var d = new Microsoft.Win32.OpenFileDialog();d.Filter = "xml|*.xml";
			bool? bb=d.ShowDialog();if (bb == true) {
				return d.FileName;
			}
			return null;
		}
		void test_Click1(object sender, RoutedEventArgs e) {
			// Lists the type names of the children of the first tab's main StackPanel.
			var p = proc.getMainStackPanelOfTabItem(tab1.Items[0] as TabItem) as StackPanel;
			List<string> ls = new List<string>();foreach (var a in p.Children) { ls.Add(a.GetType().Name); }
			engineLib.tell(string.Join("\r\n", ls));
		}
		/// <summary>
		/// Rosstat forms only: fills a table with one row per control node and keeps the nodes in
		/// gs.List in row order. On OK, the chosen node's id goes to tbCurrControlId, or "err" when
		/// the attribute is missing.
		/// </summary>
		void allControls_Click(object sender, RoutedEventArgs e) {
			if (proc is generic_rosstat) {
				var pro = proc as generic_rosstat;var l = pro.getControls();
				var gs = new GridSort("id","name","rule","condition","periodClause","precision","fault","tip");
				foreach (XmlNode q in l) {
					var l2=new List<string>();
					l2.Add(generic_rosstat.getAtr(q, "id","") );
					l2.Add(generic_rosstat.getAtr(q, "name", ""));
					l2.Add(generic_rosstat.getAtr(q, "rule", ""));
					l2.Add(generic_rosstat.getAtr(q, "condition", ""));
					l2.Add(generic_rosstat.getAtr(q, "periodClause", ""));
					l2.Add(generic_rosstat.getAtr(q, "precision", ""));
					l2.Add(generic_rosstat.getAtr(q, "fault", ""));
					l2.Add(generic_rosstat.getAtr(q, "tip", ""));
					var o = l2.ToArray();
					gs.addValues(o, false);gs.List.Add(q);
				}

				var scrol = new ScrollViewer();scrol.Content=gs ;
				var w = new WinAskPredst();
				w.MouseDoubleClick += (s, e1) => {
					w.pressOK();
				};
				w.Width = 1024;w.Height = 768;
				w.initWithScroll(scrol);
				
				bool? bb = w.ShowDialog();
				if (bb == true) {
					int ind = gs.RowCurrent;
					var xx = (gs.List[ind] as XmlNode);
					tbCurrControlId.Text = generic_rosstat.getAtr(xx, "id", "err");
				}
			}
		}
		void tellAboutCtrl(string s) {
			tb1.Text = s;
		}
		XmlNode getControlByCurrentId(generic_rosstat pro) {
			
			var l = pro.getControls();
			if (l.Count==0) { tellAboutCtrl("у этой формы нет контролей"); return null; }
			if (tbCurrControlId.Text.Trim() == "") { tellAboutCtrl("не выбран номер"); return null; }
			int i;if (!int.TryParse(tbCurrControlId.Text.Trim(), out i)) { tellAboutCtrl("неверное число"); return null; }
			var x = l[0].ParentNode;
			string s=string.Format("control[@id='{0}']",i);
			var x1 = x.SelectSingleNode(s);
			if (x1 == null) { tellAboutCtrl("не найдено контроля с id=" + i.ToString() ); return null; }
			return x1;
		}

		/// <summary>
		/// Просмотр конкретного контроля
		/// </summary>
		void showCurrControl_Click(object sender, RoutedEventArgs e) {
			if (proc is generic_rosstat) {
				var pro = proc as generic_rosstat;
				var x1 = getControlByCurrentId(pro);if (x1 == null) return;
				string ss = pro.showControlAsString(x1);
				tb1.Text = ss;
			}
		}

		public void runControlCheck() {
			runCurrentControl_Click(null, null);
		}
		/// <summary>
		/// Saves the chosen id in settings, then evaluates that control over the current and
		/// previous sections with periods ignored. An exception is shown in red, in orange when the
		/// helper exists and Req is false, and in green for ExceptionNotEnough. The control text,
		/// its operands and its log then follow in tb1.
		/// </summary>
		void runCurrentControl_Click(object sender, RoutedEventArgs e) {
            if (proc is generic_rosstat) {
                if (engineLib.settHelper != null) engineLib.settHelper.lastRsCtrlId = tbCurrControlId.Text;
                var pro = proc as generic_rosstat;var x1 = getControlByCurrentId(pro);if (x1 == null) return;
				var l = pro.getRazdels();
				var l1 = pro.getRazdelsPrev();
				string periodStyled=pro.getRsStyledPeriodFromRef();
				RsControlHelper rs = null;
				try {
					tbControlErr.Text = "";showResCtrl("", 0);
					rs = new RsControlHelper1(x1, l, l1,periodStyled);
					log(string.Format("{0}, ({1}) запускаем контроль {2}", proc.FormInfo.ProcInfo.getIdentifier(),proc.FormInfo.ProcInfo.getFormFilename(),rs.Id));
					rs.IgnorePeriods = true;
					bool b = rs.getResult();
					if (b) { showResCtrl("хорошо", 0); log("хорошо"); } else {
						showResCtrl("плохо", 1); log("плохо");
					}
				} catch (Exception ex) {
					log("исключение: "+ex.Message);
					Brush b1 = Brushes.Red;if (rs != null && !rs.Req) b1 = Brushes.Orange;
					if (ex is ExceptionNotEnough)  { b1 = Brushes.Green; }
					tbControlErr.Foreground = b1;
					tbControlErr.Text = ex.ToString();
				}
				showCurrControl_Click(null, null);
				if (rs != null) tb1.Text += "\r\nоперанды:\r\n" + rs.getOperandsAsString() + "\r\n"+rs.getListLog();
			}
		}
		/// <summary>
		/// 0 is green, 1 orange and 2 red; any other value is black.
		/// </summary>
		void showResCtrl(string s,int err) {
			tbResControl.Text = s;
			Brush b1;
			if (err == 0) b1 = Brushes.Green; else if (err == 1) b1 = Brushes.Orange;else if (err == 2) b1 = Brushes.Red;
			else b1 = Brushes.Black;
			tbResControl.Foreground = b1;
		}
		void Button_Click_15(object sender, RoutedEventArgs e) {
			engineLib.tell(this.tbResControl.Text);
		}
		void tbCurrControlId_TextChanged(object sender, TextChangedEventArgs e) {
		}
		/// <summary>
		/// Sets IgnorePer on the processor and leaves it set after this run.
		/// </summary>
		void controlsWithoutPer_Click(object sender, RoutedEventArgs e) {
			if (proc is generic_rosstat) {//запуск контролей по форме, но без учета периода
				this.lighOff();
				(proc as generic_rosstat).IgnorePer = true;
				List<ErrorItem> ver = (proc as generic_rosstat).checkOnlyControlsTest();
				showErrorsInBottomTable(ver, "Ошибки заполнения11");
			}
		}
		void subscribes_Click(object sender, RoutedEventArgs e) {
			if (proc is generic_rosstat) {
				(proc as generic_rosstat).setSubscribes();
			}
		}
		/// <summary>
		/// The element must sit inside a PanelNabivalka, since getPanelAsParent returns null
		/// otherwise.
		/// </summary>
		static public FormProcGeneric getPanelsCurrentProcessor(UIElement b) {
			PanelNabivalka p = getPanelAsParent(b);var fp = p.getProc();return fp;
		}
		/// <summary>
		/// Returns the first PanelNabivalka found in the element's parent chain, or null.
		/// </summary>
		static public PanelNabivalka getPanelAsParent(UIElement b) {
			var l = CommonHelper.getParentalsChain(b, true);
			foreach (var o in l) { if (o is PanelNabivalka) return o as PanelNabivalka; }
			return null;
		}

		/// <summary>
		/// Applies the page checkbox to the current page's main panel, refreshes the buttons and
		/// selection, notifies the processor and marks the form modified.
		/// </summary>
		void cbPassPage_Click(object sender, RoutedEventArgs e) {
			var ti=tab1.SelectedItem as TabItem;
			var p = proc.getMainPanelOfCurrentPage(ti);
			p.Excluded = cbPassPage.IsChecked == true;
			setEnabToButtonsByPageProps(p);
			selectMainMul(p);//не очень удачно, потому что не все выбирает				
			proc.OnPanelExcluding(p);setMody(true);
		}
		
		void Button_Click_16(object sender, RoutedEventArgs e) { proc.showExcludedPages(); }
		/// <summary>
		/// With loadInit, data comes from FormInfo.DocXml when present, otherwise from the
		/// database. afterRestore follows, and the processor events are subscribed only in this
		/// branch, which runs once per processor. The selection refresh and the OnTabLoad
		/// subscribers follow in both cases.
		/// </summary>
		public void runLoaded(bool loadInit, bool checkAtRan) {
			try {
				bool q = false;
				if (loadInit) {
					if (proc.FormInfo.DocXml != null) {
						log("загружаем из внешнего хмл...");
						log("размер данных хмл: "+proc.FormInfo.DocXml.OuterXml.Length.ToString());
						loadAndShowErrors(proc.FormInfo.DocXml);
						proc.setAbonentInfoOnForm();//листы может и не заполнены до конца. Но в меру возможности было это сделано
						q = true;
					} else {
						log("загружаем из базы...");
						var ss = getStreamForCurrentCorr();
						if (ss!=null) {
						var doc1 = new XmlDocument(); doc1.XmlResolver = null; doc1.Load(ss);
						log("размер данных хмл: " + doc1.OuterXml.Length.ToString());
						proc.IsDatabaseSaveLoad=(true);
						loadAndShowErrors(doc1);
						}						
					}
					log("загружено");
					proc.afterRestore();
					proc.MakeTabChanging += proc_MakeTabChanging;
					proc.SelectOnePanel += p1 => { selectOnePanel(p1); };
				} else {
					//раскрываем аккордеоны для только что загруженного процессора
					if (oldWay) proc.loadContentFromMap();
				}
				// The form is marked modified only when data came from DocXml, so closing asks to
				// save it.
				tabMain_SelectionChanged(null, null);setMody(q);
				if (onloat1 != null) onloat1(this);
				if (engineLib.IsDevMode && checkAtRan) runControlCheck();
			} catch (Exception ex) { engineLib.runEx(ex); }
		}
		void btnCopySelectedError_Click(object sender, RoutedEventArgs e) {
			try {
				var gs = getGridSortErrors();
				// Copies the full text from the error grid to the clipboard; failures are reported
				// wrapped with a copy message.
				var allRows = gs.getErrorFullText();
				Clipboard.SetText(allRows);
			}
			catch (Exception ex) { engineLib.runEx(new Exception("Ошибка при копировании ошибки в буфер ", ex)); }
		}
		void btnCopySelectedError_Click1(object sender, RoutedEventArgs e) {
			try {
				var gs = getGridSortErrors();
				// Copies the texts of all error rows instead of the full error text.
				var allRows = gs.getTextsOfAllRows();
				Clipboard.SetText(allRows);
			}
			catch (Exception ex) { engineLib.runEx(new Exception("Ошибка при копировании ошибки в буфер ", ex)); }
		}
		void btnXamlCurrTab_Click(object sender, RoutedEventArgs e) {//просмотр xaml текущей вкладки
			var ti=tab1.SelectedItem as TabItem;
			// Assumes the selected tab's content is a FrameworkElement.
			var fe = ti.Content as FrameworkElement;
			CommonHelper.showXaml(fe);
		}
		void Button_Click_13(object sender, RoutedEventArgs e) {
			// Fills every field with numbers, then writes and shows the XML preview.
			setDigits_Click(null, null);
			btnCreateXML_Click(null, null);
		}
		void Button_Click_14(object sender, RoutedEventArgs e) {
			// Lists the main panel's properties and those of each child panel, separated by
			// divider lines.
			var mp = proc.getMainElementOfTabItem(tab1.SelectedItem as TabItem) as PanelMul;
			this.tb1.Text = "главная: " + mp.getPropsAsString()+"\r\n";
			var ppList = mp.getChildPanels();
			tb1.Text += "дочерних: " + ppList.Count.ToString() + "\r\n";
			foreach (var pm in ppList) {
				tb1.Text += pm.getPropsAsString()+"\r\n=================================\r\n";
			}
		}
		void Button_Click_17(object sender, RoutedEventArgs e) {//текущий таб
			this.lighOff();
			var ti = tab1.SelectedItem as TabItem;
			// Checks only the selected tab, after clearing highlights.
			var ver = proc.check(ti,false);
			showErrorsInBottomTable(ver, "Ошибки заполнения");
		}
		void xsd_Click(object sender, RoutedEventArgs e) {
			// The schema is chosen by the processor's type name; test.xml is regenerated before
			// validation, and the count and error text go to tbControlErr.
			var pn = proc.GetType().Name;
			if (!mapXsd.ContainsKey(pn)) { engineLib.tell("не найдена схема для проверки для "+pn);return; }
			var xsd = mapXsd[pn];
			if (!File.Exists(xsd)) { engineLib.tell("файл схемы не найден: "+xsd);return; }
			btnCreateXML_Click(null, null);
			var v = new CommonLib.util.XMLValidator(test_xml, xsd);v.Validate();var s=v.getErrorText();
			s = "Количество: " + v.CountErrors.ToString() + "\r\n" + s;
			tbControlErr.Text = s;
		}
		void Button_Click_18(object sender, RoutedEventArgs e) {
			// Clears Excluded on every PanelMul that processRazdelsAll passes in.
			proc.processRazdelsAll((f) => { if (f is PanelMul) (f as PanelMul).Excluded = false; });
		}
		void Button_Click_19(object sender, RoutedEventArgs e) {
			// Fills every TextBox1 with "a1" to "a998", cycling like setDigits_Click.
			int x = 1;
			proc.processElements(proc.getTabControl(), (u) => {
				if (u is TextBox1) { (u as TextBox1).Text = "a" + x.ToString(); x++;if (x == 999) x = 1;
				}
			});
		}
		#endregion

    }
}
