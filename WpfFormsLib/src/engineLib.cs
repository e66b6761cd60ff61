/*
 * Acts as the application's static hub for WPF forms. On first use it sets up logging and uses
 * reflection to collect form processor types, directory classes, functions, reference plugins and
 * custom facets, then reads a key=value file of readable period names. Reference lists come from
 * XML files in the CU folder's refs subfolder (loadXmlRefs and loadRefsFromDb fill mapRefs and
 * mapRefsCount) and from the open document's refs section (loadRefsLocal fills mapRefsLocal and
 * merges mapRefs into it); setReferenceButton wires buttons that open a selection dialog over
 * them. The shared statics need a call order: settHelper before getSql, loadRefsFromDb before
 * loadRefsLocal, and loadRefsLocal before any reference button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using CommonLib;
using CommonLib.SQL;
using System.IO;
using System.Reflection;
using CommonWpfLib.utils;
using System.Xml;
using WpfFormsLib.classes;
using System.Xml.Schema;
using WpfFormsLib.classes.nabivalka.dirs;
using System.Windows.Media;
using CommonLib.util;
using WpfFormsLib.forms;
using WpfFormsLib.classes.refplugins;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.uc;
using CommonLib.util.eval;
using CommonWpfLib.XSD;
using CommonLib.XSD;

namespace WpfFormsLib
{
  /// <summary>
  /// Holds only static members. The static field initializers run before the static constructor
  /// body, so the dictionaries and brushes created at declaration already exist while
  /// initialization runs.
  /// </summary>
  public static class engineLib
  {
    /// <summary>
    /// Maps raw period keys to readable names. It is filled only by reloadReadableXmlPers and read
    /// by getReadableXmlPer.
    /// </summary>
    private static Dictionary<string, string> mapReadableXmlPers = new Dictionary<string, string>();
    public const char CHAR_COPYPASTE_DIVIDER = '♥';
    /// <summary>
    /// Set in the static constructor and searched by getTypeOfCustomFacet. It stays null if
    /// initialization fails before that step.
    /// </summary>
    private static  List<Type> listCustomFacets;
    /// <summary>
    /// Keyed by simple type name. It holds types from the assembly of FormProcGeneric that
    /// implement an interface named like IRefPlugin, and only the first type seen for each name is
    /// kept.
    /// </summary>
    public static Dictionary<string, Type> mapRefPlugins;

    /// <summary>
    /// Символ разделения фасетов pattern
    /// </summary>
    public static char CHAR_RESTR_DIVIDER
    {
      get { return '☺'; }
    }
    /// <summary>
    /// Символ разделения фасетов enumeration
    /// </summary>
    public static char CHAR_EQUAL_DIVIDER
    {
      get { return '☻'; }
    }
    public static List<string> listRestr
    {
      get { return PanelCreateRestrict.listRestr; }
    }
    /// <summary>
    /// Keyed by simple type name and filled by loadProcessorsTypes. A name that appears twice is
    /// logged as an error, and the first type keeps the slot.
    /// </summary>
    public static Dictionary<string, Type> listProcessorsTypes;
    /// <summary>
    /// Holds one instance of each IFunc implementation in this assembly, created by
    /// loadRSfunctions.
    /// </summary>
    public static List<IFunc> listRSfuncs;
    /// <summary>
    /// Специально хранит в себе описание справочников
    /// </summary>
    public static List<DirGeneric> listDirs;

    /// <summary>
    /// The order of steps matters. The logger folder and file name are set before the first log
    /// call, and loadDirs assigns dirRS. Any exception is caught and passed to runEx, so type
    /// initialization does not fail, but every step after the one that threw is skipped and its
    /// fields stay null.
    /// </summary>
    static engineLib()
    {
      VerProg = "";
      RennefenLogger.dirExtra = CU_FOLDER;
      RennefenLogger.logFileName = "uchet.log";
      try
      {
        log("====== запуск ========");
        log("инициализация engineLib...");
 
        PeriodItem.createPeriods();
          
        createWarnTri();
        loadDirs();
        loadRSfunctions();
        loadProcessorsTypes();

        mapRefPlugins =  loadSomeInterfacesAsMap(typeof(FormProcGeneric), typeof(IRefPlugin));

        listCustomFacets = XsdNodeInfo.getCustomFacetsTypes();
        PanelCreateRestrict.addCustomFacets();

        reloadReadableXmlPers();

        log("инициализация engineLib закончена");
      }
      catch (Exception ex)
      {
        runEx(ex);
      }

    }

    /// <summary>
    /// Returns null for an unknown key. A null key throws, because Dictionary.ContainsKey rejects
    /// null.
    /// </summary>
    public static string getReadableXmlPer(string s)
    {
      if (mapReadableXmlPers.ContainsKey(s))
        return mapReadableXmlPers[s];
      else
        return null;
    }

    /// <summary>
    /// Reads ref/ReadableXMLPeriods.txt under the program folder in the Windows-1251 code page.
    /// Each line must contain exactly one '=': "a=b" maps a to b, while "a=b=c" or a line with no
    /// '=' is skipped. When a key repeats, its first line wins. A missing file leaves the map
    /// empty.
    /// </summary>
    private static void reloadReadableXmlPers()
    {
      mapReadableXmlPers.Clear();
      string fn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ref", "ReadableXMLPeriods.txt");
      if (File.Exists(fn))
      {
        string[] arrLines = File.ReadAllLines(fn, Encoding.GetEncoding(1251));
        foreach (var line in arrLines)
        {
          string[] ls = line.Split(new char[] { '=' });
          if (ls.Length != 2)
            continue;
          if (mapReadableXmlPers.ContainsKey(ls[0])) continue;
          mapReadableXmlPers.Add(ls[0], ls[1]);

        }
      }
    }

    /// <summary>
    /// Starts with the executing assembly and adds the extra resource assemblies. It then registers
    /// every non-abstract type handled by AssemblyHelper.processTypes2 for FormProcGeneric under
    /// its simple name.
    /// </summary>
    private static void loadProcessorsTypes()
    {
      log("начали loadProcessorsTypes...");
      listProcessorsTypes = new Dictionary<string, Type>();

      Assembly asmCur = Assembly.GetExecutingAssembly();
      log("текущая сборка: " + asmCur.FullName);
      List<Assembly> listAssembly = new List<Assembly> { asmCur };
      log("загружаем дополнительные сборки с ресурсами...");
      // Extra assemblies are files named RennefenUchetRes*.dll in the program folder and in the CU
      // folder; a name listed in both is loaded twice, and its types are then reported as
      // duplicates.
      string[] arrExtraResLibs = getExtraResLibs();
      log("найдено дополнительных: " + arrExtraResLibs.Length);
      foreach (var extraLib in arrExtraResLibs)
      {
        log("загружаем сборку из файла " + extraLib);
        // A path that is listed but no longer exists is logged and skipped instead of failing the
        // whole load.
        if (File.Exists(extraLib))
        {
          Assembly asmExtra = Assembly.LoadFrom(extraLib);
          log("загружено");
          listAssembly.Add(asmExtra);
        }
        else
        {
          log("не найден файл, ничего не загружаем");
        }
      }

      foreach (Assembly asm in listAssembly)
      {
        string pathToAsm = asm.Location;
        log("загружаем типы с формами из " + pathToAsm);
        // Counts only the types that were registered. Abstract types and duplicates are not
        // counted.
        int c = 0;
        AssemblyHelper.processTypes2(asm, typeof(FormProcGeneric), t =>
        {
          // Every branch of the callback returns true; only the dictionary side effect differs
          // between them.
          if (t.IsAbstract) return true;
          if (listProcessorsTypes.ContainsKey(t.Name))
          {
            string msg = string.Format("Тип {0} встретился второй раз!", t.Name);
            log(msg,true);
            return true;
          }
          else
          {
            listProcessorsTypes.Add(t.Name, t);
          }
          c++;
          return true;
        });
        log("загружено типов: " + c);
      }
    }

    /// <summary>
    /// Loads the resource dictionary afresh on every call and looks up key s. A missing key gives
    /// null through the ResourceDictionary indexer rather than an exception.
    /// </summary>
    public static object getResource(string s)
    {
      ResourceDictionary r = (System.Windows.ResourceDictionary)
      System.Windows.Application.LoadComponent(new Uri("/BellaBex;component/Dictionary1.xaml", UriKind.Relative));
      object o = r[s];
      return o;
    }

    public static System.Windows.Controls.ControlTemplate getControlTEmplate(string s)
    {
      // A null resource casts to null; a resource of another type throws InvalidCastException.
      object o = engineLib.getResource(s);
      return (System.Windows.Controls.ControlTemplate)o;

    }

    public static System.Windows.Media.Brush getGrayBrush()
    {
      return System.Windows.Media.Brushes.White;
    }

    public static string getProgName()
    {
      return "Priraren Учет";
    }

    /// <summary>
    /// Creates one instance per IFunc type through its parameterless constructor. A type without
    /// such a constructor makes Activator throw, which stops the static constructor at this step.
    /// </summary>
    private static void loadRSfunctions()
    {
      listRSfuncs = new List<IFunc>();
      List<Type> li = loadSomeInterfaces(typeof(engineLib), typeof(IFunc));
      foreach (Type t in li)
      {
        IFunc f = (IFunc)Activator.CreateInstance(t);
        listRSfuncs.Add(f);
      }

    }

    /// <summary>
    /// Keeps the first type for each simple name, in the order Assembly.GetTypes returns them;
    /// later types with the same name are dropped without a message.
    /// </summary>
    private static Dictionary<string, Type> loadSomeInterfacesAsMap(Type tbAssm, Type tpInterface)
    {
      List<Type> li = loadSomeInterfaces(tbAssm, tpInterface);
      Dictionary<string, Type> map = new Dictionary<string, Type>();
      foreach (var item in li)
      {
        if (!map.ContainsKey(item.Name))
          map.Add(item.Name, item);
      }
      return map;
    }
    /// <summary>
    /// Type.GetInterface(string) matches by interface name, so any interface with the same simple
    /// name counts, whatever its namespace.
    /// </summary>
    private static List<Type> loadSomeInterfaces(Type tbAssm, Type tpInterface)
    {
      Assembly asm = tbAssm.Assembly;
      List<Type> pt = new List<Type>(asm.GetTypes());
      List<Type> li = pt.FindAll(new Predicate<Type>((t) =>
      {
        Type t2 = t.GetInterface(tpInterface.Name);
        return t2 != null;
      }));
      return li;
    }

    /// <summary>
    /// Instantiates every direct or indirect subclass of DirGeneric in its assembly, but not
    /// DirGeneric itself. If several instances are DirRS, dirRS ends up as the last one created.
    /// </summary>
    private static void loadDirs()
    {
      Type tt = typeof(DirGeneric);
      Assembly asm = tt.Assembly;
      List<Type> pt = new List<Type>(asm.GetTypes());
      List<Type> li = pt.FindAll(new Predicate<Type>((t) =>
      {
        return t.IsSubclassOf(tt);
      }));
      listDirs = new List<DirGeneric>();

      foreach (var item in li)
      {
        DirGeneric d = (DirGeneric)Activator.CreateInstance(item);
        listDirs.Add(d);
        if (d is DirRS) dirRS = d;
      }
    }

    private static DirGeneric _dirRS;
    public static DirGeneric dirRS
    {
      get { return _dirRS; }
      set { _dirRS = value; }
    }

    /// <summary>
    /// Created once in createWarnTri, and getWarnTriangle returns this same Image instance on every
    /// call. A WPF element can have only one logical parent at a time.
    /// </summary>
    static System.Windows.FrameworkElement warnTri;
    public static System.Windows.Media.Brush brushPink = System.Windows.Media.Brushes.Pink;
    public static System.Windows.Media.Brush brushRosstatGrid = new SolidColorBrush(Color.FromRgb(230, 230, 230));
    public static Brush brushWindow = System.Windows.SystemColors.WindowBrush;
    /// <summary>
    /// Declared here; no code in this class reads or changes it.
    /// </summary>
    public static int tab_order_index = 0;
    public static SettHelper2 settHelper; // настройки, считывается другим способом
    /// <summary>
    /// Reference name to item count and first value. loadRefsFromDb clears and refills it, and
    /// loadRefsLocal overwrites or adds entries for the document's own references.
    /// </summary>
    public static Dictionary<string, RefInfo> mapRefsCount = new Dictionary<string, RefInfo>();
    public static Dictionary<string, string> mapRefs;
    /// <summary>
    /// Guards the reference button click against starting a second selection dialog while one is
    /// open. It is reset in that handler's finally block.
    /// </summary>
    static bool isOpeningRef = false; // справочник уже открыт
    public static Dictionary<string, string> mapRefsLocal;

    private static void createWarnTri()
    {
      System.Windows.Controls.Image img = CommonHelper.getImageFromRes("img/warn.png", typeof(FormProcGeneric));
      warnTri = img;
    }
    public static FrameworkElement getWarnTriangle()
    {
      return warnTri;
    }

    public static void loadPeriods()
    {

    }

    /// <summary>
    /// Only Yes returns true; No or closing the box returns false.
    /// </summary>
    public static bool ask(string s)
    {
      var q = System.Windows.MessageBox.Show(s, "Вопрос", MessageBoxButton.YesNo, MessageBoxImage.Question);
      if (q == MessageBoxResult.Yes)
        return true;
      else
        return false;

    }

    /// <summary>
    /// Appends years from 2010 up to the current year inclusive, since the loop stops before next
    /// year. In year Y that adds Y-2009 items and selects Y, the last one. Existing items are not
    /// cleared.
    /// </summary>
    public static void loadYears(ComboBox cbYear)
    {
      int k = 2010;
      while (k < DateTime.Now.AddYears(1).Year)
      {
        cbYear.Items.Add(k.ToString());
        k++;
      }
      cbYear.SelectedIndex = cbYear.Items.Count - 1;
    }

    static string _verProg;
    public static string VerProg
    {
      get { return _verProg; }
      set { _verProg = value; }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="i"></param>
    /// <returns>0 – числовое значение периода в документе, 1 – его название</returns>
    public static string[] verbosePeriod(int i)
    {
      // Casting an int to the enum never throws, so values outside the listed cases reach the
      // default branch.
      Periods p = (Periods)i;
      string[] s = new string[2];

      switch (p)
      {
        case Periods.kvartal_1:
          s[0] = "21";
          s[1] = "1 квартал";
          break;
        case Periods.kvartal_2:
          s[0] = "22";
          s[1] = "2 квартал/полугодие";
          break;
        case Periods.kvartal_3:
          s[0] = "23";
          s[1] = "3 квартал/9 месяцев";
          break;
        case Periods.kvartal_4:
          s[0] = "24";
          s[1] = "4 квартал/год";
          break;
        case Periods.month_1:
          s[0] = "01";
          s[1] = "январь";
          break;
        case Periods.month_2:
          s[0] = "02";
          s[1] = "февраль";
          break;
        case Periods.month_3:
          s[0] = "03";
          s[1] = "март";
          break;
        case Periods.month_4:
          s[0] = "04";
          s[1] = "апрель";
          break;
        case Periods.month_5:
          s[0] = "05";
          s[1] = "май";
          break;
        case Periods.month_6:
          s[0] = "06";
          s[1] = "июнь";
          break;
        case Periods.month_7:
          s[0] = "07";
          s[1] = "июль";
          break;
        case Periods.month_8:
          s[0] = "08";
          s[1] = "август";
          break;
        case Periods.month_9:
          s[0] = "09";
          s[1] = "сентябрь";
          break;
        case Periods.month_10:
          s[0] = "10";
          s[1] = "октябрь";
          break;
        case Periods.month_11:
          s[0] = "11";
          s[1] = "ноябрь";
          break;
        case Periods.month_12:
          s[0] = "12";
          s[1] = "декабрь";
          break;
        default:
          // An unlisted value i produces the code "п " followed by i and the name "период "
          // followed by i.
          s[0] = "п " + i;
          s[1] = "период " + i;
          break;
      }
      return s;
    }
    /// <summary>
    /// Returns the raw result, so callers must tell Yes, No and Cancel apart.
    /// </summary>
    public static MessageBoxResult askCancel(string s)
    {
      MessageBoxResult mbr = System.Windows.MessageBox.Show(s, "Вопрос",
        MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
      return mbr;
    }
    /// <summary>
    /// Загружает xml-справочники в mapRefs и в mapRefsCount
    /// </summary>
    /// <param name="sql"></param>
    public static void loadRefsFromDb(DinamicSQLGeneric sql)
    {

      // loadXmlRefs also replaces listXmlRefs, so getRefByName sees the same set that is loaded
      // here.
      List<XmlDocumentRef> li = loadXmlRefs(getFull_CU_pathOnly());
      mapRefsCount.Clear();
      mapRefs = new Dictionary<string, string>();
      // добавляем из xml
      foreach (var docRef in li)
      {
        // The first file with a given name wins. The name "kbk" is never added to mapRefs or
        // mapRefsCount.
        if (!mapRefs.ContainsKey(docRef.Name))
        {
          if (docRef.Name == "kbk") continue;
          mapRefs.Add(docRef.Name, docRef.getRefOneString());
          string firstVal = docRef.getFirstVal();
          mapRefsCount.Add(docRef.Name, new RefInfo(docRef.Count,firstVal));
        }
      }
    }

    /// <summary>
    /// Возвращает индекс элемента. Если не нашёл - -1
    /// </summary>
    /// <remarks>http://stackoverflow.com/questions/3507766/how-to-get-the-index-of-the-current-element-in-the-wpf-listbox</remarks>
    /// <param name="ui"></param>
    /// <returns></returns>
    public static int getIndexInParentPanel(System.Windows.FrameworkElement ui)
    {
      // Requires the parent to be a Panel. The search compares references and returns the position
      // in Children, or -1 if the element is not among them.
      System.Windows.Controls.Panel p = ui.Parent as System.Windows.Controls.Panel;
      if (p == null) throw new Exception(string.Format("Родителем элемента {0} является {1}, а не {2}",
       ui.GetType().Name, ui.Parent.GetType().Name, typeof(Panel).Name));
      int index = -1;
      for (int i = 0; i < p.Children.Count; i++)
      {
        if (p.Children[i] == ui)
        {
          index = i;
          break;
        }
      }
      return index;
    }
    /// <summary>
    /// Запускается на раннем этапе
    /// </summary>
    /// <param name="ex"></param>
    public static void runEx(Exception ex)
    {

      // The full exception text is always logged as an error. The user sees it only in dev mode
      // and otherwise gets just the message.
      log(ex.ToString(), true);
      string msg = "";
      if (IsDevMode)
        msg = ex.ToString();
      else
        msg = ex.Message;
      tell(msg);

    }

    public static void tellStringList(List<string> a)
    {
      // Puts each string on its own line, separated by CRLF.
      string s = string.Join("\r\n", a.ToArray());
      tell(s);
    }

    public static string getTmpDir()
    {
      // Creates tmp under the program folder the first time it is asked for.
      string tmpDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tmp");
      if (!Directory.Exists(tmpDir))
        Directory.CreateDirectory(tmpDir);
      return tmpDir;
    }
    /// <summary>
    /// Возвращает полный путь к файлу в tmp
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static string getFileInTemp(string s)
    {
      string tmpDir = getTmpDir();
      // Path.Combine returns s unchanged when s is an absolute path, so the result then lies
      // outside tmp.
      string ret = Path.Combine(tmpDir, s);
      return ret;
    }

    /// <summary>
    /// Вывести на экран информационное окно c указанным текстом.
    /// </summary>
    /// <param name="s"></param>
    public static void tell(string s, System.Windows.UIElement ui)
    {
    
      // Finds the window that contains ui and passes it on as the dialog owner.
      System.Windows.Window w = CommonHelper.getParentalWindow(ui);
      tell(s, w);
    }
    public static void tell(string s, params object[] arr)
    {
      // Uses the main window as owner. Application.Current must exist when this is called.
      tell(s, System.Windows.Application.Current.MainWindow, arr);
    }
    /// <summary>
    /// Вывести на экран информационное окно c указанным текстом
    /// </summary>
    /// <param name="s"></param>
    public static void tell(string s, System.Windows.Window owner1, params object[] arr)
    {
      // The message is logged before the dialog opens, so it is recorded even if showing the
      // dialog fails.
      log(s);
      var form = new CommonWpfLib.forms.MessageBox1(s, "Сообщение");

      System.Windows.Controls.Image img = CommonHelper.getImageFromRes(PanelNabivalka.getImgPath("agt_support.png"), typeof(engineLib));
      img.Width = img.Height = 16;
      form.setEllipse(img);
      // A null owner leaves the dialog unowned instead of throwing.
      if (owner1 != null)
        form.Owner = owner1;
      // ShowDialog is modal: this call blocks until the user closes the message.
      form.ShowDialog();
    }

    public static void setBtnEnab(System.Windows.Controls.Primitives.ButtonBase bb, bool b)
    {
      PanelNabivalka.setButtEnab(bb, b);
    }

    public static void setBackground(System.Windows.Controls.Control w)
    {
      // The "brushGlobal" resource must be a Brush; otherwise the as-cast gives null and the
      // background is cleared.
      object o = engineLib.getResource("brushGlobal");
      Brush b = o as Brush;
      w.Background = b;
    }
    public static void setIconAndBackground(Window w)
    {
      setIcon(w);
      setBackground(w);
      

    }

    public static void setIcon(System.Windows.Window w)
    {
      string fn = "red.ico";
      fn = "иконка.ico";
      // The icon is loaded from the img folder resources of the FormProcGeneric assembly.
      Uri imageUri = CommonHelper.getUri("img/" + fn, typeof(FormProcGeneric));
      ImageSource icon = System.Windows.Media.Imaging.BitmapFrame.Create(imageUri);
      w.Icon = icon;
    }

    /// <summary>
    /// Устанавливает общую видимость для всех указанных элементов
    /// </summary>
    /// <param name="arr"></param>
    public static void setVisToGroup(params UIElement[] arr)
    {
      foreach (var ui in arr)
        setVis(ui);
    }

    /// <summary>
    /// На неопределённом этапе
    /// </summary>
    /// <param name="ui"></param>
    public static void setVis(UIElement ui)
    {
      // Visible only in dev mode. Collapsed elements also give up their layout space, unlike
      // Hidden.
      bool b = engineLib.IsDevMode;
      if (b)
        ui.Visibility = Visibility.Visible;
      else
        ui.Visibility = Visibility.Collapsed;

    }

    static bool _isDevMode;
    public static bool IsDevMode
    {
      get { return _isDevMode; }
      set { _isDevMode = value; }
    }

    public static void log(string s, bool err = false)
    {
      if(err)
        RennefenLogger.error(s);
      else
        RennefenLogger.info(s);
    }

    public static bool isRefButton(UIElement ui)
    {
      // A reference button is a Button whose Tag is the string "btn1_ref"; a Tag of any other type
      // fails the as-cast and gives false.
      bool b = ui is Button && (ui as Button).Tag != null && (ui as Button).Tag as string == "btn1_ref";
      return b;
    }

    public static TextBox1 getTextBoxFromButton(Button b)
    {
      // Relies on a fixed layout: the button sits in a Grid whose first child is the TextBox1. Any
      // other parent makes g1 null and throws; any other first child returns null.
      Grid g1 = b.Parent as Grid;
      TextBox1 tb1 = g1.Children[0] as TextBox1;
      return tb1;

    }
    /// <summary>
    /// Создаёт контекст-меню к кнопке для открытия справочника в панели каждой формы
    /// </summary>
    /// <param name="afterRefPressed"></param>
    /// <returns></returns>
    private static System.Windows.Controls.ContextMenu getContextForButton(AfterRefPressedDel afterRefPressed)
    {
      // The handlers read PlacementTarget, so one menu serves whichever reference button it was
      // opened on.
      var c = new System.Windows.Controls.ContextMenu();
      // когда контекст-меню появляется, мы определяем, можно ли активировать пункт 
      c.Opened += (s, e) =>
      {
        // Items[0] is the single "Очистить" item added below. It exists by the time the menu
        // opens, although it is added after this handler is attached.
        System.Windows.Controls.Button b = c.PlacementTarget as System.Windows.Controls.Button;
        PanelNabivalka pn = engineLib.getPanelNabivalka(b);
        FormProcGeneric proc = pn.getProc();
        TextBox1 tbTarget = getTextBoxFromButton(b);
        bool f = proc.isButtonCanResetText(tbTarget);
        (c.Items[0] as System.Windows.Controls.MenuItem).IsEnabled = f;


      }; 

      var mi = new System.Windows.Controls.MenuItem();
      mi.Header = "Очистить";

      mi.Click += (s, e) =>
      {
        System.Windows.Controls.Button b = c.PlacementTarget as System.Windows.Controls.Button;
        TextBox1 tbTarget = getTextBoxFromButton(b);
        // Clearing marks the panel as modified and reports the change through the callback with
        // empty new values, an empty previous value and null.
        tbTarget.Text = "";
        PanelNabivalka pn = engineLib.getPanelNabivalka(tbTarget);
        pn.setMody(true);
        if (afterRefPressed != null)
        {
          afterRefPressed(tbTarget, b, "", "",null);
        }

        FormProcGeneric proc = pn.getProc();
        // Only generic_rosstat forms reset the fields that depend on the cleared box.
        generic_rosstat genRs = proc as generic_rosstat;
        if (genRs != null)
          tbTarget.DependsReset(genRs);
      };

      c.Items.Add(mi);

      return c;
    }

    public static FormProcGeneric getProcFromElementOnNabivalka(System.Windows.UIElement u)
    {
      // Returns null when the element is not inside a PanelNabivalka.
      PanelNabivalka pn = engineLib.getPanelNabivalka(u);
      if (pn == null)
        return null;
      FormProcGeneric proc = pn.getProc();
      return proc;
    }

    /// <summary>
    /// Ищем PanelNabivalka и возвращаем его, или null
    /// </summary>
    /// <param name="tbTarget"></param>
    /// <returns></returns>
    public static PanelNabivalka getPanelNabivalka(UIElement tbTarget)
    {
      // Returns the first PanelNabivalka in the chain that getParentalsChain returns, or null when
      // there is none.
      List<object> li = tbTarget.getParentalsChain(true);
      foreach (var o in li)
        if (o is PanelNabivalka)
        {
          return o as PanelNabivalka;
        }
      return null;

    }

    public static void setReferenceButton(System.Windows.UIElement ui, AfterRefPressedDel afterRefPressed)
    {
      // Any other element is left untouched, so this can be called on every control of a panel.
      if (engineLib.isRefButton(ui))
      {
        System.Windows.Controls.Button b = ui as System.Windows.Controls.Button;
        b.ContextMenu = getContextForButton(afterRefPressed);
        (ui as System.Windows.Controls.Button).Click += (s, e) =>
          {
            try
            {
              log("isOpeningRef: " + isOpeningRef);
              // ShowDialog runs a nested message loop, so without this flag a second click could
              // open another selection dialog over the first.
              if (isOpeningRef)
              {
                log("isOpeningRef открыт, выходим из запуска справочника");
                return;
              }
              isOpeningRef = true;
              FormProcGeneric proc = null;
              var tb = getTextBoxFromButton(b);
              PanelNabivalka pn = engineLib.getPanelNabivalka(tb);
              proc = pn.getProc();
              // A non-null result from beforeRefPressed is the reason selection is refused; it is
              // shown and nothing else happens.
              string cantDo = proc.beforeRefPressed(tb);
              if (cantDo != null)
              {
                tell(cantDo);
                return;
              }
              bool bDecRefText = proc.IsDeclineRefText(tb.RefText);
              if (string.IsNullOrWhiteSpace(tb.RefText))
              {
                tell("Не задан справочник!");
                return;
              }
              else if (!mapRefsLocal.ContainsKey(tb.RefText) && bDecRefText)
              {
                tell("Не найден справочник с именем " + tb.RefText);
                return;
              }

              string prevVal = tb.getText();// предыдущее значение, которое есть
              string prevDescr = tb.Descr;// предыдущий дескрипшен

              {
                // оставляем старый код для справочников на части
                var cr = proc.getCustomRefList(tb.RefText);
                if (cr != null)
                {
                  // справочник выводится с учётом количества итемов
                  WinRefSelectExt win = new WinRefSelectExt(cr, proc, null);
                  win.Owner = System.Windows.Application.Current.MainWindow;
                  if (win.ShowDialog() == true)
                  {
                    
                    // On this path the chosen value goes into the text box as produced by
                    // cr.getResultValue, without processValueAfterRef or DependsReset, and
                    // cr.afterAll runs after the callback.
                    string[] arr = win.getSubItems();
                    string s1 = cr.getResultValue(arr, proc, b);
                    tb.Text = s1;
                    if (afterRefPressed != null) afterRefPressed(tb, b, s1, prevVal, null);
                    cr.afterAll(tb);
                    return;
                  }
                  else
                    return;
                }

                string[] vss = proc.getRefLines(tb.RefText);
                // A null line set is treated as an empty reference, so the dialog still opens with
                // no items.
                if (vss == null) vss = new string[0];
                vss = proc.filterRef(vss, tb);
                
                // результат выбора
                RefPluginStandard rps = new RefPluginStandard(vss, tb.RefText);
                WinRefSelectExt win1 =null;
                try
                {
                  win1  = new WinRefSelectExt(rps, proc, tb.VldInfo);
                  win1.Owner = System.Windows.Application.Current.MainWindow;
                  if (win1.ShowDialog() == true)
                  {

                    string[] arr = win1.getSubItems();
                    string s1 = rps.getResultValue(arr, proc, b);
                    // The text box receives the value after processValueAfterRef, but the callback
                    // receives the unprocessed s1 together with the previous text.
                    tb.Text = proc.processValueAfterRef(tb, s1);
                    if (proc is generic_rosstat)
                      tb.DependsReset(proc as generic_rosstat);
                    if (afterRefPressed != null)
                      afterRefPressed(tb, b, s1, prevVal, null);
                    return;
                  }
                  else
                    return;
                }
                catch (Exception)
                {
                  // Rethrown so that the outer catch reports the error through runEx once the
                  // dialog has been closed in finally.
                  throw;
                }
                finally
                {
                  if (win1 != null)
                  win1.Close();
                }
              }
            }
            catch (Exception exe)
            {
              engineLib.runEx(exe);
            }
            finally
            {
              // Runs on every exit, including the early returns above, so the guard cannot stay
              // set.
              isOpeningRef = false;
              log("восстанавливаем isOpeningRef после закрытия справочника: " + isOpeningRef);
            }
          };
      }
    }

    private static void setDataToTextBox()
    {
    }

    /// <summary>
    /// Загружает справочники из файла в mapRefsLocal
    /// </summary>
    /// <param name="doc"></param>
    public static string loadRefsLocal(XmlDocument doc)
    {
      // The map is recreated on each call. Each ref element needs a name attribute, and its item
      // texts are joined with CRLF into one string.
      mapRefsLocal = new Dictionary<string, string>();
      var nl = doc.DocumentElement.SelectNodes("refs/ref");
      string errStr = null;
      foreach (XmlNode node in nl)
      {
        string name = node.Attributes["name"].Value;
        List<string> li = new List<string>();
        var ndl = node.SelectNodes("item");
        int totalCount = ndl.Count;
        string firstVal="";
        // The first value comes from the first item only; a reference with no items gets an empty
        // first value and a count of zero.
        if(ndl.Count>0)
          firstVal = PanelReference.getFirstValue(ndl[0].InnerText);
        foreach (XmlNode node1 in ndl)
        {
          li.Add(node1.InnerText);
        }
        string five = string.Join("\r\n", li.ToArray());
        if (mapRefsLocal.ContainsKey(name))
        {
          // Only the first duplicate name is reported, and the first ref with that name is kept.
          if (errStr == null)
          {
            errStr = "Раздел справочников в файле содержит повторяющиеся имена, например " + name;

          }
        }
        else
        {
          mapRefsLocal.Add(name, five);
          // Entries for the document's references replace any counts that loadRefsFromDb stored
          // under the same name.
          if(mapRefsCount.ContainsKey(name))
          {
            mapRefsCount[name] = new RefInfo(totalCount, firstVal);
          }
          else
            mapRefsCount.Add(name, new RefInfo(totalCount, firstVal));
        }
      }
      //добавим ещё из БД
      if (mapRefs != null && mapRefs.Count > 0)
      {
        foreach (var kvp in mapRefs)
        {
          if (mapRefsLocal.ContainsKey(kvp.Key))
          {
            errStr += "\r\nСправочник в шаблоне повторяет имена справочников из БД, например " + kvp.Key;
          }
          else
            mapRefsLocal.Add(kvp.Key, kvp.Value);
        }
      }
      // Null means no duplicates or clashes were found.
      return errStr;
    }

    /// <summary>
    /// Возвращает полный путь к файлу ref.xml в папке
    /// </summary>
    /// <returns></returns>
    public static string getRef()
    {
      string fn = getFull_CU_path("ref.xml");
      return fn;
    }

    /// <summary>
    /// Возвращает полный путь к папке CU. Если её нет, то создаёт
    /// </summary>
    /// <returns></returns>
    public static string getFull_CU_pathOnly()
    {
      // The CU folder sits under the program folder and is created the first time any caller asks
      // for it.
      string fn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CU_FOLDER);
      if (!Directory.Exists(fn))
        Directory.CreateDirectory(fn);
      return fn;
    }
    /// <summary>
    /// Возвращает полный путь к файлу, только берёт файл внутри CU
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static string getFull_CU_path(string s)
    {
      string fnShort = getFull_CU_pathOnly();
      // Only the file name part is kept, so "a\\b\\ref.xml" becomes ref.xml inside CU. The result
      // never points outside the CU folder.
      s = Path.GetFileName(s);
      string fn = Path.Combine(fnShort, s);
      return fn;
    }
    public static void addLogToDB(DinamicSQLGeneric sql, int abn_id, int form_id, string cmd, string ext)
    {
      addLogToDB(sql, abn_id, form_id, null, cmd, ext);
    }
    public static void addLogToDB(DinamicSQLGeneric sql, int abn_id, int form_id, int? user_id, 
      string cmd, string ext)
    {
      // A null user id is written as the SQL literal NULL. Single quotes in the action and extra
      // text are doubled, so it's becomes 'it''s' in the statement. The date comes from the
      // server's getdate().
      string sUserId = user_id == null ? "NULL" : user_id.ToString();
      string sCmd = (cmd ?? "").Replace("'", "''");
      string sExt = (ext ?? "").Replace("'", "''");

      string s = string.Format(
@"insert into [LOG]([LOG_ABN_ID] ,[LOG_FORM_ID], [LOG_USER_ID] ,[LOG_ACTION] ,[LOG_DATE] ,[LOG_EXT])
values({0},{1}, {2}, '{3}', getdate(), '{4}')", abn_id, form_id, sUserId, sCmd, sExt);
      int i = sql.ExecuteNonQuery(s);
    }

    public static void processFile()
    {

    }

    public static System.IO.Stream GenerateStreamFromString(string s)
    {
      // StreamWriter(Stream) writes UTF-8 without a byte order mark. The writer is not disposed,
      // because disposing it would close the stream; Position is reset to 0 so the caller reads
      // from the start.
      var stream = new System.IO.MemoryStream();
      var writer = new System.IO.StreamWriter(stream);
      writer.Write(s);
      writer.Flush();
      stream.Position = 0;
      return stream;
    }

    public static string verbosePerCatPrilag(PerCat cat)
    {
      // Gives the adjective form. PerCat.none has no case here and falls through to its enum name.
      if (cat == PerCat.decade)
        return "декадная";
      else if (cat == PerCat.kvartal)
        return "квартальная";
      else if (cat == PerCat.month)
        return "месячная";
      else if (cat == PerCat.week)
        return "недельная";
      else if (cat == PerCat.year)
        return "годовая";
      else if (cat == PerCat.yearHalf)
        return "полугодовая";
      else
        return cat.ToString();

    }
    public static string verbosePerCat(PerCat cat)
    {
      if (cat == PerCat.decade)
        return "Декада";
      else if (cat == PerCat.kvartal)
        return "Квартал";
      else if (cat == PerCat.month)
        return "Месяц";
      else if (cat == PerCat.week)
        return "Неделя";
      else if (cat == PerCat.year)
        return "Год";
      else if (cat == PerCat.yearHalf)
        return "Полугодие";
      else if (cat == PerCat.none)
        return "Отсутствует";
      else
        return cat.ToString();

    }

    public static  bool isComArgHasValue(string p)
    {
      // Element 0 holds the program path. The match is exact and case-sensitive against whole
      // arguments, so a value inside a longer argument does not count.
      string[] args = Environment.GetCommandLineArgs();
      List<string> li = new List<string>(args);
      bool b = li.Contains(p);
      return b;
      
    }

    public static Type getTypeOfCustomFacet(string qua)
    {
      // FindAll never returns null; the first type whose simple name equals qua is returned, or
      // null when none matches.
      var li = listCustomFacets.FindAll(new Predicate<Type>((t) => { 
      
        bool c = t.Name == qua;
        return c;
      }));
      if(li==null || li.Count==0)
        return null;
      return li[0];
    }

    /// <summary>
    /// Возвращает имя файлов, в которых могут быть дополнительные классы для WPF
    /// </summary>
    /// <returns></returns>
    public static string[] getExtraResLibs()
    {
      List<string> li = new List<string>();

      // The program folder is searched first, then the CU folder, each at top level only.
      string fn = System.AppDomain.CurrentDomain.BaseDirectory;
      var arr = getResFiles(fn);
      li.AddRange(arr);

      fn = getFull_CU_pathOnly();
      arr = getResFiles(fn);
      li.AddRange(arr);

      return li.ToArray();
    }

    private static string[] getResFiles(string dir)
    {
      string[] arr = Directory.GetFiles(dir, "RennefenUchetRes*.dll", System.IO.SearchOption.TopDirectoryOnly);
      return arr;
    }

    public static Stream getStreamFromFile(string way)
    {
      // FileShare.ReadWrite lets the file be opened while other processes keep it open for
      // writing. The caller owns the stream and must dispose it.
      FileStream fs = new FileStream(way, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      return fs;
    }

    public static string getConnStr()
    {
      // settHelper must be assigned before this is called.
      return engineLib.settHelper.ConnStr;
    }

    private static string getFullPathConnStr(string s,string cu)
    {
      // Always points at uchet.sdf in the folder cu and sets the SQL Server Compact size limit of
      // 400 MB.
      string sPath = Path.Combine(cu, "uchet.sdf");
      return "Max Database Size=400; Data Source=" + sPath;
    }

    public static void loadAbonentsToCombo(DinamicSQLGeneric sqlLocal,
      ComboBox cbAbonents1, bool withDeleted)
    {
      // Items are Abonent objects. initWithForm runs last, after name, INN, deletion date, extra
      // data and id are all set.
      cbAbonents1.Items.Clear();
      string s = "select * from [abonent] ";
      if (!withDeleted)
      {
        s += " where abn_deleted is null";
      }
      var li = sqlLocal.ExecuteQuery(s);

      foreach (var dic in li)
      {
        var ab = new Abonent();

        ab.Name = dic["ABN_NAME"].ToString();
        ab.Inn =dic["ABN_INN"].ToString();
        ab.DateDeleted = (DateTime?)dic["ABN_DELETED"];
        ab.init(dic["ABN_EXT"].ToString());
        ab.Id = (int)dic["ABN_ID"];
        ab.initWithForm();
        cbAbonents1.Items.Add(ab);
      }
    }

    public static DinamicSQL getSql()
    {
      string cu_path = getFull_CU_pathOnly();
      return getSql(cu_path);
    }

    public static DinamicSQL getSql(string cu_path)
    {
      DinamicSQL sql;
      string connStr = getConnStr();
      // A connection string that mentions ".sdf" in any letter case selects SQL Server Compact and
      // is replaced by one pointing at uchet.sdf in cu_path. Any other string is used as given for
      // SQL Server.
      if (connStr.ToLower().Contains(".sdf"))
      {
        connStr = getFullPathConnStr(connStr, cu_path);
        sql = new DinamicSQL(connStr, MyDBType.SqlServerCe);
      }
      else
      {
        sql = new DinamicSQL(connStr, MyDBType.SqlServer);
      }
      return sql;
    }

    static string _dbVer;
    public static string db_ver
    {
      get { return _dbVer; }
      set { _dbVer = value; }
    }
    /// <summary>
    /// The script file is read as Windows-1251. The version row is updated only after every command
    /// has run; an error at any step goes to runEx, and the version is left as it was.
    /// </summary>
    public static void updateDb(DinamicSQLGeneric sql, string fnsql, string ver)
    {
      try
      {
        log("выполняем обновление структуры базы...");
        string txt = System.IO.File.ReadAllText(fnsql, Encoding.GetEncoding(1251));
        scriptExecute(sql, txt);
        log("обновление завершено.");
        log("обновляем БД до версии " + ver);

        string sVer = (ver ?? "").Replace("'", "''");
        // The update has no WHERE clause, so every row of [ver] gets the new value.
        int cntInserted = sql.ExecuteNonQuery(string.Format("update [ver] set ver_value='{0}'", sVer));
        log("обновлено записей: " + cntInserted);
      }
      catch (Exception ex)
      {
        runEx(ex);
      }

    }

    public static void scriptExecute(DinamicSQLGeneric sql, string txt)
    {
      log("разбиваем скрипт на команды...");
      // The split is on each of the characters CR, LF and ';', not on whole sequences. "create
      // table a (x int);\r\ninsert into a values(1)" gives two commands, so a statement must fit
      // on one line and must not contain ';'.
      string[] arr = txt.Split("\r\n;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      log("команд получилось: " + arr.Length);
      int cn = 0;
      for (int i = 0; i < arr.Length; i++)
      {
        // Each piece is trimmed, and blank pieces are skipped without being counted.
        string saa = arr[i].Trim();
        if (string.IsNullOrWhiteSpace(saa))
        {
          continue;
        }
        log("выполняем: " + saa);
        int k = 0;
        k = sql.ExecuteNonQuery(saa);
        log("вернулось значение (ноль не обязательно значит, что не отработало): "+k);
        cn++;
      }
      log("выполнено команд: " + cn);
    }

    /// <summary>
    /// Searches the list built by the last loadXmlRefs call with an exact, case-sensitive match,
    /// and returns null if nothing matches.
    /// </summary>
    public static XmlDocumentRef getRefByName(string s1)
    {
      foreach (var rr in listXmlRefs)
      {
        if (s1 == rr.Name)
          return rr;
      }
      return null;
    }
    public static XmlDocumentRef getRefOkei()
    {
      return getRefByName("okei");
    }
    static List<XmlDocumentRef> listXmlRefs;
    public static List<string> listFindLast = new List<string>();

    /// <summary>
    /// Загружает все xml-справочники из папки refs внутри указанной папки. Также устанавливает listXmlRefs
    /// </summary>
    /// <param name="cu_path"></param>
    /// <returns></returns>
    public static List<XmlDocumentRef> loadXmlRefs(string cu_path)
    {
      // Replaces the shared list on every call. A missing refs folder gives an empty list.
      listXmlRefs = new List<XmlDocumentRef>();
      string refs = Path.Combine(cu_path, "refs");
      if (!Directory.Exists(refs))
        return listXmlRefs;
      var psa = Directory.GetFiles(refs, "*.xml", System.IO.SearchOption.TopDirectoryOnly);
      foreach (var s in psa)
      {
        try
        {
        // The reference name is the file name without its extension. A file that fails to load is
        // logged and skipped, so the other files still load.
        XmlDocumentRef r = new XmlDocumentRef(Path.GetFileNameWithoutExtension(s));
        r.Load(s);
        listXmlRefs.Add(r);
        }
        catch (Exception ex)
        {
          log("ошибка загрузки справочника "+s+": "+ex.ToString());

        }
      }
      return listXmlRefs;
    }

    public static string getVklOtklButtonName()
    {
      return "вкл./откл.";
    }

    /// <summary>
    /// Used for the logger folder and for every path built by getFull_CU_pathOnly.
    /// </summary>
    public const string CU_FOLDER = "CU";
    public const string EXT_WPFFORMS = "cu";

    public const string DEV = "dev";
    public const int MAX_CORR = 999;

    static int _brCount;
    public static int brCount
    {
      get { return _brCount; }
      set { _brCount = value; }
    }

    static bool _isEditor;
    /// <summary>
    /// Если это режим редактора, то будет true
    /// </summary>
    public static bool isEditor
    {
      get { return _isEditor; }
      set { _isEditor = value; }
    }
  }
}
