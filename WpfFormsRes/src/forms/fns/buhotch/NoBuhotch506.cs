/*
 * Drives the input form of a bookkeeping report (version "5.06", file prefix "NO_BUHOTCH") on top
 * of BuhOtchGeneric. loadReferences stores the balance page, the ЦелИсп page and its companion,
 * and the two liability blocks КапРез and ЦелевФин, of which one is meant to be active. isKapRez
 * reads that choice, and the totals, the XML writer, the tag renaming of extra rows and the loader
 * all share it. calc1 clears automatic cells on the balance page and sums its sections column by
 * column into sum fields. xmlLoadFromDoc fills the balance, picks the liability block from a saved
 * flag or from the file, then loads ПрибУб and finally ЦелИсп.
 */
using System;
using System.Collections.Generic;
using CommonLib.util;
using CommonWpfLib.utils;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WpfFormsLib.classes.nabivalka;
using CommonLib;

namespace WpfFormsRes.forms.fns.buhotch
{
	/**
     * Форма бух отчет для некоммерческих организаций
     */
	[CustomFormat(ATAG = "NO_BUHOTCH506")]
	public class NoBuhotch506 : BuhOtchGeneric
	{
		#region private vars
		/// <summary>
		/// KAP_RES and ID_KAP_REZ hold the same tag, as do CELEV_FIN and ID_CEL_FIN. The code uses
		/// both names of each pair for one block, so changing only one name would split the
		/// lookups.
		/// </summary>
		const string KAP_RES = "КапРез";
		const string CELEV_FIN = "ЦелевФин";
		const string ID_CEL_FIN = "ЦелевФин";
		const string ID_KAP_REZ = "КапРез";
				
		/// <summary>
		/// Set in loadReferences. blockKapRez and blockCelevFin are the two liability blocks on the
		/// balance page, found by tag name, and isKapRez reads the excluded state of blockKapRez.
		/// </summary>
		PanelMul pageBalance;
		PanelMul blockKapRez;
		PanelMul blockCelevFin;
		PanelMul pageCelIsp;
		PanelMul pageCelIspRas;
		#endregion

		#region overrided abstract methodes
		protected override string getVersForm()
		{
			return "5.06";
		}

		protected override string getFilePrefix()
		{
			return "NO_BUHOTCH";
		}

		protected override bool isNeedsMainTag()
		{
			return false;
		}

		protected override void afterPanelWriting(XmlTextWriter w, PanelMul pan1)
		{
			base.afterPanelWriting(w, pan1);
		}

		/// <summary>
		/// Tab indexes handed to the base form: 6 and 8 here, with their companion pages 7 and 9
		/// returned by getRasIzmKap and getRasDvizhDen.
		/// </summary>
		protected override PanelMul getPageIzmKap()
		{
			return getMainElementOfTabItemByIndex(6) as PanelMul;
		}

		protected override PanelMul getPageDvizh()
		{
			return getMainElementOfTabItemByIndex(8) as PanelMul;
		}

		protected override void loadReferences()
		{
			base.loadReferences();
            // Tab 2 is the balance page, and tabs 10 and 11 are the ЦелИсп page and its companion;
            // loadCelIsp uses pageCelIsp and pageCelIspRas as set here.
            pageBalance = getMainElementOfTabItemByIndex(2) as PanelMul;
            pageCelIsp = getMainElementOfTabItemByIndex(10) as PanelMul;
            pageCelIspRas = getMainElementOfTabItemByIndex(11) as PanelMul;
            blockKapRez = pageBalance.findPanelByTagName(KAP_RES);
            blockCelevFin = pageBalance.findPanelByTagName(CELEV_FIN);
		}
		#endregion

		#region calc Razdel
		/// <summary>
		/// Runs the base calculation, then recomputes the balance totals in calcRazdel1.
		/// </summary>
		protected override void calc1()
		{
			base.calc1();
			calcRazdel1();
		}

		private void calcRazdel2()
		{
			//получили 2 раздел
			var razd2 = this.findRazdelByIdStart("ПрибУб");

			var wrappers = new List<PribUbItem>();

			//таблица 2
			var tabl2 = razd2[0].findSomePanels(p =>
			{
				var grid = (p.Child as Grid);
				var item1 = new PribUbItem(grid);
				return grid.ColumnDefinitions.Count == 5 && grid.RowDefinitions.Count == 1;
			});
		}

