/*
 * Implements the transport tax declaration form in format version 5.03 on top of
 * generic_nbo_oktmo: it loads the form from XML, recalculates derived amounts, validates fields
 * and writes them back. xmlLoadFromDoc clones one section 1 OKTMO panel for each СумПУ node and
 * one section 2 tab for each РасчНалТС node, then links section 2 panels to the section 1 panel
 * with the same OKTMO through a fresh Guid. calc1 computes per-vehicle amounts in section 2 and
 * totals them into the section 1 panels with matching OKTMO text, and check validates both
 * sections. The signed attribute НалПУ is split into two unsigned boxes on load and merged back on
 * save. Fields listed in listIdSlashed hold an "a/b" fraction spread over two text boxes in one
 * grid row.
 */
using CommonLib;
using CommonWpfLib.utils;
using Microsoft.Win32;
using WpfFormsLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;

namespace QuaroNia
{
    /// <summary>
    ///Декларация по транспортному налогу
    /// </summary>
    public class NoTrand503 : generic_nbo_oktmo
    {
        #region Variable Declarations

        /// <summary>
        /// Id of the box for a positive tax amount; check names this field the tax sum, and it is
        /// written unchanged to the НалПУ attribute.
        /// </summary>
        const string ID_TB_NAL_PU1 = "НалПУ1";
        /// <summary>
        /// Id of the box for the amount to reduce; it holds the value without a sign, and
        /// processAtrValue adds the minus when saving.
        /// </summary>
        const string ID_TB_NAL_PU2 = "НалПУ2";
        /// <summary>
        /// Separator between the two halves of a fraction field, such as "1/2" for a share.
        /// </summary>
        const char SLASH = '/';

        /// <summary>
        /// Main panel of tab index 1 (section 1); it is only assigned in loadReferences, so
        /// getParentPanels needs that call to have run first.
        /// </summary>
        private WpfFormsLib.PanelMul page1;
        PanelMul panelParent;

        /// <summary>
        /// Ids whose value is a fraction. On save, processAtrValue joins the box with its row
        /// neighbour through getSecondSlashValue; on load, processAtrValueBeforeSet splits the
        /// value at SLASH.
        /// </summary>
        private List<string> listIdSlashed = new List<string>
        {
        "ДоляТС",
        "КодОсвНал",
        "КодУменСум",
        "КодСнижСтав"
        };

        #endregion Variable Declarations

        #region Methods

        #region base

        protected override string getFilePrefix()
        {
            return "NO_TRAND";
        }

        protected override string getVersForm()
        {
            return "5.03";
        }

        protected override string getMainNodeName()
        {
            return "ТрНалНД";
        }

        protected override string isPanelCanBeCloned(WpfFormsLib.PanelMul p)
        {
            return base.isPanelCanBeCloned(p);
        }

        protected override string getHashtagForKbk()
        {
            return "trand";
        }

        #endregion base

        /// <summary>
        /// Adds an error when a non-empty value starts with '0', found by comparing lengths before
        /// and after trimming zeros: "05" becomes "5" and is flagged, "5" is not. A lone "0" trims
        /// to "" and is flagged as well.
        /// </summary>
        private void checkLeadZeroes(List<ErrorItem> a, TextBox1 t1)
        {
            if (t1.IsEmpty)
                return;
            string s = t1.getText();
            string s1 = s.TrimStart(new char[] { '0' });
            if (s.Length != s1.Length)
                base.addError(a, t1, "не должно содержать ведущих нулей");
        }

        /// <summary>
        /// для проверки и соответствующего назначения КПП
        /// </summary>
        public override bool IsGoodAbonentType(Abonent a)
        {
            // Only abonents for which isUl() is true are accepted; all others are rejected before
            // the base rules are consulted.
            if (!a.isUl())
                return false;
            return base.IsGoodAbonentType(a);
        }

        protected override void loadReferences()
        {
            base.loadReferences();
            page1 = getMainElementOfTabItemByIndexAsPanelMul(1);
            PanelMul razdel2 = getMainElementOfTabItemByIndexAsPanelMul(2);
            // Stores the section 1 sub-panel tagged СумПУ.
            panelParent = page1.findPanelByTagName("СумПУ");
        }

        /// <summary>
        /// Returns every panel with id parentOktmoMul under page1, meaning the section 1 OKTMO
        /// blocks that check validates.
        /// </summary>
        private PanelMul[] getParentPanels()
        {
            var r = base.findPanelMulById(page1, "parentOktmoMul");
            return r;
        }

