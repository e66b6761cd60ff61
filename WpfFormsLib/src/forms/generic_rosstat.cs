/*
 * Implements the shared behaviour of statistical report forms on top of FormProcGeneric. It writes
 * the title block and each section tab as a "report" XML document, loads such documents back into
 * the WPF grids, validates the entries and prints an HTML copy. Section tabs are the tab1 items
 * from index 1 on; each holds a PanelMul whose Grid is read through RowRosstat, with grid row 1
 * giving column codes and data rows starting at row 2. check() runs title and cell checks, the
 * emptiness test and the row-key uniqueness test, and then the XML control rules loaded by init;
 * these rules may need the same form reloaded for the previous period. Reference descriptions on
 * rows with buttons are rebuilt by setSubscribes after loading, after a reference selection and
 * after a coordinate reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonWpfLib.forms;
using System.Windows.Controls;
using System.Collections;
using WpfFormsLib.classes;
using System.IO;
using System.Windows;
using System.Xml;
using WpfFormsLib.classes.editor;
using CommonLib.XSD;
using CommonWpfLib.utils;
using System.Windows.Media;
using System.Windows.Documents;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.classes.procInfos;
using WpfFormsLib.classes.fake;
using CommonLib;
using WpfFormsLib.uc;
namespace WpfFormsLib.forms
{
    /// <summary>
    /// страницы общие для всех Росстат
    /// </summary>    
    public class generic_rosstat : FormProcGeneric
    {

        class MyCom : IComparer<PanelMul>
        {
            public int Compare(PanelMul x, PanelMul y)
            {
                string xx = x.TagName;
                string yy = y.TagName;
                int xx1, yy1;
                if (int.TryParse(xx, out xx1) && int.TryParse(yy, out yy1))
                {
                    return xx1.CompareTo(yy1);
                }
                return 0;
            }
        }

        /// <summary>
        /// Returned by IsActive; nothing in this class assigns it again, so the form reports itself
        /// active.
        /// </summary>
        bool act = true;

        /// <summary>
        /// Ids of control rules the user switched off through the per-error link; checkControls
        /// skips them for the rest of this object's life, and nothing here clears the list.
        /// </summary>
        List<string> disControls = new List<string>();

        /// <summary>
        /// Cleared by the "disable all controls" link; once false, every later checkControls call
        /// returns at once.
        /// </summary>
        bool useControls = true;

        MyCom mc = new MyCom();

        public override DirGeneric getDirection()
        {
            return new DirRS();
        }

        /// <summary>
        /// Relative to the document root; used bare to normalise every section on load, and with a
        /// code predicate to pick one section.
        /// </summary>
        const string XPATH_SECTIONS = "sections/section";
        /// <summary>
        /// Name of an empty marker element written by writeExtraInfo; when xmlLoadFromDoc finds it
        /// under EXTRA_TAG, sections are matched by panel TagName instead of by tab position.
        /// </summary>
        const string NODE_VER2 = "rs_node_v2";        
        /// <summary>
        /// Prefix of an inline code list handled by getRefLines and accepted by IsDeclineRefText.
        /// </summary>
        public const string REF_RS_PREFIX = "rs:";

        const string NAIM_PREDPR = "name";
        const string ID_PERIOD = "s_mes";
        const string ID_YEAR = "s_god";

        public const string TITLE_ID = "title_rs";
        public const string SECTION_ID = "section_rs";

        const string SPEC_DIV = "☺";
        /// <summary>
        /// Separator inside a TextBox1 Descr; checkOneElem reads a range from the third part when
        /// the second part is "2".
        /// </summary>
        public const char DESC_DIVIDER = '♣';
        private const int SIGNTIFICAL_COL = 3;

       
        public const string ID_PHONE = "phone";
        public const string ID_LEADER_FIO = "leader_fio";
        public const string ID_OTV_FIO = "responsible_fio";
        public const string ID_OTV_DOLGNOST = "responsible_post";

        /// <summary>
        /// игнорировать контроль на год, если он установлен
        /// </summary>
        public bool IgnorePer { get; set; }

        /// <summary>
        /// Control rules from rshelper/controls/control, set by init; stays null when the template
        /// has no rshelper, and checkControls then does nothing.
        /// </summary>
        XmlNodeList listControls;

        /// <summary>
        /// The refs element of the document given to loadRefsLocal; runVld5 reads dictionaries from
        /// it, so references must be loaded before filtering.
        /// </summary>
        XmlNode nodeRef;

        public override bool IsActive()
        {
            return act;
        }

        /// <summary>
        /// Copies identification fields from the ProcInfoRosstat into the public properties used
        /// for file names and the window title. OKUD is left-padded to seven digits, so "123"
        /// becomes "0000123". Does nothing while FormInfo is unset.
        /// </summary>
        public void parseFile()
        {
            if (FormInfo == null) return;
            OKUD = pi.okud.PadLeft(7, '0');
            CODE = pi.code;
            IDP = pi.idp;
            IDF = pi.idf;
            title = pi.title;
            prikaz = pi.prikaz;
        }

        /// <summary>
        /// FormInfo.ProcInfo seen as ProcInfoRosstat; the as cast yields null when the ProcInfo is
        /// of another type.
        /// </summary>
        private ProcInfoRosstat pi
        {
            get
            {
                return FormInfo.ProcInfo as ProcInfoRosstat;
            }
        }

        /// <summary>
        /// A missing attribute yields defVal, empty by default, so callers comparing against
        /// expected values treat absence like an empty value.
        /// </summary>
        public static string getAtr(XmlNode n, string name, string defVal = "")
        {
            XmlAttribute atr = n.Attributes[name];
            if (atr == null) return defVal;
            return atr.Value;
        }

        public override string getFormFilename()
        {
            string res = base.getFormFilename();
            return res;
        }

        /// <summary>
        /// Looks up the title item whose name attribute equals s and passes it to xmlSetVal with
        /// the same id; xmlLoadFromDoc calls it once per named title item.
        /// </summary>
        private void loadFromTitle(XmlDocument doc, string s)
        {
            XmlNode nodeTitle = doc.DocumentElement.SelectSingleNode("title");
            XmlNode nodeItem = nodeTitle.SelectSingleNode(string.Format("item[@name='{0}']", s));
            xmlSetVal(nodeItem, "value", s, true);
        }

        /// <summary>
        /// Appends the marker element after the base extra data; xmlLoadFromDoc relies on it to
        /// take section codes from panel TagName rather than from tab order.
        /// </summary>
        protected override void writeExtraInfo(XmlTextWriter w)
        {
            base.writeExtraInfo(w);
            w.WriteStartElement(NODE_VER2);
            w.WriteEndElement();
        }

        /// <summary>
        /// Fills the form from a saved report. After the base load it normalises each section node
        /// with Matr.normOneDoc, sets year and period from the root attributes, restores title
        /// items and then walks every section tab. For each grid row from 2 on it strips leading
        /// zeros from the row code and finds the row nodes with that code. The first node fills the
        /// existing row and, when specification attributes are present, each further node gets a
        /// cloned row. Descriptions of rows with buttons are rebuilt at the end.
        /// </summary>
        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);
            log("ЗАГРУЖАЕМ ФОРМУ РОССТАТ");

            // Without the extra element, or without the marker inside it, nodeVer2 stays null and
            // the positional matching below is used.
            XmlNode nodeExtra = doc.DocumentElement.SelectSingleNode(EXTRA_TAG);
            XmlNode nodeVer2 = null;
            if (nodeExtra != null) nodeVer2 = nodeExtra.SelectSingleNode(NODE_VER2);

            XmlNodeList listSections = doc.DocumentElement.SelectNodes(XPATH_SECTIONS);
            foreach (XmlNode ns in listSections)
            {
                Matr.normOneDoc(ns);
            }

            string year = getAtr(doc.DocumentElement, "year");
            string period = getAtr(doc.DocumentElement, "period");
            setCustomValuesToForm(ID_YEAR, year);
            setCustomValuesToForm(ID_PERIOD, period);

            foreach (XmlNode ni in doc.DocumentElement.SelectNodes("title/item"))
            {
                XmlAttribute atrName = ni.Attributes[NAIM_PREDPR];
                if (atrName != null) loadFromTitle(doc, atrName.Value);
            }

            // Tab 0 is the title page; section tabs start at 1.
            for (int i = 1; i < tab1.Items.Count; i++)
            {
                PanelMul pm = getMainElemOnTab(tab1.Items[i] as TabItem, i);
                // A tab whose main panel has no TagName is logged and skipped, and its grid keeps
                // its current content.
                if (string.IsNullOrWhiteSpace(pm.TagName))
                {
                    log(string.Format("не найден TagName на главной панели вкладки {0} (там должен был быть код секции)", i));
                    continue;
                }

                // Example: with the marker present, a tab whose panel TagName is 3 reads section
                // code 3 whatever its position; without the marker, tab 2 reads section code 2.
                string sectionCode;
                if (nodeVer2 == null) sectionCode = i.ToString();
                else sectionCode = pm.TagName;

                string path = XPATH_SECTIONS + string.Format("[@code='{0}']", sectionCode);
                XmlNode nodeSection = doc.DocumentElement.SelectSingleNode(path);
                if (nodeSection == null)
                {
                    log("не найдена секция по пути " + path);
                    continue;
                }

                // Grid row 1 holds the column numbers, so colNames maps cell positions to col
                // codes; rows 0 and 1 are never filled from data.
                Grid g = getMainPanelByTabItemIndex(i).Child as Grid;
                var map = getMapOfRows(g);
                List<UIElement> listRow2 = getCellsSorted(map[1]);
                List<string> colNames = RowRosstat.getColsStringNames(listRow2);
                int added = 0;
                for (int r = 2; r < map.Count; r++)
                {
                    List<UIElement> listCells = getCellsSorted(map[r]);
                    // Leading zeros are stripped, so a grid code 010 matches a row node with code
                    // 10.
                    string code = getRowCode(listCells).TrimStart('0');
                    string pathRow = string.Format("row[@code='{0}']", code);
                    XmlNodeList listRows = nodeSection.SelectNodes(pathRow);
                    // Rows with no matching node keep their current values.
                    if (listRows.Count == 0) continue;

                    writeValuesToCells(listCells, listRow2, listRows[0]);
                    // More than one attribute means the row node carries specification attributes
                    // beside code. Only then are specs written and further nodes turned into
                    // cloned rows, so extra nodes for a row without them are not loaded.
                    if (listRows[0].Attributes.Count > 1)
                    {
                        RowRosstat rr = new RowRosstat(listCells, colNames);
                        writeSpecs2(listRows[0].Attributes, rr);
                        log(string.Format("код ряда: {0}, клонируем на форме по числу узлов xml: {1} раз", code, listRows.Count - 1));
                        // Each clone is placed using r + added because map was built before any
                        // cloning, and every inserted row shifts the later grid rows down.
                        // Example: after two clones for an earlier row, original row 5 sits at
                        // grid row 7.
                        for (int k = 0; k < listRows.Count - 1; k++)
                        {
                            List<UIElement> listClone = GridSplittered2.cloneRow(g, r + added, true, this);
                            rr = new RowRosstat(listClone, colNames);
                            writeValuesToCells(listClone, listRow2, listRows[k + 1]);
                            writeSpecs2(listRows[k + 1].Attributes, rr);
                            added++;
                        }
                    }
                }
            }
            // Rebuilds row descriptions from the specification values just loaded.
            setSubscribes();
        }

        /// <summary>
        /// Fills each specification cell that hosts a TextBox from the attribute named by its Spec;
        /// an absent attribute leaves the text unchanged.
        /// </summary>
        private void writeSpecs2(XmlAttributeCollection Attributes, RowRosstat rr)
        {
            foreach (RSCell cell in rr.ListCells)
            {
                if (cell.HasSpec && cell.elem is TextBox)
                {
                    XmlAttribute atr = Attributes[cell.Spec];
                    if (atr != null)
                    {
                        (cell.elem as TextBox).Text = atr.Value;
                    }
                }
            }
        }

        private void writeSpecs(XmlAttributeCollection Attributes, List<UIElement> listCells)
        {
            int n = 1;
            foreach (UIElement u in listCells)
            {
                Panel p = (u as Border).Child as Panel;
                if (p.Children.Count > 0 && p.Children[0] is Grid)
                {
                    string name = "s" + n.ToString();
                    XmlAttribute atr = Attributes[name];
                    if (atr != null)
                    {
                        ((p.Children[0] as Grid).Children[0] as TextBox1).Text = atr.Value;
                    }
                    n++;
                }
            }
        }

        private void writeValuesToCells(List<UIElement> listCells, List<UIElement> listSecondRow, XmlNode nn)
        {
            processSignCells(listCells, (u, j) =>
            {
                string colName = getColName(listSecondRow, j).TrimStart('0');
                XmlNode nodeCol = nn.SelectSingleNode(string.Format("col[@code='{0}']", colName));
                if (nodeCol != null)
                {
                    TextBox1 t = u as TextBox1;
                    if (t != null)
                    {
                        t.Text = nodeCol.InnerText;
                    }
                }
            });
        }

        private void processMainTables(Action<Grid, Dictionary<int, List<UIElement>>> act)
        {
            for (int i = 1; i < tab1.Items.Count; i++)
            {
                PanelMul p = getMainPanelByTabItemIndex(i);
                Grid g = p.Child as Grid;
                Dictionary<int, List<UIElement>> map = getMapOfRows(g);
                act(g, map);
            }
        }

        /// <summary>
        /// Works on the serialized sections from getRazdels, where index i belongs to tab i + 1.
        /// For rows that have any attribute starting with s, the key is the row code followed by
        /// the values of s1 to s3, e.g. "10 A B ". A repeated key adds one error pointing at that
        /// section's tab and stops the scan of that section.
        /// </summary>
        private void checkUnique(List<ErrorItem> listErrors)
        {
            List<XmlDocument> razdels = getRazdels();
            for (int i = 0; i < razdels.Count; i++)
            {
                XmlDocument doc = razdels[i];
                XmlNodeList listRows = doc.DocumentElement.SelectNodes("row[@*[starts-with(name(), 's')]]");
                List<string> keys = new List<string>();
                foreach (XmlNode nr in listRows)
                {
                    string key = nr.Attributes["code"].Value + " ";
                    for (int j = 1; j < 4; j++)
                    {
                        XmlAttribute atr = nr.Attributes["s" + j.ToString()];
                        if (atr != null)
                        {
                            key = key + atr.Value + " ";
                        }
                    }
                    if (keys.Contains(key))
                    {
                        FrameworkElement fe = getMainElementOfTabItem(tab1.Items[i + 1] as TabItem);
                        ErrorItem err = new ErrorItem(fe, 0);
                        err.addChain(new object[] { fe, "Множественные строки раздела имеют неуникальные значения!" });
                        listErrors.Add(err);
                        break;
                    }
                    if (!string.IsNullOrWhiteSpace(key)) keys.Add(key);
                }
            }
        }

        public XmlNodeList getControls()
        {
            return listControls;
        }

        /// <summary>
        /// Runs checkOneElem on every TextBox1 of the title tab, with no PanelMul passed.
        /// </summary>
        private void checkTitlePage(List<ErrorItem> listErrors)
        {
            FrameworkElement fe = getMainElementOfTabItem(tab1.Items[0] as TabItem);
            processElements(fe, u =>
            {
                if (u is TextBox1)
                {
                    checkOneElem(u, listErrors, null);
                }
            });
        }

        /// <summary>
        /// After the base checks, adds a range check for fields whose Descr, split by DESC_DIVIDER,
        /// has exactly three parts with "2" in the middle; the third part is the range passed to
        /// checkRange. A range that fails to parse produces only the parse error, because ok keeps
        /// its initial true.
        /// </summary>
        protected override void checkOneElem(UIElement ui, List<ErrorItem> res, PanelMul p)
        {
            base.checkOneElem(ui, res, p);
            ITagableAttrib ta = ui as ITagableAttrib;
            if (ta == null) return;
            if (string.IsNullOrWhiteSpace(ta.Descr)) return;

            string[] sarr = ta.Descr.Split(DESC_DIVIDER);
            if (sarr.Length == 3 && sarr[1] == "2")
            {
                string range = sarr[2];
                string text = ta.getText();
                bool ok = true;
                try
                {
                    ok = checkRange(range, text);
                }
                catch (Exception)
                {
                    res.Add(ErrorItem.create(ui, new object[] { "Ошибка разбора диапазона" }));
                }
                if (!ok)
                {
                    res.Add(ErrorItem.create(ui, new object[] { "Значение должно быть в диапазоне " + range }));
                }
            }
        }

        /// <summary>
        /// The range is a comma-separated list of single values and min-max pairs, bounds included,
        /// and the value passes if it matches any entry. Example: range "1-5, 7" accepts 3 and 7
        /// and rejects 6. An empty value always passes. Any parse failure is rethrown, wrapped with
        /// the range text.
        /// </summary>
        public static bool checkRange(string range, string va)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(va)) return true;
                double d = getDouble(va, false);
                string[] parts = range.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (string part in parts)
                {
                    string s = part.Trim();
                    if (s.Contains("-"))
                    {
                        string[] bounds = s.Split('-');
                        double min = getDouble(bounds[0].Trim(), false);
                        double max = getDouble(bounds[1].Trim(), false);
                        if (d >= min && d <= max) return true;
                    }
                    else
                    {
                        double exact = getDouble(s, false);
                        if (d == exact) return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Ошибка разбора диапазона: [{0}]", range), ex);
            }
        }

        /// <summary>
        /// Runs only the control rules, without the other checks and without refreshing the proc
        /// info first.
        /// </summary>
        public List<ErrorItem> checkOnlyControlsTest()
        {
            List<ErrorItem> res = new List<ErrorItem>();
            checkControls(res);
            return res;
        }

        /// <summary>
        /// The order matters. Filename and title checks come first, then per-cell checks on the
        /// non-empty rows of all section tabs. A report with no non-empty row returns at once with
        /// a single emptiness error, except for identifier 0_3_4, which is only logged. The
        /// uniqueness check follows, and the XML controls run only when no error has been found so
        /// far.
        /// </summary>
        public override List<ErrorItem> check()
        {
            List<ErrorItem> listErrors = new List<ErrorItem>();
            checkFilename(listErrors);
            checkTitlePage(listErrors);

            bool hasSomething = false;
            processTables(false, (p, rows, indTab) =>
            {
                foreach (var rr in rows)
                {
                    if (rr.isEmpty()) continue;
                    hasSomething = true;
                    foreach (RSCell c in rr.ListCells)
                    {
                        // Read-only cells, and cells whose element is not a TextBox1, are not
                        // checked.
                        if (c.ReadOnly || !(c.elem is TextBox1)) continue;
                        checkOneElem(c.elem, listErrors, null);
                    }
                }
            });

            ProcInfoRosstat pir = FormInfo.ProcInfo as ProcInfoRosstat;
            string ident = pir.getIdentifier();
            if (!hasSomething)
            {
                if (ident == "0_3_4")
                {
                    log("Пропускаем проверку на пустоту для особой формы с идентификатором " + ident);
                }
                else
                {
                    ErrorItem err = ErrorItem.create(null, new object[] { "Отчет не может быть пустым!" });
                    listErrors.Add(err);
                    return listErrors;
                }
            }

            checkUnique(listErrors);
            if (listErrors.Count != 0) return listErrors;

            parseIfNeeded();
            checkControls(listErrors);
            return listErrors;
        }

        /// <summary>
        /// Narrows the lines of a reference for a field that has validation info. Type 4 keeps
        /// lines whose code is listed in another reference. Type 5 keeps dictionary items matching
        /// a value in another cell. Any other type gives an empty array. For the two handled types,
        /// the VldInfo text is recorded on the field; fields without validation info use the base
        /// filtering.
        /// </summary>
        public override string[] filterRef(string[] sarr1, TextBox1 cbr)
        {
            VldInfo vi = VldInfo.create(cbr);
            if (vi == null) return base.filterRef(sarr1, cbr);

            List<string> res = new List<string>();
            if (vi.vldType == "4")
            {
                runVld4(res, vi.vld, sarr1);
                cbr.VldInfo = string.Format("dic: {0}, vldType: {1}, vld: {2}", cbr.RefText, vi.vldType, vi.vld);
            }
            if (vi.vldType == "5")
            {
                runVld5(res, vi, cbr);
                cbr.VldInfo = string.Format("dic: {0}, vldType: {1}, vld: {2}", cbr.RefText, vi.vldType, vi.vld);
            }
            return res.ToArray();
        }

        /// <summary>
        /// Allowed codes are the lines of reference vld with dashes trimmed from both ends. Each
        /// candidate line has en dashes replaced by hyphens before parsing and is kept in that form
        /// when its code is allowed. One line that cannot be parsed aborts the whole filter with an
        /// exception.
        /// </summary>
        private void runVld4(List<string> res, string vld, string[] sarr1)
        {
            string[] linesVld = PanelReference.getLinesByRefName(vld);
            List<string> allowed = linesVld.Select(o => o.Trim('-')).ToList();
            foreach (string line in sarr1)
            {
                string fixedLine = line.Replace("–", "-");
                string code, naim;
                bool ok = getValuesFromReference(fixedLine, out code, out naim);
                if (!ok) throw new Exception("Не удалось извлечь значения из элемента справочника: " + line);
                if (allowed.Contains(code)) res.Add(fixedLine);
            }
        }

        /// <summary>
        /// Reads the filter value from the cell named by the validation info: section tab RazdInt,
        /// the row with code RowName, column ColName. It then keeps the inner text of every item of
        /// dictionary RefText in the refs node whose attribute Atr equals that value. When no value
        /// is found the result stays empty.
        /// </summary>
        private void runVld5(List<string> res, VldInfo v, TextBox1 tbTarget)
        {
            XmlNode nodeDic = nodeRef.SelectSingleNode(string.Format("ref[@name='{0}']", tbTarget.RefText));
            PanelMul pm = getMainPanelByTabItemIndex(v.RazdInt);
            string valueFilter = null;
            List<RowRosstat> rows = getRosstatRows(pm, false);
            foreach (RowRosstat row in rows)
            {
                RowRosstat rr = row;
                if (rr.getRowCode() != v.RowName) continue;
                // For a row with buttons, the row at grid position RowInit is used instead; the
                // list starts at grid row 2, so RowInit 5 maps to index 3.
                if (rr.HasButtons)
                {
                    rr = rows[v.RowInit - 2];
                }
                RSCell? cell = rr.getCellByColName(v.ColName);
                if (cell.HasValue)
                {
                    valueFilter = cell.Value.Value;
                    break;
                }
                // Reached when the first row with the wanted code has no such column, so later
                // rows with the same code are not tried.
                throw new Exception("Не найдена ячейка для фильтрации с координатой " + v.vld);
            }

            if (!string.IsNullOrWhiteSpace(valueFilter))
            {
                XmlNodeList items = nodeDic.SelectNodes("item");
                foreach (XmlNode ni in items)
                {
                    XmlAttribute atr = ni.Attributes[v.Atr];
                    if (atr != null && atr.Value == valueFilter)
                    {
                        res.Add(ni.InnerText);
                    }
                }
            }
        }

        private int getColIndexByColName(string s, List<UIElement> cells)
        {
            for (int i = 1; i < cells.Count; i++)
            {
                Border b = cells[i] as Border;
                string name = getColName(b);
                if (name == s)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Keeps the refs node for runVld5 before the base handles the references.
        /// </summary>
        protected override string loadRefsLocal(XmlDocument doc)
        {
            nodeRef = doc.DocumentElement.SelectSingleNode("refs");
            return base.loadRefsLocal(doc);
        }

        /// <summary>
        /// Evaluates each control rule with RsControlHelper1 over the current sections, and also
        /// over the previous period's sections when any rule refers to them. A rule is skipped when
        /// it needs previous periods that could not be loaded, when it is not required, or when the
        /// user disabled it. A failing rule adds an error with links to view it, disable it or
        /// disable all controls. The error points at the panel of the rule's first section when
        /// that index is within the tab range.
        /// </summary>
        private void checkControls(List<ErrorItem> listErrors)
        {
            if (!useControls) return;
            XmlNodeList list = listControls;
            if (list == null) return;

            List<XmlDocument> razdels = getRazdels();
            List<XmlDocument> razdelsPrev = null;
            if (isControlsHasPrevious(list))
            {
                razdelsPrev = getRazdelsPrev();
            }
            string period = getRsStyledPeriodFromRef();

            foreach (XmlNode nc in list)
            {
                RsControlHelper1 c1 = null;
                try
                {
                    c1 = new RsControlHelper1(nc, razdels, razdelsPrev, period);
                    // The previous-period test runs before IgnorePeriods is applied and before Req
                    // is considered.
                    if (c1.HasPrevPeriods && razdelsPrev == null) continue;
                    c1.IgnorePeriods = IgnorePer;
                    if (!c1.Req) continue;
                    if (disControls.Contains(c1.Id)) continue;

                    bool ok = c1.getResult();
                    if (!ok)
                    {
                        string text = string.Format("[{0}], {1}", c1.Id, c1.NameRule);
                        List<int> indices = c1.getIndicesOfRazdels();
                        // pm stays null when the rule names no section or its first index is past
                        // the last tab, which gives an error with no target element.
                        PanelMul pm = null;
                        if (indices.Count > 0)
                        {
                            int k = indices[0];
                            if (k <= tab1.Items.Count - 1)
                            {
                                pm = getMainPanelByTabItemIndex(k);
                            }
                        }

                        Hyperlink hlShow = new Hyperlink();
                        hlShow.Inlines.Add(new Run("посмотреть контроль"));
                        hlShow.Click += (s, args) =>
                        {
                            List<string> lines = new List<string>();
                            lines.Add("id: " + c1.Id);
                            lines.Add("описание: " + c1.NameRule);
                            lines.Add("правило: " + c1.Rule);
                            lines.Add("условие: " + c1.Condition);
                            lines.Add("период: " + c1.PeriodClause);
                            string msg = string.Join("\r\n", lines.ToArray());
                            MessageBox1.Show(msg, 1.5);
                        };

                        Hyperlink hlDisclose = getHyperToDisclose(c1);
                        Hyperlink hlDontUse = getHyperDontUse();
                        ErrorItem err = ErrorItem.create(pm, new object[] { text, hlShow, " ", hlDisclose, " ", hlDontUse });
                        listErrors.Add(err);
                    }
                }
                catch (Exception ex)
                {
                    // ExceptionNotEnough skips the rule silently; any other failure becomes a red
                    // error. c1 is null when the helper constructor itself threw, so id and name
                    // then come straight from the control's attributes.
                    if (ex is ExceptionNotEnough) continue;

                    string msg = string.Format("Ошибка обработки контроля [{0}] ({1}): {2}. Рекомендуется отключить контроль", c1 != null ? c1.Id : getAtr(nc, "id"), c1 != null ? c1.NameRule : getAtr(nc, "name"), ex.Message);
                    Hyperlink hlDisclose = c1 != null ? getHyperToDisclose(c1) : null;
                    Hyperlink hlDontUse = getHyperDontUse();
                    object[] items = c1 != null ? new object[] { msg, hlDisclose, " ", hlDontUse } : new object[] { msg, " ", hlDontUse };
                    ErrorItem err = ErrorItem.create(null, items);
                    err.Foreground = Brushes.Red;
                    listErrors.Add(err);
                }
            }
        }

        /// <summary>
        /// The link switches off all controls for this form object; the message asks the user to
        /// run the check again, and checkControls then returns at once.
        /// </summary>
        private Hyperlink getHyperDontUse()
        {
            Hyperlink hl = new Hyperlink(new Run("отключить все контроли"));
            hl.Click += (s, e) =>
            {
                useControls = false;
                engineLib.tell("Контроли отключены. Нажмите кнопку Контроль, чтобы выполнить оставшиеся проверки", new object[0]);
            };
            return hl;
        }

        /// <summary>
        /// After confirmation, the control's id is added to disControls once, and the first Border
        /// in the link's parent chain is greyed to mark the error line; the rule is skipped from
        /// the next check on.
        /// </summary>
        private Hyperlink getHyperToDisclose(RsControlHelper c1)
        {
            Hyperlink dis_hl = new Hyperlink(new Run("отключить контроль"));
            dis_hl.Click += (s, e) =>
            {
                if (engineLib.ask("Отключить контроль " + c1.Id + " ?") && !disControls.Contains(c1.Id))
                {
                    disControls.Add(c1.Id);
                    List<object> chain = CommonHelper.getParentalsChain(dis_hl, true);
                    foreach (object o in chain)
                    {
                        if (o is Border)
                        {
                            (o as Border).Background = Brushes.LightGray;
                            break;
                        }
                    }
                }
            };
            return dis_hl;
        }

        /// <summary>
        /// A rule counts as needing previous-period data when its XML text holds two opening
        /// braces, either adjacent or separated by one or two spaces.
        /// </summary>
        private bool isControlsHasPrevious(XmlNodeList listControls1)
        {
            foreach (XmlNode n in listControls1)
            {
                if (n.OuterXml.Contains("{{") || n.OuterXml.Contains("{ {") || n.OuterXml.Contains("{  {")) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first PanelMul with the section id inside the main grid of tab i.
        /// </summary>
        private PanelMul getMainPanelByTabItemIndex(int i)
        {
            TabItem ti = tab1.Items[i] as TabItem;
            Grid g = getMainGridOfTab(ti);
            PanelMul p = findFirstPanelMulById(g, SECTION_ID);
            return p;
        }

        /// <summary>
        /// Saves every section, empty rows included, under one root element to file fn.
        /// </summary>
        public void writeRazdels(string fn)
        {
            List<XmlDocument> razdels = getRazdels();
            StringBuilder sb = new StringBuilder("<root>");
            foreach (XmlDocument d in razdels)
            {
                sb.AppendLine(d.DocumentElement.OuterXml);
            }
            sb.AppendLine("</root>");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            doc.Save(fn);
        }

        /// <summary>
        /// Calls act for each section tab with its panel, rows and tab index; any failure is
        /// rethrown with the tab number in the message and the original exception as inner.
        /// </summary>
        private void processTables(bool includeHeader, Action<PanelMul, List<RowRosstat>, int> act)
        {
            for (int i = 1; i < tab1.Items.Count; i++)
            {
                try
                {
                    PanelMul p = getMainPanelByTabItemIndex(i);
                    List<RowRosstat> rows = getRosstatRows(p, includeHeader);
                    act(p, rows, i);
                }
                catch (Exception ex)
                {
                    throw new Exception("ряд " + i.ToString(), ex);
                }
            }
        }

        private List<RowRosstat> getRosstatRows(PanelMul pm, bool includeHeader)
        {
            Grid g = pm.Child as Grid;
            return getRosstatRows1(g, includeHeader);
        }

        /// <summary>
        /// Builds RowRosstat objects from grid row 2 onward, or from row 0 when includeHeader is
        /// set, using row 1 for column names. The map is indexed from 0 to Count - 1, so its keys
        /// must run consecutively from 0.
        /// </summary>
        public static List<RowRosstat> getRosstatRows1(Grid g, bool includeHeader = false)
        {
            Dictionary<int, List<UIElement>> map = getMapOfRows(g);
            List<UIElement> listRow2 = getCellsSorted(map[1]);
            List<string> colNames = RowRosstat.getColsStringNames(listRow2);
            List<RowRosstat> res = new List<RowRosstat>();
            int first = 2;
            if (includeHeader) first = 0;
            for (int i = first; i < map.Count; i++)
            {
                List<UIElement> cells = getCellsSorted(map[i]);
                RowRosstat rr = new RowRosstat(cells, colNames);
                res.Add(rr);
            }
            return res;
        }

        /// <summary>
        /// Steps back one period within the same category. Number 1 wraps to the last number the
        /// category allows and the year drops by one; any other number decreases by one. Example:
        /// for numbers 1, 2, 3, 4, period 1 of year Y gives period 4 of year Y - 1, and period 3
        /// gives period 2 of year Y. Returns null when the category has no numbers or no period
        /// item exists for the result.
        /// </summary>
        private PeriodInfo getPrevPeriod(PeriodInfo p)
        {
            log("получаем предыдущий период относительно " + p.ToString());
            List<int> nums = PeriodItem.getPeriodNubers(p.Period.Cat);
            if (nums == null) return null;

            log("получено возможных номеров периодов: " + nums.Count);
            int num;
            int year = p.Year;
            if (p.Period.Num == 1)
            {
                num = nums[nums.Count - 1];
                year--;
            }
            else
                num = p.Period.Num - 1;

            log("новый номер периода: " + num.ToString());
            PeriodItem item = PeriodItem.getPeriodItem(p.Period.Cat, num, false);
            if (item == null) return null;

            log(string.Format("пытаемся собрать: {0}, {1}", item, year));
            PeriodInfo res = new PeriodInfo(item, year);
            log("успешно: " + res.ToString());
            return res;
        }

        /// <summary>
        /// Loads the same form for the previous period into a separate generic_rosstat. It copies
        /// file path, correction, proc info, history, period flag, SQL, map and abonent id into a
        /// new FormInfo, runs it through PanelNabivalka and serializes the loaded sections. Returns
        /// null when no previous period can be derived, and checkControls then skips the rules that
        /// need it.
        /// </summary>
        public List<XmlDocument> getRazdelsPrev()
        {
            generic_rosstat proc = new generic_rosstat();
            FormInfo fi = new FormInfo();
            fi.FilePath = FormInfo.FilePath;
            fi.Corr = FormInfo.Corr;
            PeriodInfo prev = getPrevPeriod(FormInfo.PeriodOnForm);
            if (prev == null)
            {
                log("не удалось получить предыдущий период");
                return null;
            }

            fi.PeriodOnForm = prev;
            fi.ProcInfo = pi;
            fi.setListHistory(FormInfo.getListHistory());
            fi.setHasPeriods(FormInfo.HasPeriods1);
            fi.setSql(FormInfo.getSql());
            fi.setMap(FormInfo.getMap());
            fi.AbnId = abn.Id;
            proc.setFormInfo(fi);

            PanelNabivalka pnb = new PanelNabivalka(proc, abn, null);
            pnb.runLoaded(true, false);
            generic_rosstat procLoaded = pnb.getProc() as generic_rosstat;
            List<XmlDocument> res = procLoaded.getRazdels();
            return res;
        }

        /// <summary>
        /// Each section tab is written by drawPanelAsGrid into an in-memory stream with the
        /// getEnc1251 encoding and parsed back, giving one document per tab, with tab i at index i
        /// - 1. Empty rows and cells are kept here, unlike in the saved report.
        /// </summary>
        public List<XmlDocument> getRazdels()
        {
            List<XmlDocument> res = new List<XmlDocument>();
            for (int i = 1; i < tab1.Items.Count; i++)
            {
                PanelMul p = getMainPanelByTabItemIndex(i);
                Encoding enc = getEnc1251();
                MemoryStream ms = new MemoryStream();
                XmlTextWriter w = new XmlTextWriter(ms, enc);
                CommonLib.XmlUtils.setStandardIndents(w);
                drawPanelAsGrid(w, p, false);
                w.Flush();
                w.Close();
                string xml = enc.GetString(ms.ToArray());
                XmlDocument1 doc = new XmlDocument1();
                doc.LoadXml(xml);
                res.Add(doc);
            }
            return res;
        }

        /// <summary>
        /// Joins the director's name parts from the abonent with spaces; gives an empty string when
        /// none are known.
        /// </summary>
        private string getFioRuk()
        {
            string[] fio = abn.getFioGendir();
            if (fio == null) return "";
            return string.Join(" ", fio);
        }

        protected override double getPageWidth(XmlNode n)
        {
            return double.NaN;
        }

        public void setDolgnost(string s)
        {
            setCustomValuesToForm(ID_OTV_DOLGNOST, s);
        }

        private string getNaimPredpr()
        {
            return abn.getNaimOrgOrFio();
        }

        /// <summary>
        /// Fills title fields from the abonent: organisation name, director, phone when known, the
        /// year of the form period, the OKPO into the field whose id is the proc info's obj, and
        /// the period code.
        /// </summary>
        protected override void setAbonentInfo()
        {
            base.setAbonentInfo();
            parseIfNeeded();
            setCustomValuesToForm(NAIM_PREDPR, getNaimPredpr());
            setCustomValuesToForm(ID_LEADER_FIO, getFioRuk());
            if (abn.Phone != null) setCustomValuesToForm(ID_PHONE, abn.Phone);
            setCustomValuesToForm(ID_YEAR, getYearToTitle());
            setCustomValuesToForm(pi.obj, abn.Okpo);
            string period = getPeriodExtended();
            setCustomValuesToForm(ID_PERIOD, period);
        }

        private string getYearToTitle()
        {
            return FormInfo.PeriodOnForm.Year.ToString();
        }

        /// <summary>
        /// Turns the form period into a code from the local reference s_mes; the text after the
        /// first underscore of the period name selects a line. When IDP is 12 and the reference has
        /// fewer than 12 lines, that text is returned as is. Otherwise it is read as a 1-based line
        /// number, and a single-line reference maps number 4 to its only line. Example: part 2
        /// picks line index 1 and returns its code. "per_not_found" is returned when nothing
        /// matches.
        /// </summary>
        public string getRsStyledPeriodFromRef()
        {
            string res = "per_not_found";
            string refName = ID_PERIOD;
            if (engineLib.mapRefsLocal.ContainsKey(refName))
            {
                string refString = engineLib.mapRefsLocal[refName];
                string[] lines = PanelReference.getLinesFromOneStringRef(refString);
                string perName = FormInfo.PeriodOnForm.Period.Name;
                string[] parts = perName.Split('_');
                if (IDP == "12" && lines.Length < 12)
                {
                    res = parts[1];
                }
                else if (parts.Length > 1 && char.IsDigit(parts[1], 0))
                {
                    int ind = int.Parse(parts[1]) - 1;
                    if (lines.Length == 1 && ind == 3) ind = 0;
                    if (ind <= lines.Length - 1)
                    {
                        string code, naim;
                        bool ok = getValuesFromReference(lines[ind], out code, out naim);
                        if (ok)
                        {
                            res = code;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Parses one reference line while the static PanelReference.toTrim is set to an en dash,
        /// then restores the previous value so other users of that static see their own setting.
        /// </summary>
        public override bool getValuesFromReference(string s0, out string s1, out string s2)
        {
            string oldTrim = PanelReference.toTrim;
            PanelReference.toTrim = "–";
            bool res = PanelReference.getValuesOfOneRefString(s0, out s1, out s2);
            PanelReference.toTrim = oldTrim;
            return res;
        }


        #region тег <info> отчета для Сервера - инфа для вывода имени файла отчета

        /// <summary>
        /// Filled by parseFile; OKUD, IDF and IDP feed getFilename, and OKUD also prefixes the
        /// window title.
        /// </summary>
        public string title { get; set; }
        public string prikaz { get; set; }
        public string OKUD { get; set; }
        public string IDP { get; set; }
        public string IDF { get; set; }
        public string CODE { get; set; }

        #endregion

        public override string getRootTagName()
        {
            return "report";
        }

        public override Encoding getEncoding()
        {
            return Encoding.UTF8;
        }
        
        /// <summary>
        /// The year as currently entered on the title page, used in root attributes and file names;
        /// getYearToTitle instead takes it from the form period.
        /// </summary>
        private string getYearFromForm()
        {
            string year = findAtribValueById(ID_YEAR);
            return year;
        }
        /// <summary>
        /// OKPO is read from the title field whose id is the proc info's obj, the same field
        /// setAbonentInfo fills.
        /// </summary>
        private string getOkpoFromForm()
        {
            string okpoId = pi.obj;
            string okpo = findAtribValueById(okpoId);
            return okpo;
        }

        /// <summary>
        /// тег period в filename: номер категории периода отчета и номер периода внутри категории
        /// </summary>
        /// <returns></returns>
        private string getPeriodExtended()
        {
            string formPer = getRsStyledPeriodFromRef();            

            string res = getPeriodExtended1(FormInfo.PeriodOnForm, formPer);
            return res;
        }
        /// <summary>
        /// 1	 - ГОД
        ///  2 - ПОЛУГОДИЕ
        ///  4 - КВАРТАЛ
        ///  12 - МЕСЯЦ
        ///  36 - ДЕКАДА
        ///  56 - НЕДЕЛЯ
        /// </summary>
        /// <param name="cat"></param>
        /// <returns></returns>
        private string getPeriodCategoryNumber(PerCat cat)
        {
            switch (cat)
            {
                case PerCat.year:
                    return "1";
                case PerCat.yearHalf:
                    return "2";
                case PerCat.kvartal:
                    return "4";
                case PerCat.month:
                    return "12";
                case PerCat.decade:
                    return "36";
                case PerCat.week:
                    return "56";
            }
            return "-1";
        }

        /// <summary>
        /// Two-digit category number followed by the two-digit period number. Examples: month 3
        /// gives "12" + "03" = "1203", and year period 1 gives "0101".
        /// </summary>
        private string getPeriodExtended1(PeriodInfo pi, string defau)
        {
            string cat = getPeriodCategoryNumber(pi.Period.Cat).PadLeft(2, '0');
            string num = pi.Period.Num.ToString().PadLeft(2, '0');
            return cat + num;
        }

        /// <summary>
        /// Adds the identification attributes to the report root; the year comes from the title
        /// field as typed, and the proc info is re-read first.
        /// </summary>
        public override void writeRootAttribs(XmlTextWriter w)
        {
            base.writeRootAttribs(w);
            parseIfNeeded();
            attr(w, "code", pi.code);
            attr(w, "period", getPeriodExtended());
            attr(w, "year", getYearFromForm());
            attr(w, "shifr", pi.shifr);
            attr(w, "form", pi.idf);
            attr(w, "version", pi.date);
        }

        /// <summary>
        /// Reads the control rules from the rshelper element; without it the method returns before
        /// adjusting any panel. Otherwise section panels lose their Ref, and panels tagged sections
        /// get PassHalf.
        /// </summary>
        public override void init(XmlDocument doc)
        {
            base.init(doc);

            XmlNode nodeh = doc.DocumentElement.SelectSingleNode("rshelper");
            if (nodeh == null) return;
            listControls = nodeh.SelectNodes("controls/control");

            processPanels((p) =>
            {
                if (p.Id != null && p.Id == SECTION_ID)
                {
                    p.Ref = "";
                }
                if (p.TagName == "sections")
                {
                    p.PassHalf = true;
                }
            }
               );
        }

        /// <summary>
        /// For section tabs, the main element is the second child of the tab's stack panel,
        /// returned with its Ref cleared; tab 0 uses the base lookup.
        /// </summary>
        protected override PanelMul getMainElemOnTab(TabItem ti, int i)
        {
            if (i >= 1)
            {
                Panel sp = getMainStackPanelOfTabItem(ti);
                PanelMul p = sp.Children[1] as PanelMul;
                p.Ref = "";
                return p;
            }
            else
                return base.getMainElemOnTab(ti, i);
        }

        /// <summary>
        /// расширение тегирования:тег "section", 
        /// внутри которого находятся все строки раздела с атрибутами "row",
        /// внутри которых находятся множество тегов "col"
        /// </summary>
        /// <param name="w"></param>
        /// <param name="ui"></param>
        public override void processTags(XmlTextWriter w, UIElement ui)
        {
            // A section panel is written whole as a section element with empty rows and cells left
            // out, and the base tagging does not descend into it.
            if (ui is PanelMul && (ui as PanelMul).Id == SECTION_ID)
            {
                drawPanelAsGrid(w, ui as PanelMul, true);
                return;
            }
            base.processTags(w, ui);
        }

        /// <summary>
        /// Writes the title element and leaves a sections element open; endInfo closes it after the
        /// base end, so content written in between lands inside sections.
        /// </summary>
        public override void beginInfo(XmlTextWriter w)
        {
            base.beginInfo(w);

            start(w, "title");

            runTitle(w);



            end(w);
            start(w, "sections");


        }

        public override void endInfo(XmlTextWriter w)
        {
            base.endInfo(w);
            end(w);
        }

        /// <summary>
        /// From every title panel, collects the cells whose main element is a TextBox1, then writes
        /// an item for each TextBox1 in those cells that is not marked Pass.
        /// </summary>
        private void runTitle(XmlTextWriter w)
        {
            PanelMul[] panels = findPanelMulById(TITLE_ID);
            foreach (PanelMul pm in panels)
            {
                Grid g = pm.Child as Grid;
                List<UIElement> cells = new List<UIElement>();
                foreach (object o in g.Children)
                {
                    UIElement u = (UIElement)o;
                    Panel p = (u as Border).Child as Panel;
                    if (p.Children.Count > 0)
                    {
                        UIElement main = getMainElementInCell(u);
                        if (main is TextBox1) cells.Add(u);
                    }
                }
                foreach (UIElement u in cells)
                {
                    this.processAll<TextBox1>(u, t =>
                    {
                        if (!t.Pass) runOneTitleTag(w, t);
                    });
                }
            }
        }

        /// <summary>
        /// сформировать тег item
        /// с атрибутами name и value
        /// </summary>
        /// <param name="w"></param>
        /// <param name="t"></param>
        private void runOneTitleTag(XmlTextWriter w, TextBox1 t)
        {
            string id = t.Id;

            // The Id becomes the item name, so one title field without an Id aborts the whole
            // write.
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new Exception("Не задан Id для одного или нескольких полей блока title!");
            }

            start(w, "item");
            attr(w, NAIM_PREDPR, id);
            attr(w, "value", t.Text);
            // In database mode, writeExtraAtrib adds extra attributes for the value.
            if (IsDatabaseSaveLoad) writeExtraAtrib(w, "value", t);
            end(w);
        }

        /// <summary>
        /// Re-reads the proc info on every call.
        /// </summary>
        private void parseIfNeeded()
        {
            parseFile();
        }


        public override string getFilename()
        {
            parseIfNeeded();

            //<OKUD><Код формы><Код прогр.><ОКПО предприятия><Год отчета><Период отчета>__
            //<ГГГГММДДГГММ><идентификатор пакета>

            //1. ОКУД - строка из 7 цифр. (ОКУД формы)
            //2. Код формы - строка из 3 цифр (с лидирующими нулями).
            //3. Код программы - строка из 3 цифр (с лидирующими нулями).
            //4. ОКПО - строка из 8 цифр (с лидирующими нулями)
            //5. Год отчета - 4 цифры.
            //6. Период отчета – 4 цифры.
            //7.ГГГГММДДЧЧММ – год, месяц, день, час, минута (дата и время генерации файла).
            //8. идентификатор пакета – от 1 до 37 любых печатных символов.

            string period = getPeriodExtended();
            // A fresh timestamp and GUID are used, so each call produces a new name. IDF and IDP
            // are padded to three characters, while OKPO and year are taken from the title fields
            // as typed.
            string year = getYearFromForm();
            string okpo = getOkpoFromForm();

            string filename = string.Format("{0}_{1}_{2}_{3}_{4}_{5}__{6}_{7}.xml",
                OKUD, IDF.PadLeft(3, '0'), IDP.PadLeft(3, '0'), okpo, year, period,
                DateTime.Now.ToString("yyyyMMddHHmm"), Guid.NewGuid().ToString("N"));

            return filename;
        }

        public static Dictionary<int, List<UIElement>> getMapOfRows(Grid g)
        {
            Dictionary<int, List<UIElement>> res = CommonHelper.getMapOfRows(g);
            return res;
        }
        public static List<UIElement> getCellsSorted(List<UIElement> listOfCellsInRow)
        {
            return CommonHelper.getCellsSorted(listOfCellsInRow);
        }



        #region печать раздела в виде плоского грида

        /// <summary>
        /// Writes one section element whose code is the panel's TagName and fills it with the
        /// panel's rows.
        /// </summary>
        protected void drawPanelAsGrid(XmlTextWriter w, PanelMul p, bool passEmpty)
        {
            start(w, "section", new string[] { "code", p.TagName });
            drawNewWay(w, p, passEmpty);
            end(w);
        }

       

        /// <summary>
        /// Rows without a code are skipped, and so are empty rows when passEmpty is set.
        /// Specification columns go out as row attributes through writeSpecifics. Each cell from
        /// index 2 then writes its own tag, except specification cells, read-only cells and, with
        /// passEmpty, blank cells.
        /// </summary>
        private void drawNewWay(XmlTextWriter w, PanelMul p, bool passEmpty)
        {
            List<RowRosstat> rows = getRosstatRows(p, false);

            
            foreach (var rr in rows)
            {
                string code = rr.getRowCode();

                if (rr.isEmpty() && passEmpty)
                {
                    continue;
                }

                if (code == "")
                {
                    continue;
                }

                start(w, "row", new string[] { "code", code });

                if (rr.listSpecColumns.Count > 0)
                {
                    rr.writeSpecifics(w, passEmpty);
                }
                // индс для хождения по ячейкам строки
                for (int i = 2; i < rr.ListCells.Count; i++)
                {
                    var ce = rr.ListCells[i];

                    if (string.IsNullOrWhiteSpace(ce.Value) && passEmpty)
                    {
                        continue;
                    }

                    if (ce.HasSpec)
                    {
                        continue;
                    }

                    if (ce.ReadOnly)
                    {
                        continue;
                    }

                    ce.writeTag(w);


                }

                end(w);
            }


        }

        private void drawOldWay(XmlTextWriter w, PanelMul p, bool passEmpty)
        {
            Grid g = (Grid)p.Child;
            List<UIElement> listRow2;

            var map = getMapOfRows(g);
            listRow2 = getCellsSorted(map[1]);
            for (int i = 0; i < g.RowDefinitions.Count; i++)
            {
                if (i == 0 || i == 1)
                    continue;

                List<UIElement> list = getCellsSorted(map[i]);
                var listReal = new List<int>();
                processCells(list, passEmpty, (t,j)=>
                    {
                        listReal.Add(j);
                    }
                    );

                var listCA = findSpecifics(list);
                var listFilled = new List<string>();
                listCA.ForEach(sp =>
                    {
                        string[] parts = sp.Split(SPEC_DIV.ToCharArray());
                        if (parts[1].Length > 0) listFilled.Add(sp);
                    });
                if (listReal.Count == 0 && listFilled.Count == 0 && passEmpty) continue;

                string code = getRowCode(list);
                if (string.IsNullOrWhiteSpace(code)) continue;

                start(w, "row", new string[] { "code", code });


                if (listCA.Count > 0)
                {
                    for (int j = 0; j < listCA.Count; j++)
                    {
                        string[] sl = listCA[j].Split("☺".ToCharArray());
                        w.WriteAttributeString(sl[0], sl[1]);
                    }
                }

                processCells(list, passEmpty, (t, j) =>
                    {
                        string colName = getColName(listRow2, j);
                        start(w, "col", "code", colName);

                        writeTagableAttrib(w, t);


                        end(w);
                    });

                end(w);

            }

        }


        #endregion

        private List<string> findSpecifics(List<UIElement> listCells)
        {
            var res = new List<string>();
            for (int i = 0; i < listCells.Count; i++)
            {
                string r = getRefValue(listCells[i]);
                if (r!=null)
                    res.Add(r);
            }
            return res;
        }
        
        private string getRefValue(UIElement u)
        {
            var b = u as Border;
            Panel p = b.Child as Panel;
            if (p.Children.Count == 0) return null;
            if (p.Children[0] is Grid)
            {
                Grid gg = p.Children[0] as Grid;


                TextBox1 t = gg.Children[0] as TextBox1;
                if (string.IsNullOrWhiteSpace(t.Descr)) return null;

                string[] sarr = t.Descr.Split(DESC_DIVIDER);

                if (string.IsNullOrWhiteSpace(sarr[0])) return null;

                return sarr[0] + SPEC_DIV + t.Text;
            }
            else
                return null;
        }

        /// <summary>
        /// The column code is the text of the header cell at position i.
        /// </summary>
        private string getColName(List<UIElement> listCellsOfSecondRow, int i)
        {
            Border sp1 = listCellsOfSecondRow[i] as Border;
            string t = getColName(sp1);
            return t;
        }
        /// <summary>
        /// Joins the inline texts of the cell's first TextBlock with no separator.
        /// </summary>
        private string getColName(Border b)
        {
            UIElement uuu = (b.Child as Panel).Children[0];
            TextBlock t1 = uuu as TextBlock;
            string t = CommonHelper.getInlinesTextsOneString(t1, "");
            return t;
        }
        /// <summary>
        /// The row code is the inline text of the TextBlock1 in the third cell, joined with spaces;
        /// an empty cell or another element type gives an empty string.
        /// </summary>
        private string getRowCode(List<UIElement> list)
        {
            UIElement u = list[2];

            Panel p = ((u as Border).Child as Panel);
            if (p.Children.Count == 0) return "";
            if (p.Children[0] is TextBlock1)
            {
                string res = CommonHelper.getInlinesTextsOneString(p.Children[0] as TextBlock1, " ");
                return res;
            }
            else
                return "";
        }

        private List<string> getAllXamls(List<UIElement> list)
        {
            var res = new List<string>();
            foreach (UIElement u in list)
            {
                string x = CommonHelper.getXamlFromElement(u);
                res.Add(x);
            }
            return res;
        }


        /// <summary>
        /// Unwraps a cell Border to its input. A nested Border yields its child, a Grid yields its
        /// first child (the TextBox1 beside a reference button), and anything else is returned as
        /// is. The as casts give null when that child is not a TextBox1.
        /// </summary>
        private UIElement getMainElementInCell(UIElement ui)
        {

            UIElement resu = null;

            Panel p = ((ui as Border).Child as Panel);

            UIElement ui1 = p.Children[0];

            if (ui1 is Border)
            {
                resu = (ui1 as Border).Child as TextBox1;
            }
            else
                if (ui1 is Grid)
                {
                    resu = (ui1 as Grid).Children[0] as TextBox1;
                }
                else
                {
                    resu = ui1;
                }

            return resu;
        }

        /// <summary>
        /// Visits cells from index 3 and passes the original index, so callers can read the header
        /// cell at the same position.
        /// </summary>
        private void processSignCells(List<UIElement> listOfCells, Action<UIElement, int> act)
        {
            for (int i = 3; i < listOfCells.Count; i++)
            {
                UIElement ui = getMainElementInCell(listOfCells[i]);
                act(ui, i);
            }
        }

        private void processCells(List<UIElement> list, bool passEmpty, Action<TextBox1, int> act)
        {
            processSignCells(list, (u, j) =>
                {
                    TextBox1 t1;
                    t1 = u as TextBox1;

                    if (t1 != null)
                    {
                        if (string.IsNullOrWhiteSpace(t1.Descr) && (!t1.AC || !string.IsNullOrWhiteSpace(t1.RefText)))
                        {
                            if (!passEmpty || t1.Text.Trim().Length > 0)
                            {
                                act(t1, j);
                            }
                        }
                    }


                });
        }

        /// <summary>
        /// Compares the imported document's root name, and its code, shifr and form attributes,
        /// with the current proc info, adding one item per mismatch; a missing attribute counts as
        /// an empty string.
        /// </summary>
        public override List<ImportCheckItem> checkImportingFormat(XmlDocument doc)
        {
            List<ImportCheckItem> res = new List<ImportCheckItem>();

            parseIfNeeded();

            XmlNode nde = doc.DocumentElement;

            string root = "report";
            if (nde.Name != root)
            {
                res.Add(new ImportCheckItem("Корневой элемент", root));
            }

            string code = getAtr(nde, "code");
            if (code != pi.code) addWrongAtr(res, "code", pi.code);

            string shifr = getAtr(nde, "shifr");
            if (shifr != pi.shifr) addWrongAtr(res, "shifr", pi.shifr);


            string form = getAtr(nde, "form");
            if (form != pi.idf) addWrongAtr(res, "form", pi.idf);

            return res;
        }

        public override bool NeedAbnInfoInXml
        {
            get
            {
                return false;
            }
        }

        private void addWrongAtr(List<ImportCheckItem> a, string s, string v)
        {
            a.Add(new ImportCheckItem("Неверное значение атрибута " + s,
                  v));
        }

        /// <summary>
        /// The lines start with the form's file name and identifier; tip 1 is shown as required.
        /// </summary>
        internal string showControlAsString(XmlNode n2)
        {
            string id = getAtr(n2, "id");
            string rule = getAtr(n2, "rule");
            string condition = getAtr(n2, "condition");
            string naim = getAtr(n2, "name");
            string peri = getAtr(n2, "periodClause");
            string fault = getAtr(n2, "fault");
            string tip = getAtr(n2, "tip");


            List<string> lst = new List<string>()
            {
                "id:"+id,
                "rule:"+rule,                
                "cond:"+condition,
                "name:"+naim,
                "peri:"+peri,
                "fault: "+fault,
                "обяза: "+(tip=="1" ? "да" : "нет")
            };

            lst.Insert(0, FormInfo.ProcInfo.getFormFilename() + ", " + FormInfo.ProcInfo.getIdentifier());

            string res = string.Join("\r\n", lst.ToArray());
            return res;

        }


        /// <summary>
        /// An rs: reference lists its codes inline, and each becomes a line with the code on both
        /// sides of a dash; e.g. "rs:1, 2" gives "1-1" and "2-2".
        /// </summary>
        public override string[] getRefLines(string refText)
        {
            if (refText.StartsWith(REF_RS_PREFIX))
            {
                refText = refText.Substring(REF_RS_PREFIX.Length);
                string[] sarr = refText.Split(new char[] { ',' });
                string[] sarr1 = sarr.Select(a => a.Trim() + "-" + a.Trim()).ToArray();
                return sarr1;
            }
            else
                return base.getRefLines(refText);
        }

        /// <summary>
        /// Declines only what the base declines and is not an rs: list, so inline lists are
        /// accepted.
        /// </summary>
        public override bool IsDeclineRefText(string refText)
        {
            bool res = base.IsDeclineRefText(refText);
            if (!res) return res;
            bool res2 = refText.StartsWith(REF_RS_PREFIX);
            return !res2;
        }

        #region сабскрайб в росстате

        /// <summary>
        /// Clears the description of each row with buttons; resetAllTextByCoords calls this before
        /// changing values and calls setSubscribes afterwards.
        /// </summary>
        public void clearSubscribes()
        {
            processTables(false, (p, list, indTab) =>
            {
                foreach (var rr in list)
                {
                    if (rr.HasButtons == false) continue;
                    rr.clearSubscr();
                }
            });
        }

        /// <summary>
        /// For each row with buttons, collects the names of the selected reference values. A
        /// specification cell qualifies when it is hosted in a Grid and its TextBox1 has text and a
        /// loaded reference; the first reference line starting with that text and a dash gives the
        /// rest of the line. Example: text 07 and line "07-Name" give "Name". Names are joined with
        /// commas and set on the row by setDescr; a row with none keeps its old description.
        /// </summary>
        public void setSubscribes()
        {
            processTables(false, (p, list, indTab) =>
            {
                foreach (var rr in list)
                {
                    if (rr.HasButtons == false) continue;

                    var listRes = new List<string>();
                    for (int i = 0; i < rr.ListCells.Count; i++)
                    {
                        var gg = rr.ListCells[i];
                        if (!gg.HasSpec) continue;
                        if (gg.type == typeof(Grid))
                        {


                            var t1 = gg.elem as TextBox1;
                            if (string.IsNullOrWhiteSpace(t1.Text)) continue;
                            if (engineLib.mapRefsLocal.ContainsKey(t1.RefText))
                            {
                                var arrR = WpfFormsLib.uc.PanelReference.getLinesByRefName(t1.RefText);

                                string start = t1.Text + "-";

                                var arrR2 = arrR.Where(a => a.StartsWith(start)).ToArray();

                                if (arrR2.Length > 0)
                                {
                                    string final = arrR2[0].Substring(start.Length);
                                    if (final.Length > 0)
                                    {
                                        listRes.Add(final);
                                    }
                                }
                            }

                        }
                    }
                    if (listRes.Count > 0)
                    {
                        string fin = string.Join(",", listRes.ToArray());
                        setDescr(rr, fin);
                    }



                }
            });
        }

        

        /// <summary>
        /// Writes the text into the last Run of the first cell's TextBlock. A Run tagged run_descr
        /// is appended first when the block is empty or its last inline is accepted by
        /// RSCell.isBadRun, and it follows a line break when the block already had inlines.
        /// Otherwise the existing last Run, such as an earlier description, is overwritten. The
        /// text is wrapped in parentheses unless the block started empty, e.g. "(A,B)" under a
        /// label and "A,B" alone. If the last inline is not a Run, nothing is written.
        /// </summary>
        private void setDescr(RowRosstat r, string fin)
        {
            TextBlock a = r.ListCells[0].elem as TextBlock;

            #region когда первый символ открывает скобку
            bool hasInlines = true;
            if (a.Inlines.Count == 0) hasInlines = false;
            if (a.Inlines.Count == 0 || RSCell.isBadRun(a.Inlines.LastInline))
            {
                if (hasInlines)
                {
                    a.Inlines.Add(new LineBreak());
                }
                Run ru1 = new Run();

                ru1.Tag = "run_descr";
                a.Inlines.Add(ru1);

            }
            #endregion

            Run r1 = a.Inlines.LastInline as Run;
            if (r1 == null) return;

            string p1 = "";
            string p2 = "";
            if (hasInlines)
            {
                p1 = "(";
                p2 = ")";
            }

            r1.Text = p1 + fin + p2;

        }

        protected override void afterRefPressed(TextBox1 textBox1, Button btn, string valNew, string valOld, string[] sarr)
        {
            base.afterRefPressed(textBox1, btn, valNew, valOld, sarr);
            setSubscribes();
        }

        /// <summary>
        /// On cell index 1 of a cloned table, removes the last inline of its TextBlock unless
        /// RSCell.isBadRun accepts it, together with a line break before it. This undoes the
        /// line-break-plus-run shape that setDescr appends.
        /// </summary>
        public override void processCellAfterTableClone(FrameworkElement fe, int i)
        {
            base.processCellAfterTableClone(fe, i);
            if ((fe is Border) && (i == 1))
            {
                Border b = fe as Border;
                if (b.Child != null && b.Child is Panel)
                {
                    Panel p = b.Child as Panel;
                    if (p.Children.Count > 0 && p.Children[0] is TextBlock)
                    {
                        TextBlock tb = p.Children[0] as TextBlock;
                        if (tb.Inlines.Count>0 && !RSCell.isBadRun(tb.Inlines.LastInline))
                        {
                            tb.Inlines.Remove(tb.Inlines.LastInline);
                            if (tb.Inlines.Count > 0 && tb.Inlines.LastInline is LineBreak) 
                                tb.Inlines.Remove(tb.Inlines.LastInline);
                        }
                    }
                }
            }
        } 

        #endregion

        #region печатная форма


        /// <summary>
        /// The section heading is the first TextBlock inside the first cell of the Border that
        /// precedes the panel in its parent panel.
        /// </summary>
        private void printRazdelHeader(StreamWriter w, PanelMul p)
        {
            Panel parentPanel = p.Parent as Panel;

            Border b1 = parentPanel.Children[0] as Border;
            TextBlock tb1 = (((b1.Child as Grid).Children[0] as Border).Child as Panel).Children[0] as TextBlock;
            printSpan(w, "h-3", tb1.Text);

        }



        private Stream getStreamToPrint(string s)
        {
            FileStream fs = new FileStream(s, FileMode.Create);
            return fs;
        }

        private void printSpan(StreamWriter w, string s, string text)
        {
            w.WriteLine(string.Format("<span class='{0}' >", s) + text + "</span>");
        }

        /// <summary>
        /// Prints the fixed header, the heading from cell (0, 0) of the first title panel, and a
        /// table of period, year and organisation name. It then prints rows 0 and 1 of the second
        /// title panel as a two-row table; a lower cell that is neither a TextBlock nor a TextBox
        /// prints as a dash.
        /// </summary>
        private void printTitlePage(StreamWriter w)
        {
            pritntParStart(w, true);
            printSuperHeader(w);

            PanelMul[] pma = findPanelMulById(TITLE_ID);
            Grid g1 = pma[0].Child as Grid;
            UIElement u1 = findElemFromGrid(g1, 0, 0);
            TextBlock1 t1 = getMainElementInCell(u1) as TextBlock1;

            printSpan(w, "h-2", t1.Text);


            printTableStart(w);
            printTableRow(w, 0, false, "Отчетный период", FormInfo.PeriodOnForm.Period.Verbosed);
            printTableRow(w, 1, false, "Год", getYearToTitle());
            string predpr = findAtribValueById(NAIM_PREDPR);
            
            printTableRow(w, 2, false, "Наименование предприятия", predpr);

            printTableEnd(w);

            Grid g2 = pma[1].Child as Grid;


            List<string> row1 = new List<string>();
            List<string> row2 = new List<string>();

            for (int i = 0; i < g2.ColumnDefinitions.Count; i++)
            {
                UIElement u1_1 = findElemFromGrid(g2, 0, i);
                UIElement u2_2 = findElemFromGrid(g2, 1, i);
                TextBlock t1_1 = getMainElementInCell(u1_1) as TextBlock;
                UIElement t2_2 = getMainElementInCell(u2_2);
                row1.Add(t1_1.Text);
                if (t2_2 is TextBlock) row2.Add((t2_2 as TextBlock).Text);
                else
                    if (t2_2 is TextBox) row2.Add((t2_2 as TextBox).Text);
                    else row2.Add("-");


            }
            printTableStart(w);
            printTableRow(w, 0, false, row1.ToArray());
            printTableRow(w, 1, false, row2.ToArray());
            printTableEnd(w);


            w.WriteLine("</p>");
        }

        /// <summary>
        /// Returns the first child placed at that row and column, or null.
        /// </summary>
        private UIElement findElemFromGrid(Grid g, int r, int c)
        {
            foreach (var ch in g.Children)
            {
                if (Grid.GetRow(ch as UIElement) == r && Grid.GetColumn(ch as UIElement) == c)
                {
                    return ch as UIElement;
                }
            }
            return null;

        }

        /// <summary>
        /// Replaces a comma decimal separator, so CSS widths stay valid under cultures that format
        /// 33,33.
        /// </summary>
        private string dbl2Str(double d)
        {
            string res = d.ToString().Replace(",", ".");
            return res;
        }

        
        

        /// <summary>
        /// Cells share the width equally, rounded to two decimals, so three cells get 33.33% each;
        /// with main set, the first cell is doubled and the second halved, e.g. 66.66% and 16.665%.
        /// The first cell of row 0 gets corner, first cells of later rows get sided, and every row
        /// 0 cell gets upper. Together with the right and bottom borders on td, these classes draw
        /// a full grid.
        /// </summary>
        private void printTableRow(StreamWriter w, int r, bool main, params string[] sarr)
        {
            double dall = 100.0 / sarr.Length;
            dall = Math.Round(dall,2);

            string width = dbl2Str(dall);
           


            w.WriteLine("<tr>");
            int c = 0;
            foreach (var s in sarr)
            {
                string cl="";
                if (c==0)
                {
                if (r == 0)
                     cl = " corner ";
                else
                    cl = " sided ";    
                }
                if (r == 0)
                    cl += " upper ";

                

                string style = "width: " + width + "%";

                if (main)
                {
                    if (c == 0) style = "width: " + dbl2Str(dall * 2) + "%";
                    if (c == 1) style = "width: " + dbl2Str(dall*0.5) + "%";
                }


                w.Write(string.Format("<td class='{0}' style='{1}' >", cl, style));
                w.Write(s);
                w.Write("</td>");
                c++;
            }
            w.WriteLine("</tr>");

        }


        void printTableStart(StreamWriter w, string styleForTable = "")
        {
            w.WriteLine("<table " + styleForTable + " >");
        }

        void printTableEnd(StreamWriter w)
        {
            w.WriteLine("</table>");
        }

        /// <summary>
        /// isBreak adds a page break after the paragraph.
        /// </summary>
        private void pritntParStart(StreamWriter w, bool isBreak)
        {
            string breakString;

            if (isBreak)
                breakString = "style='page-break-after:always;'";
            else
                breakString = "";
            w.WriteLine("<p " + breakString + " >");

        }

        void printSuperHeader(StreamWriter w)
        {
            printTableStart(w, "style='width:100%; text-align:center;  font-size:150%; font-weight: bold; '");
            printTableRow(w, r: 0, main: false, sarr: "ФЕДЕРАЛЬНОЕ СТАТИСТИЧЕСКОЕ НАБЛЮДЕНИЕ");
            printTableEnd(w);

            printTableStart(w, "style='width:100%; text-align:center; font-size:120%; '");
            printTableRow(w, r: 0, main: false, sarr: "КОНФИДЕНЦИАЛЬНОСТЬ ГАРАНТИРУЕТСЯ ПОЛУЧАТЕЛЕМ ИНФОРМАЦИИ");
            printTableEnd(w);

            printTableStart(w, "style='width:100%; text-align:center; '");
            printTableRow(w, r: 0, main: false, sarr: "Нарушение порядка представления статистической информации, а равно представление недостоверной статистической информации влечет ответственность, установленную статьей 13.19 Кодекса Российской Федерации об административных правонарушениях от 30.12.2001 № 195-ФЗ, а также статьей 3 Закона Российской Федерации от 13.05.92 № 2761-1 'Об ответственности за нарушение порядка представления государственной статистической отчетности'");
            printTableEnd(w);
        }

        
        private Encoding enc1251 = Encoding.GetEncoding(1251);

        private void refact(string s)
        {
            string josh = File.ReadAllText(s, enc1251);
            josh = @"<?xml version=""1.0"" encoding=""windows-1251""?>" + josh;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(josh);
            doc.Save(s);
        }


        /// <summary>
        /// Writes an HTML copy to rosstat_temp.html in the temp folder with windows-1251 encoding
        /// and returns its path. Any failure is passed to engineLib.runEx and null is returned.
        /// Sections include their header rows, and every section except the one on the last tab
        /// ends with a page break.
        /// </summary>
        public string printDoc()
        {
            try
            {


                string s = engineLib.getFileInTemp("rosstat_temp.html");

                Stream fs = getStreamToPrint(s);


                using (StreamWriter w = new StreamWriter(fs,enc1251))
                {

                    w.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
                    w.WriteLine("<html>");
                    w.WriteLine("<head>");
                    printStyles(w);

                    w.WriteLine("</head>");
                    w.WriteLine("<body>");



                    printTitlePage(w);

                    processTables(true, (p, list1, indTab) =>
                    {
                        var rows = list1;
                        pritntParStart(w, indTab != tab1.Items.Count - 1);


                        printRazdelHeader(w, p);


                        printTableStart(w,"style='width: 100%;' ");

                        int r = 0;
                        foreach (var rr in rows)
                        {

                            string[] sarr = rr.ListCells.Select(c => c.Value).ToArray();
                            printTableRow(w, r++, true, sarr);
                        }

                        printTableEnd(w);

                        w.WriteLine("</p>");

                    });

                    w.WriteLine("</body>");
                    w.WriteLine("</html>");
                    w.Flush();
                    w.Close();
                    return s;
                }
            }
            catch (Exception ex)
            {
                engineLib.runEx(ex);
                return null;
            }


        }



        #endregion



        private void printStyles(StreamWriter w)
        {
            w.WriteLine("<style>");



            string styles = @"

.h-2
{
/*color:red;*/
font-size:150%;
font-weight: bold;
}