		/// <summary>
		/// Reads only blockKapRez; the ЦелевФин block is taken to be the opposite, which
		/// OnPanelExcluding and the loader maintain.
		/// </summary>
		bool isKapRez()
		{
			return !blockKapRez.Excluded; 
		}

		/**
     * 1-й раздел баланса
     */
		private void calcRazdel1()
		{
            var pageBl = (getMainElementOfTabItemByIndex(2) as PanelMul);
            // Every TextBox1 with AC set and no formula is emptied first, so values written by an
            // earlier run do not feed into the sums below. Formula cells keep their text.
            processElements(pageBl, (u) =>
            {
                if (u is TextBox1)
                {
                    var tt = u as TextBox1;
                    if (tt.AC && !tt.IsHasFormula)
                    {
                        tt.setText("");
                    }
                }

            });
			// Asset sections: ВнеОбА fills sum11a, b and c, and ОбА fills sum12a, b and c, from
			// grid columns 3, 4 and 5 as calcBlock shows.
			var itog11 = calcBlock(pageBl, "ВнеОбА", 1);
			var itog21 = calcBlock(pageBl, "ОбА", 2);

			// b1a, b1b and b1c take the values of the per-column section sums named in the
			// space-separated list.
			sumElemsAndAddToIdOneString("b1a", "sum11a sum12a");
			sumElemsAndAddToIdOneString("b1b", "sum11b sum12b");
			sumElemsAndAddToIdOneString("b1c", "sum11c sum12c");

			string razdId;
			string bl31;

			// The active block chooses both the panel to sum and the id suffix. КапРез writes
			// sum13a, sum13b and sum13c; ЦелевФин writes sum13a1, sum13b1 and sum13c1, so each
			// block keeps its own sum fields.
			if (isKapRez())
			{
				razdId = KAP_RES;
				bl31 = "";
			}
			else
			{
				razdId = CELEV_FIN;
				bl31 = "1";
			}
            var pan3 = findFirstPanelMulById(pageBl, razdId);
            setCustomValuesToForm(pan3, "sum13a" + bl31, getStringFromDouble(calcChildsByNumber(pan3, 3)));
            setCustomValuesToForm(pan3, "sum13b" + bl31, getStringFromDouble(calcChildsByNumber(pan3, 4)));
            setCustomValuesToForm(pan3, "sum13c" + bl31, getStringFromDouble(calcChildsByNumber(pan3, 5)));
            // Long-term and short-term liabilities fill sum14* and sum15*. The liability totals
            // b2a to b2c then use whichever sum13 fields the active block wrote.
            var itog41 = calcBlock(pageBl, "ДолгосрОбяз", 4);
            var itog51 = calcBlock(pageBl, "КраткосрОбяз", 5);

			sumElemsAndAddToIdOneString(pageBl, "b2a", "sum13a" + bl31 + " sum14a sum15a");
			sumElemsAndAddToIdOneString(pageBl, "b2b", "sum13b" + bl31 + " sum14b sum15b");
			sumElemsAndAddToIdOneString(pageBl, "b2c", "sum13c" + bl31 + " sum14c sum15c");
		}

        /// <summary>
        /// Finds the panel with id subId under p, sums its rows in grid columns 3, 4 and 5, and
        /// writes each sum to sum1{blNumb}a, b and c. For example, blNumb 2 writes sum12a, sum12b
        /// and sum12c. Returns the three sums in that order.
        /// </summary>
        private double[] calcBlock(PanelMul p, string subId, int blNumb)
        {
            var pan = findFirstPanelMulById(p, subId);
            var res = new double[3];
            var res_a = calcChildsByNumber(pan, 3);
            setCustomValuesToForm(pan, "sum1" + blNumb + "a", getStringFromDouble(res_a));
            res[0] = res_a;
            res_a = calcChildsByNumber(pan, 4);
            setCustomValuesToForm(pan, "sum1" + blNumb + "b", getStringFromDouble(res_a));
            res[1] = res_a;
            res_a = calcChildsByNumber(pan, 5);
            setCustomValuesToForm(pan, "sum1" + blNumb + "c", getStringFromDouble(res_a));
            res[2] = res_a;
            return res;
        }