        protected override void setInitialDataToChild(PanelMul c, string nameRef)
        {
            base.setInitialDataToChild(c, nameRef);
            // After the base setup, each child panel is marked excludable, so the user can switch
            // it off.
            c.IsExcludable = true;
        }

        protected override void afterRefPressed(TextBox1 cbr, Button btn, string val, string valOld, string[] sarr)
        {
            base.afterRefPressed(cbr, btn, val, valOld, sarr);

        }

        /// <summary>
        /// Clears the first section with the given id, excludes it and blanks the OKTMO in its
        /// header; throws when no section has that id.
        /// </summary>
        private void resetAndExclude(string id)
        {
            PanelMul[] pp = getRazdelsById(id);
            if (0 == pp.Length)
                throw new Exception("Не найден раздел с id=" + id);
            pp[0].clearTextBoxes();
            pp[0].Excluded = true;
            updateHeaderWithOktmo(pp[0], "");
        }

        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);
            // When the document has no СумПУ node, loading stops after the base load and the form
            // keeps the state the base left it in.
            XmlNodeList sumPu = doc.DocumentElement.SelectNodes("Документ/ТрНалНД/СумНалПУ/СумПУ");
            if (sumPu.Count == 0)
                return;
            //Раздел 1 ---------------------------------------
            XmlNode sumNalPu = doc.DocumentElement.SelectSingleNode("Документ/ТрНалНД/СумНалПУ");
            PanelMul panelRazd1 = findFirstPanelMulById("razdel1");
            TextBox1 tbKbk = (TextBox1)findTextBoxById(panelRazd1, "tbKbk");
            // The KBK is read from the СумНалПУ node, which is the parent of all СумПУ nodes.
            setValueAndStateToAtrib(tbKbk, sumNalPu);

            //Раздел 2 ---------------------------------------
            //заполняем вкладку Раздел 2
            XmlNodeList razd2Nodes = doc.DocumentElement.SelectNodes("Документ/ТрНалНД/СумНалПУ/СумПУ/РасчНалТС");
            //1) создаем необходимое количество субпанелей (со склонированными вкладками)

            PanelMul pRazdel1 = getMainElementOfTabItemByIndexAsPanelMul(1);
            PanelMul razd2 = getMainElementOfTabItemByIndexAsPanelMul(2);
            PanelMul panelParentOktmo = pRazdel1.findPanelById("parentOktmoMul");

            // One parentOktmoMul clone is made per СумПУ node, so panelsSumPu[i] corresponds to
            // sumPu[i] in the loop below.
            var panelsSumPu = xmlClonePanelsFromNodesList(panelParentOktmo, sumPu);
            //скопировать списки - склонированные вкладки на новые страницы
            for (int i = 0; i < sumPu.Count; i++)
            {
                //remove the first dash
                var current = sumPu[i].Attributes["НалПУ2"];
                // TrimStart strips every leading '-', and the assignment changes the attribute
                // inside the loaded document itself.
                if (current != null)
                    current.Value = current.Value.TrimStart('-');

                panelsSumPu[i].setValuesFromAtribs(sumPu[i]);
                // Both boxes are blanked first, so only one of them ends up filled from НалПУ. For
                // example, НалПУ="-150" puts "150" into НалПУ2 and leaves НалПУ1 empty, while
                // НалПУ="300" puts "300" into НалПУ1.
                setCustomValuesToForm(panelsSumPu[i], ID_TB_NAL_PU1, "");
                setCustomValuesToForm(panelsSumPu[i], ID_TB_NAL_PU2, "");

                current = sumPu[i].Attributes["НалПУ"];
                if (current != null)
                {
                    if (current.Value.StartsWith("-"))
                        panelsSumPu[i].setValueToTextBoxById(ID_TB_NAL_PU2, current.Value.TrimStart('-'));
                    else
                        panelsSumPu[i].setValueToTextBoxById(ID_TB_NAL_PU1, current.Value);
                }
            }

