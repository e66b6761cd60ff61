using System;
using System.Collections.Generic;
using System.Linq;
using WpfFormsLib.classes;
using System.Windows.Controls;
using WpfFormsLib;
using System.Xml;
using CommonLib;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;
using WpfFormsLib.uc;

namespace WpfFormsRes.classes.forms.envd
{
    public class NoEnvd506 : generic_nbo_oktmo
    {
        private const string NAL_BAZA_VSEGO = "НалБаза_всего";
        private const string SUMMA_ISCHISL = "сумма_исчисленного";
        /// <summary>
        /// Id shared by Razdel3 and endInfo, so the block calc1 reads from and the block written
        /// under СумНалПУ are found by the same id.
        /// </summary>
        private const string ID_RAZDEL_3_BLOCK = "id_СумНалПУ";

        protected override String getMainNodeName()
        {
            return "ЕНВД";
        }

        /// <summary>
        /// The form always reports itself as inactive.
        /// </summary>
        public override bool IsActive()
        {
            return false;
        }
		
        protected override string getFilePrefix()
        {
            return "NO_ENVD";
        }

        protected override string getVersForm()
        {
            return "5.06";
        }
		
		public override UIElement getElementToAsk()
		{
            return null;
        }

        /// <summary>
        /// Fills the computed fields of every oktmoChild panel in tab1. It returns the unrounded
        /// computed tax summed per lblOktmo value, which calc1 uses for the grand total and for the
        /// per-ОКТМО split.
        /// </summary>
        private Dictionary<string, double> calcRazd2()
        {
            Dictionary<string, double> mapOktmo = new Dictionary<string, double>();
            processPanelsById(tab1, "oktmoChild", razdel2 =>
            {
                // Excluded panels write nothing and add nothing to the map; fillRazdel2 clears
                // this flag for panels loaded from XML.
                if (razdel2.Excluded) return;

                double BazDoh = findAtribValueById_dbl(razdel2, "БазДоход"); //Размер потенциально возможного к получению налогоплательщиком вмененного дохода
                double K1 = findAtribValueById_dbl(razdel2, "К1"); //Коэффициент, учитывающий влияние на результат ведения предпринимательской деятельности в разных сочетаниях факторов места деятельности, ассортимента, сезонности и иных факторов
                double K2 = findAtribValueById_dbl(razdel2, "К2"); //Корректирующий коэффициент базовой доходности (в зависимости от уровня инфляции (фондовой нестабильности) количества работников, иных факторов)
                // Example: БазДоход 1000, К1 2 and К2 0.5 give ro = 1000. setInitialExtra sets
                // both coefficients to 1, so by default ro equals БазДоход.
                double ro = BazDoh * K1 * K2;

                // Runs for months 1 to 3. For example, ro 1000 with ФизПокМес 3 and КолДнейМес 10
                // gives НалБазаМес 30000.
                for (int i = 1; i < 4; i++)
                {
                    double ffizpok = findAtribValueById_dbl(razdel2, "ФизПокМес" + i.ToString());
                    double fkolDn = findAtribValueById_dbl(razdel2, "КолДнейМес" + i.ToString());
                    setCustomValuesToForm(razdel2, "НалБазаМес" + i.ToString(), (ro * ffizpok * fkolDn).ToString());
                }

                double sum = sumElemsInArray(razdel2, new string[] { "НалБазаМес1", "НалБазаМес2", "НалБазаМес3" });
                // The three monthly bases are summed and rounded with getInteger before being
                // stored as the total base.
                setCustomValuesToForm(razdel2, NAL_BAZA_VSEGO, getInteger(sum));

                TextBox1 tbNalStav = razdel2.findTextBoxById("t105");
                string nalst = tbNalStav.getText();
                // With a blank rate in t105, сумма_исчисленного keeps its previous value and the
                // panel contributes nothing to the map.
                if (!string.IsNullOrWhiteSpace(nalst))
                {
                    TextBox1 tbSumma = razdel2.findTextBoxById(NAL_BAZA_VSEGO);
                    // This return leaves only the current panel's lambda; the remaining panels are
                    // still processed.
                    if (tbSumma.IsEmpty) return;
                    double est = FormProcGeneric.getDouble(tbSumma.getText(),false);
                    double dnalst = FormProcGeneric.getDouble(nalst, false);
                    // The rate is a percentage. For example, a base of 30000 at rate 15 gives
                    // 4500.
                    double snal = est * dnalst / 100;
                    int snal_int = getInteger(snal);
                    setCustomValuesToForm(razdel2, SUMMA_ISCHISL, snal_int.ToString());
                    //суммируем в мапе для дальнейшей передаче в 1-ый раздел
                    string oktmo = findAtribValueById(razdel2, "lblOktmo");
                    // Panels without an ОКТМО get their tax displayed but are left out of the
                    // totals. Several panels with the same ОКТМО add up under one key.
                    if (!string.IsNullOrWhiteSpace(oktmo))
                    {
                        if (mapOktmo.ContainsKey(oktmo))
                        {
                            mapOktmo[oktmo] += snal;
                        }
                        else
                        {
                            mapOktmo.Add(oktmo, snal);
                        }
                    }
                }
            }
            );

            return mapOktmo;
        }