        /// <summary>
        /// A blank cell reads as NaN so that callers can tell it apart from a typed zero; other
        /// text goes through CommonUtils.getDouble.
        /// </summary>
        private double getDbl(TextBox1 t)
        {
            var s = t.getText();
            if (string.IsNullOrWhiteSpace(s))
                return double.NaN;
            return CommonUtils.getDouble(s, false);
        }

        /// <summary>
        /// For each PanelMul that processElements visits under sub, takes the cell at index numb in
        /// the first row of its grid and reads the TextBox1 inside, either directly or inside a
        /// nested Grid. The result starts as NaN and becomes a number only once a non-blank cell
        /// appears. Rows holding 10 and a blank give 10; all-blank rows give NaN. A cell that is
        /// not a Border wrapping a Panel makes the casts throw.
        /// </summary>
        double calcChildsByNumber(PanelMul sub, int numb)
        {
        	var res = double.NaN;
            processElements(sub, new Action<UIElement>((u) =>
            {
                if (u is PanelMul)
                {
                    var pp = u as PanelMul;
                    // Panels flagged PassHalf add nothing to the sum.
                    if (pp.PassHalf)
                        return;
                    var map = CommonHelper.getMapOfRowsSorted(((Decorator)pp).Child as Grid);
                    var bo1 = (Border)map[0][numb];
                    var p1 = (Panel)bo1.Child;
                    TextBox1 t1;
                    if (p1.Children[0] is TextBox1)
                    {
                        t1 = p1.Children[0] as TextBox1;
                    }
                    else
                    {
                        //старые формы имеют 3 ребенка
                        var gg = (p1.Children[0] as Grid);
                        int ind;
                        if(gg.Children.Count == 3 )
                            ind = 0;
                        else
                            ind = 0;
                        t1 = gg.Children[ind] as TextBox1;
                    }
                    var val_t = getDbl(t1);
                    if (!double.IsNaN(val_t))
                    {
                        if (double.IsNaN(res))
                            res = 0;

                        res += getDbl(t1);
                    }
                }
            }));
        	return res;
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Appends a kaprez element holding "True" or "False" from isKapRez after the base extra
        /// info; xmlLoadFromDoc reads it back with Boolean.Parse.
        /// </summary>
        protected override void writeExtraInfo(XmlTextWriter w)
        {
            base.writeExtraInfo(w);
            w.WriteStartElement("kaprez");
            w.WriteString(isKapRez().ToString());
            w.WriteEndElement();
        }
        #endregion
        
		#region Load XML document
		/// <summary>
		/// Loads one liability block: tag is the block's id under balanceMain and xpath is its
		/// node, and a missing node means nothing is done. After load1, the total panel itogo4 (for
		/// КапРез) or itogo5 (otherwise) takes the node's values. Extra rows are added only when
		/// tag names the active block.
		/// </summary>
		void loadKapResOrCelFin(PanelMul balanceMain, XmlDocument doc, PanelMul balanceRas, string tag, string xpath)
		{
			var pp = findFirstPanelMulById(balanceMain, tag);
			var n1 = doc.DocumentElement.SelectSingleNode(xpath); //"Документ/Баланс/Пассив/КапРез"
			if (n1 == null)
				return;
			load1(pp, n1, balanceRas);

			//найти панель итого для данного раздела
			string itog6_ = "";
			string t6;
			if (tag == KAP_RES)
			{
				t6 = "ВПокКапРез";
				itog6_ = "itogo4";
			}
			else
			{
				t6 = "ВПокЦелФин";
				itog6_ = "itogo5";
			}

			var phold = pp.findPanelByTagName(itog6_);
			setValuesToPanelWithStates(phold, n1);

			//доп вписи
			var xml10 = n1.SelectNodes("ВПокКапРез");
			var xml12 = n1.SelectNodes("ВПокЦелФин");

			// A database save carries the shared extra rows under both blocks; only the active one
			// loads them.
			if (tag != (isKapRez() ? KAP_RES : ID_CEL_FIN)) return;
			// Both kinds of extra rows go to runKapOrCel, which does nothing for a kind with no
			// nodes.
			runKapOrCel(balanceRas, xml10);
			runKapOrCel(balanceRas, xml12);
		}

		/// <summary>
		/// Clones the ВПокКапРез template panel on balanceRas once per node and fills each clone
		/// from the node at the same index; both kinds of extra rows use this one template.
		/// </summary>
		void runKapOrCel(PanelMul balanceRas, XmlNodeList listAdd)
		{
			if (listAdd.Count == 0 )
				return;
			var mmm = balanceRas.findPanelByTagName("ВПокКапРез");
			var list = xmlClonePanelsFromNodesList(mmm, listAdd);
			for (int i = 0; i < list.Count; i++)
			{
				setValuesToPanelWithStates(list[i], listAdd[i]);
			}
		}

		/// <summary>
		/// ADD_Xpath is both the child element name under nodeVneOb and the tag name of the
		/// template panel on balanceRas. A missing section node, no such children or no template
		/// leaves the form unchanged; otherwise one clone is made per child and filled in order.
		/// </summary>
		void loadAddVpok(string ADD_Xpath, XmlNode nodeVneOb, PanelMul balanceRas)
		{
			if (nodeVneOb == null)
				return;
			XmlNodeList xml1 = nodeVneOb.SelectNodes(ADD_Xpath);
			if (xml1.Count == 0)
			{
				return;
			}
			var mmm = balanceRas.findPanelByTagName(ADD_Xpath);
			if (mmm != null)
			{
				var list = xmlClonePanelsFromNodesList(mmm, xml1);
				for (int i = 0; i < list.Count; i++)
				{
					setValuesToPanelWithStates(list[i], xml1[i]);
				}
			}
		}

        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);

