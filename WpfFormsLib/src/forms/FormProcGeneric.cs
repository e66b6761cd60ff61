/*
 * Builds a tabbed WPF form from a template XML document, fills it from data XML, recalculates
 * formula fields, validates input and writes the result back out as XML. init turns each child of
 * the template's tabs element into a TabItem, where a ScrollViewer holds a two-row Grid with the
 * page's main element in row 1. It then attaches handlers and sets default values. Almost every
 * lookup, calculation and check starts from the shared tab1 control and walks the visual tree
 * through processElements or processPanels. createRes1 runs runThruPanels first, so each panel's
 * AutoActive flag and each attribute's parent list are current before processTags decides which
 * panels become XML elements. IsDatabaseSaveLoad switches both loading and writing to carry extra
 * _AC_ and _EXCL_ state, and IsCalcing changes how setCustomToConcrete treats text boxes while
 * calc runs.
 */
using CommonLib;
using CommonLib.util;
using CommonWpfLib.utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using WpfFormsEditor.classes;
using WpfFormsLib.classes;
using WpfFormsLib.classes.fake;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.refplugins;
using WpfFormsLib.templ;
using WpfFormsLib.uc;
using DatePicker1 = WpfFormsLib.classes.DatePicker1;

namespace WpfFormsLib.forms
{
    /// <summary>
    /// Abstract base for concrete forms. Subclasses supply the root tag, the root attributes, the
    /// reference loading and the many virtual hooks, while this class owns the page structure, the
    /// control lookups, the value setting, the calculation and the serialisation logic.
    /// </summary>
    public abstract class FormProcGeneric
    {
        public const string ALIAS_NAME = "Псевдоним";
        /// <summary>
        /// Suffix that marks an auto-calculation flag attribute: for tag X the flag is written as
        /// X_AC_, and when it sits on a child node named X the attribute name is this suffix alone.
        /// </summary>
        public const string AC_1 = "_AC_";
        /// <summary>
        /// A reference text starting with this prefix names a plugin: getCustomRefList strips the
        /// prefix and looks the rest up in engineLib.mapRefPlugins, and IsDeclineRefText returns
        /// false only for such texts.
        /// </summary>
        public const string REF_CUSTOM_PREFIX = "custom:";
        /// <summary>
        /// Attribute that afterOpenTagWriting puts on excludable panels in database mode, holding
        /// the panel's Excluded value as True or False.
        /// </summary>
        public const string AC_EXCL = "_EXCL_";

        protected const string REF_REGIONS = "REF_REGIONS";
        /// <summary>
        /// A Ref value starting with this text binds an element to its nearest non-PassHalf
        /// PanelMul ancestor instead of to a panel with a matching NameRef (see
        /// findParentalPanelForRef).
        /// </summary>
        private const string ANCESTOR = "ancestor";
        /// <summary>
        /// Load errors of the current xmlLoadFromDoc run; the base xmlLoadFromDoc creates a new
        /// list, so overrides call the base before anything that reaches xmlLoadErrorsAdd.
        /// </summary>
        private List<ErrorItem> xmlListOfErrors;
        private DirGeneric dir;

        protected Abonent abn;

        /// <summary>
        /// Static, so it is shared by every form instance; init replaces it with the newest
        /// tab1.Resources, and getStyleByName then resolves styles against the form initialised
        /// last.
        /// </summary>
        public static ResourceDictionary resDic;

        /// <summary>
        /// Тег весомый, влияющий на структуру. Всегда сохраняется. Добавлять тег сюда только если понимаешь, что делаешь!
        /// </summary>
        protected const string EXTRA_TAG = "extra_node_rennefen_uchet";
        /// <summary>
        /// Element name, nested under EXTRA_TAG, whose text is a comma-separated list of 0/1 flags,
        /// one per main page, giving each page's Excluded state.
        /// </summary>
        protected const string EXCLU = "excludedPages";
        /// <summary>
        /// Template path remembered by init(string, Abonent) so that the parameterless init can
        /// rebuild the form from the same file.
        /// </summary>
        private string filename;
        private List<string> listLog;
        /// <summary>
        /// Page width read from the template root's width attribute (800 when missing or
        /// unparsable) and applied to each new page's ScrollViewer.
        /// </summary>
        private double pWidth;
        private FormInfo fi;

        protected TabControl tab1;
        /// <summary>
        /// Tag names opened by processTags during createRes1; on failure they are joined into the
        /// exception message to show how far writing got.
        /// </summary>
        private List<string> listPassedTags;
        /// <summary>
        /// Maps a panel's Guid1 to the Base64 of its initial XAML; createInitialContent fills it,
        /// saveData and readMap persist it, and loadContentFromMap reads it back.
        /// </summary>
        private  Dictionary<string, string> map;

        protected List<TextBox1> listAutoCalced = new List<TextBox1>();

        /// <summary>
        /// если режим сохранения БД, то пишЕм доп инфо: _AC_ _EXCL_
        /// Чтобы такое сохранять/загружать, нужно заполнить листTagsToClearAC тегами. Перечень НЕ ПОЛОНЫЙ
        /// </summary>
        public bool IsDatabaseSaveLoad { get; set; }

        /// <summary>
        /// Raised when the user changes data: tb1_TextChanged skips text boxes with AC on,
        /// cb_SelectionChanged skips it while IsCalcing, and afterRefPressed raises it only when
        /// the value changed.
        /// </summary>
        public event Action OnTextChanging;

        /// <summary>
        /// Application base directory, where getTestFilename places mydoc.xml for saveData and
        /// restoreData.
        /// </summary>
        private string currDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// селектит панель
        /// </summary>
        public event Action<PanelMul> SelectOnePanel;

        public event Action<object> MakeTabChanging;

        /// <summary>
        /// Errors returned by CalcedItem.calc during the last calc run; cleared at the start of
        /// each calc and exposed through getListCalcErrors.
        /// </summary>
        List<ErrorItem> listCalcErrors = new List<ErrorItem>();
        Encoding enc8=Encoding.UTF8;

        public event Action<PanelMul> setClickHandler1;

        /// <summary>
        /// Tag names whose AC flag setCustomToConcrete turns off after setting a value outside
        /// database mode; reloaded from getlistTagsToClearAC on every xmlLoadFromDoc.
        /// </summary>
        List<string> listTagsToClearAC = new List<string>();

        /// <summary>
        /// Reference name to explanation text, read by getExplanation; subclasses fill it.
        /// </summary>
        protected Dictionary<string, string> mapExpla = new Dictionary<string, string>();

        /// <summary>
        /// getDirection is virtual and is called here, so an override runs before the derived
        /// constructor body and must not rely on fields that this body sets.
        /// </summary>
        public FormProcGeneric()
        {
            map = new Dictionary<string, string>();
            dir = getDirection();
        }

        /// <summary>
        /// на случай, если у ребенка ошибка, и нужно его позвать - имя дочернего контрола
        /// </summary>
        /// <returns></returns>
        public virtual UIElement getElementToAsk()
        {
            return null;
        }
        /// <summary>
        /// если ошибка в дочерней форме то родительской нужно перенаправить управление
        /// </summary>
        /// <param name="ui"></param>
        public virtual void setAnsweredElement(UIElement ui)
        {

        }
        /// <summary>
        /// определяем вид документа, для выбора подходящего БК (каждый вид может содержать несколько XSD)
        /// </summary>
        public virtual string Knd
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Информация о процедуре для дампа
        /// </summary>
        /// <returns></returns>
        public string getProcInfo()
        {
            return string.Format("{0}",  GetType().Name);
        }

        public DirGeneric Dir {get{return dir;}}
        /// <summary>
        /// Default direction object for forms that do not override this; the result is cached in
        /// dir by the constructor.
        /// </summary>
        public virtual DirGeneric getDirection()
        {
            return new DirFns();
        }
        /// <summary>
        /// Создаем ШК для элементов заданного родительского элемента
        /// </summary>
        /// <param name="uiBase"></param>
        /// <returns>Кол-во созданных ШК</returns>
        public int createBarcodes(UIElement uiBase)
        {
            // Walks every descendant of uiBase. Each Barcode1 gets its TagName encoded as an EAN-8
            // image and is sized to the bitmap's pixel size. The return value counts them, so a
            // page with two barcodes returns 2.
            int c = 0;
            processElements(uiBase, ui =>
            {
                if (ui is Barcode1)
                {
                    BitmapSource bmp = getBitmapSource((ui as Barcode1).TagName);

                    var br = (ui as Barcode1);
                    br.Source = bmp;
                    br.Width = (int)bmp.Width;
                    br.Height = (int)bmp.Height;
                    c++;
                }
            });
            return c;
        }

        /// <summary>
        /// findFirstElementById throws when no element carries the id, so this method never
        /// silently skips a missing picker.
        /// </summary>
        protected void setDatePickerFormatById(UIElement uiBase, string id, string format)
        {
            DatePicker1 dpick = findFirstElementById<DatePicker1>(uiBase, id);
            dpick.formatDate = format;
        }

        /// <summary>
        /// Each style from the template document is added to tab1.Resources under its name, so tab1
        /// must already exist, and a repeated style name makes Add throw.
        /// </summary>
        protected virtual void readStyles(XmlDocument doc)
        {
            List<StyleInfo> listSi = StyleInfo.getListFromDoc(doc);

            foreach (StyleInfo si in listSi)
            {
                Style st = si.getStyle();

                tab1.Resources.Add(si.getName(), st);
            }
        }

        /// <summary>
        /// Falls back to the runtime type name when no ProcInfo is available, via getFormTitle.
        /// </summary>
        public string FormTitle { get { return getFormTitle(); } }
        /// <summary>
        /// Заголовок формы с дополнительной информацией, например название организации, удобство для списков заполненных
        /// </summary>
        public virtual string FormTitleExt { get { return FormTitle; } }

        protected string getFormTitle()
        {
            if (FormInfo.ProcInfo == null)
            {
                return GetType().Name;
            }
            else
                return FormInfo.ProcInfo.FormTitle;
        }

        /// <summary>
        /// Adds a required-field error only when the element's text is null, empty or whitespace;
        /// the lookup throws when no element has the id.
        /// </summary>
        protected void setRequiredById(List<ErrorItem> list, string id)
        {
            ITagableAttrib elem = findFirstElementById<ITagableAttrib>(id);
            
            string val = elem.getText();

            if (string.IsNullOrWhiteSpace(val))
            {
                ErrorItem ei = ErrorItem.create(elem as UIElement, new object[] { "обязательное польце" });
                list.Add(ei);
            }
        }

        /// <summary>
        /// Returns null in three cases: resDic has not been set by init yet, the key is missing, or
        /// the entry is not a Style.
        /// </summary>
        public static Style getStyleByName(string s)
        {
            if (resDic == null) return null;

            Style retSt = null;
            if (resDic.Contains(s))
            {
                object o = resDic[s];
                if (o is Style)
                    retSt = (Style)o;
            }
            return retSt;
        }

        /// <summary>
        /// Does nothing when StyleName is null or no such style exists; otherwise the attribute
        /// object is treated as a FrameworkElement to receive the style.
        /// </summary>
        public static void setStyleByName(ITagableAttrib atr)
        {
            if (atr.StyleName == null) return;

            Style st = getStyleByName(atr.StyleName);

            if (st != null)
            {
                (atr as FrameworkElement).Style = st;
            }
        }

        /// <summary>
        /// The returned text is an error description; init keeps it and throws it only after the
        /// whole form has been built.
        /// </summary>
        protected virtual string loadRefsLocal(XmlDocument doc)
        {
            return engineLib.loadRefsLocal(doc);
        }

        /// <summary>
        /// Relies on the header layout from createTabHeaderPanel: the header is a Panel whose first
        /// child is the TextBlock holding the tab text.
        /// </summary>
        public string getTextOfTab(int i)
        {
            TabItem ti = tab1.Items[i] as TabItem;
            Panel p = ti.Header as Panel;
            return (p.Children[0] as TextBlock).Text;
        }

        protected void resetTabHeader(TabItem ti)
        {
            string s = ti.Tag as string;
            ti.Header = createTabHeaderPanel(s);
        }

        /// <summary>
        /// Two-column grid: the text fills the star column and a 15x15 status image sits collapsed
        /// in the auto column. setActivityToTab depends on this order, text at child 0 and image at
        /// child 1.
        /// </summary>
        protected Panel createTabHeaderPanel(string s)
        {
            Grid g = new Grid();
            g.ColumnDefinitions.Add(new ColumnDefinition());
            g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            g.Children.Add(new TextBlock() { Text = s });
            FrameworkElement fe = getElementForTab(false);
            g.Children.Add(fe);
            return g;
        }

        public virtual string getAlias()
        {
            return "";
        }
        public virtual string getSaxonFilename()
        {
            return "неизвестное_имя_для_" + GetType().Name;
        }

        /// <summary>
        /// имя файла по умолчанию при сохранении форм
        /// </summary>
        /// <returns></returns>
        public virtual string getFormFilename()
        {
            return GetType().Name;
        }

        public virtual string getPrim() { return ""; }

        /// <summary>
        /// Adds the runtime type name and the FormInfo id, or NULL when no FormInfo has been set,
        /// to the default object text.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " " + string.Format("{0}, IdForm: {1}", GetType().Name, FormInfo == null ? "NULL" : FormInfo.Id.ToString());
        }

