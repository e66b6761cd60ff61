/*
 * Implements a WPF text box for form cells whose value is checked against XSD-style facets decoded
 * from an encoded restriction string. Assigning restr splits that string into XmlSchemaFacet
 * objects and a base-type name; getCheck and check pass them to XsdNodeInfo.checkViaFacets. The
 * key-up and text-change handlers, wired by setKeyUp, re-run that check and mark errors in red
 * with a tooltip. The AC flag makes the box read-only and grey; when CanAC is set, a context menu
 * toggles AC and re-runs calculation in enclosing PanelNabivalka panels, reverting the toggle if
 * the calculation fails. Static helpers build restriction strings, either through a
 * PanelCreateRestrict or from facet lists, for fields such as KPP, INN, OGRN, SNILS, OKPO, OKVED,
 * OKFS and OKATO, and apply them to text boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;
using System.Windows.Controls;
using System.Xml;
using System.Windows;

using System.Windows.Media;

using System.Windows.Documents;
using System.Xml.Schema;
using WpfFormsLib.forms;
using WpfFormsLib.classes.nabivalka;
using System.Windows.Input;
using CommonWpfLib.utils;
using CommonLib.XSD;
using CommonWpfLib.XSD;
using CommonWpfLib.utils.check;

namespace WpfFormsLib.classes
{
    public class TextBox1 : TextBox, nabivalka.IEditableAtrib, ITagableAttrib, IElement, ICheckAttrib
    {
        /// <summary>
        /// Name under which procFacetString reports an entry with a negative index; getListFacets1
        /// keeps that entry's value as the base type instead of creating a facet object for it.
        /// </summary>
        public const string BASE_TYPE = "baseType";//этот атрибут Фасеток отличается от фасеток тем что он входит всегда

        #region "переменные"
        List<PanelMul> listParents = null;

        /// <summary>
        /// Stays null until a non-blank restr has been decoded, so readers such as getFractionFacet
        /// must check for null.
        /// </summary>
        List<XmlSchemaFacet> listFacets = null;//list restrix
        String restrBaseType = null;
        String restr1;
        /// <summary>
        /// These two constants are header prefixes for the auto-calculation menu item; cont_Opened
        /// works out the current state by searching the headers for OTKLU.
        /// </summary>
        string OTKLU = "Отключить";
        string VKLU = "Включить";
        bool ac;
        System.Windows.Media.Brush brushReadonlyGray = PanelMul.getLightGrey();
        /// <summary>
        /// Holds the foreground captured in the constructor, before any error colouring has been
        /// applied.
        /// </summary>
        System.Windows.Media.Brush foreNorm;
        #endregion
        #region "информационные переменные, отражающие протокол загрузки"
        /// <summary>
        /// Returns the message from XsdNodeInfo.checkViaFacets for the current Text; enlightControl
        /// treats a null result as no error, so a null here clears the red marking.
        /// </summary>
        public string getCheck(bool req)
        {
            return XsdNodeInfo.checkViaFacets(Text, listFacets, req,restrBaseType, regExpInfo);
        }
        /// <summary>
        /// Returns the first fraction-digits facet in list order, or null when no facets are
        /// decoded or none is of that type.
        /// </summary>
        public XmlSchemaFractionDigitsFacet getFractionFacet()
        {
            if (listFacets == null || listFacets.Count == 0) return null;
            foreach (var item in listFacets)
            {
                if (item is XmlSchemaFractionDigitsFacet)
                    return item as XmlSchemaFractionDigitsFacet;
            }
            return null;
        }
        public List<XmlSchemaFacet> getListFacets() { return listFacets; }
        public static string[] getBreakedEncodedRestricts(string restr1)
        {
            string[] arr = restr1.Split(engineLib.CHAR_RESTR_DIVIDER);
            return arr;
        }
        /// <summary>
        /// Decodes the restriction string into pairs of facet-type name and value, and hands each
        /// pair to act in order; the method itself keeps no state.
        /// </summary>
        public static void procFacetString(string restr1,
            Action<string,string> act
            )
        {
            #region "Генерируем список  типов и присваиваем переменным: listFacets, restrBaseType"
            // A string without the equal divider is treated as carrying no restrictions, so act is
            // never called and callers end up with an empty facet list.
            if (!restr1.Contains(engineLib.CHAR_EQUAL_DIVIDER))
                return;
            String[] arr = getBreakedEncodedRestricts(restr1);
            foreach (String s in arr)
            {
                String[] arr2 = s.Split(engineLib.CHAR_EQUAL_DIVIDER);
                // The part before the divider must be an integer, otherwise int.Parse throws; the
                // part after it is passed on as the raw facet value.
                Int32 tp = int.Parse(arr2[0]);
                String valueRestriction = arr2[1];
                String typeName;
                // A non-negative index selects the facet name from engineLib.listRestr, so index 3
                // gives engineLib.listRestr[3]; any negative index, such as -1, marks the
                // base-type entry.
                if (tp >= 0)
                {
                    typeName = engineLib.listRestr[tp];
                }
                else typeName = TextBox1.BASE_TYPE;

                act(typeName, valueRestriction);
            }
             #endregion
        }
        public static List<XmlSchemaFacet> getListFacets1(
            System.Windows.Controls.TextBox tbb,
            String restr, out String restrBaseType1)
        {
            // Builds one facet object per decoded entry and returns the base type through the out
            // parameter. An empty or divider-less string yields an empty list and an empty base
            // type.
            List<XmlSchemaFacet> listFacets1 = new List<XmlSchemaFacet>();
            string baseType = "";
            //метод обязательно запускать после установки свйоства restr у экз-ра TextBox1
            procFacetString(restr, (string fac, string val) =>
            {
                if (fac == BASE_TYPE)
                {
                    baseType = val;
                }
                else
                {
                    // The facet name is first resolved as a class in System.Xml.Schema in the
                    // System.Xml assembly; a name not found there is looked up with
                    // engineLib.getTypeOfCustomFacet.
                    var fullName = string.Format(
                    "System.Xml.Schema.{0}, System.Xml, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"
                        ,fac);
                    Type type = Type.GetType(fullName);
                    if (type == null)
                    {
                        //пробуем получить в текущей сборке
                        type = engineLib.getTypeOfCustomFacet(fac);
                        // A name that neither lookup resolves aborts the whole decode with an
                        // exception, so no partial list is returned.
                        if (type == null) throw new Exception("Не удалось создать тип по полному имени:\r\n" + fullName);
                    }

                    // The facet type needs a parameterless constructor; the decoded string is
                    // stored unparsed in Value.
                    var obj = (XmlSchemaFacet)System.Activator.CreateInstance(type);
                    obj.Value = val;
                    listFacets1.Add(obj);

                }
            }//kz
           );
            // baseType is set inside the lambda while procFacetString runs, so it holds the last
            // base-type entry once decoding is complete.
            restrBaseType1 = baseType;
            // The decoded facets are applied to the target box here, as a side effect of building
            // the list.
            XsdNodeInfoWpf.setStartRestrictsToTextBox(tbb, listFacets1);
            return listFacets1;
        }//f
        public void decodeRestrictions()
        {
            // A blank restr returns early and leaves the previous listFacets and restrBaseType in
            // place rather than clearing them.
            if (string.IsNullOrWhiteSpace(restr)) return; 
                listFacets=getListFacets1(this, restr, out restrBaseType);
        }
        /// <summary>
        /// Each assignment re-decodes immediately, so listFacets and restrBaseType always follow
        /// the last non-blank value assigned.
        /// </summary>
        public string restr
        {
            get { return restr1; }
            set
            {
                restr1 = value;
                decodeRestrictions();
            }
        }
        #endregion

        public const string DESCR_KPP = "КПП должен состоять из 9 знаков с цифрами от 0 до 9 на всех разрядах, кроме 5 и 6, где могут быть также латинские буквы от A до F";
        /// <summary>
        /// IsInnerText starts false, and the current Foreground is saved as the normal text colour.
        /// </summary>
        public TextBox1()
            : base()
        {
            IsInnerText = false;
            foreNorm = Foreground;
            this.SnapsToDevicePixels = true;
        }
        public void setParentsList(List<PanelMul> list1)
        {
            listParents = list1;
        }
        public List<PanelMul> getParentsList()
        {
            return listParents;
        }
        /// <summary>
        /// A formula that starts with "//" is registered but counts as no formula, so "//a+b" gives
        /// false while "a+b" gives true.
        /// </summary>
        public bool IsHasFormula
        {
            get
            {
                var b = !string.IsNullOrWhiteSpace(Formula) &&
                    !Formula.StartsWith("//");//регистрация неоперабельной формулы
                return b;
            }
        }
        bool calced;
        public bool Calced { get => calced; set => calced = value; }
        public void clearValue()
        {
            setText("");
        }
        public string Formula { get; set; }
        public string CalcMember { get; set; }
        public bool IsCalcMember { get { return !string.IsNullOrWhiteSpace(CalcMember); } }
        //Имя узла строки шаблона Росстата. Например, >r1101<, или >r9050__0168<
        public string RowNodeName { get; set; } 
        bool isDup1;
        public bool IsDup { get { 
                return isDup1;
        }
            set => isDup1 = value; }
        public string Descr { get; set; }
        public bool DescrExists { get { return !string.IsNullOrWhiteSpace(Descr); } }

        public bool FullCell { get; set; }
        public string LblName { get; set; }
        public override string ToString()
        {
            return
                string.Format(
                "{0}, Text: {1}, TagName: {2}, Id: {3}",
                GetType().Name,Text,TagName,Id
                );
        }

        public string RestrBaseType { get => restrBaseType; set => restrBaseType = value; }

        public bool Invisible { get; set; }
        /// <summary>
        /// Whitespace-only text counts as empty, just as null or "" does.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                bool b = string.IsNullOrWhiteSpace(Text);
                return b;
            }
        }
        public bool IsNonEmpty { get { return !IsEmpty; } }
        /// <summary>
        /// Uses int.TryParse, so "12" and "-5" are true, while "1.5", an empty string and values
        /// outside the Int32 range are false.
        /// </summary>
        public bool IsInteger
        {
            get
            {
                int tmp;
                var b = int.TryParse(Text, out tmp);
                return b;
            }
        }
        /// <summary>
        /// Description handed to checkViaFacets together with the facets; setSimpleRestriction
        /// fills it with a field-specific message.
        /// </summary>
        public string regExpInfo { get; set; }
        public string check() {
            return getCheck(Required);
        }
        public string Ref { get; set; }
        public string RefErrTxt { get; set; }
        public string RefErrDescr { get; set; }
        public string Id1 { get; set; }
        public string RefErrKod { get; set; }
        /// <summary>
        /// значение реф-кнопки плюс, в случае формата СПАРК - индекс заполняемой таблицы - значение столбца Файл. Например, для значения 6341, смотрим столбец Файл и получаем "spark_most"
        /// </summary>
        public string RefText { get; set; }
        /// <summary>
        /// Virtual write path used by clearValue, setTextIfAC and setFirstRefValue1, so subclasses
        /// can intercept every programmatic value change.
        /// </summary>
        public virtual void setText(string s) { Text = s; }
        public string ValueDefault { get; set; }
        /// <summary>
        /// Ignored unless AC is on; s must be non-null, because ToString is called on it.
        /// </summary>
        public void setCustomValue(object s)
        {
            if (AC)
                Text = s.ToString();
        }
        /// <summary>
        /// Validation runs on typing only after this call; the TextChanged handler routes to the
        /// same key-up logic.
        /// </summary>
        public void setKeyUp()
        {
            this.KeyUp += TextBox1_KeyUp;
            this.TextChanged += TextBox1_TextChanged;
        }
        /// <summary>
        /// KeyEventArgs is passed as null; TextBox1_KeyUp never reads its args, so this is
        /// harmless.
        /// </summary>
        private void TextBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox1_KeyUp(sender, null);
        }
        /// <summary>
        /// Setting AC restyles the box and also rebuilds the context menu, which happens only when
        /// CanAC is already true. CanAC must therefore be set before AC for the menu to appear.
        /// </summary>
        public bool AC { get => ac;
            set {
                ac = value;
                setAC();
                createContextMenu();
            }
        }
        /// <summary>
        /// Auto-calculated values are shown grey and read-only; turning AC off restores a white,
        /// editable box.
        /// </summary>
        public void setAC() {
            if (ac)
            {
                Background = brushReadonlyGray;
                this.IsReadOnly = true;
            }
            else
            {
                Background = System.Windows.Media.Brushes.White;
                this.IsReadOnly = false;
            }
        }
        /// <summary>
        /// The header is OTKLU or VKLU depending on the current AC state, followed by the same
        /// suffix.
        /// </summary>
        private void setHeader(MenuItem m)
        {
            string header = AC ? OTKLU : VKLU;
            m.Header =header+ " авторасчет";
        }
        /// <summary>
        /// setOnAutocalcChangeEvent replaces the whole delegate rather than adding to it; the menu
        /// handler invokes it after every toggle.
        /// </summary>
        Action<TextBox1> aar=null;
        public void setOnAutocalcChangeEvent(Action<TextBox1> a) {
            aar = a;
        }
        private event Action<TextBox1> OnAutoChange
        {
            add
            {
                aar += value;
            }

            remove
            {
                aar -= value;
            }
        }
        /// <summary>
        /// Builds a menu with the auto-calculation toggle followed by Cut, Copy and Paste, and
        /// replaces any existing ContextMenu. When CanAC is false the existing menu is left
        /// untouched.
        /// </summary>
        public void createContextMenu()
        {
            if (CanAC)
            {
                //creates the context menu
                ContextMenu cont = new ContextMenu();
                cont.Opened += cont_Opened;


                //creates the "copy" menu item
                MenuItem copyItem = new MenuItem();
                setHeader(copyItem);

                // A click does nothing while Blocked. Otherwise it flips AC, notifies aar, clears
                // the error colouring and, when AC is now on, runs calculation in the enclosing
                // panels.
                copyItem.Click += (s, e) =>
                {
                    if (Blocked) return;
                    MenuItem m = s as MenuItem;
                    // The AC setter already assigns a freshly built ContextMenu with a matching
                    // header; m is still the item of the menu that was clicked.
                    AC = !AC;
                    if (aar != null) aar(this);

                    setHeader(m);
                    freeCheck(this);
                    if (AC)
                    {
                        // The text is saved before calculation so it can be put back if the
                        // calculation fails.
                        string val = this.Text;
                        bool goodCalc=true;
                        CommonHelper.processParents(this,(ob)=>{
                            if(ob is PanelNabivalka) { 

                                var vp = (ob as PanelNabivalka).getProc();
                                (ob as PanelNabivalka).setMody(true);
                                var list = (ob as PanelNabivalka).runCalc();
                                // Only a non-null, empty result counts as success; every
                                // PanelNabivalka ancestor overwrites goodCalc, so the last one
                                // visited decides. With no such ancestor, goodCalc stays true.
                                goodCalc = list!=null && list.Count==0;
                            }
                        });
                        
                        // A failed calculation turns AC back off, which also rebuilds the menu,
                        // and restores the saved text.
                        if (!goodCalc)
                        {
                            AC = false;
                            Text = val;
                        }
                    }
                };
                cont.Items.Add(copyItem);

                //creates the "Cut" menu item
                MenuItem cutItem = new MenuItem();
                cutItem.Command = ApplicationCommands.Cut;
                cont.Items.Add(cutItem);

                //creates the "Copy" menu item
                MenuItem copyItem1 = new MenuItem();
                copyItem1.Command = ApplicationCommands.Copy;
                cont.Items.Add(copyItem1);

                //creates the "Paste" menu item
                MenuItem pasteItem = new MenuItem();
                pasteItem.Command = ApplicationCommands.Paste;
                cont.Items.Add(pasteItem);

                this.ContextMenu = cont;
                
            }
            
        }//fef
        /// <summary>
        /// When the toggle header contains OTKLU (AC is on), the Cut, Copy and Paste items, whose
        /// headers contain neither constant, are collapsed; otherwise they are shown.
        /// </summary>
        void cont_Opened(object sender, RoutedEventArgs e)
        {
            var cont = sender as ContextMenu;
            Visibility vis = Visibility.Visible;
            processContItems(cont, (m,s) =>
            {
                if (s.Contains(OTKLU))
                    vis = Visibility.Collapsed;
            });
            processContItems(cont,(m, s) => {
                    if (!s.Contains(OTKLU) && !s.Contains(VKLU))
                {
                    m.Visibility = vis;
                }
            });


        }
        /// <summary>
        /// Each item must be a MenuItem with a string header, which holds for every item
        /// createContextMenu adds.
        /// </summary>
        void processContItems(ContextMenu c, Action<MenuItem,string> act)
        {
            for (int i = 0; i < c.Items.Count; i++)
            {
                var item = c.Items[i] as MenuItem;
                string s = item.Header as string;
                act(item, s);
            }
        }
        public bool CanAC { get => canAC; set => canAC = value; }
        public string StyleName { get => styleName; set => styleName = value; }

        /// <summary>
        /// Highlighting paints the box pink; un-highlighting restores grey for AC or blocked boxes
        /// and the window brush for the rest.
        /// </summary>
        public void light(bool isHighLight)
        {
            if (isHighLight)
            { 
                Background = engineLib.brushPink;
            }
            else
            {
                if (AC||Blocked) {
                    Background = brushReadonlyGray;
                }
                else
                    Background = engineLib.brushWindow;
            }
        }
        /// <summary>
        /// Runs the control's own check and colours it by the result; aa must also be a Control for
        /// the colouring to apply.
        /// </summary>
        public static void enlightError(ITagableAttrib aa)
        {
            string s = aa.check();
            Control tb = aa as Control;
            enlightControl(tb,s);
        }
        public static void freeCheck(Control c)
        {
            enlightControl(c, null);
        }
        /// <summary>
        /// A non-null message turns the text red and shows the message in a ToolTip2; null resets
        /// the foreground to black and removes the tooltip.
        /// </summary>
        public static void enlightControl(Control c, string s)
        {
            if (s != null)
            {
                c.Foreground = System.Windows.Media.Brushes.Red;
                c.ToolTip = new WpfFormsLib.classes.nabivalka.ToolTip2() { Content = s };
            }
            else
            {
                c.Foreground = System.Windows.Media.Brushes.Black;
                c.ToolTip=null;
            }
        }

        

        /// <summary>
        /// Blocked boxes skip validation; otherwise any pink highlight is cleared before the check
        /// is re-run.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (Blocked)
            {
                return;
            }

            light(false);
            enlightError(this);
        }

        Func<string, string> aas;
        public event Func<string, string> actCheck
        {
            add
            {
                aas += value;
            }

            remove
            {
                aas -= value;
            }
        }
        public string pattern { get; set; }
        public bool Pass { get; set; }
        public bool Required { get; set; }
        public string Id { get; set; }
        public virtual string getText()
        {
            return Text;
        }

        bool isInnerText;
        string tagName;
        public bool IsInnerText { get => isInnerText; set => isInnerText = value; }
        public string TagName { get => tagName; set => tagName = value; }

        /// <summary>
        /// Matches the exact runtime type only, so a subclass of Border or TabControl in the chain
        /// is not found.
        /// </summary>
        private FrameworkElement getFirst(List<object> a, Type t)
        {
            foreach (object o in a)
                if (o.GetType() == t)
                {
                    return o as FrameworkElement;
                }
            return null;
        }

        /// <summary>
        /// Locates this box's cell (the tab index, the Rosstat row code and the column name) and
        /// asks proc to reset the values that depend on that position.
        /// </summary>
        public void DependsReset(generic_rosstat proc)
        {
            List<object> porrog = CommonHelper.getParentalsChain(this, true);
            int n0 = -1;
            int n1 = -1;
            int n2 = -1;
            Border bo = getFirst(porrog, typeof(Border)) as Border;
            // The row and column come from the nearest Border ancestor; the column is reduced by
            // one before it indexes ListCells.
            n0 = Grid.GetRow(bo);
            n1 = Grid.GetColumn(bo) - 1;

            TabControl tabp = getFirst(porrog, typeof(TabControl)) as TabControl;
            n2 = tabp.SelectedIndex;

            var pm = getFirst(porrog, typeof(PanelMul)) as PanelMul;
            var g = pm.Child as Grid;
            var li = generic_rosstat.getRosstatRows1(g, true);
            var rr=li[n0];
            var code = rr.getRowCode();
            var nam = rr.ListCells[n1].ColName;
            // For example, tab 1, row code X and column name Y give the suffix "1,X,Y".
            string suffix = string.Format("{0},{1},{2}", n2, code, nam);
            // For rows with buttons, the subscriptions are dropped while each Grid-type cell in
            // the row is reset, then restored; other rows reset all text by the suffix in one
            // call.
            if(rr.HasButtons)
            {
                proc.clearSubscribes();
                for (int i = 0; i < rr.ListCells.Count; i++)
                {
                    var c = rr.ListCells[i];
                    if(c.type==typeof(Grid))
                    {
                        proc.resetOneTextBoxIfNeeded(c.elem as TextBox1, suffix);
                    }
                }
                proc.setSubscribes();
            }
            else
            {
                proc.resetAllTextByCoords(suffix);
            }
        }

        bool blocked;
        bool canAC;
        private string styleName;
        private string vldInfo;

        public bool Blocked { get => blocked; set => blocked = value; }

        /// <summary>
        /// Returns a button only when the parent Grid holds exactly two children and the second is
        /// a Button that engineLib.isRefButton accepts; otherwise it returns null.
        /// </summary>
        public System.Windows.Controls.Button getRefButt() {
            Grid gg = CommonHelper.getFirstParentByType(this, typeof(Grid)) as Grid;
            if (gg.Children.Count == 2 && gg.Children[1] is Button )
            {
                Button b = gg.Children[1] as Button;
                if (engineLib.isRefButton(b))
                    return b;
            }
            return null;
        }
        
        /// <summary>
        /// Fills a restriction panel with a base type, a maximum length and one pattern, then
        /// returns the panel's encoded result; a new panel is created when p is null.
        /// </summary>
        public static string getRestrFull(PanelCreateRestrict p, XsdBaseTypes tp, string pattern, int max)
        {

            if (p == null)
                p = new PanelCreateRestrict();
            p.clearFields();
            p.setBase(tp);
            p.setMaxLength(max + "");
            pattern = pattern.Trim();
            // The pattern is trimmed and anchored, so "[0-9]{2}" becomes "^[0-9]{2}$" while an
            // already anchored pattern is left unchanged.
            if (!pattern.StartsWith("^"))
                pattern = "^" + pattern;
            if (!pattern.EndsWith("$"))
                pattern = pattern + "$";
            p.addTExtBoxWithPattern(pattern);
            p.refreshRes();

            var res = p.getRes();
            return res;
        }
        public static void setREstr(System.Windows.Controls.TextBox t, PanelCreateRestrict p, XsdBaseTypes tp, string pattern, int max,string descr)
        {
            string res = getRestrFull(p,tp, pattern, max);
            setRestrFromString(t, res, descr);
        }
        /// <summary>
        /// Decodes restrFull and applies the facets, base type and description through
        /// setRestricts.
        /// </summary>
        public static void setRestrFromString(System.Windows.Controls.TextBox t,string restrFull, string descr)
        {
            var newt = t as TextBoxCheckGeneric;
            // Only TextBoxCheckGeneric targets are handled; any other box is left untouched and
            // nothing is decoded.
            if (newt == null)
                return;
            string restrBaseType121;

            var listFacets = getListFacets1(t, restrFull, out restrBaseType121);
            newt.setRestricts(listFacets, restrBaseType121, descr);
        }

        public static void setRestrKPP(System.Windows.Controls.TextBox t, PanelCreateRestrict p)
        {
            // KPP uses a String base, a maximum length of 9 and the DESCR_KPP message.
            setREstr(t, p, XsdBaseTypes.String, "([0-9]{1}[1-9]{1}|[1-9]{1}[0-9]{1})([0-9]{2})([0-9A-F]{2})([0-9]{3})", 9,DESCR_KPP);
        }
        public static void setRestrOgrn(System.Windows.Controls.TextBox tbKpp, PanelCreateRestrict panRestr)
        {
            ogrnCommon(tbKpp, panRestr, 13);
        }
        /// <summary>
        /// INN uses the custom XmlSchemaFacetInn facet with value "1" and a maximum length of 12;
        /// unlike setRestrCommon, panRestr must not be null here.
        /// </summary>
        public static void setRestrInn(System.Windows.Controls.TextBox textBox, PanelCreateRestrict panRestr)
        {
            var type = typeof(XmlSchemaFacetInn).Name;

            panRestr.clearFields();
            panRestr.setMaxLength("12");
            panRestr.refreshRes(type, "1");

            var restrFull = panRestr.getRes();
            setRestrFromString(textBox, restrFull, null);
        }
        public static void setRestrSnils(System.Windows.Controls.TextBox textBox, PanelCreateRestrict panRestr)
        {
            var type = typeof(XmlSchemaFacetSnils).Name;

            panRestr.clearFields();
            panRestr.setMaxLength("14");
            panRestr.refreshRes(type, "1");

            var restrFull = panRestr.getRes();
            setRestrFromString(textBox, restrFull, null);
        }

        /// <summary>
        /// Shared path for single custom facets: a null panel is replaced by a new one, the facet
        /// is registered under its type name with value "1", and the result is applied to the box.
        /// </summary>
        public static void setRestrCommon(System.Windows.Controls.TextBox textBox, PanelCreateRestrict panRestr, Type tt, int maxLen)
        {
            if (panRestr == null)
                panRestr = new PanelCreateRestrict();
            var type = tt.Name;

            panRestr.clearFields();
            panRestr.setMaxLength(maxLen+"");
            panRestr.refreshRes(type, "1");

            var restrFull = panRestr.getRes();
            setRestrFromString(textBox, restrFull, null);
        }
        public static void setRestrOkved(TextBox1 t,  PanelCreateRestrict panRestr)
        {
            setREstr(t, panRestr, XsdBaseTypes.String, "[0-9]{2}", 2, "Код ОКВЭД должен содержать только цифры и точки, от 2 до 8 знаков, в формате xx.xx.xx");
        }
        public static void setRestrOkpo(System.Windows.Controls.TextBox textBox, PanelCreateRestrict panRestr)
        {
            setRestrCommon(textBox, panRestr, typeof(XmlSchemaFacetOkpo),14);
        }
        public static void setRestrOgrnIp(System.Windows.Controls.TextBox tbKpp, PanelCreateRestrict p)
        {
            ogrnCommon(tbKpp, p, 15);
        }

        /// <summary>
        /// OGRN and OGRN-IP share the XmlSchemaFacetOgrn facet and differ only in maximum length
        /// (13 or 15); panRestr must not be null.
        /// </summary>
        private static void ogrnCommon(System.Windows.Controls.TextBox tbKpp, PanelCreateRestrict panRestr, int digs)
        {
            var type = typeof(XmlSchemaFacetOgrn).Name;

            panRestr.clearFields();
            panRestr.setMaxLength(digs+"");
            panRestr.refreshRes(type, "1");

            var restrFull = panRestr.getRes();
            setRestrFromString(tbKpp, restrFull, null);
        }

        /// <summary>
        /// These base-type checks compare case-sensitively, so only "integer" or "decimal" written
        /// exactly that way match.
        /// </summary>
        public bool IsNonEmptyIntegerBase
        {get{
                var b = !string.IsNullOrWhiteSpace(RestrBaseType) && RestrBaseType == "integer";
                return b;
            }}
        public bool IsNonEmptyDEcimalBase
        {
            get
            {
                var b = !string.IsNullOrWhiteSpace(RestrBaseType) && RestrBaseType == "decimal";
                return b;
            }
        }
        public bool IsNonEmptyDecimalOrIntegerBase
        {
            get
            {
                var b = !string.IsNullOrWhiteSpace(RestrBaseType) && (RestrBaseType == "decimal"||RestrBaseType == "integer");
                return b;
            }
        }
        public string VldInfo { get => vldInfo; set => vldInfo = value; }

        /// <summary>
        /// Creates one pattern facet per string, in the order given.
        /// </summary>
        static List<XmlSchemaFacet> getPatternsFacets(string[] sarr)
        {
            var li = new List<XmlSchemaFacet>();
            foreach (var s in sarr)
            {
                li.Add(new XmlSchemaPatternFacet() { Value = s });
            }
            return li;
        }
        /// <summary>
        /// Builds pattern facets for the allowed OKVED shapes plus minimum and maximum lengths of 2
        /// and 8, then applies them with a String base and a description.
        /// </summary>
        public static void setSimpleRestrOkved(TextBox1 t, PanelCreateRestrict panelCreateRestr1 = null)
        {
            var list = new List<XmlSchemaFacet>();
            var li = getPatternsFacets(new string[] { @"[0-9]{2}\.[0-9]{2}\.[0-9]{2}", @"[0-9]{2}", @"[0-9]{2}\.[0-9]{1}", @"[0-9]{2}\.[0-9]{2}", @"[0-9]{2}\.[0-9]{2}\.[0-9]{1}", @"[0-9]{2}\.[0-9]{2}\.[0-9]{2}" });
            list.AddRange(li);
            list.Add(new XmlSchemaMinLengthFacet() { Value="2"});
            list.Add(new XmlSchemaMaxLengthFacet() { Value="8"});
            setSimpleRestriction(t, XsdBaseTypes.String, 
                list
                , "Код ОКВЭД должен содержать только цифры и точки, от 2 до 8 знаков, в формате xx.xx.xx");
        }

        public static void setSimpleRestrOKFS(TextBox1 t, PanelCreateRestrict p = null)
        {
            var list = new List<XmlSchemaFacet>();
            list.Add(new XmlSchemaLengthFacet() { Value = "2"});
            setSimpleRestriction(t, XsdBaseTypes.String, list, "Значение должно соответствовать формату ОКФС");
        }
        public static void setSimpleRestrOKATO(TextBox1 t, PanelCreateRestrict p = null)
        {
            var list = new List<XmlSchemaFacet>();
            list.Add(new XmlSchemaMaxLengthFacet() { Value = "11" });
            list.Add(new XmlSchemaPatternFacet() { Value = @"[0-9]{0,11}" });
            setSimpleRestriction(t, XsdBaseTypes.String, list, "Значение должно соответствовать формату ОКАТО (не более 11 цифр)");
        }
        /// <summary>
        /// INN in this form uses an Integer base with maximum length 12 and the custom INN facet,
        /// and no description.
        /// </summary>
        public static void setSimpleRestrInn(TextBox1 t)
        {
            var list = new List<XmlSchemaFacet>();
            list.Add(new XmlSchemaMaxLengthFacet() { Value = "12" });
            list.Add(new XmlSchemaFacetInn());
            setSimpleRestriction(t, XsdBaseTypes.Integer, list);
        }

        public static void setSimpleRestriction(TextBox1 t, XsdBaseTypes baseType1
            , List<XmlSchemaFacet> list)
        {
            setSimpleRestriction(t, baseType1, list, "");
        }
        /// <summary>
        /// Encodes the facet list and base type with PanelCreateRestrict.getWhole and assigns the
        /// result to restr, which decodes it into this box's facets.
        /// </summary>
        public static void setSimpleRestriction(TextBox1 t,XsdBaseTypes baseType1
            ,List<XmlSchemaFacet> list
            ,string descrForRefExp
            )
        {
            string restrFull = PanelCreateRestrict.getWhole(list, baseType1);
            t.restr = restrFull;
            t.decodeRestrictions();
            // regExpInfo is read only when a check runs, so setting it does not re-validate the
            // current text.
            t.regExpInfo = descrForRefExp;//это сработает только при нажатии кнопки ввода или другом вызове проверки

        }

        public bool setFirstRefValue(bool onlyIfSingle)
        {
            return setFirstRefValue1(onlyIfSingle, false);
        }

        /// <summary>
        /// Takes the first value recorded for RefText in engineLib.mapRefsCount. When onlyIfSingle
        /// is true, it writes only if exactly one value is recorded.
        /// </summary>
        public bool setFirstRefValue1(bool onlyIfSingle, bool passIfNotAC)
        {
            if (string.IsNullOrWhiteSpace(RefText))
                return false;
            if (engineLib.mapRefsCount.ContainsKey(RefText))
            {
                var p = engineLib.mapRefsCount[RefText];
                if (p.Count == 1 || !onlyIfSingle)//если расположен один вариант или мы сняли проверку
                {
                    // With passIfNotAC, the value is written only when AC is on, yet the method
                    // still returns true when AC is off and nothing was written.
                    if (passIfNotAC)
                        setTextIfAC(p.Val1);
                    else
                        setText(p.Val1);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads an attribute named TagName plus "_AC_" (for TagName "r1101", "r1101_AC_"). Only a
        /// value that parses as a bool changes AC; a missing attribute or unparsable text leaves AC
        /// unchanged.
        /// </summary>
        public void restoreAC(XmlNode n)
        {
            if(!string.IsNullOrWhiteSpace(TagName))
            {
                string s1 = TagName + "_AC_";
                var att=n.Attributes[s1];
                bool b;
                if(att!=null && bool.TryParse(att.Value,out b))
                {
                    AC = b;
                }
            }
        }

        /// <summary>
        /// Writes through setText only while AC is on.
        /// </summary>
        public void setTextIfAC(string p)
        {
            if (AC)
                setText(p);
        }
    }
}