			// Tab 2 holds the balance panels. Tab 3 is passed to load1 as the companion page and
			// holds the templates for extra rows.
			var balanceMain = getMainElementOfTabItemByIndex(2) as PanelMul;
			var balanceRas = getMainElementOfTabItemByIndex(3) as PanelMul;

        	var pan1 = findFirstPanelMulById(balanceMain, "ВнеОбА");
			var n1 = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Актив");
            var n0 = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Пассив");

            // Assets load only when the file has Документ/Баланс/Актив. ВнеОбА then feeds itogo1
            // and ОбА feeds itogo2, and each is followed by its extra rows.
            if (n1 != null)
            {
                var nodeVneOb = n1.SelectSingleNode("ВнеОбА");
                load1(pan1, nodeVneOb, balanceRas);
                var itog1 = pan1.findPanelByTagName("itogo1");
                setValuesToPanelWithStates(itog1, nodeVneOb);

				//доп вписи для внеоб и об
				loadAddVpok("ВПокВнеОбА", nodeVneOb, balanceRas);

                pan1 = findFirstPanelMulById(balanceMain, "ОбА");
                nodeVneOb = n1.SelectSingleNode("ОбА");
                load1(pan1, nodeVneOb, balanceRas);
                itog1 = pan1.findPanelByTagName("itogo2");
                setValuesToPanelWithStates(itog1, nodeVneOb);
				//доп вписи для внеоб и об
				loadAddVpok("ВПокОбА", nodeVneOb, balanceRas);
			}
			// itogo3 and itogo8 are filled from the Актив and Пассив nodes even when those nodes
			// are missing, in which case null is passed on.
			var itog = balanceMain.findPanelByTagName("itogo3");
			setValuesToPanelWithStates(itog, n1);
			itog = balanceMain.findPanelByTagName("itogo8");
			setValuesToPanelWithStates(itog, n0);