        protected override void calc1()
        {
            base.calc1();
            var period = findAtribValueById(tab1, "Период");

            Dictionary<string, double> mapOktmo = calcRazd2();

            //сумма всех суммИсчислОбщ из раздела 2 
            double dsum = 0;
            foreach(var kv in mapOktmo)
            {
                dsum += kv.Value;
            }

            // When the total is zero, whatever СумНалИсчислОбщ already holds is left in place.
            if(dsum != 0) setCustomValuesToForm("СумНалИсчислОбщ", getInteger(dsum));

            //расчет для первого раздела
            string nomerStr = findAtribValueById("ПризнакНП_r3");
            var tb3_040 = findFirstElementById<TextBox1>("НалПУРасч_3");
            var sumNalPUGod_3 = findTextBoxById(Razdel3, "СумНалИсчислОбщ");
            if (!sumNalPUGod_3.IsEmpty)
            {
                double ssum = FormProcGeneric.getDouble(sumNalPUGod_3.Text, false);
                // ПризнакНП_r3 picks the deduction. With "1", 040 = СумНалИсчислОбщ − summa_020;
                // with "2", it is minus summa_030. Any other value leaves 040 unchanged.
                if (nomerStr == "1")
                {
                    TextBox1 tb1_x = findTextBoxById(Razdel3, "summa_020");
                    double sumfrom_20 = FormProcGeneric.getDouble(tb1_x.Text, true);
                    double dres = ssum - sumfrom_20;
                    tb3_040.setCustomValue(getInteger(dres));
                }
                else if (nomerStr == "2")
                {
                    TextBox1 tb1_x = findTextBoxById(Razdel3, "summa_030");
                    double sumfrom_30 = FormProcGeneric.getDouble(tb1_x.Text, true);
                    tb3_040.setCustomValue(getInteger(ssum - sumfrom_30));
                }
            }
            //распределение по ОКТМО
            var t010 = get010();
            var t040 = get040();
            // Both lines must parse as integers. int.Parse below relies on this check.
            if (t010.IsInteger && t040.IsInteger)
            {
                int x010 = int.Parse(t010.getText());
                int x040 = int.Parse(t040.getText());
                // A parentOktmoMul row gets a value only if its tbOktmo1 matches a key in the map;
                // other rows keep their current НалПУ_id.
                processPanelsById(tab1, "parentOktmoMul", p =>
                {
                    string fr1 = findAtribValueById(p,"tbOktmo1");
                    if(mapOktmo.ContainsKey(fr1))
                    {
                        double ds = mapOktmo[fr1];
                        // The share is map[ОКТМО] / 010 × 040. For example, 4500 / 9000 × 6000 =
                        // 3000, which is then rounded.
                        ds /= x010;
                        ds *= x040;
                        int dddd = getInteger(ds);
                        setCustomValuesToForm(p, "НалПУ_id", dddd.ToString());
                    }
                });    
            }

       }

        protected override void checkCustomForCalc(List<ErrorItem> res)
        {
            base.checkCustomForCalc(res);
            var ppp = getPanelLast();
            var t010 = get010();
            if(!t010.AC && t010.getText() == "0")
            {
                addError(res, t010, "Значение не может быть нулем");
            }
        }

        /// <summary>
        /// Math.Round uses to-even rounding at midpoints, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        private int getInteger(double dd)
        {
            double round = Math.Round(dd);
            int val = (int)round;
            return val;
        }

        private UIElement Razdel3
        {
            get
            {
                return findFirstElementById<UIElement>(ID_RAZDEL_3_BLOCK);
            }
        }


        private UIElement Razdel1
        {
            get
            {
                return findFirstElementById<UIElement>("СумНалПУВД");
            }
        }

        private PanelMul getPanelLast()
        {
            int ind = tab1.Items.Count - 1;
            var ppp = getMainElementOfTabItemByIndexAsPanelMul(ind);
            return ppp;
        }

