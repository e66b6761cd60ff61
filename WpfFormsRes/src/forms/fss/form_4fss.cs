/*
 * Runs the 4-FSS report form: it fills the header from subscriber data, computes derived totals,
 * validates entries, and writes the form to XML in the fz122.fss.ru namespace and reads that XML
 * back. Saving runs through base-class hooks that add root and element attributes and leave blank
 * payment-order panels out. Loading first creates the namespace manager `nsm`, which binds prefix
 * "a"; every "a:" XPath query in the class depends on it. calc1 clears auto-calculated boxes and
 * then fills derived fields in a fixed order, because later sums read earlier results; it relies
 * on pRazd1 and pRazd7, which loadReferences sets. check and beforeUploadActions both call
 * setPaymReq, so payment-order fields are required only when the order has some content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using WpfFormsLib.forms;
using System.Xml;
using WpfFormsLib.classes;
using WpfFormsLib;
using System.Windows.Media;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.classes.nabivalka.dirs;
using CommonLib.util;

namespace WpfFormsRes.forms.fss
{
    /// <summary>
    /// Almost all of the behaviour here overrides generic_fss hooks; the base class decides when
    /// each hook runs.
    /// </summary>
    public class form_4fss : generic_fss
    {

        /// <summary>
        /// Written into a percentage field instead of a number when calc42 or calcTab4 finds a zero
        /// divisor.
        /// </summary>
        private const string DIV_ZERO = "дел. 0";

        /// <summary>
        /// Id of the box whose reference selection, in afterRefPressed, re-evaluates whether OKVED1
        /// is required.
        /// </summary>
        protected const string TAX_TYPE = "TaxType";

        protected const string TAX_TYPE2 = "TaxType2";

        /// <summary>
        /// Id of the activity-code box; it is filled from the F4INF1 OKVED attribute on load and
        /// becomes required for tax types 121 and 151.
        /// </summary>
        private const string OKVED1 = "OKVED1";
        /// <summary>
        /// Id of the budget flag field; it is written as IS_BUDJET on F4INFO, read back on load,
        /// and decides in beforeUploadActions whether F4DECODE panels are written.
        /// </summary>
        protected const string BUD = "bud";
    

        /// <summary>
        /// Serves both as the panel tag name of payment orders and as their XML element name.
        /// </summary>
        private const string PAYM_ORDER = "PAYM_ORDER";

        /// <summary>
        /// Maps the period number 1..4 to the months of that quarter, e.g. 3 -&gt; July, August,
        /// September; a period number outside 1..4 makes the lookup in checkDatesInPaymOrders throw
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<int, List<int>> mapQuarts = new Dictionary<int, List<int>>();

        /// <summary>
        /// Maps a month's position inside its quarter (1..3) to every month holding that position;
        /// writeSumForMonth filters payment orders with it.
        /// </summary>
        Dictionary<int, List<int>> mapMonths = new Dictionary<int, List<int>>();

        /// <summary>
        /// Sections 1 and 7, assigned in loadReferences; they stay null until it runs, and calc1,
        /// calc7 and calcStroka19 read them.
        /// </summary>
        PanelMul pRazd1, pRazd7;

        /// <summary>
        /// Recreated by createNsm for each loaded document; every "a:" XPath here resolves through
        /// it.
        /// </summary>
        protected XmlNamespaceManager nsm;

        /// <summary>
        /// Lookup read by sumElemsAndAddToIdOneString11; every id passed there must already be a
        /// key, or the indexer throws.
        /// </summary>
        Dictionary<string, IElement> mapTab5 = new Dictionary<string, IElement>();

        public form_4fss()
            : base()
        {
            mapMonths = new Dictionary<int, List<int>>();
            // Key 1 is the first month of a quarter: January, April, July and October.
            mapMonths.Add(1, new List<int>() { 1, 4, 7, 10 });
            mapMonths.Add(2, new List<int>() { 2, 5, 8, 11 });
            mapMonths.Add(3, new List<int>() { 3, 6, 9, 12 });
            // Quarter number to its three calendar months.
            mapQuarts.Add(1, new List<int>() { 1, 2, 3 });
            mapQuarts.Add(2, new List<int>() { 4, 5, 6 });
            mapQuarts.Add(3, new List<int>() { 7, 8, 9 });
            mapQuarts.Add(4, new List<int>() { 10, 11, 12 });
        }


        /// <summary>
        /// Adds the default namespace, the xsi prefix and the schema location to the root element
        /// after the base attributes are written.
        /// </summary>
        public override void writeRootAttribs(System.Xml.XmlTextWriter w)
        {
            base.writeRootAttribs(w);
            attr(w, "xmlns", "http://fz122.fss.ru");
            attr(w, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // The value comes from a virtual method, so derived forms can point at another schema
            // without changing this writer.
            attr(w, "xsi:schemaLocation", getSchemaNamespace());
        }


        /// <summary>
        /// Default schema location; overriding this changes only the xsi:schemaLocation attribute.
        /// </summary>
        protected virtual string getSchemaNamespace()
        {
            return "http://fz122.fss.ru/doc/f4form_2015.xsd";
        }




        /// <summary>
        /// Returns a new DirFss on every call.
        /// </summary>
        public override DirGeneric getDirection()
        {
            return new DirFss();
        }




        /// <summary>
        /// получить кадр (спец номер) из формы. Разделитель - запятая.
        /// </summary>
        protected string getCadrFromForm()
        {
            // The special-number boxes a1..a9 live in panel p1; only their editable parts are
            // joined.
            var p1 = findFirstPanelMulById("p1");
            var all = findElementsById(p1, "a1", "a2", "a3", "a4", "a5", "a6", "a7", "a8", "a9");
            // TextBlock1 elements are labels, so dropping them leaves just the values that make up
            // the number.
            var all2 = all.Where(el => !(el is TextBlock1)).ToArray();
            var list = new List<IElement>(all2);
            // Sorts by the number after the first character, so the parts are joined in a1..a9
            // order whatever order the search returned; an id whose tail is not an integer makes
            // int.Parse throw.
            list.Sort((e1, e2) =>
            {
                string s1 = e1.Id.Substring(1);
                string s2 = e2.Id.Substring(1);
                int i1 = int.Parse(s1);
                int i2 = int.Parse(s2);
                return i1.CompareTo(i2);
            });
            List<string> lstrIns = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                lstrIns.Add((list[i] as ITagableAttrib).getText());
            }
            // Example: a1="12", a2="", a3="5" gives "12,,5"; empty boxes keep their slot, so
            // positions stay aligned for the split in xmlLoadFromDoc.
            string s = string.Join(",", lstrIns.ToArray());
            string stest = s.Replace(",", "");
            // When every part is blank, the joined text is just commas, so it is replaced by ""
            // and afterOpenTagWriting then omits CADDR.
            if (string.IsNullOrWhiteSpace(stest)) s = "";
            return s;
        }

        List<PanelMul> getPaymOrders(PanelMul p)
        {
            var ppms = p.findPanelsByTagName(PAYM_ORDER);
            return ppms;
        }


        /// <summary>
        /// Adds CADDR to TITLE only when the special number has content; IS_BUDJET is added to
        /// F4INFO every time, even with an empty value.
        /// </summary>
        protected override void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag)
        {
            base.afterOpenTagWriting(w, ui, tag);
            if (tag == "TITLE")
            {
                string cadr = getCadrFromForm();
                if (!string.IsNullOrWhiteSpace(cadr)) attr(w, "CADDR", cadr);
            }
            if (tag == "F4INFO")
            {
                var bud = getAnotherPanel();
                string val1 = findValueById(bud, BUD);
                attr(w, "IS_BUDJET", val1);
            }
        }



        /// <summary>
        /// Sums the SUM field of payment orders whose date falls in one month position of the
        /// quarter, and writes the total as attribute atrName; nothing is written in database
        /// save/load mode.
        /// </summary>
        void writeSumForMonth(XmlTextWriter w, List<PanelMul> orders, int mon, string atrName)
        {
            if (this.IsDatabaseSaveLoad)
                return;
            double sum1 = 0;
            foreach (var p in orders)
            {
                if (p.IsEmptyText) continue;
                var dtOrNull = getDateFromPaymOrderPanel(p);
                if (!dtOrNull.HasValue) continue;
                var dt = dtOrNull.Value;
                int iMon = dt.Month;
                // Example: mon=1 with orders dated 2 April (100) and 15 May (50) counts only
                // April, so the attribute gets 100; orders with no date, an unparsable date or an
                // empty sum are skipped.
                if (!mapMonths[mon].Contains(iMon)) continue;
                var sumAtri = p.findAtribById("SUM");
                if (sumAtri.IsEmpty) continue;
                string s = (sumAtri as ITagableAttrib).getText();
                double d = FormProcGeneric.getDouble(s, false);
                sum1 += d;
            }
            string stest = getStringFromDouble(sum1);
            attr(w, atrName, stest);
        }



        protected override void beforeElementEnding(XmlTextWriter w, ITagablePanel pm)
        {
            base.beforeElementEnding(w, pm);
        }


        /// <summary>
        /// Writes the panels with id idPanelHiding unless panel idPanelExclu is excluded; database
        /// save/load writes them regardless.
        /// </summary>
        void writeIfNotExcluded(string idPanelExclu, string idPanelHiding, XmlTextWriter w)
        {
            PanelMul p = findFirstPanelMulById(idPanelExclu);
            if (!p.Excluded || this.IsDatabaseSaveLoad)
                writeEachPassedPanelById(idPanelHiding, w);
        }


        /// <summary>
        /// Writes every payment-order panel found inside the panel with id s.
        /// </summary>
        void runPayment(string s, XmlTextWriter w)
        {
            PanelMul p0 = findFirstPanelMulById(s);
            var pms = findPanelMulByTagname(p0, PAYM_ORDER);
            writeEachPassedPanel(pms, w);
        }

        /// <summary>
        /// Joins the text of every editable non-label element; a panel whose values are all blank
        /// yields no XML element, so empty table rows disappear from the output.
        /// </summary>
        protected override void writeOnePassedPanel(PanelMul pm1, XmlTextWriter w)
        {
            string s1 = "";
            processElements(pm1, u =>
            {
                if (u is ITagableAttrib && !(u is TextBlock1))
                {
                    var at = u as ITagableAttrib;
                    string s = at.getText();
                    s1 += s;
                }
            });
            s1 = s1.Trim();
            if (string.IsNullOrWhiteSpace(s1)) return;
            base.writeOnePassedPanel(pm1, w);
        }


        /// <summary>
        /// s holds three single-space-separated ids: target, first operand and second operand. The
        /// target becomes second minus first when that is positive, otherwise 0.
        /// </summary>
        private void calcStroka19(PanelMul p, string s)
        {
            string[] ss = s.Split(' ');
            string sVal = ss[0];
            string s1 = ss[1];
            string s2 = ss[2];
            var atVal = p.findTextBoxById(sVal);
            string sVal2 = p.findTextBoxValueTrimmed(s1);
            string sVal22 = p.findTextBoxValueTrimmed(s2);
            // If either operand is blank or not a number, the target keeps its current text.
            if (string.IsNullOrWhiteSpace(sVal2) || string.IsNullOrWhiteSpace(sVal22)) return;
            double? d1s = CommonUtils.getDoubleOrNull(sVal2);
            double? d2s = CommonUtils.getDoubleOrNull(sVal22);
            if (!d1s.HasValue || !d2s.HasValue) return;
            double d1 = d1s.Value;
            double d2 = d2s.Value;
            // Example for "InsDebt sum18 sum8": sum18=1000 and sum8=1500 give 500; sum8=900 gives
            // 0.
            double d = d2 > d1 ? d2 - d1 : 0;
            string sVal23 = getStringFromDouble(d);
            // Goes through setTextIfAC; loadReferences enables auto-calculation on both targets
            // used in calc1, InsDebt and T7R34C1.
            atVal.setTextIfAC(sVal23);
        }

        protected override void calc1()
        {
            DateTime dtStart = DateTime.Now;
            log("начинаем расчет...");
            // Clears every auto-calculated box first, so values left from the previous run cannot
            // feed the sums computed below.
            processAll<TextBox1>(t =>
            {
                if (t.AC) t.setText("");
            });
            base.calc1();



            // кол.застрахованных для выплат
            IElement[] ch = findElementsById("Ch1", "Ch2", "Ch3");
            // These last3_* values are stored on the form so the sumN lines below can add them as
            // ordinary ids.
            double last3_1 = sumElemsInArray(ch);
            setCustomValuesToForm("last3_1", last3_1);
            // кол.застрахованных для выплат
            double last3_2 = sumElemsWithId("N1", "N2", "N3");
            setCustomValuesToForm("last3_2", last3_2);
            // кол.застрахованных для выплат
            last3_2 = sumElemsWithId("NRe1", "NRe2", "S2R13");
            setCustomValuesToForm("last3_3", last3_2);
            // кол.застрахованных для выплат
            last3_2 = sumElemsWithId("S2F1", "S2F2", "S2R16");
            setCustomValuesToForm("last3_4", last3_2);


            //sum of total amounts in cal months
            sumElemsAndAddToId("sum2", "S2R3", "last3_1");
            //sum of total amounts in cal months
            sumElemsAndAddToId("sum3", "N0", "last3_2");
            //sum of total amounts in cal months
            sumElemsAndAddToId("sum5", "NRe0", "last3_3");
            //sum of total amounts in cal months
            sumElemsAndAddToId("sum6", "S2F0", "last3_4");



            var p1 = pRazd1;
            // sum8 adds sum2, sum3, sum5 and sum6, so it must follow the four lines that compute
            // them.
            sumElemsAndAddToIdOneString(p1, "sum8", "S2R1,    sum2 sum3,  S2R2, sum5, sum6, S2N ");
            //calc 15.1.2 Страхователю возмещение расх. НФР.
            sumElemsAndAddToIdOneString(p1, "last15", "  Re1 Re2 Re3 ");
            sumElemsAndAddToIdOneString(p1, "sum15", " S2R21 last15 ");
            //15.2 2 lvl sum
            sumElemsAndAddToId(p1, "sum1_16", "S2R29", "S2R30", "S2R26");
            //15.2 1 lvl sum
            sumElemsAndAddToId(p1, "sum1_16_full", "sum1_16", "S2R27");
            //16 2 lvl sum
            sumElemsAndAddToIdOneString(p1, "sum18", " S2R19 sum15  S2R32 sum1_16_full");


            //Выплаты застрахованным лицам
            sumElemsAndAddToIdOneString("sum15_4", " S3R1C2 S3R9C2 S3R4C2 S3R5C2 S3R6C2 S3R7C2 S3R3C2 S3R11C2 S3R8C2 ");
            sumElemsAndAddToIdOneString("sum15_5", " S3R1C3 S3R4C3 S3R7C3 S3R3C3 S3R11C3 S3R8C3 ");



            //20, 21 and 22
            diffTrio("dif3_3", "S1", "S2", "S4");
            diffTrio("dif3_4", "S1_1", "S2_1", "S4_1");
            diffTrio("dif3_5", "S1_2", "S2_2", "S4_2");
            diffTrio("dif3_6", "S1_3", "S2_3", "S4_3");



            //раздел 4
            //2
            PanelMul t4 = findFirstPanelMulById("p473");
            // Each call sets a share in percent inside the given table: the first field divided by
            // the second, times 100.
            calcTab4(t4, "sum4_3", "IT_PRF_SPC", "IT_PRF_ALL");
            calcTab4(t4, "sum4_4", "IT2PRF_SPC", "IT2PRF_ALL");

            //3
            PanelMul t5 = findFirstPanelMulById("p514");
            calcTab4(t5, "sum41", "OKV_S2", "OKV_S1");
            //5.2
            calc42("sum42_3", "CUL_SP1", "CUL_SP2", "CUL_SP4", "CUL_SP3");
            //5.1
            calc42("sum42_4", "CUL_S1", "CUL_S2", "CUL_S3", "CUL_S4");

            //4
            //6
            sumElemsAndAddToId("sum43_6", "S");
            //7
            sumElemsAndAddToId("sum43_7", "S1a");
            //8
            sumElemsAndAddToId("sum43_8", "S2a");
            //9
            sumElemsAndAddToId("sum43_9", "S3");



            // calc7 must finish before the last calcStroka19, which reads a1018 and sum7_8; the
            // calc5 and calc6 totals are likewise complete before the table 8/9 sums.
            calc5();
            calc6();
            calc7();

            var tabl89 = findFirstPanelMulById("tab89");
            // Searching inside tabl89 keeps this sum8 apart from the sum8 in section 1 that
            // calcStroka19 reads.
            sumElemsAndAddToIdOneString(tabl89, "sum8", "T6R3C2 T6R8C2 T6R5C2 T6R10C2");
            sumElemsAndAddToIdOneString(tabl89, "sum9", " M1 M3");



            //расчет строки 19 - распределение ФСС
            calcStroka19(pRazd1, "InsDebt sum18 sum8");
            //расчет строки 36 - распределение ФСС
            calcStroka19(pRazd7, "T7R34C1 a1018 sum7_8");



            // Logs the elapsed time of the whole calculation.
            log("закончили расчет. ушло: " + (DateTime.Now - dtStart).ToString());
        }

        /// <summary>
        /// Section 7 sums chain: sum7_2 -&gt; sum7_2_full -&gt; sum7_8, and sum7_15 -&gt;
        /// sum7_15_full plus sum7_16 -&gt; sum7_16_full -&gt; a1018. The order of the lines keeps
        /// each input ready before it is read.
        /// </summary>
        private void calc7()
        {
            var p = pRazd7;
            // т. 7.1
            sumElemsAndAddToIdOneString(p, "sum7_2", "T7R5C1 T7R6C1 T7R7C1");
            // т. 7.2
            sumElemsAndAddToIdOneString(p, "sum7_15", "T7R23C1 T7R24C1 T7R25C1");
            // т. 7.3 full
            sumElemsAndAddToIdOneString(p, "sum7_2_full", "T7R3C1 sum7_2");
            // т. 7.4!
            sumElemsAndAddToIdOneString(p, "sum7_8", "T7R1C1 sum7_2_full T7R9C1 T7R13C1 T7R11C1 T7R16C1 T7R17C61");
            // т. 7.5 full
            sumElemsAndAddToIdOneString(p, "sum7_15_full", "T7R21C1 sum7_15");
            // т. 7.6 second level
            sumElemsAndAddToId(p, "sum7_16", "T7R29C1", "T7R30C1", "T7R31C1");
            // т. 7.7 full
            sumElemsAndAddToIdOneString(p, "sum7_16_full", "T7R27C1 sum7_16");
            // ТН. 7.8 ОСНОВНАЯ
            sumElemsAndAddToIdOneString(p, "a1018", "T7R19C1 sum7_15_full sum7_16_full T7R38C1");
        }

        /// <summary>
        /// Virtual so derived forms can change the section 6 column totals without touching calc6.
        /// </summary>
        protected virtual void calc6small()
        {
            //раздел 6 столбен 3 
            sumElemsAndAddToIdOneString("sum63", "C1 C2 C3");
            //раздел 6 столбец 1 
            sumElemsAndAddToIdOneString("sum64", "I1 I2 I3");
            //раздел 6 столбец 3 
            sumElemsAndAddToIdOneString("sum65", "NC1 NC2 NC3");
        }

        /// <summary>
        /// Adjusts RATE_MIS by a percentage: base*(increase-decrease)/100+base. Example: 0.2, 40, 0
        /// gives 0.28.
        /// </summary>
        private void calc6()
        {
            calc6small();
            PanelMul tabl6 = findFirstPanelMulById("tab6");
            double sum63 = getDoubleById("RATE_MIS", tabl6);
            double sum1 = getDoubleById("RATE_INC", tabl6);
            double sum2 = getDoubleById("RATE_DEC", tabl6);
            double res = sum63 * (sum1 - sum2) / 100 + sum63;
            setCustomValuesToForm(tabl6, "sum6_10", res);
        }


        /// <summary>
        /// Splits s on commas and spaces, dropping empty tokens, then sums the mapTab5 elements for
        /// those ids; the result is stored only when id is itself a key of mapTab5.
        /// </summary>
        void sumElemsAndAddToIdOneString11(UIElement uiBase, string id, string s) //3.3
        {
            string[] ss = s.Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string[] ins = ss.Select(ss1 => ss1.Trim()).ToArray();
            IElement[] ells = new IElement[ins.Length];
            for (int i = 0; i < ins.Length; i++)
            {
                ells[i] = mapTab5[ins[i]];
            }
            double d = sumElemsInArray(ells);
            if (mapTab5.ContainsKey(id))
            {
                var fr = mapTab5[id] as FrameworkElement;
                setCustomToConcrete(fr, d);
            }
        }



        /// <summary>
        /// Table 5 sums: row and column partials come first, because sum5_43, sum5_53, the column
        /// totals sum5_39 and sum5_59, and sum5_89, sum5_11_9 and sum5_17_9 reuse them.
        /// </summary>
        void calc5()
        {
            var p = findFirstPanelMulById("tab5");
            //VEX!1
            sumElemsAndAddToIdOneString(p, "sum5_31", "T5R1C4 ,T5R1C6 ,T5R1C8 ,T5R1C10 ,T5R1C12 ");
            //VEX!2
            sumElemsAndAddToIdOneString(p, "sum5_41", "T5R1C14 ,T5R1C16 ,T5R1C18 ,T5R1C20 ,T5R1C22");
            //VEX!3
            sumElemsAndAddToIdOneString(p, "sum5_51", "T5R1C3 ,T5R1C5 ,T5R1C7 ,T5R1C9 ,T5R1C11 ");

            //NBY!1
            sumElemsAndAddToIdOneString(p, "sum5_32", "T5R2C4 ,T5R2C6 ,T5R2C10 ,T5R2C12 ");
            //NBY!2
            sumElemsAndAddToIdOneString(p, "sum5_42", "T5R2C14 ,T5R2C16 ,T5R2C20 ,T5R2C22 ");
            //NBY!3
            sumElemsAndAddToIdOneString(p, "sum5_52", "T5R2C3 ,T5R2C5 ,T5R2C9 ,T5R2C11");

            //VEX non auth
            sumElemsAndAddToIdOneString(p, "sum5_73", "T5R31C14 ,T5R32C14");
            //NBY non auth
            sumElemsAndAddToIdOneString(p, "sum5_83", "T5R31C3 ,T5R32C3");

            sumElemsAndAddToIdOneString(p, "sum5_10_3", "T5R31C16 T5R32C16");
            sumElemsAndAddToIdOneString(p, "sum5_11_3", "T5R31C5 T5R32C5");
            sumElemsAndAddToIdOneString(p, "sum5_16_3", "T5R31C20 T5R32C20");
            sumElemsAndAddToIdOneString(p, "sum5_17_3", "T5R31C9 T5R32C9");


            //ВЭД наемных работников страхователя
            sumElemsAndAddToIdOneString(p, "sum5_33", "T5R3C4 ,T5R3C6 ,T5R3C10");
            //ИЭ наемных работников страхователя
            sumElemsAndAddToIdOneString(p, "sum5_43", "sum5_73 sum5_10_3 sum5_16_3");
            //ВЭД наемных работников страхователя
            sumElemsAndAddToIdOneString(p, "sum5_53", "sum5_83 sum5_11_3 sum5_17_3");


            sumElemsAndAddToIdOneString(p, "sum5_34", "T5R31C4 T5R31C6 T5R31C10");
            sumElemsAndAddToIdOneString(p, "sum5_44", "T5R31C14 T5R31C16 T5R31C20");
            sumElemsAndAddToIdOneString(p, "sum5_54", "T5R31C3 T5R31C5 T5R31C9");

            sumElemsAndAddToIdOneString(p, "sum5_35", "T5R32C4 T5R32C6 T5R32C10");
            sumElemsAndAddToIdOneString(p, "sum5_45", "T5R32C14 T5R32C16 T5R32C20");
            sumElemsAndAddToIdOneString(p, "sum5_55", "T5R32C3 T5R32C5 T5R32C9");

            sumElemsAndAddToIdOneString(p, "sum5_36", "T5R4C4 T5R4C6 T5R4C10");
            sumElemsAndAddToIdOneString(p, "sum5_46", "T5R4C14 T5R4C16 T5R4C20");
            sumElemsAndAddToIdOneString(p, "sum5_56", "T5R4C3 T5R4C5 T5R4C9");


            //ИТОГ по колонке 4
            sumElemsAndAddToIdOneString(p, "sum5_39", "sum5_31 sum5_32 sum5_33 sum5_36 T5R5C");


            //ИТОГ по колонке 3
            sumElemsAndAddToIdOneString(p, "sum5_59", "sum5_51 sum5_52 sum5_53 sum5_56 T5R5C2 T5R6C2");



            sumElemsAndAddToIdOneString(p, "sum5_69", "T5R1C4 T5R2C4 T5R3C4 T5R4C4");
            sumElemsAndAddToIdOneString(p, "sum5_89", "T5R1C3 T5R2C3 sum5_83 T5R4C3");

            sumElemsAndAddToIdOneString(p, "sum5_99", "T5R1C6 T5R2C6 T5R3C6 T5R4C6");
            sumElemsAndAddToIdOneString(p, "sum5_11_9", "T5R1C5 T5R2C5 sum5_11_3 T5R4C5");

            sumElemsAndAddToIdOneString(p, "sum5_15_9", "T5R1C10 T5R2C10 T5R3C10 T5R4C10");
            sumElemsAndAddToIdOneString(p, "sum5_17_9", "T5R1C9 T5R2C9 sum5_17_3 T5R4C9");

            sumElemsAndAddToIdOneString(p, "sum5_18_9", "T5R1C12 T5R2C12");
            sumElemsAndAddToIdOneString(p, "sum5_20_9", "T5R1C11 T5R2C11");

        }

        /// <summary>
        /// Percentage (s1+s2+s3)/div*100 written into idSrc; the divisor is read from tab1.
        /// Example: div 200 with 10, 20 and 30 gives 30.
        /// </summary>
        void calc42(string idSrc, string div, string s1, string s2, string s3)
        {
            double? dbl = getDoubleOrNullById(tab1, div);
            // A blank or non-numeric divisor leaves the target untouched; a zero divisor writes
            // DIV_ZERO instead of dividing.
            if (!dbl.HasValue) return;
            double dblDiv = dbl.Value;
            if (dblDiv == 0)
            {
                setCustomValuesToForm(idSrc, DIV_ZERO);
                return;
            }
            double d1 = getDoubleById(s1);
            double d2 = getDoubleById(s2);
            double d3 = getDoubleById(s3);
            double res = (d1 + d2 + d3) / dblDiv * 100;
            setCustomValuesToForm(idSrc, res);
        }

        /// <summary>
        /// Sets id to s1 as a percentage of s2, both read inside uiBase. Example: 15 of 60 gives
        /// 25; a blank s2 leaves id as is, and zero writes DIV_ZERO.
        /// </summary>
        void calcTab4(UIElement uiBase, string id, string s1, string s2)
        {
            double d1 = getDoubleById(s1, uiBase);
            double? d2 = getDoubleOrNullById(uiBase, s2);
            if (!d2.HasValue) return;
            double db2 = d2.Value;
            if (db2 == 0)
            {
                setCustomValuesToForm(id, DIV_ZERO);
                return;
            }
            double d3 = d1 / db2 * 100;
            setCustomValuesToForm(id, d3);
        }


        /// <summary>
        /// First value minus the other two, e.g. 100-30-20 = 50, written into idTarget.
        /// </summary>
        private void diffTrio(string idTarget, string s1, string s2, string s3)
        {
            var tb1 = findTextBoxById(s1);
            var tb2 = findTextBoxById(s2);
            var tb3 = findTextBoxById(s3);
            double db1 = FormProcGeneric.getDouble(tb1.Text, true);
            double db2 = FormProcGeneric.getDouble(tb2.Text, true);
            double db3 = FormProcGeneric.getDouble(tb3.Text, true);
            double d = db1 - db2 - db3;
            setCustomValuesToForm(idTarget, d);
        }

        public override string getAlias()
        {
            return "Форма 4ФСС";
        }



        /// <summary>
        /// Turns the period number into the closing month of the period: 1 -&gt; "03", 2 -&gt;
        /// "06", 3 -&gt; "09", anything else -&gt; "12"; these are exactly the values checkPeriod
        /// accepts.
        /// </summary>
        private string getPer()
        {
            string strRes = "12";
            PeriodItem p = this.FormInfo.PeriodOnForm.Period;
            if (p.Num == 1) strRes = "3";
            if (p.Num == 2) strRes = "6";
            if (p.Num == 3) strRes = "9";
            strRes = strRes.PadLeft(2, '0');
            return strRes;
        }








        /// <summary>
        /// Fills the header from the subscriber record and form info; CRE_DATE gets the current
        /// time on every call.
        /// </summary>
        protected override void setAbonentInfo()
        {
            base.setAbonentInfo();
            setCustomValuesToForm("NAME", abn.NaimOrgOrFio);
            setCustomValuesToForm("QUART_NUM", getPer());
            runNumCorr();
            setCustomValuesToForm("YEAR_NUM", this.FormInfo.PeriodOnForm.Year.ToString());
            setCustomValuesToForm("CRE_DATE", DateTime.Now);
            setCustomValuesToForm("REG_NUM", abn.FssRegNom);
            setCustomValuesToForm("INN", abn.Inn);
            setCustomValuesToForm("KPP", abn.Kpp);
            setCustomValuesToForm("OGRN", abn.Ogrn);
            setCustomValuesToForm("PHONE", abn.Phone);
        }

        PanelMul getAnotherPanel()
        {
            var ppmOther = findFirstPanelMulById("tag_another");
            return ppmOther;
        }

        /// <summary>
        /// Also called at the end of xmlLoadFromDoc, so the correction number from FormInfo
        /// replaces any value loaded from the file.
        /// </summary>
        private void runNumCorr()
        {
            setCustomValuesToForm("NumCorr", this.FormInfo.Corr.ToString());
        }

        /// <summary>
        /// All borders are black with 10 padding; left_table gets only a top line, and right_table
        /// gets top and left lines.
        /// </summary>
        protected override void setBorderSpecialProps(System.Windows.Controls.Border b, string tag)
        {
            base.setBorderSpecialProps(b, tag);
            b.BorderBrush = Brushes.Black;
            b.Padding = new Thickness(10);
            if (tag == "left_table")
            {
                b.BorderThickness = new Thickness(0, 1, 0, 0);
            }
            if (tag == "right_table")
            {
                b.BorderThickness = new Thickness(1, 1, 0, 0);
            }
        }

        /// <summary>
        /// Takes the first section whose id starts with tabl1 or tabl7; [0] throws if none exists.
        /// </summary>
        protected override void loadReferences()
        {
            base.loadReferences();
            PanelMul p1 = findRazdelByIdStart("tabl1")[0];
            PanelMul p7 = findRazdelByIdStart("tabl7")[0];
            this.pRazd1 = p1;
            this.pRazd7 = p7;
            // Auto-calculation is switched on here for the two targets that calcStroka19 fills.
            p1.processAtribById("InsDebt", a =>
            {
                a.CanAC = true;
                a.AC = true;
            });
            p7.processAtribById("T7R34C1", a =>
            {
                a.CanAC = true;
                a.AC = true;
            });
        }

        /// <summary>
        /// Checks only the root element name; an empty list means the document passes.
        /// </summary>
        public override List<ImportCheckItem> checkImportingFormat(System.Xml.XmlDocument doc)
        {
            var ls = new List<ImportCheckItem>();
            string sRoot = "F4REPORT";
            if (doc.DocumentElement.Name != sRoot)
            {
                ls.Add(new ImportCheckItem("Корневой тег", sRoot));
            }
            return ls;
        }

        /// <summary>
        /// Needs a TITLE element with an INN attribute; only the INN is read into the new Abonent.
        /// </summary>
        public override Abonent readAbonentDataFromXml(System.Xml.XmlDocument doc)
        {
            createNsm(doc);
            Abonent a = new Abonent()
            {
                Inn = doc.DocumentElement.SelectSingleNode("a:TITLE", nsm).Attributes["INN"].Value
            };
            return a;
        }

        /// <summary>
        /// Returns "" for positions past the end, so CADDR "1,2" fills a1 and a2 and clears the
        /// rest.
        /// </summary>
        string getCadr(string[] sarr, int ind)
        {
            if (sarr.Length - 1 < ind) return "";
            return sarr[ind];
        }

        public override void xmlLoadFromDoc(XmlDocument doc)
        {
            base.xmlLoadFromDoc(doc);
            // The namespace manager has to exist before any "a:" query below runs.
            createNsm(doc);
        
            var node1 = doc.DocumentElement.SelectSingleNode("a:TITLE", nsm);

            XmlAttribute at = node1.Attributes["CADDR"];
            if (at != null)
            {
                string[] sarr = at.Value.Split(',');
                var p = findFirstPanelMulById("p1");
                // Split positions map to a1, a2, a3, then a5..a9; no position is written to a4.
                setCustomValuesToForm(p, "a1", getCadr(sarr, 0));
                setCustomValuesToForm(p, "a2", getCadr(sarr, 1));
                setCustomValuesToForm(p, "a3", getCadr(sarr, 2));
                setCustomValuesToForm(p, "a5", getCadr(sarr, 3));
                setCustomValuesToForm(p, "a6", getCadr(sarr, 4));
                setCustomValuesToForm(p, "a7", getCadr(sarr, 5));
                setCustomValuesToForm(p, "a8", getCadr(sarr, 6));
                setCustomValuesToForm(p, "a9", getCadr(sarr, 7));
            }

            // Copies every attribute of these elements into the form field with the same name; an
            // element that is missing is skipped.
            loadByAtribs(doc, "TITLE");
            loadByAtribs(doc, "F4INF1");
            loadByAtribs(doc, "F4INFO");




            string spaced1 = "F4REPORT/F4INF1/F4INOST";
            string spaced2 = "F4REPORT/F4INF1/F4PAT";

            // Rebuilds the repeating groups (other-payer rows, payment orders, decoding rows) from
            // their XML elements.
            xmlCreateMulty(doc, spaced1, "F4INOST", false, nsm);
            xmlCreateMulty(doc, spaced2, "F4PAT", false, nsm);

            xmlCreateMulty(doc, "F4REPORT/F4INF1/PAYM_ORDER", "po1", false, nsm);
            xmlCreateMulty(doc, "F4REPORT/F4INFO/PAYM_ORDER", "po2", false, nsm);
            xmlCreateMulty(doc, "F4REPORT/F4DECODE", "F4DECODE", false, nsm);
            // The OKVED attribute of F4INF1 goes to OKVED1, and that of F4INFO goes to OKVED2.
            var nodeF41 = doc.DocumentElement.SelectSingleNode("a:F4INF1", nsm);
            if (nodeF41 != null)
            {
                XmlAttribute atOKVED = nodeF41.Attributes["OKVED"];
                if (atOKVED != null) setCustomValuesToForm(OKVED1, atOKVED.Value);
            }
            var nodeF42 = doc.DocumentElement.SelectSingleNode("a:F4INFO", nsm);
            if (nodeF42 != null)
            {
                XmlAttribute atOKVED = nodeF42.Attributes["OKVED"];
                if (atOKVED != null) setCustomValuesToForm("OKVED2", atOKVED.Value);
            }

            var nodef4x = doc.DocumentElement.SelectSingleNode("a:F4INFO", nsm);
            string sBud = CommonLib.XmlUtils.ReadAttr(nodef4x, "IS_BUDJET");
            // The budget flag is set only when the file has a non-blank value, so a missing
            // attribute keeps the current field value.
            if (!string.IsNullOrWhiteSpace(sBud))
            {
                setCustomValuesToForm(BUD, sBud);
            }


            string spaced1x = getSpaced1(spaced1);
            string spaced2x = getSpaced1(spaced2);

            XmlNodeList xnl = doc.SelectNodes(spaced1x, nsm);
            var xnlf = doc.SelectNodes(spaced2x, nsm);
            // If any F4INOST attribute has a value, tab 4 is un-excluded, and F4PAT values do the
            // same for tab 8, so loaded data is shown and written again.
            string sumAtr = getSumAtribs(xnl);
            if (!string.IsNullOrWhiteSpace(sumAtr))
            {
                var uix = getMainElementOfTabItemByIndexAsPanelMul(4);
                uix.Excluded = false;
            }

            string sumAtrf = getSumAtribs(xnlf);
            if (!string.IsNullOrWhiteSpace(sumAtrf))
            {
                var uix = getMainElementOfTabItemByIndexAsPanelMul(8);
                uix.Excluded = false;
            }


            runNumCorr();
        }

        /// <summary>
        /// Concatenates every attribute value of every node; the result is blank only when there
        /// are no nodes or all values are blank.
        /// </summary>
        private string getSumAtribs(XmlNodeList a)
        {
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode v in a)
            {
                foreach (XmlAttribute b in v.Attributes)
                {
                    sb.Append(b.Value);
                }
            }
            string sRes = sb.ToString();
            return sRes;
        }

        /// <summary>
        /// ISO order, e.g. 2015-03-31, for dates written to and read from the XML.
        /// </summary>
        protected override string getDateFormat()
        {
            return "yyyy-MM-dd";
        }

        /// <summary>
        /// Sets each form field named like an attribute of the first matching "a:" child of the
        /// root.
        /// </summary>
        private void loadByAtribs(XmlDocument doc, string tag)
        {
            tag = "a:" + tag;
            XmlNode n = doc.DocumentElement.SelectSingleNode(tag, nsm);
            if (n == null) return;
            foreach (XmlAttribute xa in n.Attributes)
            {
                xmlSetVal(n, xa.Name);
            }
        }



        protected override double getPageWidth(XmlNode n)
        {
            return double.NaN;
        }


        /// <summary>
        /// Builds "&lt;FSS reg. number&gt;_&lt;year&gt;_&lt;period&gt;.xml", e.g. period 2 of 2015
        /// ends in "_2015_06.xml".
        /// </summary>
        public override string getFilename()
        {
            string per = getPer();
            string filename = string.Format("{0}_{1}_{2}.xml", abn.FssRegNom, this.FormInfo.PeriodOnForm.Year, per.PadLeft(2, '0'));
            return filename;
        }


        /// <summary>
        /// Name of the XSL transform file, tied to the same version string as the processing
        /// instruction.
        /// </summary>
        public override string getSaxonFilename()
        {
            string ver = getVersion();
            return "F4Report_" + ver + ".xsl";
        }






        protected virtual string getVersion()
        {
            return "0.7";
        }

        /// <summary>
        /// Emits an F4FORM processing instruction carrying the format version, the program name and
        /// the program version.
        /// </summary>
        protected override void writeProcInstru(XmlTextWriter w)
        {
            w.WriteProcessingInstruction("F4FORM"
                , string.Format("version=\"{0}\" appname=\"{1}\" version_app=\"{2}\" "
                   , getVersion()
                   , engineLib.getProgName()
                   , engineLib.VerProg));
        }



        /// <summary>
        /// Binds prefix "a" to the form's namespace; XPath needs a prefix to match elements in a
        /// default namespace.
        /// </summary>
        void createNsm(XmlDocument doc)
        {
            nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("a", "http://fz122.fss.ru");
        }

        /// <summary>
        /// Uses the current nsm, so createNsm must already have run for this document; returns null
        /// when the node is absent.
        /// </summary>
        protected override XmlNode getNodeViaNsm(XmlDocument doc)
        {
            string sExtra = "a:extra_node_rennefen_uchet/a:excludedPages";
            var nExtra = doc.DocumentElement.SelectSingleNode(sExtra, nsm);
            return nExtra;
        }



        /// <summary>
        /// Only a new selection in the TAX_TYPE box changes the OKVED1 requirement.
        /// </summary>
        protected override void afterRefPressed(TextBox1 textBox1, Button btn, string valNew, string valOld, string[] sarr)
        {
            base.afterRefPressed(textBox1, btn, valNew, valOld, sarr);
            if (textBox1.Id == TAX_TYPE)
            {
                setTaxTypeDepends();
            }
        }

        /// <summary>
        /// OKVED1 is required only when the tax type text is exactly "121" or "151"; any other
        /// value, including blank, clears the requirement.
        /// </summary>
        private void setTaxTypeDepends()
        {
            TextBox1 t1 = findTextBoxById(OKVED1);
            TextBox1 t2 = findTextBoxById(TAX_TYPE);
            if (t2.getText() == "121" || t2.getText() == "151")
            {
                t1.Required = true;
            }
            else t1.Required = false;
        }

        /// <summary>
        /// Checks QUART_NUM on the first tab; a blank value is skipped here, and anything other
        /// than 03, 06, 09 or 12 adds an error.
        /// </summary>
        private void checkPeriod(List<ErrorItem> a)
        {
            FrameworkElement fe = getMainElementOfTabItemByIndex(0);
            var tbPer = findTextBoxByIdFree(fe, "QUART_NUM");
            string sVal = "03,06,09,12";
            List<string> lstrVal = new List<string>(sVal.Split(','));
            string sCurrVal = tbPer.getText();
            if (string.IsNullOrWhiteSpace(sCurrVal)) return;
            if (!lstrVal.Contains(sCurrVal))
                addError(a, tbPer, "может принимать только одно из значений: " + string.Join(",", lstrVal.ToArray()));
        }



        /// <summary>
        /// setPaymReq runs before base.check so validation sees up-to-date Required flags on
        /// payment orders.
        /// </summary>
        public override List<ErrorItem> check()
        {
            setPaymReq();
            var a = base.check();
            checkPeriod(a);


            var tbTyp = findTextBoxById(TAX_TYPE);
            var tax2 = findTextBoxById(OKVED1);

            return a;
        }


        /// <summary>
        /// The date box may carry either id; dt1 is tried first, then DT.
        /// </summary>
        private IEditableAtrib getDateAtribFromPaymOrder(PanelMul p)
        {
            IEditableAtrib dateAtr = p.findAtribById("dt1");
            if (dateAtr == null) dateAtr = p.findAtribById("DT");
            return dateAtr;
        }

        /// <summary>
        /// Returns null when the date box is empty or its text does not parse; TryParse uses the
        /// current culture.
        /// </summary>
        private DateTime? getDateFromPaymOrderPanel(PanelMul p)
        {
            IEditableAtrib dateAtr = getDateAtribFromPaymOrder(p);
            if (dateAtr.IsEmpty) return null;
            string s = (dateAtr as ITagableAttrib).getText();
            DateTime dt;
            if (!DateTime.TryParse(s, out dt)) return null;
            return dt;
        }

        /// <summary>
        /// Flags each payment-order date whose month lies outside the form's quarter; e.g. for
        /// period 2 (April-June), a July date gets an error. Orders without a valid date are
        /// skipped.
        /// </summary>
        private void checkDatesInPaymOrders(List<ErrorItem> a, PanelMul pRazdel)
        {
            List<PanelMul> ppms = getPaymOrders(pRazdel);
            for (int i = 0; i < ppms.Count; i++)
            {
                PanelMul p = ppms[i];
                var dtOrNull = getDateFromPaymOrderPanel(p);
                if (!dtOrNull.HasValue) continue;
                var dt = dtOrNull.Value;
                int j = this.FormInfo.PeriodOnForm.Period.Num;
                if (!mapQuarts[j].Contains(dt.Month))
                {
                    IEditableAtrib dateAtr = getDateAtribFromPaymOrder(p);
                    addError(a, dateAtr as UIElement, "месяц не соответствует текущему отчетному периоду");
                }
            }
        }







        /// <summary>
        /// Doubles become text rounded to two decimals, e.g. 33.3333 -&gt; 33.33, and NaN becomes
        /// empty; other types go to the base conversion.
        /// </summary>
        protected override string getValToSetCustom(object o)
        {
            if (o is double)
            {
                double d1 = (double)o;
                if (double.IsNaN(d1)) return "";
                else
                {
                    d1 = Math.Round(d1, 2);
                    return getStringFromDouble(d1);
                }
            }
            else return base.getValToSetCustom(o);
        }

        protected string getBudjetValue()
        {
            var at = findAtribValueById(BUD);
            return at;
        }

        protected override void beforeUploadActions()
        {
            base.beforeUploadActions();
            string sBud = getBudjetValue();
            // Every panel carrying this id is updated, not only the first.
            foreach (var pf4 in findPanelMulById("F4DECODE"))
            {
                // The F4DECODE panels are left out when the budget flag is exactly "0".
                pf4.Pass = sBud == "0";
            }
            // Refreshes payment-order requirements so the upload validates against the current
            // contents.
            setPaymReq();
        }

        /// <summary>
        /// Outside database save/load, a payment order whose text is blank is passed and so not
        /// written; every other panel follows the base rule.
        /// </summary>
        protected override bool isPassPanelByConditions(PanelMul p)
        {
            if (p.TagName != null && p.TagName == PAYM_ORDER
                && !this.IsDatabaseSaveLoad)
            {
                var s = p.getAllText();
                return string.IsNullOrWhiteSpace(s);
            }
            else
                return base.isPassPanelByConditions(p);
        }

        /// <summary>
        /// Collects sections tabl1 and tabl7, then for each payment order clears Required on all of
        /// its fields and sets it back on all of them when any text is present. Example: an order
        /// with only a sum entered makes its date and number required, while a fully blank order
        /// requires nothing.
        /// </summary>
        protected void setPaymReq()
        {
            List<PanelMul> ppms = new List<PanelMul>();
            processRazdels(p =>
            {
                if (p.Id != null && (p.Id == "tabl1" || p.Id == "tabl7"))
                {
                    ppms.Add(p);
                }
            });
            foreach (var p in ppms)
            {
                var ps = p.findPanelsByTagName(PAYM_ORDER);
                foreach (var pp in ps)
                {
                    pp.processAllAtribs(a =>
                    {
                        a.Required = false;
                    });
                    var sAllVal = pp.getAllText();
                    if (!string.IsNullOrWhiteSpace(sAllVal))
                    {
                        pp.processAllAtribs(a =>
                        {
                            a.Required = true;
                        });
                    }
                }
            }
        }

        public override void setHandlers(UIElement uiTarget)
        {
            base.setHandlers(uiTarget);
        }





    }
}