            //1 раздел - пассив
            //обработка признака в теге в конце файла
            var extr = doc.DocumentElement.SelectSingleNode("extra_node_rennefen_uchet");
            if (extr != null)
            {
                var kaprezNode = extr.SelectSingleNode("kaprez");
                if (kaprezNode != null)
                {
                    // The flag, which only a database save writes, is applied before the
                    // liability blocks load. It can only switch to target funding; a true value
                    // keeps the current state.
                    bool kapre = Boolean.Parse(kaprezNode.InnerText);
                    if (!kapre)
                    {
                        blockKapRez.Excluded = true;
                        blockCelevFin.Excluded = false;
                    }
                }
            }
            // For a database save both blocks are loaded, each only if its node exists, while
            // loadKapResOrCelFin adds extra rows only for the active block.
            if (IsDatabaseSaveLoad)
            {

                loadKapResOrCelFin(balanceMain, doc, balanceRas, KAP_RES, "Документ/Баланс/Пассив/КапРез");
                loadKapResOrCelFin(balanceMain, doc, balanceRas, ID_CEL_FIN, "Документ/Баланс/Пассив/ЦелевФин");
            }
            else
            {
                // A file holds one of the two blocks: the one it holds is switched on.
                bool cel = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Пассив/ЦелевФин") != null;
                blockKapRez.Excluded = cel;
                blockCelevFin.Excluded = !cel;
                // For example, a file with only a ЦелевФин node excludes КапРез and loads
                // ЦелевФин. A file with neither node leaves КапРез active, and nothing is loaded
                // because its node is missing.
                if (isKapRez())
                {
                    loadKapResOrCelFin(balanceMain, doc, balanceRas, KAP_RES, "Документ/Баланс/Пассив/КапРез");
                }
                else
                {
                    loadKapResOrCelFin(balanceMain, doc, balanceRas, ID_CEL_FIN, "Документ/Баланс/Пассив/ЦелевФин");
                }
            }
            // Long-term and short-term liabilities each load only when present, then fill their
            // total panel (itogo6 or itogo7) and their extra rows (ВПокДолгОб or ВПокКратОб).
            pan1 = findFirstPanelMulById(balanceMain, "ДолгосрОбяз");
            //находим вписи одного раздела
            var nodeRazd = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Пассив/ДолгосрОбяз");

            if (nodeRazd != null)
            {
            	load1(pan1, nodeRazd, balanceRas);
                //найти панель итого для данного раздела
                itog = pan1.findPanelByTagName("itogo6");
                setValuesToPanelWithStates(itog, nodeRazd);

				loadAddVpok("ВПокДолгОб", nodeRazd, balanceRas);
			}

			pan1 = findFirstPanelMulById(balanceMain, "КраткосрОбяз");
            nodeRazd = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Пассив/КраткосрОбяз");

            if (nodeRazd != null)
            {
            	load1(pan1, nodeRazd, balanceRas);

                //найти панель итого для данного раздела
				itog = pan1.findPanelByTagName("itogo7");
				setValuesToPanelWithStates(itog, nodeRazd);
				loadAddVpok("ВПокКратОб", nodeRazd, balanceRas);
			}
			// Tabs 4 and 5 are the ПрибУб page and its companion. The page is switched on only
			// when the file has the node, and the two Справочно values are loaded separately with
			// loadSingle.
			balanceMain = getMainElementOfTabItemByIndex(4) as PanelMul;
			balanceRas = getMainElementOfTabItemByIndex(5) as PanelMul;
            //прибыли-убытки
            nodeRazd = doc.DocumentElement.SelectSingleNode("Документ/ПрибУб");
            if (nodeRazd != null)
            {
                balanceMain.Excluded = false;
                load1(balanceMain, nodeRazd, balanceRas);

            	loadSingle(doc, "Документ/ПрибУб/Справочно/БазПрибылАкц", balanceMain);
				loadSingle(doc, "Документ/ПрибУб/Справочно/РазводПрибылАкц", balanceMain);

            	balanceMain = getMainElementOfTabItemByIndex(4) as PanelMul;
            	balanceRas = getMainElementOfTabItemByIndex(5) as PanelMul;
            	nodeRazd = doc.DocumentElement.SelectSingleNode("Документ/ПрибУб");
            	load1(balanceMain, nodeRazd, balanceRas);
            }


            // ЦелИсп loads last; loadCelIsp returns at once when the file has no such node.
            loadCelIsp(doc);
        }

        protected override PanelMul getRasDvizhDen()
        {
            return getMainElementOfTabItemByIndex(9) as PanelMul;
        }

        protected override PanelMul getRasIzmKap()
        {
            return getMainElementOfTabItemByIndex(7) as PanelMul;
        }

