/*
 * Drives an input form for a bookkeeping report (version "5.01", file prefix "NO_BOUPR") on top of
 * BuhOtchGeneric. loadReferences stores the balance page and its КапРез, ЦелевСредства and
 * ФондИмущИнЦФ panels, which the click handler, the exclusion handler and the XML loader then
 * share. ЦелевСредства and ФондИмущИнЦФ are handled as a pair: clicking one selects both, and
 * excluding either sets КапРез to the opposite state. xmlLoadFromDoc fills the balance assets and
 * liabilities, then the ПрибУб and ЦелИсп pages, switching a page on only when the file has its
 * node.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using CommonLib.util;
using CommonWpfLib.utils;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;
using WpfFormsRes.forms.fns.buhotch;

namespace WpfFormsRes.forms.fns.boupr
{
    /**
     * форма вход данных бух отчетности унитарных предпр
     */
    [CustomFormat(ATAG = "NO_BOUPR501")]
    public class NoBoUpr501 : BuhOtchGeneric
    {
        /// <summary>
        /// Found by id on the balance page in loadReferences; the handlers and the loader compare
        /// against these references.
        /// </summary>
        private PanelMul panCelSred;
        private PanelMul panFondImush;
        private PanelMul panKapRez;

        private PanelMul pageBalance;


        protected override string getVersForm()
        {
            return "5.01";
        }

        protected override string getFilePrefix()
        {
            return "NO_BOUPR";
        }

        protected override bool isNeedsMainTag()
        {
            return false;
        }

        protected override void loadReferences()
        {
            base.loadReferences();

            // Tab index 2 is the balance page; these three panels are looked up by id, while
            // loadActPass finds Актив and Пассив by tag name.
            pageBalance = getMainElementOfTabItemByIndexAsPanelMul(2);

            panCelSred = pageBalance.findPanelById("ЦелевСредства");
            panFondImush = pageBalance.findPanelById("ФондИмущИнЦФ");
            panKapRez = pageBalance.findPanelById("КапРез");
        }

        #region OnClick
        /**
         * палец на кусок формы
         */
        public override void panelClick(PanelMul pan, PanelNabivalka nabi)
        {
            base.panelClick(pan, nabi);
            // Clicking either paired panel replaces the base selection with both panels, the
            // clicked one first; a click on any other panel keeps the base selection.
            if (pan == panCelSred)
            {
                nabi.clearPanelList();
                nabi.AddPanelMulToSelectedList(pan);
                nabi.AddPanelMulToSelectedList(panFondImush);
            }

            if (pan == panFondImush)
            {
                nabi.clearPanelList();
                nabi.AddPanelMulToSelectedList(pan);
                nabi.AddPanelMulToSelectedList(panCelSred);
            }
        }
        #endregion

        #region ПоказатьСкрыть
        private void setCelAndFond(bool exclu)
        {
            panCelSred.Excluded = exclu;
            panFondImush.Excluded = exclu;
        }
        #endregion

        #region ФУНКЦИИ
        /// <summary>
        /// срабатывает непосредственно перед исключением,
        /// устанавливает признак исключения
        /// и выполняет условное исключение вложенных панелей.
        /// </summary>
        public override void OnPanelExcluding(PanelMul p)
        {
            base.OnPanelExcluding(p);
            if (p == panKapRez)
            {
                // КапРез excluded turns the pair on; КапРез included turns the pair off.
                if (p.Excluded)
                {
                    setCelAndFond(false); 
                }
                else
                {
                    setCelAndFond(true); 
                }
            }
            else if (p == panCelSred || p == panFondImush)
            {
                panKapRez.Excluded = !p.Excluded;
            }
        }
        #endregion

        #region Проверки
        public override List<ErrorItem> check()
        {
            List<ErrorItem> li = base.check();
            return li;
        }

        #endregion

        #region XML load
        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);

            // Актив loads before the block choice below and Пассив after it, so the liability
            // panels are filled with the chosen blocks already switched on.
            loadActPass(doc, "Актив");
            // A file holds either capital and reserves or the target funds: the one it holds is
            // switched on (a database save keeps the states of both).
            if (!IsDatabaseSaveLoad)
            {
                // cel is true when the file has no КапРез node: КапРез is then excluded and the
                // pair included. With the node present, the reverse holds.
                bool cel = doc.DocumentElement.SelectSingleNode("Документ/Баланс/Пассив/КапРез") == null;
                panKapRez.Excluded = cel;
                setCelAndFond(!cel);
            }
            loadActPass(doc, "Пассив");

            var par3 = getMainElementOfTabItemByIndexAsPanelMul(3);
            var n3 = doc.DocumentElement.SelectSingleNode("Документ/ПрибУб");
            // The ПрибУб page (tab 3) is switched on and filled only if the file has that node;
            // otherwise its state is left unchanged.
            if (n3 != null)
            {
                par3.Excluded = false;
                load1(par3, n3);
            }

            //целевое
            var par5 = getMainElementOfTabItemByIndexAsPanelMul(6);
            // Each ЦелИсп child node is matched to the tab-6 panel with the same tag name; a
            // missing child is passed on as null.
            var n5 = doc.DocumentElement.SelectSingleNode("Документ/ЦелИсп");
            if (n5 != null)
            {
                par5.Excluded = false;

                var pan1 = par5.findPanelByTagName("ОстатНачОтч");
                var pan2 = par5.findPanelByTagName("Поступило");
                var pan3 = par5.findPanelByTagName("Использовано");
                var pan4 = par5.findPanelByTagName("ОстатКонОтч");

                var node1 = n5.SelectSingleNode("ОстатНачОтч");
                var node2 = n5.SelectSingleNode("Поступило");
                var node3 = n5.SelectSingleNode("Использовано");
                var node4 = n5.SelectSingleNode("ОстатКонОтч");

                // Поступило and Использовано go through load1, ОстатНачОтч and ОстатКонОтч only
                // take attribute values, and Поступило also takes its own top-level attributes.
                load1(pan2, node2);
                load1(pan3, node3);
                pan1.setValuesFromAtribs(node1);
                pan4.setValuesFromAtribs(node4);
                pan2.setValuesFromAtribsTopLevel(node2);
            }
        }

        /// <summary>
        /// Fills the balance-page panel tagged s from Документ/Баланс/{s}: first through load1 with
        /// no second page, then with the node's own attributes. s is Актив or Пассив here.
        /// </summary>
        private void loadActPass(XmlDocument doc, string s)
        {
            var n1 = doc.DocumentElement.SelectSingleNode("Документ/Баланс/" + s);
            var pan1 = pageBalance.findPanelByTagName(s);
            load1(pan1, n1, null);
            pan1.setValuesFromAtribsTopLevel(n1);
        }
        #endregion

        protected override void calc1()
        {
            base.calc1();
        }
    }
}