        private TextBox1 get010()
        {
            var ppp = getPanelLast();
            var tb010 = ppp.findTextBoxById("СумНалИсчислОбщ");
            return tb010;
        }

        private TextBox1 get040()
        {
            var ppp = getPanelLast();
            var tb040 = ppp.findTextBoxById("НалПУРасч_3");
            return tb040;
        }


        /// <summary>
        /// Checks the КПП only when it is filled in and exactly 9 characters long. Blank or
        /// wrong-length values are skipped here.
        /// </summary>
        private void checkKpp(List<ErrorItem> a)
        {
            TextBox1 tbKpp = findTextBoxById(pageFirst,"кпп_id");
            if (tbKpp.IsEmpty || tbKpp.getText().Length != 9) return;
            string kpp = tbKpp.getText();
            // Characters 5 and 6 (zero-based indexes 4 and 5) must be one of the two allowed
            // pairs.
            string ss = kpp.Substring(4,2);
            if(ss != "35" && ss != "77")
                addError(a, tbKpp, "5 и 6 символ должны быть 35 или 77");
        }

        public override List<ErrorItem> check()
        {
            var res = base.check();

            checkKpp(res);

            //по гр 010 и гр 040
            var ppp = getPanelLast();
            TextBox1 tb010 = get010();

            if(tb010 != null)
            {
                if (tb010.getText().StartsWith("-")) addError(res, tb010, "Значение не может быть отрицательным");
            }
 
            string nomerStr = ppp.findTextBoxValueTrimmed("ПризнакНП_r3");
            var tb040 = get040();
            if (nomerStr == "1")
            {
                if(tb010.IsInteger && tb040.IsInteger)
                {
                    int dsum = int.Parse(tb010.getText());
                    // Integer division rounds half of 010 down. For 010 = 9001 the floor is 4500,
                    // so a 040 of 4500 passes.
                    int dmed = dsum / 2;
                    int d040 = int.Parse(tb040.getText());
                    if (d040 < dmed) addError(res, tb040, "не должна быть меньше, чем 50% от", tb010);      
                } 
            }
            if(nomerStr == "2")
            {
                // With sign "2", only a negative 040 is flagged, so zero passes.
                if(tb040.IsInteger)
                {
                    int d040 = int.Parse(tb040.getText());
                    if (d040 < 0) addError(res, tb040, "значение должно быть больше нуля");
                }
            }

            return res;
        }

        /// <summary>
        /// Writes the СумНалПУ element from the first panel with the section 3 id, then hands over
        /// to the base class's ending output.
        /// </summary>
        public override void endInfo(XmlTextWriter w)
        {
            start(w, "СумНалПУ");
            processAtribsOnlyFirstPanelById(ID_RAZDEL_3_BLOCK, w);
            end(w);
            base.endInfo(w);
        }
		
		
		/// <summary>
		/// Any oktmoChild page gets the automatic-page hint, whatever its index. Tab index 1 gets
		/// the ОКТМО reference hint, and all other tabs fall back to the base.
		/// </summary>
		public override object getHelpForTab(int i, TabItem ti)
		{
			PanelMul ppp1 = getMainElementOfTabItemAsPanel(ti);
			if(ppp1 != null)
			{
				if(ppp1.Id == "oktmoChild") return "Страница включается автоматически. Выберите ОКТМО в разделе 1";
			}
			if(i == 1) return "По строке 010 выберите ОКТМО из справочника. " +
                "Если справочник пока пуст - заполните соответствующий раздел вкладки Классификаторы настроек организации";
			return base.getHelpForTab(i, ti);	
		}

        protected override void loadReferences()
        {
            base.loadReferences();
            Dictionary<string, string> mapRefs = WpfFormsLib.engineLib.mapRefsLocal;
            // Runs only when an ОКТМО textbox exists on the first page.
            var tbOktmo = findTextBoxByIdFree(pageFirst, "ОКТМО");
            if (tbOktmo != null)
            {
                tbOktmo.setFirstRefValue(true);
             }
        }



        protected override String getOtchestvo()
        {
            return "* отчество при наличии";
        }

        public override void init(XmlDocument doc)
        {
            base.init(doc);
        }

        /// <summary>
        /// The base load runs first, so the template panels already exist here. The method then
        /// rebuilds the parentOktmoMul rows, clones the section 2 tabs, links both by ОКТМО and
        /// finally fills section 3.
        /// </summary>
        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);