        /// <summary>
        /// Switches on pageCelIsp and spreads the ЦелИсп node over it. Поступило and the РасхЦелМер
        /// and РасхСодАУ subsections go through load1 with pageCelIspRas. ОстатНачОтч, ОстатКонОтч,
        /// ПриобОСИн and Прочие take their values directly. Total panels get СумПред and СумОтч
        /// from their parent nodes' attributes, and setVpis adds each part's extra rows.
        /// </summary>
        private void loadCelIsp(XmlDocument doc)
        {
            var xml = doc.DocumentElement.SelectSingleNode("Документ/ЦелИсп");
            if (xml == null)
                return;
            

            //вытаскиваем подразделы 1-го раздела
            pageCelIsp.Excluded = false;
            var pudii = xml.SelectSingleNode("Поступило");
            var izd = xml.SelectSingleNode("Использовано");
            var izdrasc = xml.SelectSingleNode("Использовано/РасхЦелМер");
            var izdsod = xml.SelectSingleNode("Использовано/РасхСодАУ");
            var izdObj = xml.SelectSingleNode("Использовано/ПриобОСИн");
            var izdProch = xml.SelectSingleNode("Использовано/Прочие");
            var ostNach = xml.SelectSingleNode("ОстатНачОтч");
            var ostKon = xml.SelectSingleNode("ОстатКонОтч");

            var pan1 = pageCelIsp.findPanelByTagName("Поступило");
            var pan2 = pageCelIsp.findPanelByTagName("Использовано");
            var pan1RazdIzd = pan2.findPanelByTagName("РасхЦелМер");
            var ob_rashMer = pan1RazdIzd.findPanelByTagName("РасхЦелМер1");

            var pan1RazdIzd1 = pan2.findPanelByTagName("РасхСодАУ");
            var ob_RashSodAu = pan1RazdIzd1.findPanelByTagName("РасхСодАУ1");

            var pan4 = pan2.findPanelByTagName("ПриобОСИн");
            var pan5 = pan2.findPanelById("ИспПрочие");
            var pan3 = pan2.findPanelByTagName("ИспВсего");

            var pan6 = pan1.findPanelByTagName("ПостВсего");

            var pan7 = pageCelIsp.findPanelByTagName("ОстатНачОтч");
            var pan8 = pageCelIsp.findPanelByTagName("ОстатКонОтч");

            load1(pan1, pudii, pageCelIspRas);
            load1(pan1RazdIzd, izdrasc, pageCelIspRas);
            load1(pan1RazdIzd1, izdsod, pageCelIspRas);
            // The excluded states of the two Использовано subsections are restored from their
            // nodes after load1 has filled them.
            pan1RazdIzd.restoreExcl(izdrasc);
            pan1RazdIzd1.restoreExcl(izdsod);
            setValuesToPanelWithStates(pan7, ostNach);
            setValuesToPanelWithStates(pan8, ostKon);
            setValuesToPanelWithStates(pan4, izdObj);
            setValuesToPanelWithStates(pan5, izdProch);

			//ит панели
			pan3.setValueToTextBoxById("IdСумПред", XmlUtils.ReadAttr(izd, "СумПред"));
			pan3.setValueToTextBoxById("IdСумОтч", XmlUtils.ReadAttr(izd, "СумОтч")); //ит отч

			// The Поступило total ПостВсего is matched by text-box tag name, whereas ИспВсего
			// above is filled by the text-box ids IdСумПред and IdСумОтч.
			pan6.setValueToTextBoxByTagName("СумПред", XmlUtils.ReadAttr(pudii, "СумПред"));//ит пред
			pan6.setValueToTextBoxByTagName("СумОтч", XmlUtils.ReadAttr(pudii, "СумОтч")); //ит отч

			//ит итоги в разделах
			ob_rashMer.setValueToTextBoxByTagName("СумОтч", XmlUtils.ReadAttr(izdrasc, "СумОтч"));
			ob_rashMer.setValueToTextBoxByTagName("СумПред", XmlUtils.ReadAttr(izdrasc, "СумПред"));
			ob_RashSodAu.setValueToTextBoxByTagName("СумОтч", XmlUtils.ReadAttr(izdsod, "СумОтч"));
			ob_RashSodAu.setValueToTextBoxByTagName("СумПред", XmlUtils.ReadAttr(izdsod, "СумПред"));

            setVpis(pudii, "ВПокПоступ", pan1.findPanelByTagName("holder"), pageCelIspRas);
            var panRas = pan2.findPanelByTagName("holder1");
            setVpis(izd, "ВПокИспольз", panRas, pageCelIspRas);
            setVpis(izdrasc, "ВПокЦелМер", pan1RazdIzd.findPanelByTagName("holder"), pageCelIspRas);
            setVpis(izdsod, "ВПокСодАУ", pan1RazdIzd1.findPanelByTagName("holder"), pageCelIspRas);
            setVpis(izdProch, "ВПокОП", pan5, pageCelIspRas);
            
        }