        /// <summary>
        /// Searches the whole tab control for a TextBlock1 with this id and joins its inline texts
        /// with single spaces; the catch rethrows the same exception unchanged.
        /// </summary>
        public string getElemTextByRef(string s)
        {
            try
            {
                var c1 = findTextBlockByIdFree(tab1, s);

                return c1.getInlinesTextsOneString(" ");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// GetMethod on the runtime type finds the most-derived public xmlLoadFromDoc. The result
        /// is true only when that method's IL body is longer than 13 bytes, so the answer depends
        /// on the size of the override's compiled body.
        /// </summary>
        public bool isCanLoad()
        {
            var methodInfo = GetType().GetMethod("xmlLoadFromDoc");
            var methodBody = methodInfo.GetMethodBody();
            var techArr = methodBody.GetILAsByteArray();

            return techArr.Length > 13;
        }

        /// <summary>
        /// The overloads default the search root to tab1 and the element id to the attribute name,
        /// and all end in the five-argument version.
        /// </summary>
        protected void xmlSetVal(XmlNode n, string atrName, bool req = true)
        {
            xmlSetVal(tab1, n, atrName, req);
        }

        protected void xmlSetVal(UIElement uiBase,XmlNode n, string atrName, bool req=true)
        {
            xmlSetVal(uiBase, n, atrName, atrName, req);
        }

        protected void xmlSetVal(XmlNode n, string atrName,
            string id, bool req = true)
        {
            xmlSetVal(tab1, n, atrName, id, req);
        }

        /// <summary>
        /// A null node is ignored. The AC flag is restored from the node before the value attribute
        /// is checked, so the flag is set even when the value itself is absent. The value then goes
        /// to every element with that id, with writeIfNotAc true.
        /// </summary>
        protected void xmlSetVal(UIElement uiBase, XmlNode n, string atrName, 
            string id, bool req = true)
        {
            if (n == null)
                return;

            setAcIfNeeded(uiBase, id, atrName, n);

            XmlAttribute atrib = n.Attributes[atrName];
            if (atrib == null)
            {
                return;
            }

            string val1 = n.Attributes[atrName].Value;

            setCustomValuesToForm(uiBase, id, val1);
        }

        /// <summary>
        /// Only the first element with the id receives the AC flag; when none exists the miss is
        /// logged as a non-error and the method returns.
        /// </summary>
        protected void setAcIfNeeded(UIElement uiBase, string id, string aName, XmlNode n)
        {
            IElement[] elarr = findElementsById(uiBase, new string[] { id });
            if (elarr.Length == 0)
            {
                engineLib.log("не найдено по id для полученя атрибута значения AC: " + id, false);
                return;
            }
            FrameworkElement fe1 = elarr[0] as FrameworkElement;
            setAcIfNeeded(fe1, aName, n);
        }

        /// <summary>
        /// Нужно, если атрибут для хранения свого _AC_ находится не на текущем уровне вложенности, а ниже, например
        /// _AC_ атрибута - ДАТА_РЕОРГ лежит на одном уровне вложенности с докуметом:
        /// документ ДАТА_РЕОРГ_AC_
        /// ДАТА_РЕОРГ
        /// 
        /// но может быть, что есть множественные доки: ДОКУМЕНТЫ, а подмножество: ДОКУМЕНТ
        /// получется вот так:
        /// 
        /// документы ДОКУМЕНТ_AC_
        ///   документ ДАТА_РЕОРГ_AC_
        ///   
        /// </summary>
        /// <param name="fe"></param>
        /// <param name="atrOrNodeName"></param>
        /// <param name="n"></param>
        protected void setAcIfNeeded(FrameworkElement fe, string atrOrNodeName, XmlNode n)
        {
            // Two layouts are supported. With name X and no child element X, the flag is read from
            // attribute X_AC_ on n itself. When n has a child element X, the flag is read from
            // attribute _AC_ on that child.
            string key1 = atrOrNodeName + AC_1;

            XmlNode nFound = n.SelectSingleNode(atrOrNodeName);
            if (nFound != null)
            {
                n = nFound;
                key1 = AC_1;
            }

            setACattrPure(fe, n, key1);
        }

        protected void setACattrPureWithText(FrameworkElement fe, XmlNode nodeWith_AC_atr, string newAtrName, string txt)
        {
            setACattrPure(fe, nodeWith_AC_atr, newAtrName);
            if (fe is TextBox1) (fe as TextBox1).setText(txt);
        }

        /// <summary>
        /// The attribute value goes through bool.Parse, so only True or False in any letter case is
        /// accepted. fe is expected to implement ICheckAttrib, and the flag is applied only when
        /// CanAC allows it.
        /// </summary>
        protected void setACattrPure(FrameworkElement fe, XmlNode nodeWith_AC_atr, string newAtrName)
        {
            XmlAttribute atr_AC = nodeWith_AC_atr.Attributes[newAtrName];
            if (atr_AC != null)
            {
                bool ac = bool.Parse(atr_AC.Value);
                if ((fe as ICheckAttrib).CanAC)
                    (fe as ICheckAttrib).AC = ac;
            }
        }
        /// <summary>
        /// добавляем в список ошибок крушения загрузки xml
        /// </summary>
        /// <param name="s"></param>
        /// <param name="arr"></param>
        protected void xmlLoadErrorsAdd(string s, params object[] arr)
        {
            // In database mode load problems are not collected at all; otherwise the message is
            // built with string.Format, so braces in s must be valid placeholders for arr.
            if (IsDatabaseSaveLoad) return;
            string str=string.Format(s, arr);
            ErrorItem ei = ErrorItem.create(null,str);
            xmlListOfErrors.Add(ei);
        }

        /// <summary>
        /// Returns null, meaning deletion is allowed, when pm's id differs from id or when the same
        /// parent holds more than one panel with that id. Only a lone panel with that id gets the
        /// refusal text.
        /// </summary>
        protected string cantDeleteSinglePanel(string id, PanelMul pm)
        {
            if(pm.Id!=id) return null;
            Panel par = pm.Parent as Panel;
            PanelMul[] found = findPanelMulById(par, id);
            if(found.Length>1) return null;
            return "Нельзя удалить последнюю панель!";
        }

        protected void xmlAddNotFoundAtrib(XmlNode n, string a)
        {
            xmlAddNotFoundAtribOrNode(n, a, "атрибут");
        }
        protected void xmlAddNotFoundNode(XmlNode n, string a)
        {
            xmlAddNotFoundAtribOrNode(n, a, "дочерний узел");
        }

        /// <summary>
        /// Shared body for missing attribute and missing child node reports; type is the word
        /// inserted into the message, and n.Name identifies the node.
        /// </summary>
        private void xmlAddNotFoundAtribOrNode(XmlNode n, string a, string type)
        {
            xmlLoadErrorsAdd("Не найден " + type + " {0} узла {1}", a, n.Name);
        }

        /// <summary>
        /// Exceptions from the overridable loader are not passed to the caller; they are wrapped in
        /// one outer exception and handed to engineLib.runEx.
        /// </summary>
        public void xmlLoadFromDoc1(XmlDocument s)
        {
            try
            {
                xmlLoadFromDoc(s);
            }
            catch (Exception ex)
            {
                engineLib.runEx(new Exception("Ошибка загрузки документа из хранилища", ex));
            }
        }

        /// <summary>
        /// Base list is empty, so no AC flags are cleared on value setting unless a subclass lists
        /// tags here.
        /// </summary>
        protected virtual List<string> getlistTagsToClearAC()
        {
            List<string> list = new List<string>();
            return list;
        }

        /// <summary>
        /// загружаем данные из структуры документа для создания из них формы
        /// </summary>
        /// <param name="s"></param>
        public virtual void xmlLoadFromDoc(XmlDocument s)
        {
            listTagsToClearAC = getlistTagsToClearAC();
            xmlListOfErrors = new List<ErrorItem>();
        }

        protected virtual LoaderXml getLoader()
        {
            return null;
        }

        /// <summary>
        /// Builds the failure icon shown in tab headers: placed in column 1 with a left margin,
        /// visible when pass is true and collapsed when it is false.
        /// </summary>
        public static FrameworkElement getElementForTab(bool pass)
        {
            Image i = PanelNabivalka.getImagePng("agt_action_fail");
            i.Width = 15;
            i.Height = 15;
            Grid.SetColumn(i, 1);
            i.Margin = new Thickness(3, 0, 0, 0);

            i.Visibility = !pass ? Visibility.Collapsed : Visibility.Visible;
            return i;
        }

        public void init()
        {
            init(filename, abn);
        }
        /// <summary>
        /// Loads the template from a file path, remembers the path and the abonent for the
        /// parameterless init, then builds the form from the document.
        /// </summary>
        public void init(string s, Abonent abn1)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(s);
            filename = s;

            abn = abn1;
            init(doc);
        }

        /// <summary>
        /// double.TryParse uses the current culture here, and the fallback width is 800 whenever
        /// the attribute is missing or does not parse.
        /// </summary>
        protected virtual double getPageWidth(XmlNode n)
        {
            XmlAttribute ar = n.Attributes["width"];
            double d;
            if (ar != null && double.TryParse(ar.Value, out d))
                return d;
            return 800;
        }

        /// <summary>
        /// Steps run in a fixed order. Styles are read into the new TabControl before resDic points
        /// at its resources. Pages are built before handlers, references, tab icons, abonent data
        /// and default reference values are applied. A reference loading error is thrown only after
        /// all of this, so in that case showExcludedPages is the one step skipped.
        /// </summary>
        public virtual void init(XmlDocument doc)
        {
            IsDatabaseSaveLoad = false;
            tab1 = new TabControl();
            tab1.Template = engineLib.getControlTEmplate("tab1Key");
            readStyles(doc);
            string errRefs = loadRefsLocal(doc);
            resDic = tab1.Resources;
            tab1.Items.Clear();
            engineEdit.loadTypes(typeof(IFake));
            engineEdit.getIFakeTypes();
            listLog = new List<string>();
            DateTime dtStart = DateTime.Now;
            // The global tab order counter restarts at zero so the controls of this form are
            // numbered from the start as the pages are built.
            engineLib.tab_order_index = 0;

            // Each child of the template's tabs element becomes one page; its text attribute is
            // required and becomes the tab text, and its first child node describes the page
            // content.
            foreach (XmlNode n in doc.DocumentElement.SelectSingleNode("tabs").ChildNodes)
            {
                listLogAdd("начали загружать страницу");
                string tabText = n.Attributes["text"].Value;
                FrameworkElement fe = getElementFromNode(n.ChildNodes[0]);
                // Read on every iteration before addTabPure, because getScrollForNewTab sizes the
                // page's ScrollViewer from pWidth.
                pWidth = getPageWidth(doc.DocumentElement);
                TabItem ti = addTabPure(tabText, fe);
                tab1.Items.Add(ti);
                listLogAdd("закончили загружать страницу");
            }
            DateTime dtEnd = DateTime.Now;
            listLogAdd("прошло: " + (dtEnd - dtStart).ToString());

            // Runs after every page exists, so each control in the form gets its text, date and
            // reference handlers exactly once here.
            setHandlers(tab1);
            loadReferences();
            drawRedEllipses();
            setAbonentInfo();
            setTextBoxesFirstRefs();
            if (errRefs != null)
            {
                throw new Exception(errRefs);
            }
            showExcludedPages();
        }

        /// <summary>
        /// Entries get a time stamp with milliseconds, which lets init report how long page
        /// building took.
        /// </summary>
        private void listLogAdd(string s)
        {
            listLog.Add(DateTime.Now.ToString("hh:mm:ss:fff") + " " + s);
        }

        /// <summary>
        /// Expects the header grid from createTabHeaderPanel: removes the old image at child 1,
        /// greys the text when disact is true, and appends a new image that is visible exactly when
        /// disact is true.
        /// </summary>
        public static void setActivityToTab(TabItem ti, bool disact)
        {
            Panel p = ti.Header as Panel;
            p.Children.RemoveAt(1);
            TextBlock tb = p.Children[0] as TextBlock;
            tb.Foreground = disact ? Brushes.Gray : Brushes.Black;
            tb.VerticalAlignment = VerticalAlignment.Center;
            FrameworkElement fe = getElementForTab(disact);
            p.Children.Add(fe);
        }

        /// <summary>
        /// A page whose main element is a PanelMul is shown as inactive when the panel is Pass and
        /// not IsWhiteAlways; pages with other main elements keep their header unchanged.
        /// </summary>
        private void drawRedEllipses()
        {
            processScrollsInTab((t, s, o) =>
            {
                if (o is PanelMul)
                {
                    bool disact = (o as PanelMul).Pass && !(o as PanelMul).IsWhiteAlways;
                    setActivityToTab(t, disact);
                }
            });
        }

        /// <summary>
        /// For every tab it passes the tab, its ScrollViewer and child 1 of the page grid, because
        /// child 0 is the empty Border that getGridForPage puts above the content.
        /// </summary>
        private void processScrollsInTab(Action<TabItem, ScrollViewer, object> act)
        {
            foreach (TabItem ti in tab1.Items)
            {
                Grid grd = getMainGridOfTab(ti);
                ScrollViewer scroll = ti.Content as ScrollViewer;
                object o = grd.Children[1];
                act(ti, scroll, o);
            }
        }

        /// <summary>
        /// Rebuilds the barcode images on every page after a restore.
        /// </summary>
        public virtual void afterRestore()
        {
            createBarcodes(tab1);
        }

        public void setAbonentInfoOnForm()
        {
            setAbonentInfo();
        }

        protected virtual void setAbonentInfo()
        {
            setPriznPodpAuto();
        }

        /// <summary>
        /// Writes 2 when the abonent isUP and 1 otherwise into every control with id ID_PR_PODP;
        /// abn must be set before this runs.
        /// </summary>
        protected void setPriznPodpAuto()
        {
            string val = abn.isUP ? "2" : "1";
            setCustomValuesToForm(ID_PR_PODP, val);
        }

        protected virtual string ID_PR_PODP { get { return "ПрПодп"; } }

        private void processPanelsClonable(Action<PanelMul> act)
        {
            processPanels(p =>
            {
                if (p.IsClonable)
                {
                    act(p);
                }
            });
        }

        /// <summary>
        /// Shows the nesting of clonable panels as an XML tree. The first pass refreshes
        /// IndexInParent on every clonable panel before any IndexFull value is read. The second
        /// pass records each clonable panel together with its clonable ancestors. Exceptions are
        /// passed to engineLib.runEx instead of the caller.
        /// </summary>
        public void runCreateTree()
        {
            try
            {
                List<List<PanelMul>> listFullPaths = new List<List<PanelMul>>();

                processPanelsClonable(p =>
                {
                    p.IndexInParent = engineLib.getIndexInParentPanel(p);
                });

                processPanelsClonable(p =>
                {
                    List<object> parents = CommonHelper.getParentalsChain(p, false);
                    List<PanelMul> path = new List<PanelMul>();
                    path.Add(p);
                    for (int i = 0; i < parents.Count; i++)
                    {
                        if (parents[i] is PanelMul && (parents[i] as PanelMul).IsClonable)
                        {
                            path.Add(parents[i] as PanelMul);
                        }
                    }
                    // The path is reversed before storing; the building loop below treats its
                    // first entry as the outermost panel element.
                    path.Reverse();
                    listFullPaths.Add(path);
                });

                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<page></page>");
                XmlNode nCurr = doc.DocumentElement;
                // Paths are merged into one tree: a panel element whose name already exists under
                // the current node is reused. For example, paths [A, B] and [A, C] give a single A
                // element holding both B and C.
                for (int q = 0; q < listFullPaths.Count; q++)
                {
                    List<PanelMul> pathPanels = listFullPaths[q];
                    for (int i = 0; i < pathPanels.Count; i++)
                    {
                        string xpath = string.Format("panel[@name='{0}']", pathPanels[i].IndexFull);
                        XmlNode nFound = nCurr.SelectSingleNode(xpath);
                        if (nFound == null)
                        {
                            nFound = getElemWithName(doc, pathPanels[i].IndexFull);
                            nCurr.AppendChild(nFound);
                        }
                        nCurr = nFound;
                    }
                    // Each path starts again from the document root, so paths sharing a leading
                    // panel join under the same element.
                    nCurr = doc.DocumentElement;
                }

                MemoryStream ms = new MemoryStream();
                doc.Save(ms);
                byte[] barr = ms.ToArray();
                // The saved bytes are decoded as code page 1251 before being shown through
                // engineLib.tell.
                string txt = Encoding.GetEncoding(1251).GetString(barr);
                engineLib.tell(txt);
            }
            catch (Exception ex)
            {
                engineLib.runEx(ex);
            }
        }

        private XmlElement getElemWithName(XmlDocument doc, string s)
        {
            XmlElement el = doc.CreateElement("panel");
            XmlAttribute atr = doc.CreateAttribute("name");
            atr.Value = s;
            el.Attributes.Append(atr);
            return el;
        }

        protected virtual void loadReferences()
        {
        }

        /// <summary>
        /// Only required text boxes with a RefText take part. When setFirstRefValue reports that a
        /// value was set, afterRefPressed runs with an empty old value, so a non-empty new value
        /// also raises OnTextChanging.
        /// </summary>
        private void setTextBoxesFirstRefsToOneRazdel(FrameworkElement f)
        {
            processElements(f, u =>
            {
                if (u is TextBox1)
                {
                    TextBox1 tb = u as TextBox1;
                    if (!string.IsNullOrWhiteSpace(tb.RefText))
                    {
                        if (tb.Required)
                        {
                            bool isSet = tb.setFirstRefValue(true);
                            if (isSet)
                            {
                                string[] sarr = PanelReference.getLinesByRefName(tb.RefText);
                                Button b = tb.getRefButt();
                                afterRefPressed(tb, b, tb.Text, "", sarr);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Pages whose main PanelMul is Excluded are skipped, so their required reference fields
        /// keep whatever they had.
        /// </summary>
        private void setTextBoxesFirstRefs()
        {
            log("ставим текстбоксам автоматически первое значение из рефов...");
            processRazdelsAll(f =>
            {
                if (f is PanelMul && (f as PanelMul).Excluded)
                    return;
                setTextBoxesFirstRefsToOneRazdel(f);
            });
            log("закончили автоматически ставить из рефов.");
        }

        public FormInfo FormInfo
        {
            get { return fi; }
        }

        protected virtual void setBorderSpecialProps(Border b, string tag)
        {
        }
        /// <summary>
        /// заполняет картинку-баркод документа
        /// </summary>
        /// <returns></returns>
        /// <param name="code">тэг-имя баркода</param>
        private BitmapSource getBitmapSource(string code)
        {
            // The tag name itself is the text encoded as an EAN-8 barcode, and the resulting
            // bitmap is turned into a WPF BitmapSource.
            CommonLib.components.BarcodeEAN8 barcode = new CommonLib.components.BarcodeEAN8();
            var bmp = barcode.Encode(code);
            var bs = bmp.CreateBitmapSourceFromBitmap();

            return bs;
        }

        /// <summary>
        /// Returns false only for texts starting with REF_CUSTOM_PREFIX. For example custom:x gives
        /// false, while an empty text or REF_REGIONS gives true.
        /// </summary>
        public virtual bool IsDeclineRefText(string refText)
        {
            if (string.IsNullOrWhiteSpace(refText))
                return true;

            if (refText.StartsWith(REF_CUSTOM_PREFIX))
                return false;
            return true;
        }

        public virtual string[] getRefLines(string refText)
        {
            string[] sarr = PanelReference.getLinesByRefName(refText);
            return sarr;
        }

        /// <summary>
        /// Called for the whole form by init and for each newly cloned panel, so handlers are
        /// attached only to controls that do not have them yet. Bordered elements with a string Tag
        /// reach setBorderSpecialProps, text boxes get their setup, date pickers get the change
        /// handler and format, and every element is offered a reference button.
        /// </summary>
        public virtual void setHandlers(UIElement uiTarget)
        {
            processElements(uiTarget, ui =>
            {
                if (ui is Border && (ui as Border).Tag != null && (ui as Border).Tag is string)
                {
                    setBorderSpecialProps(ui as Border, (ui as Border).Tag as string);
                }
                if (ui is TextBox1)
                {
                    TextBox1 tb1 = ui as TextBox1;
                    setTextBoxInit(tb1);

                    // Numeric text boxes that are not auto-calculated get CalcMember 1, which
                    // makes them part of the format checks in checkOnlyForCalc.
                    if (!tb1.AC && tb1.IsNonEmptyDecimalOrIntegerBase)
                    {
                        tb1.CalcMember = "1";
                    }
                }
                if (ui is DatePicker1)
                {
                    DatePicker1 dp1 = ui as DatePicker1;
                    dp1.SelectedDateChanged += cb_SelectionChanged;

                    dp1.formatDate = getDateFormat();
                }
                engineLib.setReferenceButton(ui, afterRefPressed);
            });
        }

        protected virtual void correctRestrIfNeeded(TextBox1 tb1)
        {
        }

        /// <summary>
        /// correctRestrIfNeeded runs before decodeRestrictions, so an override can adjust a box's
        /// restrictions before they take effect.
        /// </summary>
        protected virtual void setTextBoxInit(TextBox1 tb1)
        {
            correctRestrIfNeeded(tb1);
            tb1.decodeRestrictions();

            tb1.setKeyUp();

            tb1.createContextMenu();

            tb1.TextChanged += tb1_TextChanged;

            var b = tb1.getRefButt();
            if (b != null) setRefButtEnability(tb1, b);
            Action<TextBox1> actm = getOnAutocalcChangeEvent(tb1);

            tb1.setOnAutocalcChangeEvent(actm);
        }

        /// <summary>
        /// Shared reference dictionary from engineLib: entries added through addRefToMapOrUpdate
        /// are visible to every form that reads it.
        /// </summary>
        protected Dictionary<string, string> mapRefs
        {
            get { return engineLib.mapRefsLocal; }
        }

        /// <summary>
        /// выполняется после установки или выбора справочника в выпадающем списке
        /// </summary>
        /// <param name="textBox1">контрол, в котором могут быть установлены зависимые контролы</param>
        protected virtual void afterRefPressed(TextBox1 textBox1, Button btn, string valNew, string valOld, string[] sarr)
        {
            // Fires the change event only when the value actually changed; a change of the
            // signer-type field also refreshes the signer name through setFioPodpisanta.
            if (valNew != valOld && OnTextChanging != null)
            {
                OnTextChanging();
            }

            if (textBox1.Id == ID_PR_PODP)
            {
                setFioPodpisanta();
            }
        }

        /// <summary>
        /// Date changes made while calc runs do not count as user edits.
        /// </summary>
        private void cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsCalcing) return;

            if (OnTextChanging != null) OnTextChanging(); 
        }

        /// <summary>
        /// Text boxes with AC on never raise OnTextChanging, whoever changed their text.
        /// </summary>
        private void tb1_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox1 tb = sender as TextBox1;
            if (tb.AC) return;

            if (OnTextChanging != null) OnTextChanging();            
        }

        /// <summary>
        /// processParents reports every ancestor; the last TabItem it reports is kept, and the
        /// result is null when the element is not inside a tab.
        /// </summary>
        protected TabItem getParentalTabItem(UIElement ui)
        {
            TabItem ti = null;
            
            CommonHelper.processParents(ui, o =>
                {
                    if (o is TabItem) ti = o as TabItem;
                });
            return ti;
        }

        /// <summary>
        /// возвращает процессачей шаблона без вывода ошибки
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected WpfFormsLib.templ.TemplEngine getTemplateById(string id)
        {
            var pm = findFirstPanelMulById( id);
            FrameworkElement fe = getParentByType(pm, typeof(WpfFormsLib.templ.TemplEngine));

            return fe as WpfFormsLib.templ.TemplEngine;
        }

        /// <summary>
        /// Matches the exact type or any subclass; when several ancestors match, the last one
        /// reported by processParents is returned.
        /// </summary>
        protected FrameworkElement getParentByType(UIElement ui, Type t)
        {
            FrameworkElement fe = null;
            CommonHelper.processParents(ui, a =>
                {
                    if(a.GetType()==t || a.GetType().IsSubclassOf(t))
                    {
                        fe = a as FrameworkElement;
                    }
                });
            return fe;
        }

        /// <summary>
        /// Throws instead of returning null, so callers can rely on the panel existing.
        /// </summary>
        protected PanelMul getParentWithId(UIElement ui, string id)
        {
            PanelMul res = null;
            CommonHelper.processParents(ui, o =>
                {
                    PanelMul pm = o as PanelMul;
                    if(pm!=null && pm.Id==id)
                    {
                        res = pm;
                    }
                });
            if (res == null) throw new Exception("Не найдена родительская панель с ид=" + id);
            return res;
        }

        /// <summary>
        /// The node's name selects the fake type, which is initialised from the node and then asked
        /// to build its element for this form; the result is wrapped in the standard page grid.
        /// </summary>
        private FrameworkElement getElementFromNode(XmlNode sub1)
        {
            string name1 = sub1.Name;
            var fake1 = WpfFormsLib.classes.fake.engineEdit.getIFake(name1);

            listLogAdd("начали initFromXml");
            fake1.initFromXml(sub1);
            listLogAdd("начали getElement");
            FrameworkElement pm1 = fake1.getElement(this);
            listLogAdd("закончили getElement");

            Grid grd = getGridForPage(pm1);

            return grd;
        }

        /// <summary>
        /// Row 0 is an auto-height empty Border and row 1 holds the content. This is why every
        /// page's main element is read as Children[1] of this grid.
        /// </summary>
        protected Grid getGridForPage(FrameworkElement el)
        {
            Grid g = new Grid();
            g.RowDefinitions.Add(new RowDefinition()
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            g.RowDefinitions.Add(new RowDefinition());
            g.Children.Add(new Border());
            g.Children.Add(el);
            Grid.SetRow(el, 1);
            return g;
        }

        private ScrollViewer getStackFromTabItem(TabItem ti)
        {
            ScrollViewer scroll = ti.Content as ScrollViewer;
            return scroll;
        }

        /// <summary>
        /// Vertical scrolling appears only as needed, and the width comes from pWidth, so it must
        /// be set before the first page is added.
        /// </summary>
        private ScrollViewer getScrollForNewTab()
        {
            ScrollViewer scr2 = new ScrollViewer()
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Background=engineLib.getGrayBrush(),
                Width=pWidth
            };
            return scr2;
        }

        private TabItem getTabItemWithTemplate()
        {
            TabItem ti = new TabItem() { Template = engineLib.getControlTEmplate("tabItemKey") };
            return ti;
        }

        /// <summary>
        /// The raw tab text is kept in Tag; clonePageByScroll and updateTabsNumbers build numbered
        /// headers from it.
        /// </summary>
        protected TabItem addTabPure(string tabText, FrameworkElement feMain)
        {
            TabItem ti = getTabItemWithTemplate();

            ti.Header = createTabHeaderPanel(tabText);
            ti.Tag = tabText;

            ScrollViewer scr2 = getScrollForNewTab();

            if (!engineLib.IsDevMode)
            {
                scr2.Width = pWidth;
            }

            scr2.Content = feMain;

            ti.Content = scr2;
            return ti;
        }

        /// <summary>
        /// Numbers panels and stores their initial XAML. In clonable-only mode only clonable panels
        /// and those isPanelNeedsInitialContent selects are used, and map is cleared first. Each
        /// selected panel gets Guid1 from a running counter starting at x0, and its Base64 XAML is
        /// stored under that key if the key is new. Each selected panel's subtree is then processed
        /// again in full mode, continuing the counter. The result is the next unused number.
        /// </summary>
        public int createInitialContent(UIElement ui, int x0, bool clonableOnly)
        {
            List<UIElement> list = new List<UIElement>();
            int x = x0;
            int y = 0;
            processPanels(ui, p =>
                {
                    if (clonableOnly && !p.IsClonable && !isPanelNeedsInitialContent(p)) return;
                    p.Guid1 = x.ToString();
                    x++;
                });
            // The clear comes after the numbering pass and before any content is stored, so a
            // clonable-only run rebuilds the whole map.
            if (clonableOnly)
                map.Clear();

            processPanels(ui, p =>
                {
                    if (clonableOnly && !p.IsClonable && !isPanelNeedsInitialContent(p)) return;

                    list.Add(p);

                    p.createXamlInitial();

                    byte[] barr1 = p.getXamlInitial(this);
                    string s = p.getXamlBase64();
                    if (s != null)
                    {
                        // The first content stored for a key is kept; a later panel with the same
                        // Guid1 does not replace it.
                        if(!map.ContainsKey(p.Guid1))
                            map.Add(p.Guid1, s);
                    }
                    y++;
                });

            if(clonableOnly)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    x=createInitialContent(list[i], x, false);
                }
            }

            return x;
        }

        /// <summary>
        /// Fixed file mydoc.xml in the application base directory, shared by saveData and
        /// restoreData.
        /// </summary>
        private string getTestFilename()
        {
            string filename1 = System.IO.Path.Combine(currDir, "mydoc.xml");

            return filename1;
        }

        /// <summary>
        /// Replaces map with the guid and content pairs under begin/content/item; a repeated guid
        /// makes Dictionary.Add throw.
        /// </summary>
        private void readMap(XmlDocument doc)
        {
            XmlNodeList nl=doc.DocumentElement.SelectNodes("begin/content/item");

            map = new Dictionary<string, string>();
            foreach (XmlNode n in nl)
            {
                map.Add(n.Attributes["guid"].Value, n.Attributes["content"].Value);
            }
        }
        /// <summary>
        /// Reverses saveData: clears all tabs, reloads map, parses each child of pages as a TabItem
        /// through XamlReader and then puts each panel's initial content back from map.
        /// </summary>
        public void restoreData()
        {
            TabControl tab1 = this.tab1;
            
            tab1.Items.Clear();

            string filename1=getTestFilename();

            XmlDocument doc = new XmlDocument();
            doc.Load(filename1);

            readMap(doc);

            XmlNode n2 = doc.DocumentElement.SelectSingleNode("pages");
            foreach (XmlNode n in n2.ChildNodes)
            {
                Stream stm1 = engineLib.GenerateStreamFromString(n.OuterXml);

                using (stm1)
                {
                    TabItem ti = (TabItem)XamlReader.Load(stm1);
                    tab1.Items.Add(ti);
                }
            }
            loadContentFromMap();
        }

        /// <summary>
        /// перебираем все панели. если есть в map - заполняем панели
        /// </summary>
        public void loadContentFromMap()
        {
            processPanels(p =>
            {
                string s=map[p.Guid1];

                var arr =Convert.FromBase64String(s);
                
                p.setXamlInitial(arr);
            }
            );
        }

        /// <summary>
        /// Removing and re-adding moves the tab to the last position; its content and selection
        /// state are not rebuilt.
        /// </summary>
        protected void sendTabItemToEnd(TabItem tabItem)
        {
            TabControl tab1 = this.tab1;

            tab1.Items.Remove(tabItem);
            tab1.Items.Add(tabItem);
        }

        /// <summary>
        /// The tab's content must be the page ScrollViewer; anything else arrives as null and makes
        /// clonePageByScroll throw.
        /// </summary>
        protected TabItem clonePageByTabItem(TabItem tabItem, bool isFull, bool gotoNew=true)
        {
            var scroll = tabItem.Content as ScrollViewer;
            var tabNew = clonePageByScroll(scroll, isFull, gotoNew);
            return tabNew;
        }

        /// <summary>
        /// Clones the page containing fe from its initial XAML and selects the new tab.
        /// </summary>
        protected TabItem clonePageByElement(FrameworkElement fe)
        {
            TabItem ti = getParentalTabItem(fe);
            var ti2 = clonePageByTabItem(ti, false);
            return ti2;
        }

        /// <summary>
        /// The dictionary is loaded from the URI getResName returns, and its tabResource entry is
        /// cast to TabControl.
        /// </summary>
        protected virtual System.Windows.Controls.TabControl getTab()
        {
            ResourceDictionary rd = new ResourceDictionary();
            string s = "/WpfCustomControlLibrary1;component/Dictionary1.xaml";

            string assName = "WpfFormsLib";

            s = "/" + assName + ";component/Dictionary1.xaml";

            s = getResName();

            rd.Source = new Uri(s, UriKind.RelativeOrAbsolute);

            TabControl tab=(TabControl)rd["tabResource"];

            return tab;
        }

        /// <summary>
        /// Windows code page 1251, which getEncoding returns by default for the output document.
        /// </summary>
        public Encoding getEnc1251()
        {
            return Encoding.GetEncoding(1251);
        }

        public virtual Encoding getEncoding()
        {
            return getEnc1251();
        }

        /// <summary>
        /// ищем ссылочные теги
        /// </summary>
        /// <returns></returns>
        private List<ITagableAttrib> getAtribsWithRefs()
        {
            List<ITagableAttrib> a = new List<ITagableAttrib>();
            processElements(u =>
            {
                if (u is ITagableAttrib && !string.IsNullOrWhiteSpace((u as ITagableAttrib).Ref))
                {
                    a.Add(u as ITagableAttrib);
                }
            });

            return a;
        }

        protected virtual void beforeUploadActions()
        {
        }

        protected virtual void writeProcInstru(XmlTextWriter w)
        {
        }

        /// <summary>
        /// True only when the Ref starts with ancestor and pBig is the first non-PassHalf PanelMul
        /// in pSmall's parent chain. Every other Ref gives false. An ancestor Ref with no such
        /// panel throws, and createRes1 tests this for every panel.
        /// </summary>
        private bool findParentalPanelForRef(PanelMul pBig, string ref1,UIElement pSmall)
        {
            PanelMul pmRef = null;
            if(ref1.StartsWith(ANCESTOR))
            {
                FrameworkElement fe = null;
                var list = CommonHelper.getParentalsChain(pSmall, false);
                for(int i=0;i<list.Count;i++)
                {
                    if (list[i] is PanelMul && !(list[i] as PanelMul).PassHalf)
                    {
                        fe = list[i] as FrameworkElement;
                        break;
                    }
                }

                if (fe == null) throw new Exception("Для панели с Ref=ancestor не найдено родительской панели " + typeof(PanelMul).Name);
                pmRef = fe as PanelMul;
            }
            bool setIt = pmRef != null && pBig == pmRef;
            return setIt;
        }

        /// <summary>
        /// Builds the output XML. Parent lists and AutoActive flags are refreshed first. Each
        /// element or panel with a Ref is then linked to every panel whose NameRef equals it or
        /// that is its ancestor by the ancestor rule, after all old links are cleared. Finally the
        /// root, the header hooks, each tab's main panel and, in database mode, the extra state
        /// element are written in order.
        /// </summary>
        public void createRes1(Stream targetStream)
        {
            try
            {
                listPassedTags = new List<string>();
                runThruPanels();
                beforeUploadActions();

                TabControl tabControl = getTabControl();

                List<PanelMul> listRef1 = new List<PanelMul>();
                List<PanelMul> listNameRef = new List<PanelMul>();

                processPanels(p =>
                {
                    if (!string.IsNullOrWhiteSpace(p.Ref))
                    {
                        listRef1.Add(p);
                    }
                    listNameRef.Add(p);
                    // Clearing old child links while collecting ensures links from an earlier run
                    // do not stay attached to panels.
                    p.clearChildPanels();
                });

                var list = getAtribsWithRefs();

                foreach (ITagableAttrib t in list)
                {
                    foreach (PanelMul pnm in listNameRef)
                    {
                        var mp = pnm;
                        bool isAncestor = findParentalPanelForRef(mp, t.Ref, t as UIElement);

                        // && binds tighter than ||, so the test reads: the panel's NameRef is set
                        // and equals the Ref, or the panel is the Ref's ancestor.
                        if (!string.IsNullOrWhiteSpace(mp.NameRef) && mp.NameRef==t.Ref || isAncestor)
                        {
                            mp.addChildAttrib(t);
                        }
                    }
                }

                foreach (PanelMul p in listRef1)
                {
                    foreach (PanelMul p1 in listNameRef)
                    {
                        var mp = p1;
                        bool isAncestor = findParentalPanelForRef(mp, p.Ref, p);

                        if (!string.IsNullOrWhiteSpace(mp.NameRef) && mp.NameRef == p.Ref || isAncestor)
                        {
                            mp.addChildRefPanel(p);
                        }
                    }
                }

                // Closing this writer at the end also closes targetStream, so the caller cannot
                // append to that stream afterwards.
                XmlTextWriter w = new XmlTextWriter(targetStream, getEncoding());
                w.Formatting = Formatting.Indented;
                w.Indentation = 5;
                w.IndentChar = ' ';
                w.WriteStartDocument();

                writeProcInstru(w);

                string tgROOT = getRootTagName();
                w.WriteStartElement(tgROOT);

                writeRootAttribs(w);
                beginInfo(w);

                for (int i = 0; i < tabControl.Items.Count; i++)
                {
                    var pm1 = getMainElemOnTab(tabControl.Items[i] as TabItem, i);

                    // A tab without a PanelMul main element writes nothing, and an excluded page
                    // is written only in database mode.
                    if (pm1 == null) continue;
                    if (pm1.Excluded && !IsDatabaseSaveLoad) continue;
                    beforePanelWriting(w, pm1, pm1.Id);
                    processTags(w, pm1);
                    afterPanelWriting(w, pm1);
                }
                endInfo(w);

                // In database mode extra state such as the excluded page flags goes into
                // EXTRA_TAG, after the form data and inside the root.
                if(IsDatabaseSaveLoad)
                {
                    w.WriteStartElement(EXTRA_TAG);

                    writeExtraInfo(w);

                    w.WriteEndElement();
                }

                w.WriteEndElement(); //ROOT
                w.WriteEndDocument();

                w.Flush();
                w.Close();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the list of tags opened so far as its message,
                // keeping the original exception as inner exception.
                string s = String.Join("\r\n", listPassedTags.ToArray());
                s = "пройденые теги: " + s;
                throw new Exception(s, ex);
            }
        }

        protected virtual void afterPanelWriting(XmlTextWriter w, PanelMul pan1)
        {
        }
        protected virtual void beforePanelWriting(XmlTextWriter w, PanelMul pan1, string pan_id)
        {
        }

        /// <summary>
        /// Builds a states element with one item per control that allows AC, carrying its flag and
        /// id; the element is created but not added to doc, so the caller places it.
        /// </summary>
        public XmlNode getACstates(XmlDocument doc)
        {
            XmlNode n1 = doc.CreateElement("states");

            processAll<ICheckAttrib>(c =>
                {
                    if(c.CanAC)
                    {
                        XmlUtils.AddElementWithAttributes(doc, n1, "item", new string[]
                        {
                            "ac", c.AC.ToString(),
                            "id", (c as IElement).Id
                        });
                    }
                });
            return n1;
        }

        public TabControl getTabControl()
        {
            return tab1;
        }

        protected virtual void preprocessTab()
        {
        }

        /// <summary>
        /// Every element with the id is filled. Each list string is split on the smiley character,
        /// so A☺B becomes an item showing A(B) with value A, and a string without the separator
        /// throws. The first new item is selected, and existing items are kept.
        /// </summary>
        protected void fillComboBoxById(string id, List<string> list)
        {
            IElement[] elarr = findElementsById( new string[] {  id });
            if (elarr.Length == 0)
                throw new Exception("не найдено элементов по идентификатору " + id) ;
            
            for (int i = 0; i < elarr.Length; i++)
            {
                ComboBox1 c1 = elarr[i] as ComboBox1;
                int q = 0;
                foreach (string s in list)
                {
                    var arr = s.Split(new char[] { '☺' });
                    ComboBoxItem1 ctrl1 = new ComboBoxItem1()
                    {
                        Content = arr[0] + "(" + arr[1] + ")",
                        val=arr[0]
                    };
                    c1.Items.Add(ctrl1);
                    if (q == 0)
                        ctrl1.IsSelected = true;
                    q++;
                }
            }
        }

        protected PanelMul[] findPanel(Func<PanelMul, bool> func)
        {
            return findPanel(tab1, func);
        }

        /// <summary>
        /// Tests every PanelMul under uiBase with the predicate and returns all matches in
        /// traversal order, or an empty array.
        /// </summary>
        protected PanelMul[] findPanel(UIElement uiBase, Func<PanelMul, bool> func)
        {

            List<PanelMul> res = new List<PanelMul>();
            processElements(uiBase, new Action<UIElement>(ui =>
            {
                if (ui is PanelMul)
                {
                    PanelMul p = ui as PanelMul;
                    if ( func(p))
                        res.Add(p);
                }
            }));

            return res.ToArray();
        }

        protected PanelMul findFirstPanelMulById(string id)
        {
            return findFirstPanelMulById(tab1, id);
        }

        protected PanelMul findFirstPanelMulById(UIElement uiBase, string id)
        {
            PanelMul[] pmArr = findPanelMulById(uiBase, id);
            return pmArr[0];
        }

        public PanelMul[] findPanelMulById(string id)
        {
            return findPanelMulById(tab1, id);
        }

        /// <summary>
        /// если нет хотя бы одной панели - выбрасываем исключение
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected PanelMul[] findPanelMulById(UIElement uiBase, string id)
        {
            return findPanelMulById(uiBase, id, true);
        }

        /// <summary>
        /// With cry true an empty result throws; with cry false it returns null, not an empty
        /// array.
        /// </summary>
        protected PanelMul[] findPanelMulById(UIElement ui1, string id, bool cry)
        {
            PanelMul[] pmArr;
            pmArr = findPanel(ui1, new Func<PanelMul, bool>(p => p.Id == id));
            if (pmArr.Length == 0)
            {
                if (cry)
                    throw new Exception("не найдено панелей по id: " + id);
                else return null;
            }
            else
                return pmArr;
        }

        /// <summary>
        /// Matches by id prefix, ignoring panels without an id; for example prefix R matches R1 and
        /// R2. Empty results follow the same cry rule.
        /// </summary>
        protected PanelMul[] findPanelMulByIdStart(UIElement ui1, string id, bool cry)
        {
            PanelMul[] pmArr;
            pmArr = findPanel(ui1, new Func<PanelMul, bool>(p =>
                {
                    if (p.Id == null) return false;
                    return p.Id.StartsWith(id);
                }));
            if (pmArr.Length == 0)
            {
                if (cry)
                    throw new Exception("не найдено панелей по id: " + id);
                else return null;
            }
            else
                return pmArr;
        }

        protected PanelMul findOnePanelById( string id)
        {
            return findOnePanelById(tab1, id);
        }
        /// <summary>
        /// findPanelMulById throws when nothing matches, so callers get an exception rather than
        /// null for a missing id.
        /// </summary>
        protected PanelMul findOnePanelById(UIElement ui1, string id)
        {
            PanelMul[] pms=findPanelMulById(ui1, id);
            return pms.Length>0?pms[0]:null;
        }

        /// <summary>
        /// The given tab is the first item and one clone is added per extra node, so three nodes
        /// yield ti2 plus two cloned pages.
        /// </summary>
        protected List<TabItem> getClonedTabs(TabItem ti2, XmlNodeList listRazdel_2)
        {
            List<TabItem> list = new List<TabItem>();
            list.Add(ti2);
            for (int i1 = 1; i1 < listRazdel_2.Count; i1++)
            {
                TabItem ti1 = clonePageByTabItem(ti2, false);
                list.Add(ti1);
            }
            return list;
        }

        protected PanelMul[] findPanelMulByTagname(string tagName)
        {
            return findPanelMulByTagname(tab1, tagName);
        }

        protected void writeEachPassedPanel(PanelMul[] parr, XmlTextWriter w)
        {
            foreach (PanelMul pm in parr)
            {
                writeOnePassedPanel(pm, w);
            }
        }

        /// <summary>
        /// Pass is cleared so isTagable accepts the panel while it is written, then set to true
        /// afterwards, whatever it was before.
        /// </summary>
        protected virtual void writeOnePassedPanel(PanelMul pm1, XmlTextWriter w)
        {
            pm1.Pass = false;
            processTags(w, pm1);
            pm1.Pass = true;
        }

        protected void writeEachPassedPanelById(string id, XmlTextWriter w)
        {
            PanelMul[] parr = findPanelMulById(id);
            writeEachPassedPanel(parr, w);
        }

        protected PanelMul[] findPanelMulByTagname(UIElement uiBase, string tagName)
        {
            PanelMul[] arr = findPanel(uiBase, new Func<PanelMul, bool>(p => { return p.TagName == tagName; }));

            return arr;
        }

        protected PanelMul[] findPanelMulByName(string name)
        {
            PanelMul[] arr = findPanel(new Func<PanelMul, bool>(p => 
                { 
                    return p.Name == name; }));
            
            return arr;
        }

        /// <summary>
        /// The overloads without writeIfNotAc all pass true, so text boxes that cannot use AC are
        /// always overwritten.
        /// </summary>
        protected void setCustomValuesToFormAnyWay(string elemId, object val)
        {
            setCustomValuesToForm(tab1, elemId, val, true);
        }

        protected void setCustomValuesToForm(string elemId, object val)
        {
            setCustomValuesToForm(tab1, elemId, val);
        }


        protected void setCustomValuesToForm(UIElement ui, string elemId, object val)
        {
            setCustomValuesToForm(ui, elemId, val, true);
        }

        protected virtual void setFioPodpisanta()
        {
        }

        /// <summary>
        /// Reads the signer-type field from the first tab's main element; findAtribValueById throws
        /// when the field is absent.
        /// </summary>
        protected string getPriznPodpFromForm()
        {
            FrameworkElement fe = getMainElementOfTabItemByIndex(0);
            string val=findAtribValueById(fe, ID_PR_PODP);
            return val;
        }

        /// <summary>
        /// A blank signer type counts as 1. Type 1 takes the name from the abonent, from
        /// getFioGendir for isUl abonents or from the abonent's own name fields otherwise, and
        /// leaves doc and org empty. Any other type takes the representative's name, the
        /// representative entity's name fields when PredstIsUl, plus the representative's document
        /// and organisation.
        /// </summary>
        protected PODPISANT getPodpisantData()
        {
            string priznPodp=getPriznPodpFromForm();

            if (string.IsNullOrWhiteSpace(priznPodp)) priznPodp = "1";

            PODPISANT podp;

            podp = new PODPISANT();
            podp.setFio("", "", "");

            if (priznPodp == "1")
            {
                string[] sarr;
                if (abn.isUl())
                    sarr = abn.getFioGendir();
                else
                {
                    sarr=new string[]{abn.Fam, abn.Ima, abn.Otch}; 
                }
                // A null result from getFioGendir leaves the three empty strings set above.
                if (sarr != null)
                {
                    podp.setFio(sarr[0], sarr[1], sarr[2]);
                }
                podp.doc="";
                podp.org="";
            }
            else
            {
                /*если представитель_ио - юрлицо, то берем ФИО документу + уполномоч орган (занимаем тем же полям)*/
                if (abn.PredstIsUl)
                {
                    podp.setFio(abn.PredstFamUL, abn.PredstImaUL, abn.PredstOtchUL);
                }
                else
                {
                    podp.setFio(abn.PredstFam, abn.PredstIma, abn.PredstOtch);
                }
                podp.doc = abn.PredstNaimDoc;
                podp.org = abn.PredstNaimOrg;
            }

            return podp;
        }

        protected void setCustomValuesToForm(string elemId, object val, bool writeIfNotAc)
        {
            setCustomValuesToForm(tab1, elemId, val, writeIfNotAc);
        }

        /// <summary>
        /// Every element with the id receives the value, so cloned panels that share an id all
        /// change together.
        /// </summary>
        protected void setCustomValuesToForm(UIElement ui, string elemId, object val,bool writeIfNotAc)
        {
            IElement[] elarr = findElementsById(ui, new string[] { elemId });
            for (int i = 0; i < elarr.Length; i++)
            {
                setCustomToConcrete(elarr[i] as FrameworkElement, val, writeIfNotAc);
            }
        }

        /// <summary>
        /// Doubles go through getStringFromDouble, so NaN becomes an empty string and the separator
        /// is a dot; other values use ToString, which needs a non-null value.
        /// </summary>
        protected virtual string getValToSetCustom(object o) {
            if (o is double)
                return getStringFromDouble((double)o);
            return o.ToString();
        }

        protected virtual string processAtrValueBeforeSet(ITagableAttrib a,string s, object o)
        {
            return s;
        }

        public bool IsCalcing { get; set; }

        protected void setCustomToConcrete(FrameworkElement fe, object valo)
        {
            setCustomToConcrete(fe, valo, true);
        }

        /// <summary>
        /// Elements that are not ITagableAttrib are ignored. For a text box that can use AC, a
        /// value set outside calc is always written. During calc the value is written only when AC
        /// is on, so a box whose AC the user turned off keeps its own value. Boxes that cannot use
        /// AC follow writeIfNotAc. Other element types are always set, and unknown ones throw.
        /// </summary>
        protected void setCustomToConcrete(FrameworkElement fe, object valo, bool writeIfNotAc)
        {
            if (!(fe is ITagableAttrib)) return;

            string s = getValToSetCustom(valo);
            s = processAtrValueBeforeSet(fe as ITagableAttrib, s, valo);

            if (fe is TextBox1)
            {
                bool writeAttrib = true;
                TextBox1 tb1 = fe as TextBox1;//пропускаем автооблагаемые/писать или нет
                if (tb1.CanAC)
                {
                    if (!IsCalcing)
                    {
                        // writeAttrib already starts as true, so outside calc every AC-capable box
                        // is overwritten.
                        if (!tb1.AC)
                            writeAttrib = true;//если это задание значения принудительное, то руками и перезаписываем
                    }
                    else
                    {
                        if (!tb1.AC)
                            writeAttrib = false;
                    }
                }
                else
                {
                    writeAttrib = writeIfNotAc;
                }
                if (writeAttrib)
                    tb1.Text = s;
            }
            else if (fe is TextBlock)
            {
                (fe as TextBlock).Text = s;
            }
            else if (fe is ComboBoxRef)
            {
                (fe as ComboBoxRef).setText(s);
            }
            else if (fe is WpfFormsLib.classes.DatePicker1)
            {
                (fe as WpfFormsLib.classes.DatePicker1).setCustomValue(s);
            }
            else throw new Exception(string.Format("Неизвестный тип [{0}] для задания значения [{1}]", fe.GetType().Name, s));

            //если мы рассчитываем данные для сохранения, то сбрасываем АС для условия
            if (!IsDatabaseSaveLoad && fe is ICheckAttrib && (fe as ICheckAttrib).AC && 
                listTagsToClearAC.Contains((fe as ITagableAttrib).TagName))
            {
                (fe as ICheckAttrib).AC = false;
            }
        }

        protected DatePicker1 findDatePickerById(string id)
        {
            return findDatePickerById(tab1, id);
        }

        protected DatePicker1 findDatePickerById(UIElement uiBAse, string id)
        {
            DatePicker1 tb1 = findFirstElementById<DatePicker1>(uiBAse, id);
            return tb1;
        }

        /// <summary>
        /// Returns null instead of throwing when nothing matches; every element carrying that id
        /// must be a TextBox1, since each match is cast to TextBox1.
        /// </summary>
        public TextBox1 findTextBoxByIdFree(UIElement uiBAse, string id)
        {
            var lst=findElementsById<TextBox1>(uiBAse, id);
            if (lst.Count == 0) return null;
            return lst[0];
        }

        protected TextBox1 findTextBoxById(UIElement uiBAse, string id)
        {
            TextBox1 tb1 = findFirstElementById<TextBox1>(uiBAse, id);
            return tb1;
        }

        protected TextBlock1 findTextBlockById(string id)
        {
            return findTextBlockById(tab1,id);
        }


        /// <summary>
        /// Unlike the typed lookups, elements of other types with the same id are filtered out
        /// instead of being cast, and null is returned when no TextBlock1 remains.
        /// </summary>
        protected TextBlock1 findTextBlockByIdFree(UIElement uiBAse, string id)
        {
            var lst = findElementsById(uiBAse, id);
            if (lst.Length == 0)
                return null;
            var lst1= lst.Where(a => a as TextBlock1 != null).ToArray();
            if (lst1.Length == 0) return null;
            return lst1[0] as TextBlock1;
        }
        protected TextBlock1 findTextBlockById(UIElement uiBAse, string id)
        {
            TextBlock1 tb1 = findFirstElementById<TextBlock1>(uiBAse, id);
            return tb1;
        }

        protected TextBox1 findTextBoxById(string id)
        {
            return findTextBoxById(tab1, id);
        }

        protected void setTextTo()
        { 
        
        }

        /// <summary>
        /// сделал метод для оптимизации контрола, т.к. выискивать его часто не нужно
        /// </summary>
        /// <param name="id">идентификатор</param>
        /// <param name="act">функция, выполняющаяся при обнаружении контрола с указанным типом</param>
        protected void processAllElemsWithId<T>(UIElement uiBase, string id, Action<T> act)
        {
            IElement[] elms = findElementsById(uiBase, new string[] { id });
            foreach (IElement ie in elms)
            {
                act((T)(object)ie);
            }
        }

        /// <summary>
        /// Accepts only a PanelMul as the page's main element and otherwise throws, naming the type
        /// that was found.
        /// </summary>
        protected PanelMul getPanelByTabitem(TabItem ti)
        {
            FrameworkElement fe = getMainElementOfTabItem(ti);
            if (fe is PanelMul) return fe as PanelMul;
            throw new Exception(string.Format("Контентом {0} должен быть {1}, а не {2}!", 
                typeof(ScrollViewer).Name, typeof(PanelMul).Name, fe.GetType().Name));
        }

        protected ComboBoxRef findComboBoxREF_ById(UIElement uiBAse, string id)
        {
            ComboBoxRef cb = findFirstElementById<ComboBoxRef>(uiBAse, id);
            return cb;
        }

        protected ComboBox1 findComboBoxById(UIElement uiBAse, string id)
        {
            ComboBox1 cb = findFirstElementById<ComboBox1>(uiBAse, id);
            return cb;
        }

        protected string findValueById(string id)
        {
            return findValueById(tab1, id);
        }
        /// <summary>
        /// Returns the text of the first element with the id, read through ITagableAttrib;
        /// findFirstElementById throws when the id is missing.
        /// </summary>
        protected string findValueById(UIElement uiBase, string id)
        {
            IElement elem0 = findFirstElementById(uiBase, id);
            if (elem0 == null) return "";

            ITagableAttrib elem = elem0 as ITagableAttrib;
            return elem.getText();
        }
        protected T findFirstElementById<T>(string id)
        {
            IElement elem = findFirstElementById(tab1, id);
            return (T)(object)elem;
        }
        /// <summary>
        /// The cast through object throws InvalidCastException when the first match is not a T.
        /// </summary>
        protected T findFirstElementById<T>(UIElement uiBase, string id)
        {
            IElement elem = findFirstElementById(uiBase, id);
            return (T)(object)elem;
        }

        protected IElement findFirstElementById(string id)
        {
            return findFirstElementById(tab1, id);
        }

        /// <summary>
        /// Returns the first match in traversal order and throws when no element has the id.
        /// </summary>
        protected IElement findFirstElementById(UIElement ui_base,string id)
        {
            IElement[] iarr = findElementsById(ui_base, new string[] { id });
            if (iarr.Length == 0) {
                throw new Exception("не найден на форме элемент по id [" + id + "]");
            }
            return iarr[0];
        }

        /// <summary>
        /// Blank or unparsable text becomes null through the getDoubleOrNull extension instead of a
        /// number.
        /// </summary>
        protected double? getDoubleOrNullById(UIElement uiBase, string id)
        {
            string s = findValueById(uiBase, id);
            return s.getDoubleOrNull();
        }

        protected double getDoubleById(string id, bool zeroInsteadException=false)
        {
            return getDoubleById(id, tab1,zeroInsteadException);
        }

        /// <summary>
        /// With zeroInsteadException true, empty or unparsable text yields 0 through
        /// CommonUtils.getDouble.
        /// </summary>
        protected double getDoubleById(string id, UIElement uiBase, bool zeroInsteadException = false)
        {
            string s = findValueById(uiBase, id);
            double d=getDouble(s, zeroInsteadException);
            return d;
        }

        /// <summary>
        /// если пусто или null - возвращаем 0
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        protected static double getDoubleOrZero(string s)
        {
            double d = getDouble(s, true);
            return d;
        }

        /// <summary>
        /// если нет - возвращаем сообщение
        /// </summary>
        /// <param name="s"></param>
        /// <param name="zeroInsteadException">если пусто или не может разобрать - возвращает 0</param>
        /// <returns></returns>
        protected static double getDouble(string s, bool zeroInsteadException = false)
        {
            return CommonLib.util.CommonUtils.getDouble(s, zeroInsteadException);
        }

        /// <summary>
        /// Blank text is replaced by 0 before parsing, so an empty field reads as 0.
        /// </summary>
        protected double findAtribValueById_dbl(UIElement ui, string id)
        {
            string s = findAtribValueById(ui, id);
            if (string.IsNullOrWhiteSpace(s)) s = "0";
            double d = getDouble(s);
            return d;
        }

        protected string findAtribValueById(string id)
        {
            return findAtribValueById(tab1, id);
        }

        protected string findAtribValueById(UIElement ui, string id)
        {
            ITagableAttrib atr = findAtribById(ui, id);
            return atr.getText();
        }

        protected ITagableAttrib findAtribById(string id)
        {
            return findAtribById(tab1, id);
        }
        /// <summary>
        /// Returns the first element with the id as ITagableAttrib, which is null when that element
        /// does not implement it; no match throws.
        /// </summary>
        protected ITagableAttrib findAtribById(UIElement uiBase, string id)
        {
            IElement[] elarr = findElementsById(uiBase, new string[] { id });

            if (elarr.Length > 0)
            {
                ITagableAttrib val = elarr[0] as ITagableAttrib;
                return val;
            }
            else
            {
                throw new Exception("Не найден на форме атрибут по id=" + id);
            }
        }

        protected double sumElemsWidthOneId(UIElement uiBase, string id)
        {
            IElement[] elems = findElementsById(uiBase, new string[] { id });
            double d = sumElemsInArray(elems);
            return d;
        }

        /// <summary>
        /// Each id must exist, since findFirstElementById throws on a missing one; only the first
        /// element per id is summed.
        /// </summary>
        protected double sumElemsInArray(UIElement uiBase, string[] id_arr)
        {
            List<IElement> list = new List<IElement>();
            foreach (string id in id_arr)
            {
                IElement ie = findFirstElementById(uiBase, id);
                list.Add(ie);
            }
            return sumElemsInArray(list.ToArray());
        }

        /// <summary>
        /// сам заполняю текстовое поле - сумирую данные из других полей формы
        /// </summary>
        /// <param name="id"></param>
        /// <param name="s"></param>
        protected void sumElemsAndAddToIdOneString(string id, string s)
        {
            sumElemsAndAddToIdOneString(tab1, id, s);
        }

        /// <summary>
        /// The target id is trimmed and the source list is split on commas and spaces with empty
        /// parts dropped, so ids a, b,c become a, b and c.
        /// </summary>
        protected virtual void sumElemsAndAddToIdOneString(UIElement uiBase, string id, string s)
        {

            id = id.Trim();

            string[] sarr = s.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            string[] ss = sarr.Select(ss1 => ss1.Trim()).ToArray();

            sumElemsAndAddToId(uiBase, id, ss);


        }

        protected void sumElemsAndAddToId(string id, params string[] arr)
        {
            sumElemsAndAddToId(tab1, id, arr);
        }

        /// <summary>
        /// сумма некоторого количества однотипных ячеек и занесение результата в другую укзанную ячейку
        /// </summary>
        /// <param name="id">ячейка, куда следует перенести сумму</param> 
        protected void sumElemsAndAddToId(UIElement uiBase, string id, params string[] arr)
        {
            // NaN means no source had any text, and then the target is left untouched. For example
            // sources 1.5 and blank write 1.5, with a dot separator, to the target.
            double dd = sumElemsWithId(uiBase, arr);

            if (double.IsNaN(dd)) return;

            setCustomValuesToForm(uiBase, id, getStringFromDouble(dd));
        }
        protected double sumElemsWithId(params string[] arr)
        {
            return sumElemsWithId(tab1, arr);
        }
        /// <summary>
        /// Sums every element whose id is in the list, clones included, since findElementsById
        /// returns all matches.
        /// </summary>
        protected double sumElemsWithId(UIElement uiBase, params string[] arr)
        {
            IElement[] res = findElementsById(uiBase, arr);
            return sumElemsInArray(res);
        }

        /// <summary>
        /// Each element must implement ITagableAttrib, because the foreach casts to it; blank texts
        /// are skipped rather than counted as zero.
        /// </summary>
        protected double[] getArrDouble(IElement[] elems)
        {
            List<double> list = new List<double>();

            foreach (ITagableAttrib elx0 in elems)
            {
                ITagableAttrib elx = elx0;
                string s = elx.getText();
                if (string.IsNullOrWhiteSpace(s))
                {
                    continue;
                }

                double d = getDouble(s);
                list.Add(d);
            }

            return list.ToArray();
        }


        /// <summary>
        /// Starting from NaN lets callers tell an empty set from a real zero. Texts 2, blank and 3
        /// give 5, and all blank gives NaN.
        /// </summary>
        protected double sumElemsInArray(IElement[] elems)
        {
            double res = double.NaN;

            var arr1 = getArrDouble(elems);
            
            foreach(double d in arr1)
            {
                if (double.IsNaN(res)) res = 0;
                res += d;
            }
            return res;
        }

        /// <summary>
        /// Splits on spaces and commas without dropping empty parts, so a string such as a, b also
        /// looks for an empty id between the comma and the space.
        /// </summary>
        protected IElement[] findElementsByIdOneString(string s)
        {
            string[] sarr = s.Split(" ,".ToCharArray());
            return findElementsById( sarr);
        }

        protected IElement[] findElementsById(params string[] id)
        {
            return findElementsById(tab1, id);
        }

        /// <summary>
        /// Collects every element of type T under tab1 that the predicate accepts, in traversal
        /// order.
        /// </summary>
        protected List<T> getListOfType<T>(Func<T, bool> fun)
        {
            List<T> aa = new List<T>();
            processAll<T>(u =>
            {
                if (fun((T)(object)u))
                {
                    aa.Add((T)(object)u);
                }
            });
            return aa;
        }

        protected void processAll<T>(Action<T> fun)
        {
            processAll<T>(tab1, fun);
        }

        protected void processAll<T>(UIElement uiBase, Action<T> fun)
        {
            processElements(uiBase, new Action<UIElement>(u =>
                {
                    if (u is T)
                    {
                        fun((T)(object)u);
                    }
                }));
        }

        /// <summary>
        /// Exact id membership test. Each match is cast to T, so every element carrying a listed id
        /// must be a T. Results follow traversal order, not the order of the ids.
        /// </summary>
        protected List<T> findElementsById<T>(UIElement baseUI, params string[] id)
        {
            List<T> res = new List<T>();

            var list = new List<string>(id);

            processElements(baseUI, new Action<UIElement>(ui =>
            {
                if (ui is IElement)
                {
                    IElement ie = ui as IElement;
                    if (list.Contains(ie.Id))
                        res.Add((T)(object)ie);
                }
            }));

            return res;
        }

        /// <summary>
        /// An element is added once per matching prefix, so prefixes A and AB both match id ABC and
        /// return it twice.
        /// </summary>
        protected List<T> findElementsByIdStart<T>(UIElement baseUI, params string[] id)
        {
            List<T> res = new List<T>();

            var list = new List<string>(id);

            processElements(baseUI, new Action<UIElement>(ui =>
                {
                    if (ui is IElement)
                    {
                        IElement ie = ui as IElement;
                        foreach(string s in list)
                        {
                            if (ie.Id!=null && ie.Id.StartsWith(s))
                            {
                                res.Add((T)(object)ie);
                            }
                        }
                    }
                }));

            return res;
        }

        protected ITagableAttrib[] findAtribsById(params string[] id)
        {
            return findAtribsById(tab1, id);
        }

        protected ITagableAttrib[] findAtribsById(UIElement ui1, params string[] id)
        {
            var ss1 = findElementsById<ITagableAttrib>(ui1, id);
            return ss1.ToArray();
        }

        protected IElement[] findElementsById(UIElement ui1, params string[] id)
        {
            var ss1 = findElementsById<IElement>(ui1, id);
            return ss1.ToArray();
        }

        protected IElement[] findElementsByIdStart(UIElement ui1, params string[] id)
        {
            var ss1 = findElementsByIdStart<IElement>(ui1, id);
            return ss1.ToArray();
        }

        /// <summary>
        /// Compares FrameworkElement.Name exactly and returns all matches under tab1.
        /// </summary>
        protected FrameworkElement[] findElementsByName(string name)
        {
            List<FrameworkElement> res = new List<FrameworkElement>();

            processElements(new Action<UIElement>(ui =>
            {
                if (ui is FrameworkElement)
                {
                    FrameworkElement ie = ui as FrameworkElement;
                    if (ie.Name==name)
                        res.Add(ie);
                }
            }));

            return res.ToArray();
        }

        protected void processElements(Action<UIElement> act)
        {
            processElements(tab1, act);
        }

        /// <summary>
        /// выкл. подсветку
        /// </summary>
        public void lightOff()
        {
            processElements(getTabControl(), ui =>
                {
                    if(ui is ITagableAttrib)
                    {
                        (ui as ITagableAttrib).light(false);
                    }
                });
        }

        /// <summary>
        /// The descendant list is fetched once before act runs and act is then called for each
        /// entry in that list's order.
        /// </summary>
        public void processElements(UIElement baseUI, Action<UIElement> act)
        {
            var list = baseUI.getAllChild(false);
            for (int i = 0; i < list.Count; i++)
            {
                act(list[i]);
            }
        }

        protected void runTabChange(object o)
        {
            if (MakeTabChanging != null)
                MakeTabChanging(o);
        }

        /// <summary>
        /// Sets the Pass flag on every ITagableAttrib carrying one of the ids; Pass attributes are
        /// never written by processTags.
        /// </summary>
        protected void setPassToAtribs(UIElement uiBAse, bool isPass, params string[] arr)
        {
            var ls=findElementsById<ITagableAttrib>(uiBAse, arr);
            
            ls.ForEach(i =>
                {
                    i.Pass = isPass;
                });
        }

        /// <summary>
        /// The full check: organisation requisites from getManda plus every element under tab1.
        /// </summary>
        public virtual List<ErrorItem> check()
        {
            return check(tab1, false);
        }

        /// <summary>
        /// Skips the requisite check and looks only at format errors of elements that have a
        /// CalcMember, then adds the subclass's own calc checks.
        /// </summary>
        public List<ErrorItem> checkOnlyForCalc()
        {
            List<ErrorItem> res = new List<ErrorItem>();
            checkOnlyElems(tab1,res, true);
            checkCustomForCalc(res);
            return res;
        }
        /// <summary>
        /// перекрыть в дочерних классах
        /// </summary>
        /// <param name="res"></param>
        protected virtual void checkCustomForCalc(List<ErrorItem> res)
        {
            
        }

        public List<ErrorItem> check(UIElement uiBase, bool onlyForCalc)
        {
            List<ErrorItem> list = new List<ErrorItem>();
            checkFilename(list);
            checkOnlyElems(uiBase, list, onlyForCalc);

            return list;
        }

        /// <summary>
        /// Only text boxes are checked, and a blank result from getCheck means the format is valid.
        /// </summary>
        private void checkOnlyFormat(List<ErrorItem> res, ITagableAttrib a)
        {
            if (!(a is TextBox1)) return;
            var tb = a as TextBox1;

            string s0 = tb.getCheck(false);
            if (!string.IsNullOrWhiteSpace(s0))
            {
                var er0 = getErrorItemFromString(tb, s0);
                res.Add(er0);
            }
        }

        /// <summary>
        /// In calc mode only elements with a CalcMember are format-checked. Otherwise each element
        /// is checked fully together with its first PanelMul ancestor, or null when there is none.
        /// </summary>
        private void checkOnlyElems(UIElement uiBase, List<ErrorItem> res,bool onlyForCalc)
        {
            processElements(uiBase, ui =>
            {
                if (ui is ITagableAttrib)
                {
                    var atrib = ui as ITagableAttrib;

                    if (onlyForCalc)
                    {
                        //ищем ошибки только при задании возможности автовычислений
                        if (!string.IsNullOrWhiteSpace(atrib.CalcMember))
                            checkOnlyFormat(res,ui as ITagableAttrib);
                    }
                    else
                    {
                        PanelMul pm = null;
                        object o=CommonHelper.getFirstParentByType(ui, typeof(PanelMul));
                        if(o!=null)
                        {
                            pm = o as PanelMul;
                        }

                        checkOneElem(ui, res, pm);
                    }
                }
            });
        }

        /// <summary>
        /// Each getManda entry is a name and value pair. Names with blank values are joined into
        /// one error, so [[A, blank], [B, x]] reports A. A null list skips the check.
        /// </summary>
        protected void checkFilename(List<ErrorItem> res)
        {
            var listPodp = getManda();
            if (listPodp == null) return;

            var arr = listPodp.Where(a => string.IsNullOrWhiteSpace(a[1])).Select(a => a[0]).ToArray();

            if (arr.Length > 0)
            {
                var ei = ErrorItem.create(null, "Часть обязательных реквизитов организации не заполнены: " + string.Join(", ", arr));
                res.Add(ei);
            }
        }

        protected virtual List<string[]> getManda()
        {
            return null;
        }

        /// <summary>
        /// Blocked text boxes, collapsed elements and elements under excluded or inactive parents
        /// are not checked; a null result from check means the value is valid.
        /// </summary>
        protected virtual void checkOneElem(UIElement ui, List<ErrorItem> res, PanelMul p)
        {
            if (ui is IEditableAtrib)
            {

                var item = ui as IEditableAtrib;
                if (item is TextBox1 && (item as TextBox1).Blocked) return;

                if (item is FrameworkElement && (item as FrameworkElement).Visibility == Visibility.Collapsed) return;

                bool isSkip = isHasExclPar(item);

                if (isSkip) return;


                string result = item.check();

                if (result != null)
                {
                    ErrorItem ei = getErrorItemFromString(item, result);
                    res.Add(ei);
                }
            }
        }

        /// <summary>
        /// The error carries the element, the message ending in a full stop and the element's
        /// current value.
        /// </summary>
        private ErrorItem getErrorItemFromString(ITagableAttrib atr, string s)
        {
            ErrorItem ei = new ErrorItem(atr as UIElement, 0);
            ei.addItem(atr);
            ei.addItem(s + ".");
            ei.addItem("Значение: " + atr.getText());
            return ei;
        }

        /// <summary>
        /// если родительская панель пропущена, то ничего проверять не нужно
        /// </summary>
        /// <param name="atr"></param>
        /// <returns></returns>
        private bool isHasExclPar(IEditableAtrib atr)
        {
            var list = atr.getParentsList();
            if(list==null || list.Count==0)
            {
                FrameworkElement fe =atr as FrameworkElement;
                var list2 = CommonHelper.getParentalsChain(fe, false);
                foreach(var o in list2)
                {
                    if(o is PanelMul)
                    {
                        if ((o as PanelMul).Excluded) return true;
                    }
                }
                return false;
            }
            else
            {
                if (list[0].Required)
                    return false;

                if (!list[0].AutoActive)
                {
                    return true;
                }
                foreach (PanelMul pm in list)
                    if (pm.Excluded) return true;
            }
            return false;
        }

        private List<UIElement> getListFromElement(UIElement ui)
        {
            return new List<UIElement> { ui };
        }

        public void setFormInfo(FormInfo fi1)
        {
            fi = fi1;
        }

        public void setTab(TabControl tab2)
        {
            tab1 = tab2;
        }

        /// <summary>
        /// When true, runEmpty writes 0 for empty required numeric boxes instead of an empty value.
        /// </summary>
        public bool IsPrint { get; set; }

        public List<ErrorItem> getListCalcErrors()
        {
            return listCalcErrors;
        }

        /// <summary>
        /// расчет поля формулы
        /// </summary>
        public void calc(bool cry = true)
        {
            IsCalcing = true;
            try
            {
                listCalcErrors.Clear();

                try
                {
                    log("начали calcAuto");
                    calcAuto();
                    log("закончили calcAuto");
                    calc1();
                }
                catch (Exception e1)
                {
                    if (cry)
                    {
                        throw new Exception("Ошибка при расчетах!", e1);
                    }
                }
            }
            finally
            {
                IsCalcing = false;
            }

        }

        /// <summary>
        /// Collects formula boxes with AC on from non-excluded pages. It evaluates whatever has
        /// resolved dependencies and loops while some remain unresolved. Any calculation error
        /// stops the loop. If a pass makes no progress while items stay unresolved, the loop ends
        /// and those items are left uncalculated.
        /// </summary>
        void calcAuto()
        {
            // Each qualifying text box is paired with its page's main element and this form, so
            // CalcedItem can resolve and evaluate it later.
            List<CalcedItem> list = new List<CalcedItem>();
            processRazdelsAll(fe =>
                {
                    if (fe is PanelMul && (fe as PanelMul).Excluded)
                        return;

                    processElements(fe, u =>
                    {
                        if (u is TextBox1)
                        {
                            TextBox1 tb1 = u as TextBox1;
                            if (tb1.IsHasFormula && tb1.AC)
                            {
                                list.Add(new CalcedItem(u as TextBox1, fe, this));
                            }
                        }
                    });
                }
            );

            bool resolvedBefore = false;

            List<ErrorItem> listErrorsCurr = new List<ErrorItem>();

            while (true)
            {
                // resolvedBefore is set when any item is still unresolved after its check in this
                // pass. Example: A depends on B. Pass one calculates B and leaves A unresolved,
                // pass two calculates A, and with nothing unresolved the loop ends.
                resolvedBefore = false;
                bool progress = false;

                for (int i = 0; i < list.Count; i++)
                {
                    CalcedItem ci = list[i];

                    if (ci.Calced) continue;

                    ci.updateResolve();

                    if(ci.Resolved)
                    {
                        progress = true;
                        var erro = ci.calc();
                        if(erro!=null)
                            listErrorsCurr.Add(erro);
                    }
                    else
                        resolvedBefore = true;
                }

                // Exits when a pass finds nothing left unresolved, when a pass calculates nothing,
                // or as soon as any error has been collected.
                if (!resolvedBefore || !progress || listErrorsCurr.Count > 0)
                {
                    break;
                }

            }
            // Errors reach listCalcErrors only after the loop has finished.
            if(listErrorsCurr.Count>0)
            {
                listCalcErrors.AddRange(listErrorsCurr);
            }
        }

        /// <summary>
        /// By default the post-calculation step only re-applies the abonent data, such as the
        /// signer type.
        /// </summary>
        protected virtual void calc1()
        {
            setAbonentInfo();
        }
        /// <summary>
        /// хак. никогда не заполняем панели, которые нам на данном листе не нужны и скрыты вложенными панелями, но оставляем возможность заполнить, если это родительский пункт, без подотчета
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected virtual bool isPassPanelByConditions(PanelMul p)
        {
            return false;
        }

        /// <summary>
        /// Decides whether a panel gets its own XML element. Anything that is not an ITagablePanel
        /// gets none. Outside database mode a Pass or Excluded PanelMul gets none, and so does one
        /// that is neither Required nor PassHalf and is skipped by isPassPanelByConditions or is
        /// not AutoActive. In every mode, with passRef on, a panel with a non-null Ref gets none,
        /// because it is written through the panel its Ref points to.
        /// </summary>
        private bool isTagable(UIElement pa,bool passRef)
        {
            bool isGreatDude = false;
            if (pa is ITagablePanel)
            {
                isGreatDude = true;
                if (pa is PanelMul)
                {
                    PanelMul pan = pa as PanelMul;
                    bool without = isPassPanelByConditions(pan);

                    bool isAutoPanel = !pan.AutoActive;
                    if ((pan.Pass && !IsDatabaseSaveLoad) || (pan.Excluded && !IsDatabaseSaveLoad))
                    {
                        isGreatDude = false;
                    }
                    else if(!pan.Required && !IsDatabaseSaveLoad && !pan.PassHalf && (without || isAutoPanel))
                        isGreatDude = false;
                    else
                    {
                        if(passRef)
                            if (pan.Ref != null) isGreatDude = false;
                    }
                        
                }
            }
            return isGreatDude;
        }

        private void log(string s, bool err=false)
        {
            engineLib.log(s,err);
        }

        /// <summary>
        /// Gives the children to walk: a PanelMul's own list, a plain Border's child Panel children
        /// or its single child, a UserControl's content, and otherwise the element must be a Panel.
        /// </summary>
        private IList getList(UIElement ui)
        {
            if (ui == null) return null;
         
            if (ui is Border) {
                if (ui is PanelMul)
                {
                    return (ui as PanelMul).getChildrenList();
                }
                else
                {
                    Panel p = (ui as Border).Child as Panel;
                    if (p == null)
                    {
                        return getListFromElement((ui as Border).Child);
                    }
                    else
                        return p.Children;
                }
            }
            if (ui is UserControl)
                return getListFromElement((ui as UserControl).Content as UIElement);

            return (ui as Panel).Children;
        }

        /// <summary>
        /// Database mode only: excludable panels get the _EXCL_ attribute right after their start
        /// tag, so loading can restore their exclusion.
        /// </summary>
        protected virtual void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag)
        {
            if(IsDatabaseSaveLoad && ui is PanelMul)
            {
                var pm = ui as PanelMul;
                if(pm.IsExcludable)
                {
                    attr(w, AC_EXCL, pm.Excluded.ToString());
                }
            }
        }

        /// <summary>
        /// читает данные со всех панелей и заносит информацию в хмл-документ
        /// </summary>
        /// <param name="w"></param>
        /// <param name="ui"></param>
        public virtual void processTags(XmlTextWriter w, UIElement ui)
        {
            bool passRef = true;

            if (ui == null) return;

            bool isGreatDude = isTagable(ui,passRef);
            if (isGreatDude)
            {
                ITagablePanel pan1 = ui as ITagablePanel;
                string tag = (ui as ITagablePanel).TagName;

                if (!pan1.PassHalf) { 
                string tagProcessed = processTagNameOfNode(pan1);

                beforeOpenTagWriting(w, pan1);

                w.WriteStartElement(tagProcessed);

                listPassedTags.Add(tag);

                afterOpenTagWriting(w, ui, tag);
                }
            }

            // fullOut is true only for a tagable panel that isTagable rejected, so plain
            // containers, which get no element, still have their children written.
            bool fullOut = ui is ITagablePanel && !isGreatDude;

            if (!fullOut)
            {
                IList list = getList(ui);

                //кража атрибутов ссылочных если панель работает лишь как переносчик атрибутов
                if (ui is PanelMul)
                {
                    // These attributes belong elsewhere on the form but are written inside this
                    // panel's element; they come before the children because XmlTextWriter accepts
                    // attributes only before child content.
                    List<ITagableAttrib> aa = (ui as PanelMul).getChildRefAtribs();
                    if (aa.Count > 0)
                    {
                        foreach (ITagableAttrib atr in aa)
                        {
                            if (isRunAtrib(atr))
                            {
                                writeTagableAttrib(w, atr);
                            }
                        }
                    }
                }
                foreach (object obj in list)
                {
                    processOneElem(w, obj);
                }
            }
            if (!fullOut)
            {
                //вытаскиваем данные из панелей, взятых из ссылок
                if (ui is PanelMul)
                {
                    PanelMul pmul = (ui as PanelMul);

                    var customComparer = getCustomComparer();
                    List<PanelMul> childs = pmul.getRefPanelsChild(customComparer);
                    if (childs.Count > 0)
                    {

                        foreach (PanelMul p1 in childs)
                        {
                            //если панель исключена
                            if (!IsDatabaseSaveLoad)
                            {
                                // Outside database mode a linked panel is dropped when the main
                                // panel of its own page is Excluded.
                                PanelMul pRoot = getParentalRootPanelMul(p1);
                                if (pRoot != null)
                                {
                                    if (pRoot.Excluded) continue;
                                }
                            }

                            // Ref is cleared for the recursive call so that isTagable's Ref rule
                            // does not reject the panel here, and then restored so that later runs
                            // still see the link.
                            string tagHasToWrite = p1.Ref;
                            p1.Ref = null;
                            processTags(w, p1);
                            p1.Ref = tagHasToWrite;
                        }
                    }

                }
            }
            if (isGreatDude)
            {
                if (!(ui as ITagablePanel).PassHalf)
                {
                    beforeElementEnding(w, ui as ITagablePanel);

                    w.WriteEndElement();

                    afterElementEnding(w, ui as ITagablePanel);
                }
            }
        }

        protected virtual void beforeOpenTagWriting(XmlTextWriter w, ITagablePanel pan1)
        {
        }

        /// <summary>
        /// Null lets getRefPanelsChild keep its default order for linked panels.
        /// </summary>
        protected virtual IComparer<PanelMul> getCustomComparer()
        {
            return null;
        }

        protected virtual void afterElementEnding(XmlTextWriter w, ITagablePanel tagablePanel)
        {
        }

        protected virtual string processTagNameOfNode(ITagablePanel pan1)
        {
            return pan1.TagName;
        }

        /// <summary>
        /// Each item must be a Border, since the foreach casts to it; the XAML of each Border's
        /// child is collected in order.
        /// </summary>
        private List<string> getXamls(IList list1)
        {
            List<string> listXmls = new List<string>();
            foreach (Border b in list1)
            {
                FrameworkElement fe = b.Child as FrameworkElement;
                string xaml = CommonHelper.getXamlFromElement(fe);

                listXmls.Add(xaml);
            }
            return listXmls;
        }

        /// <summary>
        /// An attribute marked Pass is never written, whether reached directly or through a Ref
        /// link.
        /// </summary>
        private bool isRunAtrib(ITagableAttrib attr)
        {
            bool runIt = !attr.Pass;
            return runIt;
        }

        /// <summary>
        /// Panels and Borders recurse through processTags. Attributes with a Ref are skipped here
        /// because the panel their Ref points to writes them. Errors are logged as errors and
        /// rethrown.
        /// </summary>
        protected void processOneElem(XmlTextWriter w, object obj)
        {
            FrameworkElement fe = obj as FrameworkElement;
            if (fe is Panel || fe is Border)
            {
                processTags(w, fe);
            }
            if (fe is ITagableAttrib)
            {
                try
                {
                    ITagableAttrib attr = fe as ITagableAttrib;
                    //если он сделан ссылочным - пропускаем
                    if (string.IsNullOrWhiteSpace(attr.Ref))
                    {
                        if (isRunAtrib(attr))
                        {
                            writeTagableAttrib(w, attr);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log(ex.ToString(), true);
                    throw;
                }
            }
        }

        protected virtual void beforeElementEnding(XmlTextWriter w, ITagablePanel pm)
        {
        }

        protected void writeTagableAttribById(string id, XmlTextWriter w)
        {
            writeTagableAttribById(tab1, id, w);
        }
        /// <summary>
        /// Writes the first attribute with the id; it throws when the id is missing or that element
        /// is not an ITagableAttrib.
        /// </summary>
        protected void writeTagableAttribById(UIElement uiBase, string id, XmlTextWriter w)
        {
            ITagableAttrib attr1 = findFirstElementById<ITagableAttrib>(uiBase, id);
            writeTagableAttrib(w, attr1);
        }
        protected virtual string getDateFormat()
        {
            return null;
        }

        protected virtual string processTagName(ITagableAttrib a)
        {
            return a.TagName;
        }

        protected void setValuesToPanelWithStates(PanelMul pm, XmlNode n)
        {
            if (pm == null) return;
            pm.setValsWithStates(n, setValueAndStateToAtrib);
        }
        /// <summary>
        /// Text boxes take their value from processAtrValue, and decimal ones have commas replaced
        /// by dots. Inner-text attributes become the element's text. Other attributes become XML
        /// attributes, skipped when optional and blank, written even if empty when Required. In
        /// database mode a CanAC element also gets its flag, for example S="10" S_AC_="True".
        /// Failures are rethrown with the element's id, tag and value.
        /// </summary>
        protected void writeTagableAttrib(XmlTextWriter w, ITagableAttrib attr1)
        {
            bool isDbSave = IsDatabaseSaveLoad;

            string nm = "[none]";
            try
            {
                string a = attr1.getText();

                if(attr1 is TextBox1)
                {
                    var tb = attr1 as TextBox1;
                    // processAtrValue takes the value from the text box, through runEmpty, so
                    // subclasses that override it decide the string; a decimal field's value is
                    // then normalised to a dot separator.
                    a = processAtrValue(tb);
                    if (tb.IsNonEmptyDEcimalBase)
                    {
                        a = a.Replace(",", ".");//на всякий случай принудительная конвертация
                        
                    }
                }
                nm = processTagName(attr1);
                if (attr1.IsInnerText)
                {
                    // The flag attribute, named _AC_ since the name passed is empty, has to be
                    // written before WriteString, because XmlTextWriter accepts no attributes
                    // after text content.
                    if(isDbSave)
                        writeExtraAtrib(w, "", attr1);
                    w.WriteString(a);
                }
                else
                {
                    
                    if (!attr1.Required && string.IsNullOrWhiteSpace(a))
                    {
                        //пустые значения не заполняем
                    }
                    else
                    {
                        w.WriteAttributeString(nm, a);
                    }

                    if (isDbSave)
                    {
                        writeExtraAtrib(w, nm, attr1);
                    }
                }
            }
            catch (Exception ioe)
            {
                string str = string.Format(", Id={0}, TagName={1}, Val={2}", attr1.Id, attr1.TagName, attr1.getText());
                throw new Exception("сбойный атрибут: " + nm + str, ioe);
            }
        }

        /// <summary>
        /// Only in print mode does an empty, required, numeric box give 0; in every other case the
        /// box's own text is used.
        /// </summary>
        private string runEmpty(TextBox1 tb)
        {
            if(tb.IsEmpty&&IsPrint && tb.Required && tb.IsNonEmptyDecimalOrIntegerBase)
            {
                return "0";
            }
            return tb.getText();
        }

        protected virtual string processAtrValue(TextBox1 tb)
        {
            return runEmpty(tb);
        }

        protected static void writeExtraAtrib(XmlTextWriter w, ITagableAttrib attr1)
        {
            writeExtraAtrib(w, attr1.TagName, attr1);
        }

        /// <summary>
        /// Writes nothing for elements that cannot use AC; otherwise the attribute name is the
        /// given name plus _AC_ and the value is True or False.
        /// </summary>
        protected static void writeExtraAtrib(XmlTextWriter w, string nm, ITagableAttrib attr1)
        {
            if(attr1.CanAC)
            {
                string nm1 = nm + AC_1;
                
                w.WriteAttributeString(nm1, attr1.AC.ToString());
            }
        }

        protected void writeAttrFoundedById(XmlTextWriter w, string id)
        {
            writeAttrFoundedById(tab1,w, id);
        }

        /// <summary>
        /// Silent when the id is missing; only the first match is written.
        /// </summary>
        protected void writeAttrFoundedById(UIElement uiBase, XmlTextWriter w, string id)
        {
            IElement[] elems = findElementsById(uiBase, new string[] { id });
            if (elems.Length > 0)
            {
                ITagableAttrib a1 = elems[0] as ITagableAttrib;
                writeTagableAttrib(w, a1);
            }
        }

        /// <summary>
        /// Writes the subtree under the first element's Child, so the panel itself opens no
        /// element; findFirstElementById throws when the id is missing.
        /// </summary>
        protected void processAtribsOnlyFirstPanelById(string id, XmlTextWriter w)
        {
            IElement ie = findFirstElementById( id);
            if (ie is PanelMul)
            {
                UIElement ui = (ie as PanelMul).Child;
                processTags(w, ui);
            }
        }
        /// <summary>
        /// findPanelMulById throws on a missing id, so only the first of the found panels is
        /// written.
        /// </summary>
        protected void processFirstPanelById(string id, XmlTextWriter w)
        {
            
            PanelMul[] pms = findPanelMulById(id);
            if(pms.Length>0)
                processTags(w, pms[0]);
        }

        /// <summary>
        /// Values are written without XML escaping; Base64 text contains no characters that need
        /// it.
        /// </summary>
        private void writeSerializedContent(StreamWriter sw)
        {
            sw.WriteLine("<content>");
            foreach(KeyValuePair<string,string> kvp in map)
            {
                sw.WriteLine(string.Format("<item guid=\"{0}\" content=\"{1}\" />", kvp.Key, kvp.Value));
            }
            sw.WriteLine("</content>");
        }

        /// <summary>
        /// Writes mydoc.xml as UTF-8: the guid to content map under begin, then each TabItem
        /// serialised by XamlWriter under pages. The file is then loaded and saved again through
        /// XmlDocument, which throws if the assembled text is not well-formed and rewrites it in
        /// XmlDocument's own formatting.
        /// </summary>
        public string saveData()
        {
            TabControl tab = getTabControl();
            string filename1 = getTestFilename();

            StreamWriter sw1 = new StreamWriter(filename1, false, enc8);

            sw1.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sw1.WriteLine("<root1>");
            sw1.WriteLine("<begin>");
            writeSerializedContent(sw1);
            sw1.WriteLine("</begin>");

            sw1.WriteLine("<pages>");

            for (int i = 0; i < tab.Items.Count;i++ )
            {
                TabItem ti = tab.Items[i] as TabItem;
                MemoryStream ms = new MemoryStream();
                

                XamlWriter.Save(ti, ms);
                byte[] barr4 = ms.ToArray();

                string s = enc8.GetString(barr4);

                sw1.WriteLine(s);
            }
            sw1.WriteLine("</pages>");
            sw1.WriteLine("</root1>");
            sw1.Flush();
            sw1.Close();

            XmlDocument doc = new XmlDocument();
            doc.Load(filename1);

            doc.Save(filename1);

            return filename1;
        }

        /// <summary>
        /// в дочерних классах: сформировать элемент для добавления (дублирования) на форме
        /// </summary>
        /// <param name="panNew"></param>
        public virtual void processAutoClone(PanelMul panNew)
        {
            //если в панели есть клонируемые панели, клонируем их
            processPanels(panNew, p =>
                {
                    //только базисный узел, остальные за компанию
                    if(p.NameRefExists)
                    {
                        string old = p.NameRef;

                        p.NameRef = getGuid();

                        processPanels(panNew, p1 =>
                            {
                                if(p1.RefExists && p1.Ref == old)
                                {
                                    p1.Ref = p.NameRef;
                                }
                            });

                        panNew.processAllAtribs(a =>
                            {
                                if(!string.IsNullOrWhiteSpace(a.Ref))
                                {
                                    if(a.Ref==old)
                                    {
                                        a.Ref = p.NameRef;
                                    }
                                }
                            });
                    }
                }
            );

            if (!string.IsNullOrWhiteSpace(panNew.AutoCloneId))
                processAutoClone1(panNew);
        }
        
        /// <summary>
        /// тумблер - загружаем заполненную форму не из архива, а из голого файла - для отладки
        /// </summary>
        /// <param name="s"></param>
        protected void loadFakeXmlToTest(string s)
        {
            if (IsEditor) return;
            if (File.Exists(s))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(s);
                FormInfo.DocXml = doc;
            }
        }

        public Dictionary<string, string> Map { get { return map; } }

        protected TabItem getTabItemByElement(FrameworkElement p)
        {
            object o=CommonHelper.getFirstParentByType(p, typeof(TabItem));
            return o as TabItem;//если null - происходит что-то неправильное
        }
        /// <summary>
        /// Returns -1 when the panel is not inside one of tab1's tabs, following IndexOf.
        /// </summary>
        protected int getTabitemIndexByPanel(PanelMul p)
        {
            TabItem ti = getTabItemByElement(p);
            int res = tab1.Items.IndexOf(ti);
            return res;
        }

        /// <summary>
        /// если не null - причина, почему нельзя клонировать
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected virtual string isPanelCanBeCloned(PanelMul p)
        {
            return null;
        }

        private void ExplainNoClone(bool isRAzdel, string s)
        {
            string what = "Блок";
            if (isRAzdel) what = "Раздел";
            engineLib.tell(what + " не может быть добавлен (скопирован):\r\n" + s);
        }

        /// <summary>
        /// Counts pages whose main panel has the same id. Called before the new tab is inserted, so
        /// with one existing page of that id the suffix is (1). A clone without an id throws.
        /// </summary>
        protected string getCountered(PanelMul panNew)//for new header
        {
            if(panNew.Id==null)
            {
                throw new Exception("У панели верхнего уровня отсутствует Id (обязательно для множественных разделов. Обратитесь к разработчику!");
            }
            int x = 0;
            PanelMul[] prs = getRazdelsById(panNew.Id);
            x = prs.Length;
            string s = getCounteredInBrackets(x);
            return s;
        }

        protected string getCounteredInBrackets(int x)
        {
            string s = string.Format("({0})", x);
            return s;
        }

        /// <summary>
        /// каждый лист - это скролл, в который заключена панелмуль, именно ее надо клонировать
        /// </summary>
        protected TabItem clonePageByScroll(ScrollViewer scroll1, bool full, bool gotoNew=true)
        {
            Type scrollType = typeof(ScrollViewer);
            
            if(scroll1==null)
            {
                throw new Exception("элементом страницы должен быть " +  scrollType.Name);
            }

            TabItem tabItem1 = scroll1.Parent as TabItem;

            UIElement ui = getMainElementOfTabItem(tabItem1);
            if (ui==null || !(ui is PanelMul))
            {
                throw new Exception("Чтобы клонировать страницу элементом верхнего уровня должен быть " + typeof(PanelMul).Name);
            }
            PanelMul panelSource = (PanelMul)ui; 

            string reason = isPanelCanBeCloned(panelSource);
            if (reason!=null)
            {
                ExplainNoClone(true, reason);
                return null;
            }

            byte[] barr1;
            if (full)
                barr1 = panelSource.getXamlFull();
            else
                barr1 = panelSource.getXamlInitial(this);
            PanelMul panNew = clonePure(barr1, panelSource);
            
            // The index is taken before insertion, so the new tab lands directly after the source
            // page.
            int index = tab1.Items.IndexOf(tabItem1);
            TabItem tabItem2 = getTabItemWithTemplate();

            string hdr = "стр ";
            if (tabItem1.Tag != null)
            {
                hdr = tabItem1.Tag as string;
                tabItem2.Tag = hdr;
            }

            string cnt=getCountered(panNew);

            tabItem2.Header = createTabHeaderPanel(hdr + cnt);

            ScrollViewer scr2 = getScrollForNewTab();

            Grid grd1 = getGridForPage(panNew);

            scr2.Content = grd1;

            tabItem2.Content = scr2;

            tab1.Items.Insert(index+1, tabItem2);

            tabItem2.IsSelected = gotoNew;

            processAutoClone(panNew);

            setHandlers(panNew);

            afterPanelClone(panelSource,panNew);

            updateTabsNumbers();

            return tabItem2;
        }

        /// <summary>
        /// Renumbers pages per id in tab order: the first page of an id has no suffix, the second
        /// gets (1), the third (2). HeaderAdd is appended after a space, Excluded pages are greyed,
        /// and pages with a blank id keep their header.
        /// </summary>
        protected void updateTabsNumbers()
        {
            Dictionary<string, int> m = new Dictionary<string, int>();
            
            processRazdels(p =>
                {
                    if (string.IsNullOrWhiteSpace(p.Id)) return;

                    if (m.ContainsKey(p.Id))
                        m[p.Id] = m[p.Id] + 1;
                    else
                        m.Add(p.Id, 0);

                    TabItem ti = getTabItemByElement(p);
                    
                    string hdr = "стр ";
                    if (ti.Tag != null)
                        hdr = ti.Tag as string;

                    int c = m[p.Id];
                    string cnt = ""; 
                    if(c>0)
                        cnt= getCounteredInBrackets(m[p.Id]);
                    var exinfo = p.HeaderAdd;
                    if (!string.IsNullOrWhiteSpace(exinfo))
                        exinfo = " " + exinfo;
                    string cnt1 = hdr + cnt + exinfo;
                    ti.Header = createTabHeaderPanel(cnt1);
                    
                    FormProcGeneric.setActivityToTab(ti, p.Excluded);
                });
        }

        protected virtual string getExtraInfoForHeader(PanelMul p)
        {
            return "";
        }

        /// <summary>
        /// Same tab building as clonePageByScroll, for a panel that is already cloned, but without
        /// the veto check and without renumbering the other tabs.
        /// </summary>
        protected TabItem getTabWithClonedPage(TabItem tabItem1, PanelMul panNew, PanelMul panelSource, bool gotoNew)
        {
            int index = tab1.Items.IndexOf(tabItem1);
            TabItem tabItem2 = getTabItemWithTemplate();

            string hdr = "стр ";
            if (tabItem1.Tag != null)
            {
                hdr = tabItem1.Tag as string;
                tabItem2.Tag = hdr;
            }

            string cnt = getCountered(panNew);

            Panel pp1 = createTabHeaderPanel(hdr + cnt);
            tabItem2.Header = pp1;

            ScrollViewer scr2 = getScrollForNewTab();

            Grid grd1 = getGridForPage(panNew);

            scr2.Content = grd1;

            tabItem2.Content = scr2;

            tab1.Items.Insert(index + 1, tabItem2);

            tabItem2.IsSelected = gotoNew;

            processAutoClone(panNew);

            setHandlers(panNew);

            afterPanelClone(panelSource, panNew);

            return tabItem2;
        }

        /// <summary>
        /// Barcode images are rebuilt on both the source and the clone, since the clone is rebuilt
        /// from XAML.
        /// </summary>
        protected virtual void afterPanelClone(PanelMul panelOld, PanelMul panelNew)
        {
            int x1= createBarcodes(panelOld);
            int x2 = createBarcodes(panelNew);
        }
        

        /// <summary>
        /// Clones the selected tab; when its content is not a ScrollViewer, clonePageByScroll
        /// throws.
        /// </summary>
        public void clonePage(bool full)
        {
            var scroll1 = tab1.SelectedContent as ScrollViewer;

            clonePageByScroll(scroll1, full);
        }

        protected void processPanels(UIElement ui1, Action<PanelMul> del)
        {
            List<UIElement> list = ui1.getAllChild(true);

            foreach (UIElement ui in list)
            {
                if (ui is PanelMul)
                {
                    del(ui as PanelMul);
                }
            }
        }
        
        /// <summary>
        /// Runs act on each panel under ui whose Id equals id exactly.
        /// </summary>
        protected void processPanelsById(UIElement ui, string id, Action<PanelMul> act)
        {
            processPanels(ui, p =>
                {
                    if (p.Id == id)
                    {
                        act(p);
                    }
                });
        }

        /// <summary>
        /// Two abonents count as the same when their Inn values are equal.
        /// </summary>
        public virtual bool compareAbonents(Abonent ab2, Abonent abCurr)
        {
            bool same = ab2.Inn == abCurr.Inn;
            return same;
        }
        /// <summary>
        /// если по умолчанию форма создается для любой абонентуры, то перекрываем и возвразаем false, как пример: заявление на xml-формат сдачи отчетности
        /// </summary>
        public virtual bool NeedAbnInfoInXml {
            get
            {
                return true;
            }
        }

        public virtual string getFilterForImportFile()
        {
            return "Файлы XML|*.xml";
        }

        public void processPanels(Action<PanelMul> del)
        {
            processPanels(tab1, del);
        }

        /// <summary>
        /// The base throws whenever NeedAbnInfoInXml is true, so forms that need abonent data must
        /// override this.
        /// </summary>
        public virtual Abonent readAbonentDataFromXml(XmlDocument doc)
        {
            if (NeedAbnInfoInXml)
                throw new Exception("Проверка организации не реализована в " + GetType().Name);
            return null;
        }

        public virtual List<ImportCheckItem> checkImportingFormat(XmlDocument doc)
        {
            return null;
        }

        /// <summary>
        /// Deserialises the XAML into a new PanelMul and copies the source's Guid1, grid node,
        /// shared properties and NameRef. OnTextChanging and setClickHandler1 are invoked without
        /// null checks, so both need handlers attached. Each nested panel in the clone takes the
        /// grid node of the source panel with the same Id, and an Id missing from the source map
        /// makes the indexer throw.
        /// </summary>
        private PanelMul clonePure(byte[] barr1, PanelMul panSource)
        {
            OnTextChanging();

            MemoryStream ms1 = new MemoryStream(barr1);

            UIElement ui = XamlReader.Load(ms1) as UIElement;

            PanelMul panNew = new PanelMul();
            panNew.Child = ui;
            panNew.Guid1 = panSource.Guid1;

            panNew.setGridNode(panSource.getGridNode());
            GridSplittered2.ExchangePropsOfPanels(panSource, panNew);
            panNew.refreshBorder();
            panNew.highlight(false);

            if (!string.IsNullOrWhiteSpace(panSource.NameRef))
            {
                panNew.NameRef = panSource.NameRef;
            }

            setClickHandler1(panNew);

            panNew.processPanels(p =>
                {
                    setClickHandler1(p);
                });

            var map = panSource.updatePanelsMapId();

            var listApan = panNew.getChildPanels();

            for (int i = 0; i < listApan.Count; i++)
            {
                PanelMul p = map[listApan[i].Id];
                XmlNode nd = p.getGridNode();
                listApan[i].setGridNode(nd);
            }

            return panNew;
        }

        /// <summary>
        /// The N format gives 32 hex digits without dashes, the form used for new NameRef values.
        /// </summary>
        private string getGuid()
        {
            return System.Guid.NewGuid().ToString("N");
        }

        public ScrollViewer getCurrentScroll()
        {
            return tab1.SelectedContent as ScrollViewer;
        }

        public ScrollViewer getCurrentScroll(TabItem ti)
        {
            return ti.Content as ScrollViewer;
        }

        /// <summary>
        /// Expects the tab content to be a ScrollViewer holding the page Grid built by
        /// getGridForPage.
        /// </summary>
        public Grid getMainGridOfTab(TabItem ti)
        {
            var scroll = getCurrentScroll(ti);
            Grid grd = scroll.Content as Grid;
            return grd;
        }

        public PanelMul getParentalRootPanelMul(FrameworkElement fe)
        {
            TabItem ti = getParentalTabItem(fe);
            var pm = getMainPanelMulOfTabItem(ti);
            return pm;
        }

        public PanelMul getMainPanelMulOfTabItem(TabItem ti)
        {
            FrameworkElement fe=getMainElementOfTabItem(ti);
            return fe as PanelMul;
        }

        /// <summary>
        /// Child 1 of the page grid, because child 0 is the spacer Border from getGridForPage.
        /// </summary>
        public FrameworkElement getMainElementOfTabItem(TabItem ti)
        {
            var grd = getMainGridOfTab(ti);
            return grd.Children[1] as FrameworkElement;
        }

        public PanelMul getMainElementOfTabItemAsPanel(TabItem ti)
        {
            FrameworkElement fe = getMainElementOfTabItem(ti);
            return fe as PanelMul;
        }

        protected virtual PanelMul getMainElemOnTab(TabItem ti, int i)
        {
            FrameworkElement fe= getMainElementOfTabItem(ti);
            return fe as PanelMul;
        }

        public PanelMul getMainElementOfTabItemByIndexAsPanelMul(int x)
        {
            FrameworkElement fe = getMainElementOfTabItemByIndex(x);
            return fe as PanelMul;
        }

        public FrameworkElement getMainElementOfTabItemByIndex(int x)
        {
            var ti = tab1.Items[x] as TabItem;
            var grd = getMainGridOfTab(ti);
            return grd.Children[1] as FrameworkElement;
        }

        /// <summary>
        /// Assumes a fixed nesting: the main element is a Border whose child Grid has a Border at
        /// index 0 holding a Panel.
        /// </summary>
        public Panel getMainStackPanelOfTabItem(TabItem ti)
        {
            Border bdr1 = getMainElementOfTabItem(ti) as Border;
            Grid grd2 = bdr1.Child as Grid;
            Border bdr2 = grd2.Children[0] as Border;
            Panel sp = bdr2.Child as Panel;
            return sp;
        }

        /// <summary>
        /// Refuses, with a message, when no tab is selected, when the tab's main element is not a
        /// PanelMul, or when that panel has no id; otherwise deleteRazdel decides.
        /// </summary>
        public bool deleteTab()
        {
            TabItem ti = tab1.SelectedItem as TabItem;
            if (ti == null)
            {
                engineLib.tell("Не выбрана вкладка!");
                return false;
            }
            PanelMul pm = getMainElementOfTabItem(ti) as PanelMul;
            if (pm == null)
            {
                engineLib.tell("Вкладка не может быт удалена!");
                return false;
            }
            if(pm.Id==null)
            {
                engineLib.tell("Вкладка не может быт удалена (у панели отсутствует идентификатор), обратитесь к разработчику!");
                return false;
            }
            return deleteRazdel(pm, ti);
        }

        /// <summary>
        /// Refuses only when this is the last page with that id, keeping at least one copy of each
        /// multiple section.
        /// </summary>
        protected virtual string isRazdelCanBeDeleted(PanelMul pm, PanelMul[] razdels)
        {
            if (razdels.Length == 1)
            {
                return "Нельзя удалить последний множественный раздел!";
            }
            return null;
        }

        /// <summary>
        /// Applies the veto, asks the user to confirm, removes the tab and renumbers the remaining
        /// headers.
        /// </summary>
        protected virtual bool deleteRazdel(PanelMul pm, TabItem ti)
        {
            PanelMul[] razdels = getRazdelsById(pm.Id);

            string reason = isRazdelCanBeDeleted(pm, razdels);

            if(reason!=null)
            {
                engineLib.tell(reason);
                return false;
            }

            if (!engineLib.ask("Удалить страницу?")) return false;

            deleteTabPure(ti);

            updateTabsNumbers();

            return true;
        }

        protected virtual void deleteTabPure(TabItem ti)
        {
            tab1.Items.Remove(ti);
            afterDeleteTab(ti);
        }

        protected virtual void afterDeleteTab(TabItem ti)
        {
            
        }
        protected virtual void afterDeletePanel(Panel par, PanelMul pm)
        {

        }
        /// <summary>
        /// подтверждаем или нет удаление групп панелей с одинаковым ID
        /// </summary>
        public virtual string askBeforeDelPanel(List<PanelMul> list)
        {
            return "Удалить блок?";
        }

        /// <summary>
        /// All panels must share one id, a null id counting as one value. A single panel that is
        /// its parent's only child is cleared instead of removed and becomes Excluded when
        /// excludable, returning 1. Otherwise each panel is checked, may be vetoed, is removed and
        /// reported, errors are gathered into one message, numbers are redrawn and the removed
        /// count is returned. An empty list returns 0.
        /// </summary>
        public int deletePanels(List<PanelMul> list, bool isCheck = true)
        {
            string[] ids = list.Select(l => l.Id).Distinct().ToArray();

            if(ids.Length>1)
            {
                throw new Exception("Можно удалять панели только с одинаковыми идентификаторами. В вашем случае: [" + string.Join(",", ids) + "]");
            }

            if(list.Count==1&&(list[0].Parent as Panel).Children.Count==1)
            {
                //последнюю панель не удаляем, а очищаем
                var mp1 = list[0];
                beforeClearPanelSingle(mp1);
                list[0].clearTextBoxes();
                afterDeletePanel1(mp1.Parent as Panel, mp1);

                if (mp1.IsExcludable)
                    mp1.Excluded = true;

                return 1;
            }
            else
            {
                List<System.Windows.Controls.Panel> allparents = new List<Panel>();
                List<Exception> listErrors = new List<Exception>();

                int countDeleted = 0;

                for (int i = 0; i < list.Count; i++)
                {
                    try
                    {
                        if(isCheck)
                            checkPanel(list[i]);

                        string reason = isPanelCanBeDeleted(list[i]);

                        if(reason!=null)
                        {
                            listErrors.Add(new Exception(reason));
                            continue;
                        }
                        
                        
                        Panel par = list[i].Parent as Panel;
                        
                        allparents.Add(par);
                        par.Children.Remove(list[i]);

                        afterDeletePanel1(par, list[i]);

                        countDeleted++;
                    }
                    catch (Exception ex)
                    {
                        listErrors.Add(ex);
                    }
                }

                foreach (Panel p in allparents)
                {
                    redrawNumbers(p);
                }
                if (listErrors.Count > 0)
                {
                    string[] sarr = listErrors.Select(e => e.ToString()).ToArray();
                    string txt = "При удалении одной или нескольких панелей возникли ошибки:\r\n";
                    txt += string.Join("\r\n", sarr);
                    engineLib.tell(txt);
                }
                return countDeleted;
            }
        }

        /// <summary>
        /// Lets the subclass react, then reselects the main panel of the page that contained the
        /// deleted panel.
        /// </summary>
        private void afterDeletePanel1(Panel par, PanelMul panelMul)
        {
            afterDeletePanel(par, panelMul);

            TabItem ti = getTabItemByElement(par);
            PanelMul pmRoot = getMainElementOfTabItemAsPanel(ti);
            var pn = engineLib.getPanelNabivalka(pmRoot);
            pn.selectMainMul(pmRoot);
        }

        protected virtual void beforeClearPanelSingle(PanelMul panelMul)
        {
            
        }

        protected void log(string s)
        {
            logTaged(null, s);
        }

        /// <summary>
        /// A non-blank tag is put before the message in square brackets; log passes no tag.
        /// </summary>
        protected void logTaged(string tag, string s)
        {
            string at = "";
            if (!string.IsNullOrWhiteSpace(tag)) at = "[" + tag + "]";
            engineLib.log(at + s, false);
        }

        /// <summary>
        /// Ensures the panel exists and sits directly in a Panel, because cloning and deleting add
        /// to or remove from that parent's Children.
        /// </summary>
        private void checkPanel(PanelMul currPan1)
        {
            if (currPan1 == null)
            {
                throw new Exception("Не выбрана панель");
            }
            if (currPan1.Parent == null)
            {
                throw new Exception("Отсутствует родительский элемент у панели!");
            }
            if (!(currPan1.Parent is Panel))
            {
                throw new Exception(string.Format("родителем для выбранного элемента является не Panel, а [{0}], Если вы хотите клонировать страницу, нажмите соотв. кнопку", 
                    currPan1.Parent.GetType().Name));
            }
        }
        /// <summary>
        /// если не null - причина, почему нельзя - будет отображена в блок - сообщении
        /// </summary>
        /// <param name="pm"></param>
        /// <returns></returns>
        public virtual string isPanelCanBeDeleted(PanelMul pm)
        {
            return null;
        }

        /// <summary>
        /// Silent clone from initial XAML: no veto check, used when the data being loaded needs
        /// more panels.
        /// </summary>
        public PanelMul clonePanelPure(PanelMul p)
        {
            PanelMul panNew = clonePanel(p, true, () =>
            {
                return p.getXamlInitial(this);
            }
            );

            return panNew;
        }

        public PanelMul clonePanel(PanelMul currPan1,Func<byte[]> getXaml)
        {
            return clonePanel(currPan1, false, getXaml);
        }
        /// <summary>
        /// клонируем панель
        /// 1. клонируем
        /// 2. добавляем в родительскую панель
        /// 3. заново создаем штрихкоды и хэндлеры, которые не были добавлены при копировании
        /// </summary>
        /// <returns>клонированную панель</returns>
        public PanelMul clonePanel(PanelMul currPan1, bool silent, Func<byte[]> getXaml)
        {
            checkPanel(currPan1);

            if(!silent)
            {
                string reason = isPanelCanBeCloned(currPan1);
                if (reason!=null)
                {
                    ExplainNoClone(false, reason);
                    return null;
                }
            }
            
            byte[] barr1 = getXaml();

            PanelMul panNew = clonePure(barr1, currPan1);

            if (engineLib.IsDevMode)
            {
                string x = CommonHelper.getXamlFromElement(panNew);
            }

            Panel parentalElement = (Panel)currPan1.Parent;
            
            parentalElement.Children.Add(panNew);
            
            redrawNumbers(parentalElement);

            processAutoClone(panNew);

            setHandlers(panNew);

            afterPanelClone(currPan1, panNew);

            return panNew;
        }

        /// <summary>
        /// Number is the index in the parent's Children, non-PanelMul children included, so a panel
        /// after one heading element gets Number 1.
        /// </summary>
        protected void redrawNumbers(Panel parentalElement)
        {
            for (int i = 0; i < parentalElement.Children.Count; i++)
            {
                if (parentalElement.Children[i] is PanelMul)
                {
                    (parentalElement.Children[i] as PanelMul).Number = i;
                    (parentalElement.Children[i] as PanelMul).updateNumber();
                }
            }
        }

        protected virtual void processAutoClone1(PanelMul pan) { 
            
        }

        /// <summary>
        /// порядок атрибутов и панелей важен: атрибуты идут первыми
        /// </summary>
        /// <param name="list1"></param>
        /// <returns></returns>
        private List<FrameworkElement> sortAttribsAndBlocks(IList list1)
        {
            List<FrameworkElement> list = new List<FrameworkElement>();

            foreach (FrameworkElement fe in list1)
            {
                list.Add(fe);
            }

            list.Sort((a, b) =>
                {
                    if (a is ITagableAttrib) return -1;

                    return 1;
                });

            return list;
        }

        /// <summary>
        /// работаем с узлом. Cоздаем вложенные панели на основании узлов xml-дерева.
        /// Если не найдено ни одного узла по xpath и узел обязателен - исключение
        /// первая панель уже есть на форме, клонируются остальные
        /// </summary>
        /// <param name="s">узел в дереве Xml</param>
        /// <param name="xpath">расположение узла в дереве Xml</param>
        /// <param name="id">ид панели, которую надо дублировать на форме</param>
        /// <param name="req">обязательность данного узла и панели</param>
        protected XmlNodeList xmlCreateMultyOnlyCopy(XmlNode s, string xpath, string id, bool req, XmlNamespaceManager nsm = null)
        {
            XmlNodeList list;
            if (nsm == null)
                list = s.SelectNodes(xpath);
            else
                list = s.SelectNodes(xpath, nsm);

            if (list.Count == 0)
            {
                if (req)
                    throw new Exception("Не найдено узлов по пути " + xpath);
                else
                    return null;
            }

            PanelMul pm = findPanelMulById(id)[0];

            xmlClonePanelsFromNodesList(pm, list);

            return list;
        }

        /// <summary>
        /// Pairs panels with nodes by position, so the node list must hold at least as many entries
        /// as there are panels.
        /// </summary>
        protected void xmlLoadDataToEachPanel(List<PanelMul> pans1, XmlNodeList list)
        {
            for (int q = 0; q < pans1.Count; q++)
            {
                pans1[q].setValsWithStates(list[q], setValueAndStateToAtrib);
            }
        }

        /// <summary>
        /// The given panel comes first, then one silent clone per remaining node, each appended to
        /// the same parent.
        /// </summary>
        protected List<PanelMul> xmlClonePanelsFromNodesList(PanelMul pm, XmlNodeList stavkas)
        {
            List<PanelMul> pans1 = new List<PanelMul>();

            pans1.Add(pm);

            for (int i = 1; i < stavkas.Count; i++)
            {
                var pm1 = clonePanelPure(pm);

                pans1.Add(pm1);
            }
            return pans1;
        }

        /// <summary>
        /// Prefixes every path step with a:, so x/y becomes a:x/a:y; the namespace manager used
        /// later must map the prefix a.
        /// </summary>
        protected string getSpaced1(string s)
        {
            string[] sarr = s.Split(new char[] { '/' });
            for (int i = 0; i < sarr.Length; i++)
            {
                sarr[i] = "a:" + sarr[i];
            }
            return string.Join("/", sarr);

        }

        /// <summary>
        /// для сложных Xml с namespaces - в пути нужно добавить префиксы
        /// </summary>
        /// <param name="s"></param>
        /// <param name="xpath"></param>
        /// <param name="id"></param>
        /// <param name="req"></param>
        /// <param name="nsm"></param>
        protected void xmlCreateMulty(XmlNode s, string xpath, string id, bool req, XmlNamespaceManager nsm = null)
        {
            if (nsm != null)
                xpath = getSpaced1(xpath);

            XmlNodeList list = xmlCreateMultyOnlyCopy(s, xpath, id, req, nsm);

            if (list == null) return;


            PanelMul[] pms = findPanelMulById(id);

            if (pms.Length != list.Count)
            {
                xmlLoadErrorsAdd("Не совпадает количество в xml и на форме в {0} ({1}/{2})", id, list.Count, pms.Length);
            }
            else
            {

                for (int i = 0; i < pms.Length; i++)
                {
                    setSameAtribs(pms[i], list[i]);
                }
            }
        }

        /// <summary>
        /// TextBlock1 elements are read-only labels here and are skipped; every other attribute in
        /// the panel is filled from the node.
        /// </summary>
        protected void setSameAtribs(PanelMul pm, XmlNode stavkaNode)
        {
            processAll<ITagableAttrib>(pm, t =>
                {
                    if (t is TextBlock1) return;
                    setValueAndStateToAtrib(t, stavkaNode);
                });
        }

        /// <summary>
        /// In database mode the AC flag is restored before the value check, so it is applied even
        /// when the node lacks the value attribute; the value is set with writeIfNotAc true.
        /// </summary>
        protected void setValueAndStateToAtrib(ITagableAttrib t, XmlNode stavkaNode)
        {
            if (stavkaNode == null) return;
            XmlAttribute atr = stavkaNode.Attributes[t.TagName];

            FrameworkElement fe = t as FrameworkElement;

            if (IsDatabaseSaveLoad)
            {
                setAcIfNeeded(fe, t.TagName, stavkaNode);
            }

            if (atr == null)
            {
                return;
            }

            setCustomToConcrete(fe,atr.Value);
        }

        protected void startEnd(XmlTextWriter w, string tag, string val)
        {
            start(w, tag);
            w.WriteString(val);
            end(w);
        }

        /// <summary>
        /// свой метод записи атрибутов в xml, чтобы не плодить namespaces
        /// </summary>
        /// <param name="w"></param>
        /// <param name="s"></param>
        /// <param name="atribs">пары атрибут-значение (четное количество аргументов обязательно)</param>
        protected void start(XmlTextWriter w, string s, params string[] atribs)
        {
            w.WriteStartElement(s);
            if(atribs!=null && atribs.Length > 0)
            {
                int ost = atribs.Length % 2;
                if (ost != 0) throw new Exception("Количество атрибутов и значений должно быть четным!");

                for (int i=0;i<atribs.Length;i+=2)
                {
                    if (atribs[i + 1] == null) continue;
                    w.WriteAttributeString(atribs[i], atribs[i + 1]);
                }
            }
        }
        /// <summary>
        /// свой метод записи атрибутов в xml, чтобы не плодить namespaces
        /// </summary>
        /// <param name="w"></param>
        /// <param name="name"></param>
        /// <param name="val"></param>
        protected void attr(XmlTextWriter w, string name, string val)
        {
            w.WriteAttributeString(name, val);
        }

        protected void end(XmlTextWriter w)
        {
            w.WriteEndElement();
        }

        public virtual void beginInfo(XmlTextWriter w)
        {

        }

        public virtual void endInfo(XmlTextWriter w)
        {

        }


        public virtual void writeRootAttribs(XmlTextWriter w)
        {
        }

        public virtual string getRootTagName()
        {
            return "root_node";
        }

        protected virtual string getResName()
        {
            return "";
        }

        /// <summary>
        /// The path given to init(string, Abonent); null when init was called with an XmlDocument.
        /// </summary>
        public string getTemplateFilenameToInitTab()
        {
            return filename;
        }

        public virtual string getFilename()
        {
            return "simple_filename.xml";
        }

        public Abonent getAbn()
        {
            Abonent abn2 = abn;
            return abn2;
        }

        public virtual bool IsActive() { return true; }

        /// <summary>
        /// Finds the first IsMainPanel panel under pMul. A blank id is reported and gives null, and
        /// a non-selectable main panel throws. When exactly one panel has that id and pMul is not
        /// excluded, SelectOnePanel, which needs a handler, selects it and it is returned.
        /// Otherwise all panels with that id lose their highlight and null is returned.
        /// </summary>
        public PanelMul selectMainMulpanelIfExists(PanelMul pMul)
        {

            PanelMul p1 = null;

            processPanels(pMul, p =>
                {
                    if(p.IsMainPanel && p1==null)
                        p1 = p;
                });

            if (p1 != null)
            {
                if (string.IsNullOrWhiteSpace(p1.Id))
                {
                    engineLib.tell("На странице имеется главная, автовыделяемая панель, но ей не задан Id!");
                    return null;
                }
                PanelMul[] arr = findPanelMulById(pMul, p1.Id);

                if (!p1.IsSelectable) throw new Exception(string.Format("Панель [{0}] помечена главной для выделения, но защищена от выделения", p1.Id));

                if (arr.Length == 1 && !pMul.Excluded)
                {
                    SelectOnePanel(p1);
                    return p1;
                }

                foreach(PanelMul pm2 in arr)
                {
                    pm2.highlight(false);
                }
            }
            
            return null;
        }

        public List<ErrorItem> xmlGetErrorsList()
        {
            return xmlListOfErrors;
        }

        /// <summary>
        /// фильтруем ссылки, наименование которых не релевантно всей форме, а только конкретному листу
        /// </summary>
        /// <param name="sarr1"></param>
        /// <returns></returns>
        public virtual string[] filterRef(string[] sarr1, TextBox1 cbr)
        {
            return sarr1;
        }

        /// <summary>
        /// Plugin key is the text after the prefix, so custom:abc looks up abc. A new instance is
        /// created on each call, an unknown key throws, and texts without the prefix return null.
        /// </summary>
        public RefPluginGeneric getCustomRefList(string refText)
        {
            if (!refText.StartsWith(REF_CUSTOM_PREFIX)) return null;

            string nm = refText.Substring(REF_CUSTOM_PREFIX.Length);

            if (!engineLib.mapRefPlugins.ContainsKey(nm))
                throw new Exception("Не найден плагин формирования справочника: " + nm);

            Type t1 = engineLib.mapRefPlugins[nm];

            RefPluginGeneric bp = (RefPluginGeneric)Activator.CreateInstance(t1);
            return bp;
        }

        public AfterRefPressedDel getAfterRefPressedDel()
        {
            return new AfterRefPressedDel(afterRefPressed);
        }

        /// <summary>
        /// Если нужно какое-то внешнее преобразование клона при создании страницы
        /// </summary>
        /// <param name="fe"></param>
        public virtual void processCellAfterTableClone(FrameworkElement fe, int i)
        {
        }

        public PanelMul getMainPanelOfCurrentPage()
        {
            TabItem ti = tab1.SelectedItem as TabItem;

            return getMainPanelOfCurrentPage(ti);
        }

        public PanelMul getMainPanelOfCurrentPage(TabItem t)
        {
            PanelMul pm = getMainElementOfTabItem(t) as PanelMul;
            return pm;
        }

        /// <summary>
        /// Each page's main PanelMul refreshes its own exclusion display.
        /// </summary>
        public void showExcludedPages()
        {
            processPanelsMain(p =>
                {
                    p.setExclude();
                });
        }
        /// <summary>
        /// вернуть все основные панели
        /// </summary>
        /// <param name="act"></param>
        private void processPanelsMain(Action<PanelMul> act)
        {
            foreach (TabItem ti in tab1.Items)
            {
                var pm = getMainPanelOfCurrentPage(ti);

                if (pm != null)
                {
                    act(pm);
                }
            }
        }

        protected virtual void writeExtraInfo(XmlTextWriter w)
        {
            excludedPagesSave(w);
        }

        /// <summary>
        /// сохраняем исключенные листы
        /// </summary>
        /// <param name="w"></param>
        private void excludedPagesSave(XmlTextWriter w)
        {
            List<string> a = new List<string>();

            processPanelsMain(p =>
                {
                    string el = "0";
                    if (p.Excluded) el = "1";
                    a.Add(el);
                });

            w.WriteStartElement(EXCLU);

            string s = string.Join(",", a.ToArray());

            w.WriteString(s);

            w.WriteEndElement();
        }

        /// <summary>
        /// Path is EXTRA_TAG/EXCLU below the document element, where excludedPagesSave writes in
        /// database mode.
        /// </summary>
        protected virtual XmlNode getNodeViaNsm(XmlDocument doc)
        {
            string xp=EXTRA_TAG + "/" + EXCLU;
            XmlNode n4 = doc.DocumentElement.SelectSingleNode(xp);
            return n4;
        }

        /// <summary>
        /// Flags are applied by position. Any value other than 0 excludes the page, and pages
        /// beyond the list are left unchanged, so 0,1 with three pages leaves the third as it was.
        /// The display is refreshed only when the element exists.
        /// </summary>
        public virtual void loadExcludedPagesInfo(XmlDocument doc1)
        {
            XmlNode n4 = getNodeViaNsm(doc1);

            if (n4 != null)
            {
                string ar1 = n4.InnerText;
                string[] sarr = ar1.Split(new char[] { ',' });
                int c = 0;
                processPanelsMain(p =>
                    {
                        if(c < sarr.Length)
                        {
                            if (sarr[c] == "0")
                                p.Excluded = false;
                            else
                                p.Excluded = true;
                        }
                        c++;
                    });
                showExcludedPages();
            }

        }

        protected virtual string ID_NAIM_DOC { get { return "НаимДок"; } }

        protected virtual void setRefButtEnability(TextBox1 tb1, Button b)
        {
        }

        public virtual void beforeAllInNabivalka()
        {
        }

        protected virtual Action<TextBox1> getOnAutocalcChangeEvent(TextBox1 t)
        {
            return null;
        }

        /// <summary>
        /// хочу, чтобы панель заполнялась лишь один раз при загрузке страницы
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected virtual bool isPanelNeedsInitialContent(PanelMul p)
        {
            return false;
        }


        /// <summary>
        /// The lookup throws when the id is missing.
        /// </summary>
        protected void setRefErrDescr(UIElement uiBase, string id, string txt)
        {
            ITagableAttrib tbr = findAtribById(uiBase, id);

            tbr.RefErrDescr = txt;
        }

        protected List<PanelMul> findPanelMulFromRazdels(string id)
        {
            List<PanelMul> list = new List<PanelMul>();

            processRazdels(p =>
            {
                if (p.Id != null && p.Id == id)
                    list.Add(p);
            }
            );


            return list;
        }

        /// <summary>
        /// Matches main page panels by TagName prefix, ignoring panels without a tag name.
        /// </summary>
        protected List<PanelMul> findRazdelByTagNameStart(string id)
        {
            List<PanelMul> list = new List<PanelMul>();

            processRazdels(p =>
            {
                if (p.TagName != null && p.TagName.StartsWith(id))
                    list.Add(p);
            }
            );


            return list;
                
        }

        /// <summary>
        /// Matches main page panels by Id prefix, in tab order.
        /// </summary>
        protected List<PanelMul> findRazdelByIdStart(string id)
        {
            List<PanelMul> list = new List<PanelMul>();

            foreach (TabItem ti in tab1.Items)
            {
                PanelMul pm = getMainPanelMulOfTabItem(ti);
                if (pm != null && pm.Id != null)
                {
                    if (pm.Id.StartsWith(id))
                        list.Add(pm);
                }
            }
            return list;
        }

        /// <summary>
        /// Inserts or replaces the reference text, then records its line count and the first key of
        /// its first line in engineLib.mapRefsCount. An empty reference leaves any earlier count
        /// entry in place.
        /// </summary>
        protected void addRefToMapOrUpdate(string refName, string refContent)
        {
            if (mapRefs.ContainsKey(refName))
                mapRefs[refName] = refContent;
            else
                mapRefs.Add(refName, refContent);

            string[] sarr=PanelReference.getLinesFromOneStringRef(refContent);

            if (sarr != null && sarr.Length>0)
            {
                string firstKey=PanelReference.getFirstValue(sarr[0]);
                RefInfo ri = new RefInfo(sarr.Length, firstKey);

                if (engineLib.mapRefsCount.ContainsKey(refName))
                    engineLib.mapRefsCount[refName] = ri;
                else
                    engineLib.mapRefsCount.Add(refName, ri);
            }
        }

        protected void addRefToMapAndsetToElemById(string id, string refName, string refContent)
        {
            addRefToMapAndsetToElemById(tab1, id, refName, refContent);
        }
        /// <summary>
        /// Uses Add, so an existing refName throws, and unlike addRefToMapOrUpdate it does not
        /// update mapRefsCount; the element with the id then points at the reference and throws if
        /// missing.
        /// </summary>
        protected void addRefToMapAndsetToElemById(UIElement uiBase, string id, string refName, string refContent)
        {
            mapRefs.Add(refName, refContent);

            setRefToElemById1(uiBase, id, refName);
        }

        /// <summary>
        /// Does nothing when no text box carries the id.
        /// </summary>
        protected void setRefToElemByIdFree(UIElement uiBase, string id, string refName)
        {
            var tr1 = findTextBoxByIdFree(uiBase, id);
            if (tr1 != null)
            {
                tr1.RefText = refName;
            }
        }

        /// <summary>
        /// The lookup throws when the id is missing.
        /// </summary>
        protected void setRefToElemById1(UIElement uiBase, string id, string refName)
        {
            ITagableAttrib tr1 = findAtribById(uiBase, id);
            tr1.RefText = refName;
        }

        /// <summary>
        /// Like setMaxLenToAtribFree, it quietly does nothing when no text box carries the id.
        /// </summary>
        protected void setMaxLenToAtrib(UIElement uiBAse, string id, int max)
        {
            TextBox1 tr1 = findTextBoxByIdFree(uiBAse, id);
            if (tr1 != null)
                tr1.MaxLength = max;
        }
        protected void setMaxLenToAtribFree(UIElement uiBAse, string id, int max)
        {
            TextBox1 tr1 = findTextBoxByIdFree(uiBAse, id);
            if (tr1 != null)
                tr1.MaxLength = max;
        }

        /// <summary>
        /// Returns the first Panel ancestor of the first attribute with the id, or null when the
        /// ancestor found is not a Panel.
        /// </summary>
        protected Panel getNearestPanel(String id) {
            ITagableAttrib a1 = findFirstElementById<ITagableAttrib>(id);
            FrameworkElement fe = CommonHelper.getFirstParentByType(a1 as FrameworkElement, typeof(Panel));
            Panel p = fe as Panel;
            return p;
        }

        public virtual void afterRefSelected(string[] sarr, Button btn)
        {
        }

        /// <summary>
        /// Reports only when exactly one of the two boxes is empty, and puts the error on the empty
        /// box, naming the filled one.
        /// </summary>
        protected void addErrorBothMustBe(List<ErrorItem> list, TextBox1 t1, TextBox1 t2)
        {
            if (t1.IsEmpty && t2.IsEmpty) return;
            if (!t1.IsEmpty && !t2.IsEmpty) return;
            if (t1.IsEmpty)
                addError(list, t1, "должно быть заполнено, если заполнено", t2);
            else
                addError(list, t2, "должно быть заполнено, если заполнено", t1);
        }

        protected void addError(List<ErrorItem> list, UIElement ui, params object[] arr)
        {
            ErrorItem ei = ErrorItem.create(ui, arr);
            list.Add(ei);
        }

        public virtual object getHelpForTab(int i, TabItem ti)
        {
            return null;
        }
        /// <summary>
        /// позволяет вторгнуться в процесс перед входом в ссылку
        /// </summary>
        /// <param name="tbTarget"></param>
        public virtual string beforeRefPressed(TextBox1 tbTarget)
        {
            return null;
        }

        /// <summary>
        /// Splits on CR and LF separately and drops empty pieces, so text with blank lines or mixed
        /// line ends is rejoined with CRLF and no empty lines.
        /// </summary>
        protected string getRefStringFromFreeStrings(string s)
        {
            string[] sarr = s.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string st = string.Join("\r\n", sarr);
            return st;
        }

        /// <summary>
        /// Only pages whose main element is a PanelMul reach act.
        /// </summary>
        protected void processRazdels(Action<PanelMul> act)
        {
            foreach (TabItem ti in tab1.Items)
            {
                FrameworkElement fe = getMainElementOfTabItem(ti);
                PanelMul pm = fe as PanelMul;
                if (pm != null)
                {
                    act(pm);
                }
            }
        }


        /// <summary>
        /// Every page reaches act, including ones whose main element is not a PanelMul, or null
        /// when child 1 is not a FrameworkElement.
        /// </summary>
        public void processRazdelsAll(Action<FrameworkElement> act)
        {
            foreach (TabItem ti in tab1.Items)
            {
                FrameworkElement fe = getMainElementOfTabItem(ti);
                act(fe);
            }
        }

        /// <summary>
        /// Main page panels with this exact id, in tab order; deleteRazdel and getCountered count
        /// pages with it.
        /// </summary>
        protected PanelMul[] getRazdelsById(string id)
        {
            List<PanelMul> list = new List<PanelMul>();

            processRazdels(p =>
            {
                if (p.Id != null && p.Id == id)
                {
                    list.Add(p);
                }
            }
           );

            return list.ToArray();

        }

        public virtual bool getValuesFromReference(string s0, out string s1, out string s2)
        {
            return PanelReference.getValuesOfOneRefString(s0, out s1, out s2);
        }

        public virtual FrameworkElement getTextBox(WpfFormsEditor.classes.AttribFakeGeneric fake) {
            return new TextBox1();
        }

        /// <summary>
        /// полный путь к сформированному документу
        /// </summary>
        /// <param name="full"></param>
        public virtual void afterUpload(string full)
        {
            
        }

        public virtual void panelClick(PanelMul obj, PanelNabivalka pan)
        {
        }

        public virtual void OnPanelExcluding(PanelMul p)
        {
            
        }

        public virtual bool isButtonCanResetText(TextBox1 tbTarget)
        {
            return true;
        }

        /// <summary>
        /// Only element children are used; each is matched to a nested panel by tag name, and
        /// children with no matching panel are skipped.
        /// </summary>
        protected void xmlLoadPanelWithSubPanels(PanelMul panelBase, XmlNode nBase, Action<XmlNode, PanelMul> act)
        {
            if (nBase == null || panelBase == null) return;

            foreach (XmlNode child in nBase.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    PanelMul nested = panelBase.findPanelByTagName(child.Name);
                    if (nested != null)
                    {
                        act(child, nested);
                    }
                }
            }
        }

        protected string[] filterByRequisit(string[] sarr1, params string[] saaa)
        {
            return filterByRequisit1(sarr1, true, saaa);
        }

        /// <summary>
        /// include keeps the listed keys, otherwise it keeps the rest, each as key-value. With map
        /// {A: x, B: y} and saaa [A], include gives A-x and exclude gives B-y.
        /// </summary>
        protected string[] filterByRequisit1(string[] sarr1, bool include, params string[] saaa)
        {
            var map1 = PanelReference.getMapFromRefArray(sarr1);

            List<string> list = new List<string>(saaa);

            List<string> lst2 = new List<string>();

            foreach (KeyValuePair<string, string> kvp in map1)
            {
                bool contains = list.Contains(kvp.Key);

                if (contains && include)
                    lst2.Add(kvp.Key + "-" + kvp.Value);
                else if (!contains && !include)
                    lst2.Add(kvp.Key + "-" + kvp.Value);
            }
            return lst2.ToArray();
        }

        public bool IsEditor { get; set; }

        public virtual string processValueAfterRef(TextBox1 tb, string fin)
        {
            return fin;
        }
        /// <summary>
        /// NaN gives an empty string; otherwise ToLongString formats the number and commas are
        /// replaced by dots.
        /// </summary>
        protected string getStringFromDouble(double d)
        {
            if (double.IsNaN(d))
                return "";

            string s = d.ToLongString();
            s = s.Replace(",", ".");
            return s;
        }

        /// <summary>
        /// Blank or unparsable texts count as zero through getDoubleOrZero.
        /// </summary>
        protected double getSum(List<ITagableAttrib> list)
        {
            double sum = 0;
            foreach (ITagableAttrib a in list)
            {
                double d = getDoubleOrZero(a.getText());
                sum += d;
            }
            return sum;
        }

        public virtual bool isPanelCanBeClone(PanelMul p)
        {
            return p.IsClonable;
        }

        public virtual bool isPanelCanBeDeletedWhenSingle(PanelMul sel)
        {
            return true;
        }

        /// <summary>
        /// для специфических абонентов есть специфические формы
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public virtual bool IsGoodAbonentType(Abonent a)
        {
            return true;
        }

        /// <summary>
        /// for property refName only
        /// </summary>
        /// <param name="refName"></param>
        /// <returns></returns>
        public string getExplanation(string refName)
        {
            if (mapExpla.ContainsKey(refName))
                return mapExpla[refName];
            return null;
        }

        protected void excludeAnotherAtSameParent(PanelMul p, PanelMul p2)
        {
        }

        public virtual bool isAllGoodBeforeImport(XmlDocument doc)
        {
            return true;
        }

        /// <summary>
        /// Walks up from obj. When the current element has a Ref matching a registered NameRef, the
        /// walk jumps to that panel instead of the visual parent. Every non-PassHalf PanelMul
        /// reached is collected, and the starting object itself is never added.
        /// </summary>
        private List<PanelMul> getParentalsChain(Dictionary<string, PanelMul> map, DependencyObject obj)
        {
            List<PanelMul> list = new List<PanelMul>();
            while (obj != null)
            {
                if (obj is IElement)
                {
                    string refName = (obj as IElement).Ref;
                    if (!string.IsNullOrWhiteSpace(refName) && map.ContainsKey(refName))
                        obj = map[refName];
                    else
                        obj = CommonHelper.GetParent(obj);
                }
                else
                    obj = CommonHelper.GetParent(obj);

                if (obj == null)
                    break;

                if (obj is PanelMul && !(obj as PanelMul).PassHalf)
                    list.Add(obj as PanelMul);
            }
            return list;
        }

        /// <summary>
        /// Two passes. First every panel's AutoActive is reset, and panels with a NameRef that are
        /// not Pass or Excluded and have no Excluded ancestor are registered; a repeated NameRef
        /// throws with its tab index. Then on each non-excluded page every editable element gets
        /// its parent chain, and a non-empty element marks the whole chain AutoActive, so an
        /// optional panel whose fields are all empty stays inactive and is not written.
        /// </summary>
        public void runThruPanels()
        {
            var map = new Dictionary<string, PanelMul>();

            Action<PanelMul> actPm = p =>
                {
                    p.AutoActive = false;

                    if (string.IsNullOrWhiteSpace(p.NameRef)) return;
                    if (p.Pass || p.Excluded) return;

                    var a = CommonHelper.getAncestors(p);
                    foreach (var o in a)
                    {
                        if (o is PanelMul && (o as PanelMul).Excluded) return;
                    }
                    if (map.ContainsKey(p.NameRef))
                    {
                        int tInd = getTabitemIndexByPanel(p);
                        throw new Exception(string.Format(
                            "NameRef встретился второй раз: {0}, tabIndex:{1}, Id:{2}",
                            p.NameRef,
                            tInd,
                            p.Id
                            ));
                    }
                    map.Add(p.NameRef, p);
                };

            Action<FrameworkElement> fe1p = (fe1) =>
            {
                if (fe1 is PanelMul && (fe1 as PanelMul).Excluded) return;

                List<IEditableAtrib> list = new List<IEditableAtrib>();

                processAll<IEditableAtrib>(fe1, a =>
                    {
                        list.Add(a);
                    }
                    );

                for(int i = 0; i < list.Count; i++)
                {
                    var pa1 = list[i];
                    var list2 = getParentalsChain(map, pa1 as DependencyObject);
                    pa1.setParentsList(list2);

                    // Empty elements and elements with AC on that cannot use AC keep their chain
                    // as it is, so they do not activate any parent panel.
                    if (pa1.IsEmpty || (pa1.AC && !pa1.CanAC)) continue;

                    for(int q=0;q<list2.Count;q++)
                    {
                        var pp = list2[q];
                        if (pp != null)
                        {
                            pp.AutoActive = true;
                        }
                    }
                }
            };
            
            processPanels(tab1, p =>
            {
                actPm(p);
            });
            processRazdelsAll(fe => fe1p(fe));
        }

        /// <summary>
        /// Value type, so getPodpisantData returns a copy; doc and org hold the representative's
        /// document and organisation or stay empty for the signer type 1.
        /// </summary>
        protected struct PODPISANT
        {
            public string f { get; set; }
            public string i { get; set; }
            public string o { get; set; }
            public string doc { get; set; }
            public string org { get; set; }

            public void setFio(string s1, string s2, string s3)
            {
                f = s1;
                i = s2;
                o = s3;
            }
        }
    }

}