            // Tab index 2 is the section 2 template, cloned once per РасчНалТС node.
            TabItem tab1 = this.tab1.Items[2] as TabItem;
            getClonedTabs(tab1, razd2Nodes);
            List<PanelMul> panelsRazd2 = new List<PanelMul>();
            // Collects each section whose Id equals the section 2 template id and marks it
            // clonable. fillRazdel2 pairs them by position with razd2Nodes, so the order of
            // processRazdels must match document order.
            processRazdels(p =>
            {
                if (p.Id != null && p.Id == razd2.Id)
                {
                    p.IsClonable = true;
                    panelsRazd2.Add(p);
                }
            });
            // A count mismatch throws rather than filling panels from the wrong nodes.
            if (panelsRazd2.Count != razd2Nodes.Count)
                throw new Exception(string.Format("Не совпадает количество узлов РасчНалТС для раздела 2 ({0}) и количество склонированных панелей ({1})", razd2Nodes.Count, panelsRazd2.Count));
            for (int i = 0; i < panelsRazd2.Count; i++)
            {
                fillRazdel2(panelsRazd2[i], razd2Nodes[i]);
            }
            // Each section 1 OKTMO panel gets a new Guid as NameRef. Each section 2 panel whose
            // non-blank lblOktmo equals that panel's tbOktmo1 gets the same Guid as Ref and an
            // OKTMO header. Section 2 panels that match no OKTMO keep their previous Ref.
            PanelMul[] parentOktmos = findPanelMulById(pRazdel1, "parentOktmoMul");
            foreach (var p in parentOktmos)
            {
                var gu = Guid.NewGuid().ToString();
                p.NameRef = gu;
                var oktmo1Val = p.findTextBoxValueTrimmed("tbOktmo1");
                if (!string.IsNullOrWhiteSpace(oktmo1Val))
                {
                    foreach (var p2 in panelsRazd2)
                    {
                        var oktmoRaz2val = p2.findTextBoxValueTrimmed("lblOktmo");
                        if (!string.IsNullOrWhiteSpace(oktmoRaz2val) && oktmoRaz2val == oktmo1Val)
                        {
                            p2.Ref = gu;
                            updateHeaderWithOktmo(p2, oktmo1Val);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills one section 2 panel from a РасчНалТС node and switches the panel back on at the
        /// end.
        /// </summary>
        private void fillRazdel2(PanelMul p, XmlNode n)
        {
            XmlNode parentNode = n.ParentNode;
            // The OKTMO comes from the parent СумПУ node, because РасчНалТС only occurs nested
            // inside it; a blank attribute leaves lblOktmo unchanged.
            string OktmoAttr = XmlUtils.ReadAttr(parentNode, "ОКТМО");
            if (!string.IsNullOrWhiteSpace(OktmoAttr))
                p.setValueToTextBoxById("lblOktmo", OktmoAttr);
            p.setValsWithStates(n, setValueAndStateToAtrib);
            //ЛьготОсвНал
            XmlNode n11 = n.SelectSingleNode("ЛьготОсвНал");
            if (n11 != null)
            {
                PanelMul p1 = p.findPanelByTagName("ЛьготОсвНал");
                p1.setValsWithStates(n11, setValueAndStateToAtrib);
            }
            //ЛьготУменСум
            XmlNode n12 = n.SelectSingleNode("ЛьготУменСум");
            if (n12 != null)
            {
                PanelMul p1 = p.findPanelByTagName("ЛьготУменСум");
                p1.setValsWithStates(n12, setValueAndStateToAtrib);
            }
            //ЛьготСнижСтав
            XmlNode n13 = n.SelectSingleNode("ЛьготСнижСтав");
            if (n13 != null)
            {
                PanelMul p1 = p.findPanelByTagName("ЛьготСнижСтав");
                p1.setValsWithStates(n13, setValueAndStateToAtrib);
            }
            p.Excluded = false;
        }

        //выдает список определившихся чисел в строковом массиве одной строкой и преобразует его в массив double
        private double[] getArrDouble1(string[] elems)
        {
            // Converts each string to a number, with blanks becoming 0. A value with a slash is
            // split at the first slash and divided, so "1/4" gives 0.25; other values go through
            // FormProcGeneric.getDouble.
            List<double> lt = new List<double>();
            foreach (string elem in elems)
            {
                double dbl;
                if (string.IsNullOrWhiteSpace(elem))
                    dbl = 0;
                else
                {
                    if (elem.Contains("/"))
                    {
                        string numerator = elem.Substring(0, elem.IndexOf("/"));
                        string denominator = elem.Substring(elem.IndexOf("/") + 1);
                        dbl = FormProcGeneric.getDouble(numerator, false) / FormProcGeneric.getDouble(denominator, false);
                    }
                    else
                        dbl = FormProcGeneric.getDouble(elem, false);
                }
                lt.Add(dbl);
            }
            return lt.ToArray();
        }

        //функция перемножения ненулевых числовых элементов в массиве. Возвращает 0, если всеэлементы массива = 0
        private double multiElemsInArray(string[] elems)
        {
            // Multiplies only the non-zero factors, so a blank or zero coefficient acts like 1
            // instead of zeroing the product. For example, ["100","1/2","10","",""] gives
            // 100*0.5*10 = 500. The result is 0 only when every factor is zero or blank.
            double res = 1d;
            List<double> lt = new List<double>();
            double[] ldb = getArrDouble1(elems);
            foreach (double d in ldb)
            {
                if (d != 0d)
                {
                    lt.Add(d);
                }
            }
            var ldb1 = lt.ToArray();
            if (ldb1.Length == 0)
            {
                res = 0d;
            }
            else if (ldb1.Length == 1)
            {
                res = ldb1[0];
            }
            else if (ldb1.Length > 1)
            {
                foreach (double d in ldb1)
                {
                    res *= d;
                }
            }
            return res;
        }

        #region сохранение данных в xml

        protected override string processAtrValue(TextBox1 tb)
        {
            // НалПУ2 is saved with a leading minus, so "150" is written as "-150"; an empty box is
            // left to the base handling.
            if (tb.Id == ID_TB_NAL_PU2)
            {
                if (tb.IsEmpty)
                    return base.processAtrValue(tb);
                else
                {
                    string val = tb.getText();
                    return "-" + val;
                }
            }
            else
                if (listIdSlashed.Contains(tb.Id))
            {
                // Fraction fields are saved as the box text joined with its row neighbour, for
                // example "1" and "3" become "1/3".
                return getSecondSlashValue(tb);
            }
            else
                return base.processAtrValue(tb);
        }

        protected override void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag)
        {
            base.afterOpenTagWriting(w, ui, tag);
            // A СумПУ element gets the attribute of НалПУ1 when that box has text, otherwise the
            // attribute of НалПУ2. This reverses the split done in xmlLoadFromDoc, so only one
            // НалПУ value is written per block.
            if (tag == "СумПУ")
            {
                PanelMul p = ui as PanelMul;
                var tb1 = p.findTextBoxById(ID_TB_NAL_PU1);
                var tb2 = p.findTextBoxById(ID_TB_NAL_PU2);
                if (tb1.IsEmpty)
                {
                    writeTagableAttrib(w, tb2);
                }
                else
                    writeTagableAttrib(w, tb1);
            }

        }

        #endregion сохранение данных в xml

        #region Logic

        #region check

        public override List<ErrorItem> check()
        {
            // Errors from this form are appended to the base list, and the combined list is
            // returned.
            var ret = base.check();
            var razdel1MulPanel = getParentPanels();

            foreach (var p in razdel1MulPanel)
            {
                var tb1 = p.findTextBoxById(ID_TB_NAL_PU1);
                var tb2 = p.findTextBoxById(ID_TB_NAL_PU2);
                var msg = "Поле должно быть пустым, или содержать положительное число";
                // In each section 1 block the two boxes must not be negative, НалПУ2 must not be
                // "0", and exactly one of the two must be filled.
                if (tb1.getText().StartsWith("-"))
                    base.addError(ret, tb1, msg);
                if (tb2.getText() == "0" || tb2.getText().StartsWith("-"))
                    base.addError(ret, tb2, msg);
                if (tb1.IsEmpty && tb2.IsEmpty)
                    base.addError(ret, tb1, "Должна быть указана или сумма налога или сумма налога к уменьшению");
                if (!tb1.IsEmpty && !tb2.IsEmpty)
                    base.addError(ret, tb2, "Нельзя одновременно указать сумму налога и сумму налога к уменьшению");
            }

            //Раздел 2
            var razdel2MulPanels = findPanelMulById("oktmoChild");

            foreach (var p in razdel2MulPanels)
            {
                var tbKodOsv = p.findTextBoxById("КодОсвНал");
                var tbKodUmen = p.findTextBoxById("КодУменСум");
                var tbKodSnizh = p.findTextBoxById("КодСнижСтав");
                var tbSumOsvNal = p.findTextBoxById("СумОсвНал");
                var tbSumUmen = p.findTextBoxById("СумУменСум");
                var tbSumSnizh = p.findTextBoxById("СумСнижСтав");
                var tbStatya1 = p.findTextBoxById("НомерСтатьи1");
                var tbStatya2 = p.findTextBoxById("НомерСтатьи2");
                var tbStatya3 = p.findTextBoxById("НомерСтатьи3");
                var tbDolyaTs = p.findTextBoxById("ДоляТС");
                var Kvartaly = p.findTextBoxById("attr4");
                var tbVlad = p.findTextBoxById("ВладенТС");
                var tbKvartal = p.findTextBoxById("КоэфКв");
                //Проверка записи в поле ДоляТС
                var msgEmptyOrZero = "Поле не должно быть пустым, должно содержать положительное число";
                var msgRequired = "Поле обязательно для заполнения, если заполнен Код льготы";
                // ДоляТС and attr4 must be non-empty and must not start with '-'; leading zeros
                // are checked further down.
                if (tbDolyaTs.getText() == "" || tbDolyaTs.getText().StartsWith("-"))
                    base.addError(ret, tbDolyaTs, msgEmptyOrZero);
                //проверка записи в поле Кварталы
                if (Kvartaly.getText() == "" || Kvartaly.getText().StartsWith("-"))
                    base.addError(ret, Kvartaly, msgEmptyOrZero);
                //проверка того, что Кв.  по стр. 130 = Стр. 110/12
                if (!string.IsNullOrWhiteSpace(tbVlad.Text))
                {
                    double dvl = Convert.ToDouble(tbVlad.Text);
                    // КоэфКв must equal ВладенТС/12 rounded to 4 places, compared as text through
                    // getStringFromDouble. For example, ВладенТС=5 gives 0.41666… and so requires
                    // 0.4167.
                    if (tbKvartal.getText() != getStringFromDouble(Math.Round(dvl / 12d, 4, MidpointRounding.AwayFromZero)))
                    {
                        base.addError(ret, tbKvartal, "Коэффициент Кв по стр. 130 должен быть равен стр. 110/12");
                    }
                }
                //проверки, что если заполнено первое поле, то заполнено и второе
                if (!string.IsNullOrWhiteSpace(tbKodOsv.Text) && string.IsNullOrWhiteSpace(tbSumOsvNal.Text))
                    base.addError(ret, tbSumOsvNal, msgRequired);
                // Each benefit code requires its amount; КодУменСум and КодСнижСтав also require
                // their article numbers НомерСтатьи2 and НомерСтатьи3.
                if (!string.IsNullOrWhiteSpace(tbKodUmen.Text) && string.IsNullOrWhiteSpace(tbSumUmen.Text))
                    base.addError(ret, tbSumUmen, msgRequired);
                if (!string.IsNullOrWhiteSpace(tbKodUmen.Text) && string.IsNullOrWhiteSpace(tbStatya2.Text))
                    base.addError(ret, tbStatya2, msgRequired);
                if (!string.IsNullOrWhiteSpace(tbKodSnizh.Text) && string.IsNullOrWhiteSpace(tbSumSnizh.Text))
                    base.addError(ret, tbSumSnizh, msgRequired);
                if (!string.IsNullOrWhiteSpace(tbKodSnizh.Text) && string.IsNullOrWhiteSpace(tbStatya3.Text))
                    base.addError(ret, tbStatya3, msgRequired);
                //проверки, что введен код, затем введена и статья
                if (!string.IsNullOrWhiteSpace(tbKodOsv.Text) && tbKodOsv.Text != "30200" && string.IsNullOrWhiteSpace(tbStatya1.Text))
                    base.addError(ret, tbStatya1, msgRequired);
                //проверка, что для кода 30200 второе поле не заполнено
                if (tbKodOsv.Text == "30200" && !string.IsNullOrWhiteSpace(tbStatya1.Text))
                    base.addError(ret, tbStatya1, "Поле не заполняется, если Код льготы = \"30200\"");
                //проверки на непустые поля
                addErrorBothMustBe(ret, tbKodOsv, tbSumOsvNal);
                addErrorBothMustBe(ret, tbKodUmen, tbSumUmen);
                addErrorBothMustBe(ret, tbKodSnizh, tbSumSnizh);
                addErrorBothMustBe(ret, tbKodUmen, tbStatya2);
                addErrorBothMustBe(ret, tbKodSnizh, tbStatya3);
                //проверка, чтобы эти поля не содержали несколько нулей в начале
                checkLeadZeroes(ret, tbDolyaTs);
                checkLeadZeroes(ret, Kvartaly);

                // An excluded section 2 panel is reported as an error, because it cannot be
                // uploaded.
                if (p.Excluded)
                    base.addError(ret, p, "Нельзя выгрузить отключенный Раздел 2");
            }
            return ret;
        }

        #endregion check

        /// <summary>
        /// Returns the box text followed by SLASH and the neighbour's text, or the box text alone
        /// when the neighbour is empty. For example, "3" with "4" gives "3/4", and "3" with an
        /// empty neighbour gives "3".
        /// </summary>
        string getSecondSlashValue(TextBox1 t)
        {
            string s = "";
            TextBox1 t1 = getSecondTextBox1(t);
            if (!t1.IsEmpty)
                s = SLASH + t1.getText();
            return t.getText() + s;
        }

        /// <summary>
        /// Finds the partner box of a fraction field. It walks up to the nearest Border, takes its
        /// Grid row, and returns the first TextBox1 other than t that sits as the first child of a
        /// Border's panel in that same row. It returns null when there is none, and throws when the
        /// row is missing from the grid map.
        /// </summary>
        TextBox1 getSecondTextBox1(TextBox1 t)
        {
            var chain = CommonHelper.getParentalsChain(t, true);

            var bord = CommonHelper.getFirstParentByType(t, typeof(Border), chain) as Border;

            var row = Grid.GetRow(bord);

            //ряд этого элемента
            var gd = CommonHelper.getFirstParentByType(bord, typeof(Grid)) as Grid;

            var rows = CommonHelper.getMapOfRows(gd);

            if (!rows.ContainsKey(row))
                throw new Exception("Не найден ряд " + row);

            var list = rows[row];
            foreach (Border bord1 in list)
            {
                //найдем подходящий, начиная с первого контрола в гриде

                Panel p = bord1.Child as Panel;
                if (p.Children.Count > 0 && p.Children[0] is TextBox1)
                {
                    TextBox1 t1 = p.Children[0] as TextBox1;
                    if (t1 != t)
                    {
                        return t1;
                    }
                }
            }
            return null;
        }

        //сюда приходят сильно предобработанные значения для последующей загрузки её в элемент
        protected override string processAtrValueBeforeSet(ITagableAttrib a, string s, object o)
        {
            // For a fraction field such as "3/4", the neighbour box receives "4" and "3" is
            // returned for this box. A value without a slash is returned whole and leaves the
            // neighbour untouched.
            if (listIdSlashed.Contains(a.Id))
            {
                string[] ss = s.Split(SLASH);
                foreach (var sss in ss)
                    RennefenLogger.info("Слэши " + sss);
                if (ss.Length > 1)
                {
                    TextBox1 t1 = getSecondTextBox1(a as TextBox1);
                    t1.Text = ss[1];
                }
                return ss[0];
            }
            else
                return base.processAtrValueBeforeSet(a, s, o);
        }
        #endregion Logic

        /// <summary>
        /// этот метод перекрыт в тех декларациях, где имеюся разделы ОКТМО с полями 1 и 2 
        /// синхронизация полей "Налог к уплате" с "Сумма налога"
        /// </summary>
        protected override void calc1()
        {
            // Recalculation runs after the base recalculation, first for every section 2 panel and
            // then for every section 1 block.
            base.calc1();

            PanelMul razdel1MulPanel = findFirstPanelMulById("razdel1");
            PanelMul[] parentOktmos = findPanelMulById(razdel1MulPanel, "parentOktmoMul");
            PanelMul[] razdel2MulPanels = findPanelMulById("oktmoChild");

            for (int i = 0; i < razdel2MulPanels.Length; i++)
            {
                if (!String.IsNullOrWhiteSpace(findTextBoxById(razdel2MulPanels[i], "ВладенТС").Text))
                {
                    //Округление исходных чисел
                    double va = Convert.ToDouble(findTextBoxById(razdel2MulPanels[i], "ВладенТС").Text);
                    // КоэфКв = ВладенТС/12 rounded away from zero to 4 places, so 7 gives 0.5833.
                    // КоэфКл below applies the same rule to ЛьготМесТС.
                    double va_val = Math.Round((va / 12.00), 4, MidpointRounding.AwayFromZero);
                    //Установка округленных значений (Кв)
                    setCustomValuesToForm(razdel2MulPanels[i], "КоэфКв", getStringFromDouble(va_val));
                }
                if (!String.IsNullOrWhiteSpace(findTextBoxById(razdel2MulPanels[i], "ЛьготМесТС").Text))
                {
                    //Округление исходных чисел
                    double va = Convert.ToDouble(findTextBoxById(razdel2MulPanels[i], "ЛьготМесТС").Text);
                    double va_val = Math.Round((va / 12.00), 4, MidpointRounding.AwayFromZero);
                    //Установка округленных значений (Кв)
                    setCustomValuesToForm(razdel2MulPanels[i], "КоэфКл", getStringFromDouble(va_val));
                }
                // For benefit code 30200 the article number is cleared, which matches the rule in
                // check that НомерСтатьи1 stays empty for that code.
                if (findTextBoxById(razdel2MulPanels[i], "КодОсвНал").Text == "30200")
                {
                    TextBox1 val = razdel2MulPanels[i].findTextBoxById("НомерСтатьи1");
                    val.Text = "";
                }

                // coef and lgt differ only in the fourth factor, КоэфКв versus КоэфКл. ДоляТС is
                // read through getSecondSlashValue, so a fraction such as "1/2" enters as 0.5.
                string[] coef = { findTextBoxById(razdel2MulPanels[i], "НалБаза").Text,
                                  getSecondSlashValue(findTextBoxById(razdel2MulPanels[i], "ДоляТС")),
                                  findTextBoxById(razdel2MulPanels[i], "НалСтавка").Text,
                                  findTextBoxById(razdel2MulPanels[i], "КоэфКв").Text,
                                  findTextBoxById(razdel2MulPanels[i], "КоэфКп").Text};

                string[] lgt = { findTextBoxById(razdel2MulPanels[i], "НалБаза").Text,
                                  getSecondSlashValue(findTextBoxById(razdel2MulPanels[i], "ДоляТС")),
                                  findTextBoxById(razdel2MulPanels[i], "НалСтавка").Text,
                                  findTextBoxById(razdel2MulPanels[i], "КоэфКл").Text,
                                  findTextBoxById(razdel2MulPanels[i], "КоэфКп").Text};

                // Both products are rounded to whole units. For example, НалБаза 150, ДоляТС
                // "1/2", НалСтавка 10, КоэфКв 0.5 and a blank КоэфКп give 150*0.5*10*0.5 = 375 as
                // СумИсчисл.
                double sum_t = Math.Round(multiElemsInArray(coef), 0, MidpointRounding.AwayFromZero);
                double sum_l = Math.Round(multiElemsInArray(lgt), 0, MidpointRounding.AwayFromZero);

                //Установка округленных значений (Сумма исчислений)
                setCustomValuesToForm(razdel2MulPanels[i], "СумИсчисл", getStringFromDouble(sum_t));

                var tbKodOsv = razdel2MulPanels[i].findTextBoxById("КодОсвНал");
                var tbKodUmen = razdel2MulPanels[i].findTextBoxById("КодУменСум");
                var tbKodSnizh = razdel2MulPanels[i].findTextBoxById("КодСнижСтав");

                // СумОсвНал is overwritten with the benefit product only when КодОсвНал is filled;
                // otherwise the user's value is kept.
                if (!string.IsNullOrWhiteSpace(tbKodOsv.Text))
                {
                    //Установка округленных значений Суммы освобождения
                    setCustomValuesToForm(razdel2MulPanels[i], "СумОсвНал", getStringFromDouble(sum_l));
                }

                IElement[] lt = { findTextBoxById(razdel2MulPanels[i], "СумОсвНал"), findTextBoxById(razdel2MulPanels[i], "СумУменСум"), findTextBoxById(razdel2MulPanels[i], "СумСнижСтав") };
                double sum = sumElemsInArray(lt);
                // A NaN total of the three benefit amounts is treated as 0.
                if (double.IsNaN(sum)) sum = 0;

                if (!string.IsNullOrWhiteSpace(getStringFromDouble(sum)))
                {
                    // СумИсчислУпл = СумИсчисл minus the benefits, floored at 0. For example, 375
                    // - 100 gives 275, and 375 - 500 gives "0".
                    double val = sum_t - sum;
                    if (val > 0d)
                    {
                        //Установка округленных значений (Сумма исчислений к уплате)
                        setCustomValuesToForm(razdel2MulPanels[i], "СумИсчислУпл", getStringFromDouble(val));
                    }
                    else
                    {
                        //Установка округленных значений (Сумма исчислений к уплате)
                        setCustomValuesToForm(razdel2MulPanels[i], "СумИсчислУпл", "0");
                    }
                }
            }

            for (int i = 0; i < parentOktmos.Length; i++)
            {
                //определяем количество массивов в кетмо-раздел 2
                List<TextBox1> tbx = new List<TextBox1>();
                TextBox1 tb1 = findTextBoxById(parentOktmos[i], "tbOktmo1");
                // Section 2 panels are matched to this block by comparing lblOktmo text with
                // tbOktmo1 text, not by the Guid links set on load. Their СумИсчислУпл values are
                // summed into НалИсчисл.
                processRazdels(p =>
                {
                    if (p.Id == "oktmoChild")
                    {
                        TextBox1 tb2 = findTextBoxById(p, "lblOktmo");
                        if (tb1.Text == tb2.Text)
                        {
                            TextBox1 tbUpl = findTextBoxById(p, "СумИсчислУпл");
                            tbx.Add(tbUpl);
                        }
                    }
                });


                double ndfl_isch = sumElemsInArray(tbx.ToArray());
                //Установка округленных значений Налога к уплате в бюджет
                if (!string.IsNullOrWhiteSpace(getStringFromDouble(ndfl_isch)))
                {
                    // НалИсчисл is written with double.ToString, not getStringFromDouble as the
                    // other fields are.
                    setCustomValuesToForm(parentOktmos[i], "НалИсчисл", ndfl_isch.ToString());
                }

                //Суммирование авансовых платежей
                IElement[] arrAvPu = { parentOktmos[i].findTextBoxById("АвПУКв1"), parentOktmos[i].findTextBoxById("АвПУКв2"), parentOktmos[i].findTextBoxById("АвПУКв3") };
                // The three quarterly advance payments are summed and subtracted from НалИсчисл to
                // get the remaining amount.
                double sum_UpDown = sumElemsInArray(arrAvPu);

                //Высчитывание, есть ли необходимость заполнять Сумму налога
                double sum_Smolling = ndfl_isch - sum_UpDown;

                //Установка округленных значений поля Сумма налога
                //если сумма авансовых платежей ненулевая, то заполняем соответствующие поля
                TextBox1 tb_1 = parentOktmos[i].findTextBoxById(ID_TB_NAL_PU1);
                TextBox1 tb_2 = parentOktmos[i].findTextBoxById(ID_TB_NAL_PU2);
                if (!string.IsNullOrWhiteSpace(getStringFromDouble(sum_UpDown)))
                {
                    // A non-negative result goes into НалПУ1. For example, 1000 - 750 gives 250;
                    // when tb_1.AC is true, НалПУ2 is also cleared.
                    if (sum_Smolling >= 0)
                    {
                        setCustomValuesToForm(parentOktmos[i], ID_TB_NAL_PU1, getStringFromDouble(sum_Smolling));
                        if (tb_1.AC)
                        {
                            tb_2.Text = "";
                        }
                    }
                    else
                    {
                        //Установка округленных значений поля Сумма к уменьшению
                        setCustomValuesToForm(parentOktmos[i], ID_TB_NAL_PU2, getStringFromDouble(sum_Smolling));
                        if (tb_2.AC)
                        {
                            tb_1.Text = "";
                            tb_2.Text = sum_Smolling.ToString().TrimStart('-');
                        }
                    }
                }
            }
        }
        #region Utils

        protected override string getRefContentPoMestu()
        {
            // The list of codes for where the declaration is filed is passed through
            // getRefStringFromFreeStrings before it is returned.
            string s = @"213 – по месту учета в качестве крупнейшего налогоплательщика
216 – по месту учета правопреемника, являющегося крупнейшим налогоплательщиком
260 – по месту нахождения транспортных средств";
            return getRefStringFromFreeStrings(s);
        }

        protected override string getRefContentPeriods()
        {
            // The tax period codes are returned as raw text, without the conversion used in
            // getRefContentPoMestu.
            string s = @"34 – год
50 - последний налоговый период при реорганизации (ликвидации) организации";
            return s;
        }

        #endregion Utils

        #endregion Methods
    }
}