		/// <summary>
		/// срабатывает непосредственно перед исключением,
		/// при исключении одного из блоков КапРез/ЦелевФин
		/// включает другой.
		/// </summary>
		public override void OnPanelExcluding(PanelMul p)
		{
			// Switching between capital and reserves and target funding keeps exactly one of them
			// active. The sibling with the other tag, under the nearest parent panel, gets the
			// opposite of p's state, which the callers have already flipped. The base handler is not called for these two
			// panels.
			if (p.TagName == CELEV_FIN || p.TagName == KAP_RES)
			{
				var tp = CommonHelper.getFirstParentByType(p, typeof(PanelMul)) as PanelMul;
				string tagName;
				if (p.TagName == CELEV_FIN)
					tagName = KAP_RES;
				else
					tagName = CELEV_FIN;
				var pan1 = tp.findPanelByTagName(tagName);
				// For example, excluding КапРез (p.Excluded true) sets ЦелевФин to included, and
				// including КапРез excludes ЦелевФин.
				pan1.Excluded = !p.Excluded;
			}

			else
				base.OnPanelExcluding(p);
		}

		/// <summary>
		/// When writing, the row with id ВПокКапРезId gets the tag ВПокКапРез while КапРез is
		/// active and ВПокЦелФин otherwise; every other panel keeps the base tag name.
		/// </summary>
		protected override string processTagNameOfNode(ITagablePanel pan1)
		{
			if (((IElement)pan1).Id == "ВПокКапРезId")
			{
				string tagName = "ВПокЦелФин";
				var kapres = isKapRez();
				if (kapres)
					tagName = "ВПокКапРез";
				return tagName;
			}
			return base.processTagNameOfNode(pan1);
		}


        public override void init(XmlDocument doc)
        {
            base.init(doc);
        }
        #endregion

		/// <summary>
		/// After the base handlers are set, every PanelMul tagged holder whose grid has exactly one
		/// row has that row's height set to zero pixels. Holders with more rows are left as they
		/// are.
		/// </summary>
		public override void setHandlers(UIElement uiTarget)
		{
			base.setHandlers(uiTarget);
			int x = 0;
			processElements(uiTarget, u =>
			                	{
									if(u is PanelMul && (u as PanelMul).TagName == "holder")
									{
										var pan = (u as PanelMul);
			                			var grid =  (Grid)((System.Windows.Controls.Decorator)pan).Child;
										if(grid.RowDefinitions.Count == 1)
										{
											grid.RowDefinitions[0].Height = new GridLength(0, GridUnitType.Pixel);
										}
										x++;
									}
			                	});
		}
	
		/// <summary>
		/// каждая строка в 2 разделе состоит из 5 клеток
		/// из них мы используем только 4 клетки: код, пред1, пред2, отчет
		/// </summary>
		class PribUbItem
		{
			string kod;
			TextBox1 t1;
			TextBox1 t2;
			List<TextBox1> list = new List<TextBox1>();
			
			public PribUbItem(Grid g)
			{
				Dictionary<int, List<UIElement>> map = CommonHelper.getMapOfRowsSorted(g);
				Border b = map[0][2] as Border;
				Panel p = b.Child as Panel;
				if (p.Children.Count == 0)
					return;
				TextBlock kod0 = p.Children[0] as TextBlock;
				kod = kod0.Text;
				for (int i = 3; i < map[0].Count; i++)
				{
					b = map[0][i] as Border;
					var s = CommonHelper.getXamlFromElement(b);
					p = b.Child as Panel;

					if (p.Children.Count == 0)
						return;
					var gg = p.Children[0] as Grid;
					var tt = gg.Children[0] as TextBoxBuhOtch;
					
					list.Add(tt);
				}
			}
        }
	}
}