            // Each СумПУВД node becomes one parentOktmoMul row. Each РасчНалВД node under it
            // becomes one section 2 tab.
            XmlNodeList leaves = doc.DocumentElement.SelectNodes("Документ/ЕНВД/СумНалПУВД/СумПУВД");
            XmlNodeList razd2Nodes = doc.DocumentElement.SelectNodes("Документ/ЕНВД/СумНалПУВД/СумПУВД/РасчНалВД");

            PanelMul ppp2 = getMainElementOfTabItemByIndexAsPanelMul(1);
            // pRazd2 is taken before any cloning. Its Id is later used to recognise the cloned
            // section 2 panels.
            PanelMul pRazd2 = getMainElementOfTabItemByIndexAsPanelMul(2);
            PanelMul pPol3 = getMainElementOfTabItemByIndexAsPanelMul(3);

            PanelMul ppMulLeavesBase = ppp2.findPanelById("parentOktmoMul");
            List<PanelMul> leaves2 = xmlClonePanelsFromNodesList(ppMulLeavesBase, leaves);
            // The cloned rows come back in node order, so row i is filled from node i.
            for (int i = 0; i < leaves.Count; ++i )
            {
                leaves2[i].setValsWithStates(leaves[i], setValueAndStateToAtrib);
            }
            //второй раздел
            TabItem ti = tab1.Items[2] as TabItem;
            getClonedTabs(ti, razd2Nodes);
            List<PanelMul> panelsRazd2 = new List<PanelMul>();

            processRazdels( p =>
                {
                    if (p.Id != null && p.Id == pRazd2.Id)
                    {
                        p.IsClonable = true;
                        panelsRazd2.Add(p);
                    }
                }
            );

            // Panels are matched to nodes by position. A mismatch in count would pair the wrong
            // data, so loading stops with an exception.
            if(panelsRazd2.Count != razd2Nodes.Count) throw new Exception(String.Format("Не совпадает количество узлов РасчНалВД для раздела 2 ({0}) и количество склонированных панелей ({1})", razd2Nodes.Count, panelsRazd2.Count));
            for(int i = 0; i < panelsRazd2.Count; ++i)
            {
                fillRazdel2(panelsRazd2[i], razd2Nodes[i]);
            }
            //сделаем общий ref и разошлем его по листам
            var lils = findPanelMulById(ppp2, "parentOktmoMul");
            foreach(var ppee in lils)
            {
                // Each row with a non-empty ОКТМО gets its own GUID as NameRef. Every section 2
                // panel with the same lblOktmo gets that GUID as its Ref.
                string srefGuid = System.Guid.NewGuid().ToString();
                string stb = ppee.findTextBoxValueTrimmed("tbOktmo1");
                if (!string.IsNullOrWhiteSpace(stb))
                {
                    ppee.NameRef = srefGuid;
                    int k2 = 1;
                    foreach (var olal in panelsRazd2)
                    {
                        string sTb1 = olal.findTextBoxValueTrimmed("lblOktmo");
                        if(!string.IsNullOrWhiteSpace(sTb1))
                        {
                           if(sTb1 == stb)
                           {
                              olal.Ref = srefGuid;
                              var sadd = getCounteredInBrackets(k2);
                              updateHeaderWithOktmo(olal, stb, sadd);
                           }
                        }
                        // k2 counts every section 2 panel, including those without an ОКТМО, so
                        // the bracketed number is the panel's position among all of them.
                        k2++;
                    }
                }
            }