.h-3
{
/*color:blue;*/
font-size:125%;
font-weight: bold;
}

body
{
width: 640px;
font-size:8pt;
}
p
{
/*width: 640px;
background-color:red;*/
}

table 
{
margin: 10px 0px;
border-collapse: collapse;

}

td
{
border-right: 1px solid black; 
border-bottom: 1px solid black; 
}

.sided
{
border-left: 1px solid black; 
}

.upper
{
border-top: 1px solid black; 
}

.corner
{
border: 1px solid black;
}

";
            w.WriteLine(styles);
            w.WriteLine("</style>");
        }

        /// <summary>
        /// Resets every TextBox1 with a Descr whose validation coordinate matches coor;
        /// descriptions are cleared before the reset and rebuilt after it.
        /// </summary>
        public void resetAllTextByCoords(string coor)
        {
            clearSubscribes();
            processElements((u) =>
            {
                if (u is TextBox1 && string.IsNullOrWhiteSpace(((TextBox1)u).Descr) == false)
                {
                    TextBox1 t = (TextBox1)u;
                    resetOneTextBoxIfNeeded(t, coor);
                }
            });
            setSubscribes();
        }
        public void resetOneTextBoxIfNeeded(TextBox1 t, string coor)
        {
            VldInfo.resetTextIfCoordinateMatch(t, this, coor);
        }

        public override string FormTitleExt
        {
            get
            {
                return OKUD + " " + base.FormTitleExt;
            }
        }

        /// <summary>
        /// After the base load, sets length limits on title fields: 30 for the phone, 255 for the
        /// post and 60 for the responsible person, whose field also gets autocomplete. The director
        /// gets 182, which is three parts of 60 plus the two spaces getFioRuk inserts. Classifier
        /// fields get their restrictions when present, header rows of section grids are set to auto
        /// height, and rows without a code are cleared.
        /// </summary>
        protected override void loadReferences()
        {
            base.loadReferences();


            FrameworkElement z0 = getMainElementOfTabItem(tab1.Items[0] as TabItem);
            setMaxLenToAtribFree(z0, ID_PHONE, 30);

            int lenFio = 60;

            setMaxLenToAtribFree(z0, ID_LEADER_FIO, lenFio * 3 + 2);

            setMaxLenToAtribFree(z0, ID_OTV_DOLGNOST, 255);


            TextBox1 a = findTextBoxByIdFree(z0, ID_OTV_FIO);
            if (a != null)
            {
                a.CanAC = true;
                a.AC = true;
                a.MaxLength = lenFio;
            }


            TextBox1 tbk = findTextBoxByIdFree(z0, "okved");
            if (tbk != null)
            {
                TextBox1.setSimpleRestrOkved(tbk, null);
            }
            tbk = findTextBoxByIdFree(z0, "okfs");
            if (tbk != null) TextBox1.setSimpleRestrOKFS(tbk, null);
            tbk = findTextBoxByIdFree(z0, "okato");
            if (tbk != null) TextBox1.setSimpleRestrOKATO(tbk, null);



            for (int j = 1; j < tab1.Items.Count; j++)
            {
                Panel sp = getMainStackPanelOfTabItem(tab1.Items[j] as TabItem);

                Border b = (sp.Children[0] as Border);
                Grid g = (b.Child as Grid);

                g.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);

            }
            clearEmptyRows();

        }

        /// <summary>
        /// In rows without a code, every reference cell is emptied and the button beside its
        /// TextBox1 in the host Grid is collapsed.
        /// </summary>
        private void clearEmptyRows()
        {
            processTables(false, (p, list, i) =>
            {
                foreach (var rr in list)
                {
                    string s = rr.getRowCode();
                    if (string.IsNullOrWhiteSpace(s)) { }
                    else continue;
                    rr.processCells(c =>
                    {
                        if (c.IsRef)
                        {
                            TextBox1 tb = c.elem as TextBox1;
                            if (tb != null)
                            {
                                tb.Text = "";
                                Grid g = tb.Parent as Grid;
                                if (g != null)
                                {
                                    (g.Children[1] as Button).Visibility = System.Windows.Visibility.Collapsed;
                                }
                            }
                        }
                    });




                }
            });
        }

        /// <summary>
        /// Fields that carry a Descr become required. Autocomplete fields that are not allowed
        /// autocomplete get only a context menu and skip the base initialisation.
        /// </summary>
        protected override void setTextBoxInit(TextBox1 tb1)
        {
            if (!string.IsNullOrWhiteSpace(tb1.Descr))
            {
                tb1.Required = true;
            }

            if (tb1.AC && tb1.CanAC == false)
            {
                tb1.createContextMenu();
            }
            else
                base.setTextBoxInit(tb1);


        }

        /// <summary>
        /// Returns the part after the first separator of one restriction segment; a segment without
        /// that separator makes the index throw.
        /// </summary>
        string getNegr(string s)
        {
            string[] sarr = s.Split(new char[] { '☻' });

            return sarr[1];

        }

        /// <summary>
        /// Rewrites a decimal restriction that holds both the 10 and 11 segments into a compact
        /// form. It keeps the same prefix, then the index of XmlSchemaFacetRosstatDecimal in
        /// engineLib.listRestr, the separator, and the two segment values joined by a dot. Example:
        /// values a and b end the string with "a.b". Other restrictions stay as the base left them.
        /// </summary>
        protected override void correctRestrIfNeeded(TextBox1 tb1)
        {
            base.correctRestrIfNeeded(tb1);

            if (string.IsNullOrWhiteSpace(tb1.restr)) return;
            if (!tb1.restr.StartsWith("-1☻decimal☺")) return;

            if (tb1.restr.Contains("☺10☻")
                  &&
                  tb1.restr.Contains("☺11☻"))
            {


                string t = typeof(XmlSchemaFacetRosstatDecimal).Name;
                int k = engineLib.listRestr.IndexOf(t);
                string[] sarr = TextBox1.getBreakedEncodedRestricts(tb1.restr);
                List<string> slist = new List<string>(sarr);

                string ne1 = "";
                string ne2 = "";
                foreach (string s in slist)
                {
                    if (s.StartsWith("10☻")) ne1 = getNegr(s);
                    if (s.StartsWith("11☻")) ne2 = getNegr(s);
                }

                string res = "-1☻decimal☺" + k
                    + "☻" + ne1 + "." + ne2;

                tb1.restr = res;

            }




        }

        /// <summary>
        /// Returning null leaves the panels without a custom ordering.
        /// </summary>
        protected override System.Collections.Generic.IComparer<PanelMul> getCustomComparer()
        {
            return null;
        }
    }
}
