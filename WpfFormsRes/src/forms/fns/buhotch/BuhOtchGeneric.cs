/*
 * Extends the generic form base with accounting-report behavior. It builds an extra tab of three
 * PanelBuhDop file pickers, maps section tags to ОКУД codes when writing, and reloads the
 * ОтчетИзмКап and ДвижениеДен sections from a saved XML document into their pages. Attached files
 * pass through the export hooks in a fixed order: beginInfo computes new names, endInfo writes
 * entries for existing files, writeExtraInfo stores the chosen paths, and afterUpload copies each
 * file beside the uploaded document. Repeated entries are loaded by runVpis, which fills a
 * template panel and clones of it, one per XML node. check adds two rules: the Баланс section must
 * not be empty, and ПрибУб is required unless the title ОКОПФ is in a fixed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Media;
using WpfFormsLib;
using WpfFormsLib.forms;
using WpfFormsLib.classes;
using WpfFormsRes.compo;
using System.IO;
using CommonLib;
using WpfFormsLib.classes.nabivalka;
using WpfFormsEditor.classes;

namespace WpfFormsRes.forms.fns.buhotch {
    public abstract class BuhOtchGeneric : generic_nbo {
        /// <summary>
        /// File pickers in creation order; every naming, writing, loading and copying loop walks
        /// this list, so the order set in getElemsToSelectFiles is the order entries are processed.
        /// </summary>
        private List<PanelBuhDop> listBuhDop = new List<PanelBuhDop>();

        /// <summary>
        /// Pages for the capital-changes and cash-flow sections, set in loadReferences through
        /// virtual getters; the load and calc methods read them, so they stay null until that runs.
        /// </summary>
        protected PanelMul pageIzmKap;
        protected PanelMul pageDvizhDen;

        private const string ID_OKEI = "ОКЕИ";
        private const string ID_OKOPF = "ОКОПФ";
        /// <summary>
        /// Codes for which ПрибУб is optional, built once per instance in the constructor from
        /// getListOfOkopf.
        /// </summary>
        private List<string> listOkopf;

        /// <summary>
        /// Maps a section tag to the value written as its ОКУД attribute in afterOpenTagWriting;
        /// tags not listed fall through to the base behavior.
        /// </summary>
        private Dictionary<string, string> mapOkud = new Dictionary<string, string>() {
            { "Баланс", "0710001" }, { "ПрибУб", "0710002" }, { "ОтчетИзмКап", "0710003" }, { "ДвижениеДен", "0710004" },
            { "ЦелИсп", "0710006" }
        };

        /// <summary>
        /// Both constants hold the same tag: the protected one is used for lookups when loading,
        /// the private one when writing the СвНП attributes.
        /// </summary>
        protected const string ID_PANEL_ATRIBS_NP = "atribsNp";
        private const string ID_ATRIBS_NP = "atribsNp";

        public BuhOtchGeneric() : base() {
            listOkopf = getListOfOkopf();
        }


        /// <summary>
        /// Resolves the two section pages, appends an Дополнительно tab holding the file pickers,
        /// and points the ОКЕИ text box on the title attributes panel at the okei reference.
        /// </summary>
        protected override void loadReferences() {
            base.loadReferences();

            pageIzmKap = getPageIzmKap();
            pageDvizhDen = getPageDvizh();

            Panel p = getElemsToSelectFiles();
            // The picker panel is wrapped in a page grid and appended as the last tab.
            Grid grid = getGridForPage(p);
            TabItem ti = addTabPure("Дополнительно", grid);
            tab1.Items.Add(ti);

            PanelMul panelNP = getPanelWithNPatribs();
            TextBox1 tagOKEI = panelNP.findTextBoxByTagName(ID_OKEI);
            tagOKEI.RefText = "okei";

            Dictionary<string, string> refs = engineLib.mapRefsLocal;
        }

        /// <summary>
        /// Takes the first panel tagged atribsNp on the first page; at least one such panel must
        /// exist, since the array is indexed at 0.
        /// </summary>
        private PanelMul getPanelWithNPatribs() {
            PanelMul[] ppp = findPanelMulByTagname(pageFirst, ID_PANEL_ATRIBS_NP);
            PanelMul panelNP = ppp[0];
            return panelNP;
        }

        /// <summary>
        /// For the ОКЕИ box the reference rows are filtered by the two requisites the split yields,
        /// 384 and 385; every other box uses the base filter.
        /// </summary>
        public override string[] filterRef(string[] sarr1, TextBox1 cbr) {
            if (cbr.TagName == ID_OKEI) {
                return filterByRequisit(sarr1, ("384;385").Split(';'));
            } else return base.filterRef(sarr1, cbr);
        }

        /// <summary>
        /// After the base fills the common data, copies ОКОПФ, ОКФС and ОКПО from the abonent into
        /// matching boxes on the first page through setTextIfAC, skipping any box that is not
        /// found.
        /// </summary>
        protected override void setAbonentInfo() {
            base.setAbonentInfo();
            TextBox1 tb = findTextBoxByIdFree(pageFirst, ID_OKOPF);
            if(tb != null) {
                tb.setTextIfAC(abn.Okopf);
            }
            tb = findTextBoxByIdFree(pageFirst, "ОКФС");
            if (tb != null) tb.setTextIfAC(abn.Okfs);
            tb = findTextBoxByIdFree(pageFirst, "ОКПО");
            if (tb != null) tb.setTextIfAC(abn.Okpo);
        }

        /// <summary>
        /// The cash-flow page defaults to the main element of tab index 5, or null if that element
        /// is not a PanelMul; the method is virtual so other layouts can override it.
        /// </summary>
        protected virtual PanelMul getPageDvizh() {
            return getMainElementOfTabItemByIndex(5) as PanelMul;
        }

        /// <summary>
        /// Builds the Дополнительно contents: a wrapped bold hint followed by three pickers, each
        /// added both to the panel and to listBuhDop. Only the first picker gets an okud value.
        /// </summary>
        private Panel getElemsToSelectFiles() {
            Thickness marg = new Thickness(3);
            StackPanel p = new StackPanel();

            TextBlock tb = new TextBlock();
            tb.Background = Brushes.Wheat;
            tb.FontWeight = FontWeights.Bold;
            tb.TextWrapping = TextWrapping.Wrap;
            tb.Margin = marg;
            tb.Text = "Выберите, если нужно, файлы пояснения, аудиторского заключения или заявления ревизионного союза сельскохозяйственных производителей. При выгрузке файлы будут переименованы в соответствии с форматом и скопированы в ту же папку.";
            p.Children.Add(tb);

            var ppBuhD = new PanelBuhDop("Пояснения", "NO_BUHPZ", "НаимФайлПЗ");
            ppBuhD.Margin = marg;
            ppBuhD.okud = "0710005";
            listBuhDop.Add(ppBuhD);
            p.Children.Add(ppBuhD);

            ppBuhD = new PanelBuhDop("АудитЗакл", "NO_BUHAZ", "НаимФайлАЗ");
            ppBuhD.Margin = marg;
            listBuhDop.Add(ppBuhD);
            p.Children.Add(ppBuhD);

            ppBuhD = new PanelBuhDop("ЗаявСХПр", "NO_BUHZSHP", "НаимФайлЗСХП");
            ppBuhD.Margin = marg;
            listBuhDop.Add(ppBuhD);
            p.Children.Add(ppBuhD);

            return p;
        }

        /// <summary>
        /// Writes an entry for each picker whose file is set and exists, before the base closes its
        /// own content.
        /// </summary>
        public override void endInfo(XmlTextWriter w) {
            foreach (PanelBuhDop pbd in listBuhDop) {
                if (pbd.FileNotEmptyAndExist) {
                    pbd.write(w);
                }
            }
            base.endInfo(w);
        }

        /// <summary>
        /// Saves chosen paths under buh_dop, one dop element per picker with a non-blank Filename,
        /// tagged by getTag; the buh_dop element is written even when no picker has a file.
        /// </summary>
        protected override void writeExtraInfo(XmlTextWriter w) {
            base.writeExtraInfo(w);
            w.WriteStartElement("buh_dop");
            foreach (var pbd in listBuhDop) {
                if (!string.IsNullOrWhiteSpace(pbd.Filename)) {
                    start(w, "dop", "tag", pbd.getTag());
                    w.WriteString(pbd.Filename);
                    end(w);
                }
            }
            end(w);
        }

        /// <summary>
        /// Fills the repeated entries named nodeName under n; a null n leaves the panels untouched.
        /// </summary>
        protected void setVpis(XmlNode n, string nodeName, PanelMul pBase, PanelMul pAdded) {
            if (n == null) return;

            XmlNodeList xnl = n.SelectNodes(nodeName);

            runVpis(xnl, pBase, pAdded);
        }

        /// <summary>
        /// Spreads repeated XML children over copies of a template found in balanceRas by
        /// pp.NameRef: the first child fills the template itself and each further child a fresh
        /// clone. Example: three children give the template plus two clones, child i going to
        /// clones[i]. Nothing happens when balanceRas is null, there are no children, NameRef is
        /// blank or no template matches; otherwise balanceRas is also marked as not excluded.
        /// </summary>
        protected void runVpis(XmlNodeList childs, PanelMul pp, PanelMul balanceRas) {
            if (balanceRas == null) return;
            if (childs.Count > 0 && !string.IsNullOrWhiteSpace(pp.NameRef)) {
                PanelMul pTemplate = balanceRas.findPanelsByRef(pp.NameRef);
                if (pTemplate != null) {
                    List<PanelMul> clones = new List<PanelMul>();
                    clones.Add(pTemplate);
                    for (int i = 1; i < childs.Count; i++) {
                        PanelMul copyTemplate = clonePanelPure(pTemplate);
                        clones.Add(copyTemplate);
                    }

                    if (childs.Count > 0) balanceRas.Excluded = false;

                    for (int i = 0; i < childs.Count; i++) {
                        XmlNode nodeVpis = childs[i];
                        setValuesToPanelWithStates(clones[i], nodeVpis);
                    }

                }
            }
        }

        /// <summary>
        /// After the base load, restores the address panel on tab index 1, the picker paths from
        /// the extra node, the title attributes panel, and then the capital and cash-flow sections.
        /// </summary>
        public override void xmlLoadFromDoc(XmlDocument doc) {
            base.xmlLoadFromDoc(doc);

            XmlNode nodeAdr = doc.DocumentElement.SelectSingleNode("Документ/СвНП/НПЮЛ/АдрРФ");

            FrameworkElement fe = getMainElementOfTabItemByIndex(1);
            PanelMul panAdr = findFirstPanelMulById(fe, "АдрРФ");
            if (panAdr != null) panAdr.setValuesFromAtribs(nodeAdr);

            // Each picker takes the text of the first dop element whose tag attribute equals its
            // Tag1; pickers with no match keep their current Filename.
            XmlNode node00 = doc.DocumentElement.SelectSingleNode("extra_node_rennefen_uchet");
            if (node00 != null) {

                XmlNodeList listExtra = node00.SelectNodes("buh_dop/dop");
                foreach (PanelBuhDop pbd in listBuhDop) {
                    foreach (XmlNode no in listExtra) {
                        string tag = no.ReadAttr("tag");
                        if (tag != null && pbd.Tag1 == tag) {
                            string val = no.InnerText;
                            pbd.Filename = val;
                            break;
                        }
                    }
                }
            }

            XmlNode nodeSvNp = doc.DocumentElement.SelectSingleNode("Документ/СвНП");
            XmlNode nodeDoc = doc.DocumentElement.SelectSingleNode("Документ");

            PanelMul panTitul = getPanelTitul();
            PanelMul panelNeedFill = panTitul.findPanelByTagName(ID_PANEL_ATRIBS_NP);
            if(panelNeedFill != null) {
                setValuesToPanelWithStates(panelNeedFill, nodeSvNp);
                setValuesToPanelWithStates(panelNeedFill, nodeDoc);
            }

            loadIzmKap(doc);
            loadDvizhDen(doc);
        }

        public override string getFilename() {
            return base.getFilename();
        }

        /// <summary>
        /// Names are computed right after the base starts output, so they are in place before
        /// afterUpload copies the files.
        /// </summary>
        public override void beginInfo(XmlTextWriter w) {
            base.beginInfo(w);
            createNames();
        }

        /// <summary>
        /// For each picker with an existing file, builds
        /// prefix_code1_code2_INNKPP_guid_timestamp_random plus the original extension, where
        /// getInn and getKpp are joined with no separator and the random part is a fresh GUID as 32
        /// hex digits without hyphens. Example: a file report.pdf keeps .pdf at the end. Pickers
        /// whose file is missing get no new name here.
        /// </summary>
        private void createNames() {
            foreach (PanelBuhDop a in listBuhDop) {
                if (a.FileNotEmptyAndExist) {
                    string ext = Path.GetExtension(a.Filename);
                    string nameNew = string.Format("{0}_{1}_{2}_{3}{4}_{5}_{6}_{7}" + ext,
                        a.getPrefix(), getTaxCode1(), getTaxCode2(),
                        getInn(), getKpp(), guid, getDateTimeSimple(),
                        Guid.NewGuid().ToString("N"));
                    a.setNewName(nameNew);
                }
            }
        }

        /// <summary>
        /// Copies each renamed file into the folder of the uploaded document under its new name,
        /// skipping pickers with a blank path or no new name; File.Copy without the overwrite flag
        /// throws if the target already exists.
        /// </summary>
        public override void afterUpload(string full) {
            base.afterUpload(full);
            string path = Path.GetDirectoryName(full);
            foreach (var a in listBuhDop) {
                if (string.IsNullOrWhiteSpace(a.Filename)) continue;
                string nameNew = a.getNameNew();
                if (nameNew == null) continue;
                string nameNewFull = Path.Combine(path, nameNew);

                File.Copy(a.Filename, nameNewFull);
            }
        }

        /// <summary>
        /// Adds the ДатаУтвОтч and ОКЕИ attributes from the tab-0 panel after the base attributes.
        /// </summary>
        protected override void writeExtraDocAtribs(XmlTextWriter w) {
            base.writeExtraDocAtribs(w);
            PanelMul panelDoc = getMainElementOfTabItemByIndex(0) as PanelMul;
            writeAttrFoundedById(panelDoc, w, "ДатаУтвОтч");
            writeAttrFoundedById(panelDoc, w, ID_OKEI);
        }

        /// <summary>
        /// The title panel is the first PanelMul with Id 111 inside tab index 0.
        /// </summary>
        protected PanelMul getPanelTitul() {
            FrameworkElement fe = getMainElementOfTabItemByIndex(0);
            PanelMul panTitul = findFirstPanelMulById(fe, "111");
            return panTitul;
        }

        /// <summary>
        /// Writes the title attributes panel in half-pass mode: Pass and PassHalf are set to false
        /// and true only for processTags, then restored so later writing sees the panel's own
        /// flags. A missing panel writes nothing.
        /// </summary>
        protected override void writeExtraAtribsForSvNp(XmlTextWriter w) {
            base.writeExtraAtribsForSvNp(w);
            PanelMul panTitul = getPanelTitul();
            PanelMul panNP = panTitul.findPanelByTagName(ID_ATRIBS_NP);
            if (panNP == null) return;
            bool pass = panNP.Pass;
            bool passHalf = panNP.PassHalf;
            panNP.Pass = false;
            panNP.PassHalf = true;
            processTags(w, panNP);
            panNP.Pass = pass;
            panNP.PassHalf = passHalf;
        }

        /// <summary>
        /// When the НПЮЛ element is about to close, writes the АдрРФ panel from tab index 1 inside
        /// it, the same place xmlLoadFromDoc reads the address from.
        /// </summary>
        protected override void beforeElementEnding(XmlTextWriter w, ITagablePanel pm) {
            base.beforeElementEnding(w, pm);
            if (pm.Id == "НПЮЛ") {
                TabItem titulT2 = tab1.Items[1] as TabItem;
                PanelMul panAddr = findFirstPanelMulById(titulT2, "АдрРФ");
                processTags(w, panAddr);
            }
        }

        /// <summary>
        /// Empty override, so the base writePhone output is not produced.
        /// </summary>
        protected override void writePhone(XmlTextWriter w)
        {
        }

        /// <summary>
        /// Loads without repeated entries, because a null template source makes runVpis return at
        /// once.
        /// </summary>
        protected void load1(PanelMul panelBase, XmlNode nBase) {
            load1(panelBase, nBase, null);
        }

        /// <summary>
        /// Walks panelBase and its sub-panels against nBase; for each matched node and panel it
        /// sets the values, then treats the node's children as repeated entries cloned from
        /// templates in balanceRas.
        /// </summary>
        protected void load1(PanelMul panelBase, XmlNode nBase, PanelMul balanceRas) {
            xmlLoadPanelWithSubPanels(panelBase, nBase, (n, pp) => {
                setValuesToPanelWithStates(pp, n);
                runVpis(n.ChildNodes, pp, balanceRas);
            });
        }

        /// <summary>
        /// Clones the first panel in balanceRas whose Id is the year tag and whose TagName is UVEL,
        /// once per UVEL node, and fills clone i from node i. Returns early on a null balanceRas or
        /// node; otherwise at least one matching template is required.
        /// </summary>
        private void loadVpok(XmlNode nodeVneOb, string UVEL, PanelMul balanceRas, string god1) {
            if (balanceRas == null) return;

            if (nodeVneOb == null) return;
            XmlNodeList xnlUvel = nodeVneOb.SelectNodes(UVEL);
            var xuvel = balanceRas.findSomePanels(p => p.Id == god1 && p.TagName == UVEL);
            List<PanelMul> pps = xmlClonePanelsFromNodesList(xuvel[0], xnlUvel);
            for (int i = 0; i < xnlUvel.Count; i++) setValuesToPanelWithStates(pps[i], xnlUvel[i]);
        }

        /// <summary>
        /// Loads one ДвиженКап year block: the increase panel with its repeated entries, the ВПок
        /// lists under both the increase node and the year node, the decrease panel, and then the
        /// three single panels. The year node must exist, since its child is read directly.
        /// </summary>
        protected void loadGod(PanelMul balanceRas, PanelMul god, XmlNode izm, string god1) {
            PanelMul uc = god.findPanelByTagName("УвеличКапитал");
            XmlNode iUval = izm.SelectSingleNode("ДвиженКап/" + god1);
            XmlNode iUc = iUval.SelectSingleNode("УвеличКапитал");
            load1(uc, iUc, balanceRas);
            loadVpok(iUc, "ВПокУвелКап", balanceRas, god1);
            loadVpok(iUval, "ВПокДвижКап", balanceRas, god1);

            uc = god.findPanelByTagName("УменКапитал");
            iUc = izm.SelectSingleNode("ДвиженКап/" + god1 + "/УменКапитал");
            load1(uc, iUc, balanceRas);

            XmlNode xnDobav = izm.SelectSingleNode("ДвиженКап/" + god1 + "/ИзмДобавКап");
            XmlNode xnRezerv = izm.SelectSingleNode("ДвиженКап/" + god1 + "/ИзмРезервКап");
            XmlNode xnKap = izm.SelectSingleNode("ДвиженКап/" + god1 + "/Кап31дек");
            PanelMul pmDobav = god.findPanelByTagName("ИзмДобавКап");
            PanelMul pmRezerv = god.findPanelByTagName("ИзмРезервКап");
            PanelMul pmKap = god.findPanelByTagName("Кап31дек");


            setValuesToPanelWithStates(pmDobav, xnDobav);
            setValuesToPanelWithStates(pmRezerv, xnRezerv);
            setValuesToPanelWithStates(pmKap, xnKap);
        }

        /// <summary>
        /// Loads one cash-flow operation group, with box ids taken from num: Поступ uses post{num}1
        /// for СумОтч and post{num}2 for СумПред, and Платеж uses num+1. Example: num 3 gives
        /// post31 and post32 for Поступ, post41 and post42 for Платеж. A missing operation node or
        /// panel stops the load; missing Поступ, Платеж or saldo parts are skipped one by one.
        /// </summary>
        protected void loadOper(XmlNode dvi, string oper, string sFirst, PanelMul panVpis, int num, string v1, string v2) {
            string i0 = "post" + (num) + "1";
            string i1 = "post" + (num) + "2";

            num++;

            XmlNode nodeTek = dvi.SelectSingleNode(oper);
            if (nodeTek == null) return;

            PanelMul panelPost = pageDvizhDen.findPanelByTagName(oper);
            if (panelPost == null) return;
            panelPost.restoreExcl(nodeTek);

            PanelMul panPost = panelPost.findPanelByTagName("Поступ");
            XmlNode nodePost = nodeTek.SelectSingleNode("Поступ");

            if (nodePost != null && panPost != null) {
                load1(panPost, nodePost, panVpis);
                panPost.setValueToTextBoxById(i1, nodePost.ReadAttr("СумПред"));
                panPost.setValueToTextBoxById(i0, nodePost.ReadAttr("СумОтч"));
                // Repeated entries named v1 go into the holder panel, with templates taken from
                // panVpis.
                setVpis(nodePost, v1, panPost.findPanelByTagName("holder"), panVpis);
                panPost.restoreExcl(nodePost);
            }

            i0 = "post" + (num) + "1";
            i1 = "post" + (num) + "2";

            PanelMul panPlatej = panelPost.findPanelByTagName("Платеж");
            XmlNode nodePlatej = nodeTek.SelectSingleNode("Платеж");
            if (nodePlatej != null && panPlatej != null) {
                panPlatej.restoreExcl(nodePlatej);
                load1(panPlatej, nodePlatej, panVpis);
                panPlatej.setValueToTextBoxById(i1, nodePlatej.ReadAttr("СумПред"));
                panPlatej.setValueToTextBoxById(i0, nodePlatej.ReadAttr("СумОтч"));
                setVpis(nodePlatej, v2, panPlatej.findPanelByTagName("holder"), panVpis);
            }

            PanelMul panSaldoTek = panelPost.findPanelByTagName(sFirst);
            XmlNode sSaldoTek = nodeTek.SelectSingleNode(sFirst);
            if(panSaldoTek != null && sSaldoTek != null) {
                panSaldoTek.setValuesFromAtribs(sSaldoTek);
            }
        }

        /// <summary>
        /// Template source for cash-flow entries; it returns null here, so loadDvizhDen loads no
        /// repeated entries unless a subclass overrides it.
        /// </summary>
        protected virtual PanelMul getRasDvizhDen() {
            return null;
        }

        /// <summary>
        /// Includes the cash-flow page, loads the three operation groups with id bases 1, 3 and 5
        /// (boxes post11 to post22, post31 to post42, post51 to post62), then the four single
        /// panels. Any exception is caught and dropped, which keeps whatever was loaded before it.
        /// </summary>
        protected void loadDvizhDen(XmlDocument doc) {
            try {
                XmlNode n = doc.DocumentElement.SelectSingleNode("Документ/ДвижениеДен");
                if (n == null) return;
                if (pageDvizhDen == null) return;
                pageDvizhDen.Excluded = false;

                PanelMul panelPostPlat = getRasDvizhDen();

                loadOper(n, "ТекОпер", "СальдоТек", panelPostPlat, 1, "ВПокТекПост", "ВПокТекПлат");
                loadOper(n, "ИнвОпер", "СальдоИнв", panelPostPlat, 3, "ВПокИнвПост", "ВПокИнвПлат");
                loadOper(n, "ФинОпер", "СальдоФин", panelPostPlat, 5, "ВПокФинПост", "ВПокФинПлат");

                loadSingle(doc, "Документ/ДвижениеДен/СальдоОтч", pageDvizhDen);
                loadSingle(doc, "Документ/ДвижениеДен/ОстНачОтч", pageDvizhDen);
                loadSingle(doc, "Документ/ДвижениеДен/ОстКонОтч", pageDvizhDen);
                loadSingle(doc, "Документ/ДвижениеДен/ВлИзмКурс", pageDvizhDen);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// The capital-changes page defaults to the main element of tab index 4.
        /// </summary>
        protected virtual PanelMul getPageIzmKap() {
            return getMainElementOfTabItemByIndex(4) as PanelMul;
        }

        /// <summary>
        /// Template source for capital entries; it returns null here, so load1 and loadVpok skip
        /// repeated entries unless a subclass overrides it.
        /// </summary>
        protected virtual PanelMul getRasIzmKap() {
            return null;
        }

        /// <summary>
        /// Includes the capital page and loads Кап31ДекПред, both year blocks, the three Коррект
        /// panels and ЧистАктив; it returns unchanged when the document has no ОтчетИзмКап. Unlike
        /// loadDvizhDen, exceptions here reach the caller.
        /// </summary>
        protected void loadIzmKap(XmlDocument doc) {
            XmlNode izm = doc.DocumentElement.SelectSingleNode("Документ/ОтчетИзмКап");
            if (izm == null) return;

            pageIzmKap.Excluded = false;
            PanelMul ras = getRasIzmKap();

            PanelMul dviz = pageIzmKap.findPanelByTagName("ДвиженКап");
            loadSingle(doc, "Документ/ОтчетИзмКап/ДвиженКап/Кап31ДекПред", dviz);
            PanelMul gPr = dviz.findPanelByTagName("ПредГод");
            loadGod(ras, gPr, izm, "ПредГод");

            PanelMul gOt = dviz.findPanelByTagName("ОтчетГод");
            loadGod(ras, gOt, izm, "ОтчетГод");

            PanelMul correcting = pageIzmKap.findPanelByTagName("Коррект");

            PanelMul pm = correcting.findPanelByTagName("КапитВс");
            XmlNode xmlNode = izm.SelectSingleNode("Коррект/КапитВс");
            load1(pm, xmlNode, ras);

            pm = correcting.findPanelByTagName("НераспПриб");
            xmlNode = izm.SelectSingleNode("Коррект/НераспПриб");
            load1(pm, xmlNode, ras);

            pm = correcting.findPanelByTagName("ДрСтатКап");
            xmlNode = izm.SelectSingleNode("Коррект/ДрСтатКап");
            load1(pm, xmlNode, ras);

            loadSingle(doc, "Документ/ОтчетИзмКап/ЧистАктив", pageIzmKap);
        }

        /// <summary>
        /// Copies the node's attributes into the panel tagged tag under panBase; that panel must
        /// exist.
        /// </summary>
        protected void loadSingle1(XmlNode nodeWithAtrib1, string tag, PanelMul panBase) {
            PanelMul panCAct = panBase.findPanelByTagName(tag);
            panCAct.setValuesFromAtribs(nodeWithAtrib1);
        }

        /// <summary>
        /// The panel tag is the last xpath segment, e.g. Документ/ДвижениеДен/СальдоОтч looks up
        /// СальдоОтч under panBase.
        /// </summary>
        protected void loadSingle(XmlDocument doc, string xpath, PanelMul panBase) {
            XmlNode nCAct = doc.DocumentElement.SelectSingleNode(xpath);
            string[] parts = xpath.Split(new char[] { '/' });
            string st2 = parts[parts.Length - 1];
            PanelMul panCAct = panBase.findPanelByTagName(st2);
            setValuesToPanelWithStates(panCAct, nCAct);
        }

        protected void loadSingle(XmlNode nodeSimple, PanelMul panBase, string tag) {
            PanelMul panCAct = panBase.findPanelByTagName(tag);
            panCAct.setValuesFromAtribs(nodeSimple);
        }

        /// <summary>
        /// After the base calculation, recomputes the uvel_pred and umen_pred rows on the capital
        /// page.
        /// </summary>
        protected override void calc1() {
            base.calc1();
            runUmenUvel("uvel_pred");
            runUmenUvel("umen_pred");
        }

        /// <summary>
        /// For columns 0 to 5, writes into box b{i} the getSum of all attributes with id a{i} in
        /// the panel whose Id is s. Example: i = 2 sums the a2 attributes and stores the result in
        /// b2.
        /// </summary>
        private void runUmenUvel(string s) {
            PanelMul ppstr = pageIzmKap.findPanelById(s);
            for (int i = 0; i < 6; i++) {
                List<ITagableAttrib> atribs = ppstr.getAtribsById("a" + i);
                double val = getSum(atribs);
                ppstr.setValueToTextBoxById("b" + i, getStringFromDouble(val));
            }
        }

        /// <summary>
        /// Tags in mapOkud get an ОКУД attribute (Баланс gets 0710001); the base handling runs only
        /// for other tags.
        /// </summary>
        protected override void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag) {
            if (!string.IsNullOrWhiteSpace(tag) && mapOkud.ContainsKey(tag)) {
                attr(w, "ОКУД", mapOkud[tag]);
            } else base.afterOpenTagWriting(w, ui, tag);
        }

        private string getOkopfFromTitle() {
            PanelMul panelNP = getPanelWithNPatribs();
            string okopf = panelNP.findTextBoxValueTrimmed(ID_OKOPF);
            return okopf;
        }

        protected PanelMul getRazdelPribUb() {
            return getSomeRazdelByTag("ПрибУб");
        }

        /// <summary>
        /// Returns the first section visited by processRazdels whose TagName equals s. It throws if
        /// none matches, so check stops with an exception, not an error item, when a section is
        /// absent.
        /// </summary>
        protected PanelMul getSomeRazdelByTag(string s) {
            PanelMul p1=null;
            processRazdels((p) => {
                if (p1 == null && p.TagName == s) {
                    p1 = p;
                }
            });

            if (p1 == null) throw new Exception("На форме не найден раздел " + s);
            return p1;
        }

        /// <summary>
        /// Adds the ПрибУб-by-ОКОПФ rule and the non-empty Баланс rule to the base errors.
        /// </summary>
        public override List<ErrorItem> check() {
            List<ErrorItem> list = base.check();
            checkRazdel2ByOkopf(list);
            checkBalansNotEmpty(list);
            return list;
        }

        private void checkBalansNotEmpty(List<ErrorItem> list) {
            PanelMul p = getSomeRazdelByTag("Баланс");
            bool AllEmpty = p.IsAllFieldsEmpty();
            if (AllEmpty) addError(list, p, "Раздел не может быть пустым");
        }

        /// <summary>
        /// If the title ОКОПФ is not in listOkopf, ПрибУб is required: an excluded section gets an
        /// error asking to include it, and an included one whose text is all blank gets an error
        /// asking to fill a block. A blank ОКОПФ is never in the list, so it also makes the section
        /// required.
        /// </summary>
        private void checkRazdel2ByOkopf(List<ErrorItem> list) {
            string okopf = getOkopfFromTitle();
            if (!listOkopf.Contains(okopf)) {
                PanelMul pr = getRazdelPribUb();
                string mess = "Раздел является обязательным при текущем значении ОКОПФ на титульном листе";
                if (pr.Excluded) {
                    addError(list, pr, mess + ". Его нужно включить и заполнить");
                } else {
                    string all = pr.getAllText();
                    if (string.IsNullOrWhiteSpace(all)) {
                        addError(list, pr, mess + ". Хотя бы один блок должен быть включен и заполнен");
                    }
                }
            }
        }

        /// <summary>
        /// Splits on spaces, pipes, CR and LF with empty entries removed, so line breaks and the
        /// pipe after 97 leave only the codes. For example, 97|, a blank line, then 20101 yields 97
        /// and 20101.
        /// </summary>
        private List<string> getListOfOkopf() {
            string s = @"71 | 74 | 76 | 77 | 78 | 80 | 81 | 82 | 83 | 84 | 85 | 86 | 88 | 89 | 93 | 94 | 96 | 97|

20101 | 20102 | 20103 | 20104 | 20105 | 20106 | 20107 | 20108 
            | 20109 | 20110 | 20111 | 20112 | 20113 | 20114 | 20115 | 20120 | 20121 | 20200 | 20201 | 20202 | 20210 | 20211 | 20217 | 20601 | 20603 | 20604 | 20605 | 20606 | 20607 | 20608 | 20611 | 20612 | 20613 | 20614 | 20617 | 20618 | 20619 | 20620 | 20701 | 20716 | 20900 | 20902 | 20904 | 20905 | 20906 | 20908 | 21001 | 21002 | 21003 | 21100 | 21200";

            string[] ss = s.Split(" |\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            return new List<string>(ss);
        }

        /// <summary>
        /// Three period reference entries, separated by CRLF.
        /// </summary>
        protected override string getRefContentPeriods() {
            return "34-год\r\n90 – год при реорганизации (ликвидации) организации (ликвидационная, заключительная отчетность)\r\n94 – год при реорганизации (ликвидации) организации (промежуточная, вступительная отчетность)";
        }

        /// <summary>
        /// Any abonent for which isUl is false is rejected; the rest go to the base check.
        /// </summary>
        public override bool IsGoodAbonentType(Abonent a) {
            if (!a.isUl()) return false;

            return base.IsGoodAbonentType(a);
        }

        /// <summary>
        /// Descr 0 keeps the base text box; any other value gives a TextBoxBuhOtch whose
        /// constructor flag is true only for Descr 1.
        /// </summary>
        public override FrameworkElement getTextBox(AttribFakeGeneric fake) {
            if (fake.Descr == "0") return base.getTextBox(fake);

            TextBoxBuhOtch text = new TextBoxBuhOtch(fake.Descr == "1");
            return text;
        }

        protected override string getMainNodeName() {
            return "Баланс";
        }

        /// <summary>
        /// Adds ОКФС, ОКВЭД, ОКОПФ and ОКПО to the base list of tags to clear; all but ОКВЭД are
        /// the boxes setAbonentInfo fills.
        /// </summary>
        protected override List<string> getlistTagsToClearAC() {
            List<string> list = base.getlistTagsToClearAC();
            list.Add("ОКФС");
            list.Add("ОКВЭД");
            list.Add(ID_OKOPF);
            list.Add("ОКПО");
            return list;
        }
    }
}