            //третий раздел
            var cool = doc.DocumentElement.SelectSingleNode("Документ/ЕНВД/СумНалПУ");
            if (cool != null)
            {
                pPol3.setValsWithStates(cool, setValueAndStateToAtrib);
            }
        }

        /// <summary>
        /// Copies one РасчНалВД node into a cloned section 2 panel. Its subpanels are filled only
        /// when the matching child nodes exist.
        /// </summary>
        private void fillRazdel2(PanelMul p, XmlNode n)
        {
            // The ОКТМО is an attribute of the parent СумПУВД node, not of the РасчНалВД node
            // itself.
            XmlNode nOKTMO = n.ParentNode;
            string soktmo = XmlUtils.ReadAttr(nOKTMO, "ОКТМО");
            if (!string.IsNullOrWhiteSpace(soktmo)) p.setValueToTextBoxById("lblOktmo", soktmo);
            p.setValueToTextBoxByTagNameFromAtr("КодВД", n);
            XmlNode nAdr = n.SelectSingleNode("АдрПредДеят");
            if(nAdr != null)
            {
                PanelMul pAdr = p.findPanelByTagName("АдрПредДеят");
                pAdr.setValsWithStates(nAdr, setValueAndStateToAtrib);
            }
            XmlNode nCalc = n.SelectSingleNode("РасчНалВДАдр");
            if (nCalc != null)
            {
                PanelMul pCalc = p.findPanelByTagName("РасчНалВДАдр");
                pCalc.setValsWithStates(nCalc, setValueAndStateToAtrib);
            }

            // Clearing Excluded makes calcRazd2 include this loaded panel.
            p.Excluded = false;
        }

        protected override void afterRefPressed(TextBox1 cbr, Button btn, string val, string valOld, string[] sarr)
        {
            base.afterRefPressed(cbr, btn, val, valOld, sarr);
            
        }

        /// <summary>
        /// Each line's leading code becomes a reference entry through getRefStringFromFreeStrings.
        /// </summary>
        protected override String getRefContentPeriodsReorg()
        {
            string stmp = "51-1 квартал при реорганизации (ликвидации) организации\r\n" +
                    "54-2 квартал при реорганизации (ликвидации) организации\r\n" +
                    "55-3 квартал при реорганизации (ликвидации) организации\r\n" +
                    "56-4 квартал при реорганизации (ликвидации) организации";
            return getRefStringFromFreeStrings(stmp);
        }

        protected override String getPerContKvart()
        {
            return base.getPerContKvart();
        }

        protected override string getRefContentPoMestu()
        {
            string stmp = "120 – по месту жительства индивидуального предпринимателя\r\n" +
"214 – по месту нахождения российской организации, не являющейся крупнейшим налогоплательщиком\r\n" +
"215 – по месту нахождения правопреемника, не являющегося крупнейшим налогоплательщиком\r\n" +
"245 – по месту осуществления деятельности иностранной организации  через постоянное представительство\r\n" +
"310 – по месту осуществления деятельности  российской организации\r\n" +
"320 – по месту осуществления деятельности индивидуального предпринимателя\r\n" +
"331 – по месту осуществления деятельности  иностранной организации через";
            return getRefStringFromFreeStrings(stmp);
        }



        /// <summary>
        /// Only new oktmoChild panels trigger renumbering; other clones leave the headers as they
        /// are.
        /// </summary>
        protected override void afterPanelClone(PanelMul panelOld, PanelMul panelNew)
        {
            base.afterPanelClone(panelOld,panelNew);
           string sOld = panelOld.Id;
           string sNew = panelNew.Id;
           if(panelNew.Id == "oktmoChild") 
           {
               reloadHedersRazd2();
           }
        }

        /// <summary>
        /// Headers are renumbered after every tab deletion, whatever kind of tab was deleted.
        /// </summary>
        protected override void afterDeleteTab(TabItem ti)
        {
            base.afterDeleteTab(ti);
            reloadHedersRazd2();
        }

        /// <summary>
        /// Numbers the oktmoChild sections from 1 in the order getRazdelsById returns them, and
        /// puts each one's own lblOktmo into its header.
        /// </summary>
        private void reloadHedersRazd2()
        {
            //перезаполняем все блоки при изменении доступных ОКТМО
            var lilspan = getRazdelsById("oktmoChild");
            int nLab = 1;
            foreach(var kk in lilspan)
            {
                var llvl = getCounteredInBrackets(nLab);
                string sOkt = kk.findTextBoxValueTrimmed("lblOktmo");
                updateHeaderWithOktmo(kk, sOkt, llvl);
                nLab++;
            }
        }
        /// <summary>
        /// Defaults К1 and К2 to 1 so that a new section's ro equals БазДоход. The headers are then
        /// renumbered to take in the new panel.
        /// </summary>
        protected override void setInitialExtra(PanelMul pm)
        {
           TextBox1 tb = findTextBoxById(pm, "К1");
           tb.setText("1");
           tb = findTextBoxById(pm, "К2");
           tb.setText("1");
           reloadHedersRazd2();
        }

        /// <summary>
        /// When only one oktmoChild section is left, this returns null itself instead of deferring
        /// to the base; other cases use the base rule.
        /// </summary>
        protected override string isRazdelCanBeDeleted(PanelMul pm, PanelMul[] razdels)
        {
            if(pm.Id == "oktmoChild")
            {
                if (razdels.Length == 1)
                    return null;
                else
                    return base.isRazdelCanBeDeleted(pm,razdels);
            }
            else return base.isRazdelCanBeDeleted(pm,razdels);
        }

        protected override void setAbonentInfo()
        {
            base.setAbonentInfo();
            
        }

        /// <summary>
        /// The signer's full name is not required for this form.
        /// </summary>
        protected override bool isRequirePodpisantFio()
        {
            return false;
        }      
    }
}
