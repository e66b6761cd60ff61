/*
 * Customises a generic_nbo form: it totals withheld tax, fills the organisation name, limits panel
 * deletion, maps XML to fields and multi-panels, and checks dates in the second section. On load,
 * xmlLoadFromDoc fills the fields and the СумСтавка and СумДата panels. It then marks the razdel2
 * panel excluded when the document has no СумДата nodes, and check reads that flag to decide
 * whether to validate the date panels at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

using System.Xml;


using WpfFormsLib;
using WpfFormsLib.forms;

using WpfFormsLib.classes;

namespace WpfFormsRes.forms.fns.ndfl
{
    public class ndfl_6: generic_nbo
    {
        /// <summary>
        /// Panel id read by both xmlLoadFromDoc and check, so it must match the id of the
        /// multi-panel in the form layout.
        /// </summary>
        const string RAZDEL_2 = "razdel2";

        /// <summary>
        /// The same three picker ids are read again by check, which tests them per СумДата panel.
        /// </summary>
        List<string> dateList = new List<string> { "d100", "d110", "d120" };

        protected override void calc1()
        {
            IElement[] res1 = findElementsById("УдержНал");
            // The combined УдержНал value goes into УдержНалИт before base.calc1 runs, so base
            // calculations see the new total.
            double sumRes1 = sumElemsInArray(res1);
            setCustomValuesToForm("УдержНалИт", sumRes1);
            base.calc1();
        }

        protected override void setAbonentInfo()
        {
            base.setAbonentInfo();
            string naim;
            // A blank or whitespace-only short name falls back to the full name.
            if (string.IsNullOrWhiteSpace(abn.NaimOrgShort))
                naim = abn.NaimOrg;
            else
                naim = abn.NaimOrgShort;
            setCustomValuesToForm("НаимОрг", naim);
        }

        public override string isPanelCanBeDeleted(PanelMul pm)
        {
            string pmid0 = "СумСтавка";
            string pmid1 = "СумДата";
            // Both single-panel rules run before the base rule; the first non-null message is
            // returned and blocks deletion.
            string resbase0 = cantDeleteSinglePanel(pmid0, pm);
            if (resbase0 != null)
                return resbase0;

            string resbase1 = cantDeleteSinglePanel(pmid1, pm);
            if (resbase1 != null)
                return resbase1;

            string resbase = base.isPanelCanBeDeleted(pm);
            return resbase;

        }

        public override string getFormFilename()
        {
            string res = "ndfl_6";
            return res;
        }

        


        public override void xmlLoadFromDoc(XmlDocument s)
        {
            base.xmlLoadFromDoc(s);

            XmlNode svnp = s.DocumentElement.SelectSingleNode("Документ/СвНП");
            this.xmlSetVal(svnp, "ОКТМО", true);
            this.xmlSetVal(svnp, "Тлф", false);

            xmlCreateMulty(s, "Файл/Документ/НДФЛ6/ОбобщПоказ/СумСтавка", "СумСтавка", true, null);

            string xpathRoot = "Файл/Документ/НДФЛ6/ДохНал/СумДата";
            xmlCreateMulty(s, xpathRoot, "СумДата", false, null);


            XmlNode ob = s.DocumentElement.SelectSingleNode("Документ/НДФЛ6/ОбобщПоказ");
            this.xmlSetVal(ob, "КолФЛДоход", true);
            this.xmlSetVal(ob, "НеУдержНалИт", true);
            this.xmlSetVal(ob, "ВозврНалИт", true);
            this.xmlSetVal(ob, "УдержНалИт", true);



            // The section's Excluded flag follows the loaded document: zero СумДата nodes under
            // the absolute path excludes it, and one or more includes it.
            PanelMul mul1 = findFirstPanelMulById(RAZDEL_2);
            XmlNodeList excellist = s.SelectNodes(xpathRoot);
            mul1.Excluded = (excellist.Count == 0);
        }

        protected override void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag)
        {
            base.afterOpenTagWriting(w, ui, tag);
        }

        protected override string getVersForm()
        {
            return "5.01";
        }

        protected override string getMainNodeName()
        {
            return "НДФЛ6";
        }

        public override UIElement getElementToAsk()
        {
            return null;
        }

        protected override void loadReferences()
        {
            base.loadReferences();
            // Runs after base.loadReferences, so the reference data is loaded before the ОКТМО box
            // takes its first value.
            TextBox1 ctl = findTextBoxById(pageFirst, "ОКТМО");
            ctl.setFirstRefValue(true);
        }

        public override void setHandlers(UIElement uiTarget)
        {
            base.setHandlers(uiTarget);

            processElements(uiTarget, new Action<UIElement>(u =>
            {
                if (u is DatePicker1)
                {
                    DatePicker1 dp = (u as DatePicker1);
                    // Only pickers whose Id is in dateList get the placeholder; other DatePicker1
                    // controls keep their defaults.
                    if (dateList.Contains(dp.Id))
                    {
                        dp.ValueInsteadEmpty = "00.00.0000";
                    }
                }

            }));
        }

        protected override string getFilePrefix()
        {
            return "NO_NDFL6";
        }

        protected override void writeExtraAtribsForSvNp(XmlTextWriter w)
        {
            base.writeExtraAtribsForSvNp(w);
            // ОКТМО is written after the attributes the base class writes for СвНП.
            writeTagableAttribById("ОКТМО", w);
        }


        public override List<WpfFormsLib.classes.nabivalka.ErrorItem> check() {
            List<WpfFormsLib.classes.nabivalka.ErrorItem> baseres = base.check();


            PanelMul ridel2 = findFirstPanelMulById(RAZDEL_2);
            // An excluded section is not validated, so panels dropped on load raise no date
            // errors.
            if (!ridel2.Excluded)
            {
                PanelMul[] ar = findPanelMulById(ridel2, "СумДата");
                foreach (PanelMul p in ar)
                {
                    DatePicker1 dp100 = findDatePickerById(p, "d100");
                    DatePicker1 dp110 = findDatePickerById(p, "d110");
                    DatePicker1 dp120 = findDatePickerById(p, "d120");
                    // An error is raised only when d120 is empty while d100 and d110 are both set;
                    // for example, a panel with d100 and d110 filled and d120 blank adds one item,
                    // but a panel missing d110 adds none.
                    if (!dp120.SelectedDate.HasValue && dp100.SelectedDate.HasValue && dp110.SelectedDate.HasValue)
                    {
                        WpfFormsLib.classes.nabivalka.ErrorItem ei = WpfFormsLib.classes.nabivalka.ErrorItem.create(dp120, "должен содержать значение, если есть значение в", dp100, "и", dp110);
                        baseres.Add(ei);
                    }
                }
             }

            return baseres;
        }

      
        protected override string getRefContentPoMestu()
        {
            // A po_mestu entry in mapRefs takes precedence over the base reference content.
            if(mapRefs.ContainsKey("po_mestu"))
                return mapRefs["po_mestu"];
            return base.getRefContentPoMestu();
        }

        protected override string getRefContentPeriodsReorg()
        {
            // Each line is one "code-text" entry, separated by CRLF, which
            // getRefStringFromFreeStrings turns into reference content.
            string question = "51-1 квартал при реорганизации (ликвидации) организации\r\n" +
                "52-полугодие при реорганизации (ликвидации) организации\r\n" +
                "53-9 месяцев при реорганизации (ликвидации) организации\r\n" +
                "90-год при реорганизации (ликвидации) организации";
            return getRefStringFromFreeStrings(question);
        }

        protected override string getPerContKvart()
        {
            string question = "21-1 квартал\r\n" +
                    "31-полугодие\r\n" +
                    "33-девять месяцев\r\n" +
                    "34-год";
            return getRefStringFromFreeStrings(question);
        }


    }
}
