/*
 * Procedure entries for the DirRS direction. During init they copy many node attributes into
 * public fields and identify each form by okud, form and idp joined with underscores. For one okud
 * they drop two periods, they limit accepted years to a years list when one is present, and they
 * reformat notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes.procInfos
{
    public class ProcInfoRosstat : ProcInfo
    {
        public string okud;
        public string idf;
        public string code;
        public string idp;
        public string title;
        public string prikaz;
        public string obj;
        public string date;
        public string shifr;
        string identi;

        /// <summary>
        /// Warning texts keyed by okud; the 0607019 entry describes the period removal in
        /// getPeriodsForForm.
        /// </summary>
        public static Dictionary<string, string> mapWarn = new Dictionary<string, string>(){
            {"a", "b" },
            {"0607019", "проверить периоды май и июнь (отключены в ProcInfoRosstat для idp=12, idf=1)" }
        };

        /// <summary>
        /// Years read from the years/year children; an empty list means every year is accepted.
        /// </summary>
        List<int> listYears = new List<int>();
        public ProcInfoRosstat()
        {

        }

        public ProcInfoRosstat(XmlNode n1) : base(n1)
        {
        }

        string getOkud()
        {
            return getAtr("okud");
        }
        string getIdp()
        {
            return getAtr("idp");
        }
        string getIdf()
        {
            return getAtr("form");
        }
        /// <summary>
        /// base.init runs first so the node is stored; it already calls getPeriodsForForm, which
        /// reads okud from the node directly. The years list is cleared so that a repeated init
        /// does not add the same years twice.
        /// </summary>
        public override void init(XmlNode n1)
        {
            base.init(n1);
            okud = getOkud();
            idf = getIdf();
            code = getAtr("code");
            idp = getIdp();
            title = getAtr("title");
            title = title.Trim();
            title = title.Replace("\r\n", " ");
            prikaz = getAtr("prikaz");
            obj = getAtr("obj");
            date = getAtr("date");
            shifr = getAtr("shifr");
            listYears.Clear();
            XmlNodeList nln = n.SelectNodes("years/year");
            foreach (XmlNode nly in nln)
            {
                listYears.Add(int.Parse(nly.InnerText));
            }
            // For example, okud 0607019, form 1 and idp 12 give "0607019_1_12".
            identi = okud + "_" + idf + "_" + idp;

        }

        public override string getIdentifier()
        {
            return identi;
        }

        public override DirGeneric getDirection()
        {
            return new DirRS();
        }
        public string idp_verb()
        {
            string res = idp_verb1(idp);
            return res;
        }

        /// <summary>
        /// Leading zeros are stripped before matching, so "012" and "12" give the same label. A
        /// blank value gives NO_IDP, and an unmatched value is returned unchanged.
        /// </summary>
        string idp_verb1(string IDP)
        {
            if (string.IsNullOrWhiteSpace(IDP)) return "NO_IDP";
            string idp1 = IDP.TrimStart('0');
            if (idp1 == "1") return "Годовая";
            if (idp1 == "2") return "Полугодовая";
            if (idp1 == "4") return "Квартальная";
            if (idp1 == "12") return "Месячная";
            if (idp1 == "36") return "Декадная";
            if (idp1 == "56") return "Недельная";
            return IDP;
        }

        public string OKUD { get { return okud; } }
        public string CODE { get { return code; } }

        /// <summary>
        /// Returns the date attribute, so the Prikaz property on these entries shows the date.
        /// </summary>
        public override string getPrikaz()
        {
            return getAtr("date");
        }
        /// <summary>
        /// Collapses runs of spaces and line breaks into single spaces, then puts ';' before the
        /// first space; "A  B" with a line break before "C" becomes "A; B C".
        /// </summary>
        public override string getPrim()
        {
            string s = base.getPrim();
            string[] sarr = s.Split(" \r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            s = string.Join(" ", sarr);
            int fr = s.IndexOf(" ");
            if (fr != -1) s = s.Insert(fr, ";");
            return s;
        }
        public override bool filterize(string[] sarr)
        {

            bool b1 = this.FormTitle.ToLower().Contains(sarr[0]) || String.IsNullOrWhiteSpace(sarr[0]);
            // The okud match is case-sensitive, and the title match needs a lowercase term.
            bool b2 = this.OKUD.Contains(sarr[1]) || String.IsNullOrWhiteSpace(sarr[1]);
            return b1 && b2;
        }
        public override List<PeriodItem> getPeriodsForForm()
        {
            string okud = getOkud();
            List<PeriodItem> list = base.getPeriodsForForm();
            // Only a full twelve-item list is trimmed. Removing index 4 twice drops the fifth item
            // and then the former sixth; for months in order, these are May and June.
            if (okud == "0607019" && list.Count==12)
            {
                list.RemoveAt(4);
                list.RemoveAt(4);
            }
            return list;
        }
        public override bool IsGoodYear(int p)
        {
            // Any year passes when no years were listed.
            if (listYears == null || listYears.Count == 0) return true;
            bool b = listYears.Contains(p);
            return b;
        }
    }
}
