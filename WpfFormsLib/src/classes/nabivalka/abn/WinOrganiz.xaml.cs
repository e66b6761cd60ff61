/*
 * A WPF dialog for creating and editing an Abonent. editAbn builds the window, sets up field
 * restrictions and icons with setVisualActions, fills the form from the record with init, marks
 * failing fields, then shows the dialog modally. On OK the input is validated and getAbonent
 * builds a new record, which the callback saves to the database. Most field values travel through
 * one XML string: every ICheckPlugin control with a Tag is read from, and written to, a child of
 * the root element named by that Tag. The employee and subdivision grids, the organisation and
 * representative panels, and the classifier tabs each add their own sections to the same document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Xml;
using CommonLib;
using CommonLib.SQL;
using CommonLib.util.check;
using CommonWpfLib;
using CommonWpfLib.XSD;
using CommonWpfLib.components;
using CommonWpfLib.utils;
using CommonWpfLib.utils.check;
using WpfFormsLib.uc;

namespace WpfFormsLib.classes.nabivalka.abn
{
    /// <summary>
    /// реализация окна для создания и редактирования Абонента 
    /// </summary>
    public partial class WinOrganiz : System.Windows.Window
    {
        /// <summary>
        /// One restriction panel is shared by every TextBox1 restriction in the window, both the
        /// fixed fields and the grid rows added later. It must exist before any row is added,
        /// because the OnAddRow handlers use it.
        /// </summary>
        private PanelCreateRestrict panRestr;


        #region явные константы
        /// <summary>
        /// The same header text creates the position column and later finds it in emplo2_OnAddRow,
        /// so both uses must stay identical.
        /// </summary>
        private const string DOLG = "Должность";

        /// <summary> для обобщенного кода. 
        /// можно задавать через &lt;Emplo2 Column="Должность" default="Ответственный сотрудник"/&gt; 
        /// или через &lt;ControlGridHeader Header="Должность" defaultValue="Ответственный сотрудник"/&gt; но этого
        /// пока не сделано
        /// </summary>
        public const string D_GENDIR_OLD = "Генеральный директор";
        /// <summary>
        /// These three titles are the ready-made choices in each employee row's position combo box,
        /// which stays editable so other text is allowed.
        /// </summary>
        public const string D_GENDIR = "Руководитель";
        public const string D_BUHGAL = "Главный бухгалтер";
        public const string D_EMPLO = "Ответственный сотрудник";

        // НП - нижестоящий плательщик
        // Страхователь - 
        // КлиентФСС
        // Респондент 
        string[] pics = new string[] { "НП", "Страхователь", "КлиентФСС", "Респондент" };

        /// <summary>
        /// The constructor defines the column layout of both grids and wires their row handlers;
        /// the record's data is loaded later by init.
        /// </summary>
        public WinOrganiz()
        {
            InitializeComponent();
            engineLib.setIcon(this);
            engineLib.setVisToGroup(new UIElement[] { btnUrik, btnFizik, btnBtn });
            // Called by hand so the representative tab's visibility matches the checkbox's initial
            // state before anything is loaded.
            cbUP_Click(cbUP, null);

            emplo2.addValuesToGrid(new string[] { "Фамилия", "Имя", "Отчество", DOLG, "ИНН", "СНИЛС" }, true);
            // Widths and max lengths line up by index with the headers above, so adding a column
            // needs an entry in each array.
            emplo2.setStars(new double[] { 1, 0.7, 0.9, 1, 0.7, 0.7 });
            emplo2.setMaxLengths(new int[] { 60, 60, 60, 0, 0, 0 });

            obosob2.addValuesToGrid(new string[] { "Наименование", "ИНН", "КПП", "ОГРН", "Номер ОП в ПФР" }, true);
            obosob2.setStars(new double[] { 1.5, 0.4, 0.3, 0.5, 0.5 });
            // Supplies starting cell values for new subdivision rows; see obosob2_GetInitValue.
            obosob2.GetInitValue += obosob2_GetInitValue;
            obosob2.setMaxLengths(new int[] { 255, 0, 0, 0, 6 });

            panRestr = new PanelCreateRestrict();
            obosob2.OnAddRow += obosob2_OnAddRow;
            // These handlers run for each new row and read panRestr, which is why panRestr is
            // created just before them.
            emplo2.OnAddRow += emplo2_OnAddRow;
            // One tab per classifier Abonent reads; the header is the tag written under <classif>.
            foreach (string s in new string[] { "ОКВЭД", "ОКФС", "ОКОПФ", "ОКТМО" })
                tabClassifPages.Items.Add(new TabItem { Header = s, Content = new PanelClassif { Title = s } });
        }

        /// <summary>
        /// показать окно редактирования абонента и сохранить результат в БД
        /// </summary>
        public static Abonent editAbn(Abonent a, DinamicSQLGeneric sql)
        {
            // getAbonent returns a fresh object without an Id, so the original Id is copied onto
            // it before the update. For example, editing the record with Id 5 updates row 5 in the
            // database.
            return editAbn1(a, sql, (Abonent a2) =>
            {
                a2.Id = a.Id;
                a2.updateToDb(sql);
            });
        }

        /// <summary>
        /// The steps run in a fixed order: restrictions first, then the data, then validation, then
        /// the dialog. The result is null when the dialog is cancelled or when anything throws,
        /// including the database update in act, because that exception is passed to
        /// engineLib.runEx.
        /// </summary>
        private static Abonent editAbn1(Abonent a, DinamicSQLGeneric sql, Action<Abonent> act)
        {
            try
            {
                WinOrganiz win = new WinOrganiz();
                win.setVisualActions();
                win.init(a);
                // The returned list is discarded; the call is made for its effect on the fields
                // before the window appears.
                win.checkAllElementsIfNeeded();
                if (win.ShowDialog() == true)
                {
                    Abonent res = win.getAbonent();
                    act(res);
                    return res;
                }
                return null;
            }
            catch (Exception e)
            {
                engineLib.runEx(e);
                return null;
            }
        }

        /// <summary>
        /// This handler replaces the position text box in the row just added (the last row
        /// definition) with a combo box. The combo box starts with the text already in that cell.
        /// obj[4] and obj[5] are the INN and SNILS boxes, following the column order given in the
        /// constructor.
        /// </summary>
        private void emplo2_OnAddRow(GridSortEmplo g, List<TextBox> obj)
        {
            ComboBox cmb = new ComboBox();
            cmb.IsEditable = true;
            cmb.Items.Add(D_GENDIR);
            cmb.Items.Add(D_BUHGAL);
            cmb.Items.Add(D_EMPLO);
            int row = g.RowDefinitions.Count - 1;
            int col = g.getColIndexByHeaderName(DOLG);
            cmb.Text = g.getValueOfTextBox(row, col);
            g.setElementByHeaderName(cmb, DOLG, row);
            TextBox1.setRestrInn(obj[4], panRestr);
            TextBox1.setRestrSnils(obj[5], panRestr);
        }

        /// <summary>
        /// Column 1 (INN) is locked because its value comes from the organisation through
        /// GetInitValue. obj[2] and obj[3] are the KPP and OGRN boxes.
        /// </summary>
        private void obosob2_OnAddRow(GridSortEmplo g, List<TextBox> obj)
        {
            obj[1].IsEnabled = false;
            TextBox1.setRestrKPP(obj[2], panRestr);
            TextBox1.setRestrOgrn(obj[3], panRestr);
        }

        /// <summary>
        /// Only column 1 gets a starting value, the organisation's current INN; every other column
        /// starts as an empty string.
        /// </summary>
        private string obosob2_GetInitValue(int arg)
        {
            if (arg == 1) return panelUl1.Inn;
            return "";
        }

        /// <summary>
        /// As in the other boolean getters here, an unset (null) checkbox state counts as false.
        /// </summary>
        public bool isUP
        {
            get { return cbUP.IsChecked == true; }
        }

        public string PfrCodeTO
        {
            get { return pfrcode.getValue(); }
        }

        public string PfrRegNom
        {
            get { return pfrRegNom.getValue(); }
        }

        public string FssRegNom
        {
            get { return fss_regnom.getValue(); }
        }

        /// <summary>
        /// True only when rbPredst1 is checked; a cleared state reads as "not a legal entity".
        /// </summary>
        public bool PredstIsUl
        {
            get { return rbPredst1.IsChecked == true; }
        }

        public string Kpp
        {
            get { return panelUl1.getKpp(); }
        }

        public string PredstNaimDoc
        {
            get { return predstNaimDoc.getValue(); }
        }

        public string Okpo
        {
            get { return rs_okpo.getValue(); }
        }

        public string Taxcode1
        {
            get { return tbTaxcode1.getValue(); }
        }

        public string Taxcode2
        {
            get { return tbTaxcode2.getValue(); }
        }

        public string Taxcode1Name
        {
            get { return tbTaxcode1Name.getValue(); }
        }

        public string Taxcode2Name
        {
            get { return tbTaxcode2Name.getValue(); }
        }

        /// <summary>
        /// заполнить форму данными абонента
        /// </summary>
        /// <param name="abn">абонент</param>
        public void init(Abonent abn)
        {
            // Each classifier node is loaded into the tab whose header equals its key. Keys with
            // no matching tab are ignored.
            foreach (KeyValuePair<string, XmlNode> pair in abn.mapClassifs)
            {
                foreach (TabItem item in tabClassifPages.Items)
                {
                    if (item.Header as string == pair.Key)
                    {
                        PanelClassif classif = item.Content as PanelClassif;
                        classif.init(pair.Value);
                    }
                }
            }

            panel_predst.Inn = abn.PredstInn;
            panel_predst.Kpp = abn.PredstKpp;
            panel_predst.NaimOrg = abn.PredstNaimOrg;
            panel_predst.Ogrn = abn.PredstOgrn;
            panel_predst.Fam = abn.PredstFam;
            panel_predst.Ima = abn.PredstIma;
            panel_predst.Otch = abn.PredstOtch;
            predstNaimDoc.Text = abn.PredstNaimDoc;

            // Setting IsChecked in code does not raise Click, so the handler is called directly to
            // update the dependent panels.
            RadioButton rb = abn.PredstIsUl ? rbPredst1 : rbPredst_ip;
            rb.IsChecked = true;
            radio_predst_Click(rb, null);

            predstUlFio.Fam = abn.PredstFamUL;
            predstUlFio.Ima = abn.PredstImaUL;
            predstUlFio.Otch = abn.PredstOtchUL;

            // Called again because the Click handler, not IsChecked, controls the representative
            // tab's visibility.
            cbUP.IsChecked = abn.isUP;
            cbUP_Click(cbUP, null);

            if (abn.isUl()) abnUL_1.IsChecked = true;
            else abnFL.IsChecked = true;

            panelUl1.Inn = abn.Inn;
            panelUl1.NaimOrg = abn.Name;
            // Both the full and the short name receive the same stored Name.
            panelUl1.NaimOrgShort = abn.Name;
            panelUl1.Ogrn = abn.Ogrn;
            panelUl1.Kpp = abn.Kpp;
            panelUl1.Phone = abn.Phone;

            tbTaxcode1.Text = abn.Taxcode1;
            tbTaxcode1Name.Text = abn.Taxcode1Name;
            tbTaxcode2.Text = abn.Taxcode2;
            tbTaxcode2Name.Text = abn.Taxcode2Name;
            pfrcode.Text = abn.PfrCodeTO;
            pfrRegNom.Text = abn.PfrRegNom;
            rs_okpo.Text = abn.Okpo;
            fss_regnom.Text = abn.FssRegNom;

            foreach (string[] row in abn.getListEmplo()) emplo2.addValues(row);

            // For an individual, the name parts are placed into the panel after the other fields.
            if (!abn.isUl())
            {
                panelUl1.setFio(abn.Fam, abn.Ima, abn.Otch);
            }

            // With no stored XML, the form keeps only the values set above.
            if (string.IsNullOrWhiteSpace(abn.xml)) return;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the stored XML are not
            // fetched.
            doc.XmlResolver = null;
            doc.LoadXml(abn.xml);

            // This mirrors getAbonent. A field whose Tag is X is filled from the text of the
            // root's child X. If no such node exists, the field keeps its current value.
            CommonHelper.processAllChild(this, (UIElement t) =>
            {
                if (t is ICheckPlugin && (t as FrameworkElement).Tag != null)
                {
                    XmlNode node = doc.DocumentElement.SelectSingleNode((t as FrameworkElement).Tag as string);
                    if (node != null)
                    {
                        (t as ICheckPlugin).setValue(node.InnerText);
                    }
                }
            }, false);

            // Each grid and panel reads its own section from the same document that getAbonent
            // wrote.
            emplo2.readFromXml(doc);
            obosob2.readFromXml(doc);
            panel_predst.read(doc);
            panelUl1.read(doc);
            predstUlFio.init(doc.DocumentElement.SelectSingleNode("fio"));

            // The handlers are rerun after the XML pass so that visibility and enabled states
            // match the values just loaded.
            cbUP_Click(cbUP, null);
            // The sender only supplies a Tag; the outcome depends on rbPredst1.IsChecked alone.
            radio_predst_Click(rbPredst1, null);
            cbSameTaxcode_Click(null, null);
            activateSelectedAbnType();
        }

        /// <summary>
        /// Finds the checked category radio and reruns its handler, which shows or hides the
        /// subdivision tab and switches panelUl1 between legal entity and individual.
        /// </summary>
        private void activateSelectedAbnType()
        {
            foreach (UIElement el in stackCategory.Children)
            {
                RadioButton rb = el as RadioButton;
                if (rb != null && rb.IsChecked == true)
                {
                    RadioButtonCheck_Click(rb, null);
                }
            }
        }

        public bool getIsSameTaxcode()
        {
            return cbSameTaxcode.IsChecked == true;
        }

        private void writeValuesOfRows(StackPanel stackObosob1, XmlDocument doc, string ss, Type t)
        {
            XmlNodeList nodes = doc.DocumentElement.SelectNodes(ss);
            foreach (XmlNode node in nodes)
            {
                FrameworkElement panel = (FrameworkElement)Activator.CreateInstance(t);
                foreach (XmlNode child in node.ChildNodes)
                {
                    Grid grid = (panel as IPanelObosob).getGrid();
                    PanelObosob.setValue(child, grid);
                }
                stackObosob1.Children.Add(panel);
            }
        }

        /// <summary>
        /// Visits every descendant of the window that implements ICheckPlugin and passes it on as a
        /// FrameworkElement.
        /// </summary>
        private void processAllICheckPlugins(Action<FrameworkElement> act)
        {
            CommonHelper.processAllChild(this, (UIElement u) =>
            {
                if (u is ICheckPlugin)
                {
                    act(u as FrameworkElement);
                }
            }, false);
        }

        /// <summary>
        /// собрать абонента с формы
        /// </summary>
        /// <returns></returns>
        public Abonent getAbonent()
        {
            // Only Name, Inn and xml are set here. The name is capped at 1000 characters, so a
            // 1200-character name keeps its first 1000.
            Abonent abn = new Abonent();
            string name = panelUl1.getNaimOrgOrFio();
            if (name.Length > 1000) name = name.Substring(0, 1000);
            abn.Name = name;
            abn.Inn = panelUl1.Inn;
            // The document is a root element holding one child per tagged ICheckPlugin, then the
            // grid and panel sections, then a classif element. Each Tag is used as an element
            // name.
            abn.xml = XmlUtils.procXml("root", (XmlTextWriter w) =>
            {
                CommonHelper.processAllChild(this, (UIElement t) =>
                {
                    if (t is ICheckPlugin && (t as FrameworkElement).Tag != null)
                    {
                        ICheckPlugin plugin = t as ICheckPlugin;
                        w.WriteStartElement((t as FrameworkElement).Tag as string);
                        w.WriteString(plugin.getValue());
                        w.WriteEndElement();
                    }
                }, false);
                emplo2.writeToXml(w);
                obosob2.writeToXml(w);
                panelUl1.write(w);
                panel_predst.write(w);
                predstUlFio.writeXml(w);

                // Each tab writes its entry under its header, which init later matches against
                // classifier keys to find the tab again.
                w.WriteStartElement("classif");
                foreach (TabItem item in tabClassifPages.Items)
                {
                    PanelClassif classif = item.Content as PanelClassif;
                    classif.write(w, item.Header as string);
                }
                w.WriteEndElement();
            });
            return abn;
        }

        /// <summary>
        /// Collects the fields that fail their checks. Named fields are de-duplicated by Name, so a
        /// field reported by both the window pass and a panel pass is listed once. Unnamed fields
        /// are always added.
        /// </summary>
        public List<TextBoxCheckGeneric> checkAllElementsIfNeeded()
        {
            List<TextBoxCheckGeneric> res = new List<TextBoxCheckGeneric>();
            processAllICheckPlugins((FrameworkElement f) =>
            {
                TextBoxCheckGeneric tm = TextBoxCheckGeneric.checkRunRed(f);
                if (tm != null)
                {
                    bool bo = isListHasNotItem(tm, res);
                    if (bo) res.Add(tm);
                }
            });
            // верхняя работает чего-то не для всех полей

            List<TextBoxCheckGeneric> list1 = panelUl1.checkAllRestricted();
            // Results from the organisation and representative panels' own checks are merged after
            // the window-wide pass.
            List<TextBoxCheckGeneric> list2 = panel_predst.checkAllRestricted();
            foreach (TextBoxCheckGeneric tm in list1)
            {
                TextBoxCheckGeneric item = tm;
                if (isListHasNotItem(item, res)) res.Add(item);
            }
            foreach (TextBoxCheckGeneric tm in list2)
            {
                TextBoxCheckGeneric item = tm;
                if (isListHasNotItem(item, res)) res.Add(item);
            }
            return res;
        }

        /// <summary>
        /// Returns true when t1 should be added. For example, with a list holding "inn", a t1 named
        /// "inn" gives false, while an unnamed t1 gives true even if it is already in the list.
        /// </summary>
        private bool isListHasNotItem(TextBoxCheckGeneric t1, List<TextBoxCheckGeneric> list)
        {
            if (String.IsNullOrWhiteSpace(t1.Name)) return true;
            foreach (TextBoxCheckGeneric t in list)
            {
                if (String.IsNullOrWhiteSpace(t.Name)) { continue; }
                if (t.Name == t1.Name) return false;
            }
            return true;
        }


        /// <summary>
        /// установить визуальные обходчики на все контролы
        /// </summary>
        public void setVisualActions()
        {
            // Tax codes are exactly four digits. The PFR registration number is 3 + 1 + 3 + 1 + 6
            // = 14 characters including dashes, which matches its length limit of 14.
            TextBox1.setREstr(tbTaxcode1, panRestr, XsdBaseTypes.integer, @"[0-9]{4}", 4, "Код налогового органа, 4 цифры");
            TextBox1.setREstr(tbTaxcode2, panRestr, XsdBaseTypes.integer, @"[0-9]{4}", 4, "Код налогового органа, 4 цифры");
            TextBox1.setREstr(pfrRegNom, panRestr, XsdBaseTypes.token, @"\d{3}-\d{3}-\d{6}", 14, "Рег. номер ПФР должен иметь вид XXX-XXX-XXXXXX");
            TextBox1.setREstr(pfrcode, panRestr, XsdBaseTypes.token, @"\d{3}-\d{3}", 14, "Код участка ПФР должен иметь вид XXX-XXX");
            TextBox1.setRestrOkpo(rs_okpo, panRestr);
            // The panels receive the restriction method itself and apply it to their own fields.
            panelUl1.setRestricts(TextBox1.setREstr);
            panel_predst.setRestricts(TextBox1.setREstr);


            // Each tabDopInfo header must be a Panel whose first child is an Image and second a
            // TextBlock. The i-th tab takes its icon name from pics[i], so there can be at most
            // four tabs. If a file is missing, that tab keeps its current image.
            string bd = System.AppDomain.CurrentDomain.BaseDirectory;
            // для наборов иконок
            int i = 0;
            foreach (TabItem item in tabDopInfo.Items)
            {
                Panel p = item.Header as Panel;
                Image img = p.Children[0] as Image;
                img.Margin = new Thickness(5);
                TextBlock tb = p.Children[1] as TextBlock;
                tb.VerticalAlignment = VerticalAlignment.Center;
                tb.Margin = new Thickness(5, 0, 0, 0);

                string bn = System.IO.Path.Combine(bd, "images\\48x48\\AbnType_" + pics[i] + ".png");
                if (File.Exists(bn))
                {
                    BitmapImage src = new BitmapImage();
                    src.BeginInit();
                    src.UriSource = new Uri(bn, UriKind.Absolute);
                    // OnLoad reads the whole file during EndInit, so the file is not kept open
                    // afterwards.
                    src.CacheOption = BitmapCacheOption.OnLoad;
                    src.EndInit();
                    img.Source = src;
                    img.Width = img.Height = 32;
                }
                i++;
            }
        }


        /// <summary>
        /// Fills every ICheckPlugin text box with a running number (0, 1, 2, … in traversal order),
        /// then overwrites the two tax codes with fixed values.
        /// </summary>
        private void init_fields()
        {
            int c = 0;
            CommonHelper.processAllChild(this, (UIElement t) =>
            {
                if (t is ICheckPlugin && t is TextBox)
                {
                    (t as TextBox).Text = c.ToString();
                    c++;
                }
            });

            tbTaxcode1.Text = "7725";
            tbTaxcode2.Text = "7845";
        }


        /// <summary>
        /// отдать выбранный ФЛ или ЮЛ
        /// </summary>
        /// <returns></returns>
        public bool isAbnUL()
        {
            // True only when abnFL is explicitly unchecked; an unset state counts as not a legal
            // entity.
            bool? bl = abnFL.IsChecked;
            return bl.HasValue && !bl.Value;
        }
        #endregion

        #region Обработчики

        /// <summary>
        /// The checks run in order and stop at the first failure, leaving the window open. The INN
        /// must be 10 or 12 characters: 12 when abnFL is checked, 10 when it is unchecked. For
        /// example, an 11-character INN is rejected before the type checks. Only lengths are
        /// checked here.
        /// </summary>
        private void PanelOkCancel_OnOkClick(object obj)
        {
            string inn = panelUl1.Inn;
            if (string.IsNullOrWhiteSpace(inn))
            {
                engineLib.tell("Не заполнен обязательный реквизит - ИНН!", this);
                return;
            }
            if (inn.Length != 10 && inn.Length != 12)
            {
                engineLib.tell("ИНН может быть 10 или 12 символов!", this);
                return;
            }
           
           
            if (abnFL.IsChecked==true && inn.Length == 10)
            {
                engineLib.tell("Для ФЛ ИНН должен быть 12 символов!", this);
                return;
            }
            if (abnFL.IsChecked == false && inn.Length == 12)
            {
                engineLib.tell("Для ЮЛ ИНН должен быть 10 символов!", this);
                return;
            }

            // The representative rules apply only while the representative checkbox is set. A
            // non-individual representative needs a 10-character INN and a 9-character KPP; an
            // individual needs a 12-character INN and no KPP.
            if (cbUP.IsChecked == true)
            {
                // panelUl1.Ogrn - не проверяется пока
                string innPredst = panel_predst.Inn;
                string kppPredst = panel_predst.Kpp;
                if (string.IsNullOrWhiteSpace(innPredst))
                {
                    engineLib.tell("Не заполнен обязательный реквизит - ИНН представителя!", this);
                    return;
                }

                if (rbPredst_ip.IsChecked == true) { }
                else
                {
                    if (string.IsNullOrWhiteSpace(kppPredst))
                    {
                        engineLib.tell("Не заполнен обязательный реквизит - КПП представителя!", this);
                        return;
                    }
                }

                if (innPredst.Length != 10 && innPredst.Length != 12)
                {
                    engineLib.tell("ИНН представителя должен быть 10 или 12 символов!", this);
                    return;
                }

                if (rbPredst_ip.IsChecked == true && innPredst.Length == 10)
                {
                    engineLib.tell("Для представителя-ФЛ ИНН должен быть 12 символов!", this);
                    return;
                }
                if (rbPredst_ip.IsChecked == false)
                {
                    if (innPredst.Length == 12)
                    {
                        engineLib.tell("Для представителя-ЮЛ ИНН должен быть 10 символов!", this);
                        return;
                    }
                    if (kppPredst.Length != 9)
                    {
                        engineLib.tell("КПП представителя-ЮЛ должен быть 9 символов!", this);
                        return;
                    }

                }
            }

            // Fields with errors do not block saving on their own; the user may confirm and save
            // anyway.
            string redCheckRes = redCheck();
            if (redCheckRes != null)
            {
                if (!engineLib.ask(redCheckRes + " Все равно хотите сохранить данные?")) return;
            }

            // Setting DialogResult closes the window and makes ShowDialog return true in editAbn1.
            DialogResult = true;
        }

        /// <summary>
        /// проверит поля формы на наличие красных полей, которые не полужны в отправке
        /// </summary>
        /// <returns></returns>
        private string redCheck()
        {
            // A failing field is ignored if the element four from the end of its parent chain,
            // taken as its tab, is hidden, or if any element in the chain is hidden. For example,
            // a red representative INN is skipped while the representative tab is collapsed. Only
            // the count of remaining fields matters; the returned message is fixed.
            List<TextBoxCheckGeneric> resMist = checkAllElementsIfNeeded();
            List<string> res = new List<string>();
            foreach (TextBoxCheckGeneric t in resMist)
            {
                var chain = CommonHelper.getParentalsChain(t, true);
                TabItem tp = chain[chain.Count-4] as TabItem;
                if (tp.Visibility != Visibility.Visible)
                    continue;
                bool thrue = false;
                foreach (UIElement l in chain)
                {
                    if (l.Visibility != Visibility.Visible)
                    {
                        thrue = true; break;
                    }
                }
                if (thrue) continue;

                res.Add(String.Format("{0}, {1}", t.Text, t.Name));
            }
            if (res.Count > 0) return "На форме есть поля, заполненные с ошибками (их значения показаны красным цветом).";
            return null;
        }

       /// <summary>
        /// показать типы всех проверяемых полей
        /// </summary>
        /// <param name="sender"> кнопка</param>
        /// <param name="e">аргументы</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Shows the type name of every TextBoxCheckGeneric in the window, one per line.
            List<UIElement> list = new List<UIElement>();
            CommonHelper.processAllChild<TextBoxCheckGeneric>(this, (t) =>
            {
                list.Add(t);
            });

            var chain = from l in list select l.GetType().Name;
            MessageBox.Show(string.Join("\r\n", chain.ToArray()));
        }


        /// <summary>
        /// отдадим PanelUl 1 чтобы его fiasPartSmall заполнить
        /// </summary>
        /// <returns></returns>
        public PanelUL getPanelUl()
        {
            // Returns the live control, so whatever the caller sets appears on the form and is
            // saved by getAbonent.
            return panelUl1;
        }

        public PanelUL getPanelPredst()
        {
            return panel_predst;
        }

        public PanelSimpleFio getPanelSimpleFio()
        {
            return predstUlFio;
        }

        /// <summary>
        /// получим строчки из таблицы грида эмполо
        /// </summary>
        /// <returns></returns>
        public List<string[]> getEmploList()
        {
            GridSortEmplo g = emplo2.getGrid();
            return getSomeList(g);
        }

        /// <summary> получим строчки из таблицы грида обособленных подразделений
        /// </summary>
        /// <returns></returns>
        public List<string[]> getObosobList()
        {
            GridSortEmplo g = obosob2.getGrid();
            return getSomeList(g);
        }

        /// <summary>
        /// Row 0 is skipped, and each later row becomes one string array of its cell texts. For
        /// example, RowDefinitions.Count of 3 yields rows 1 and 2.
        /// </summary>
        private List<string[]> getSomeList(GridSortEmplo g)
        {
            List<string[]> res = new List<string[]>();
            for (int i = 1; i < g.RowDefinitions.Count; i++)
            {
                var l = g.getAllTextes(i);
                string[] ss = l.ToArray();
                res.Add(ss);
            }
            return res;
        }

        #endregion



        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
        }

       
        /// <summary>
        /// добавить панельку обособленного подразделения
        /// </summary>
        /// <param name="sender">кнопка</param>
        /// <param name="e">аргументы</param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            PanelObosob elem = new PanelObosob("7725000900");
        }
        #region таб Абонент

        /// <summary>
        /// событие на кнопках выбора "какой тип" из панельки справа
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
        }


        private void btnAddEmplo_Click(object sender, RoutedEventArgs e)
        {
            PanelEmplo elem = new PanelEmplo();
            elem.IsShowHeader = false;
        }

        /// <summary>
        /// The sender must be a CheckBox. The representative tab is shown only when it is checked;
        /// unchecked or null collapses it.
        /// </summary>
        private void cbUP_Click(object sender, RoutedEventArgs e)
        {

            bool? bl = (sender as CheckBox).IsChecked;
            if (bl.HasValue && bl.Value == true)
            {
                tabPredst.Visibility = System.Windows.Visibility.Visible;
            }
            else tabPredst.Visibility = System.Windows.Visibility.Collapsed;
        }

        #endregion



        /// <summary>
        /// ТЕСТ ! установить инн предстваителя
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {

            // Fills the form with fixed sample values for a legal entity and its representative.
            panelUl1.UL = true;
            init_fields();
            panelUl1.Inn = "7725000888";
            panelUl1.NaimOrg = "панды атакуют";
            panelUl1.Kpp = "772501001";

            panel_predst.Inn = "9999111555";
            panel_predst.Kpp = "999901001";
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // Fills the form with fixed sample values for an individual with an empty KPP.
            panelUl1.UL = false;
            init_fields();
            panelUl1.Inn = "772500002010";
            panelUl1.Fam = "Набоков";
            panelUl1.Ima = "Владимир";
            panelUl1.Otch = "Владимирович";
            panelUl1.Kpp = "";
            panel_predst.Inn = "7845111555";
            panel_predst.Kpp = "784501001";
        }

        private void RadioButtonCheck_Click(object sender, RoutedEventArgs e)
        {

            RadioButton s = sender as RadioButton;
            // A Tag equal to "ip" hides the subdivision tab and switches panelUl1 out of
            // legal-entity mode; any other Tag does the opposite.
            bool bl = s.Tag != null && ((String)s.Tag) == "ip";
            // при первом включении будет null
            if (tabObosob != null)
            {
                tabObosob.Visibility = bl ? Visibility.Collapsed : Visibility.Visible;
            }
            if (panelUl1 != null)
                panelUl1.UL = !bl;
        }


        /// <summary>
        /// нажали ли ИП у представителя
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radio_predst_Click(object sender, RoutedEventArgs e)
        {
            RadioButton s = sender as RadioButton;
            // The sender's Tag must be a non-null string because it is read here, even though the
            // value is then replaced by the state of rbPredst1.
            bool bl = (s.Tag as string).Contains("ip");

            if (rbPredst1.IsChecked == true)
            {
                bl = false;
            }
            else
            {
                bl = true;
            }

            // The subScriber element is shown only when the representative is a legal entity.
            panel_predst.UL = !bl;
            if (bl)
                subScriber.Visibility = System.Windows.Visibility.Collapsed;
            else subScriber.Visibility = System.Windows.Visibility.Visible;
        }

        private void panelUl1_OnTextChanging(TextBox arg1, string arg2)
        {

        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            // Shows the length and text of the XML that saving would produce, without saving
            // anything.
            Abonent a = getAbonent();
            engineLib.tell("размер: " + a.xml.Length + "\r\n" + a.xml);
        }

        private void cbSameTaxcode_Click(object sender, RoutedEventArgs e)
        {
            // Checked or indeterminate both count as "same", which disables the second tax code
            // and its name. The sender is not used, so init can pass null.
            bool bl = cbSameTaxcode.IsChecked != false;
            tbTaxcode2.IsEnabled = tbTaxcode2Name.IsEnabled = !bl;
        }
    }
}
