/*
 * Abonent keeps one party's record with its details stored as an XML string in xml. initWithForm
 * parses that string into flat properties, the classifier map and the two row tables. addToDb and
 * updateToDb write Name, Inn and the raw xml to the abonent table. xml must be set, through init
 * or the property, before initWithForm; otherwise the parsed properties keep their previous or
 * default values. Getters derived from Inn choose between an organisation name and a joined
 * personal name, and the classifier getters read whatever mapClassifs held at the last
 * reloadClassifs.
 */
using CommonLib;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WpfFormsLib.classes.nabivalka.dirs;
using CommonLib.SQL;
using CommonWpfLib.utils;
using WpfFormsLib.forms;
using System.Windows.Media;
using System;

namespace WpfFormsLib.classes
{
    public class Abonent
    {
        public const char FIO_DIV = ' ';

        /// <summary>
        /// Maps the name of each element child of the root's "classif" node to that node.
        /// reloadClassifs rebuilds it, and getClassif and getClassifList read it.
        /// </summary>
        public Dictionary<string, XmlNode> mapClassifs = new Dictionary<string, XmlNode>();
        /// <summary>
        /// m1 and mPredst live as long as the object and are filled by parse from panelUl1 and
        /// panel_predst. A panel missing on a later parse leaves the values from the earlier one.
        /// </summary>
        AbonentMan m1 = new AbonentMan();
        AbonentMan mPredst = new AbonentMan();

        XmlDocument doc;
        DirGeneric dir;
        /// <summary>
        /// n is set only by the XmlNode constructor and read only by getAtr; with the other
        /// constructors it stays null.
        /// </summary>
        XmlNode n;
        private bool ul = true;
        /// <summary>
        /// Each entry holds the inner texts of one "row" element's "a" children, in document order,
        /// so rows can differ in length.
        /// </summary>
        private List<string[]> listEmplo = new List<string[]>();
        private List<string[]> listObosob = new List<string[]>();

        public Abonent()
        {
            dir = new DirFns();
        }

        /// <summary>
        /// A blank xml returns at once and leaves the existing map in place. Otherwise a fresh map
        /// replaces it, non-element children are skipped, and when names repeat the first node
        /// wins. Keys keep the case they have in the XML.
        /// </summary>
        private void reloadClassifs()
        {            
            if (string.IsNullOrWhiteSpace(xml)) return;
            mapClassifs = new Dictionary<string, XmlNode>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            var root = doc.DocumentElement;
            var nclassif = root.SelectSingleNode("classif");
            if (nclassif != null)
            {
                var cls = nclassif.ChildNodes;
                foreach (XmlNode nsprav in nclassif.ChildNodes)
                {
                    if (nsprav.NodeType != XmlNodeType.Element) continue;
                    if (!mapClassifs.ContainsKey(nsprav.Name)) mapClassifs.Add(nsprav.Name, nsprav);
                }
            }
        }
        /// <summary>
        /// Blank xml returns before any property is touched. The string is loaded here and again
        /// inside reloadClassifs, each time into its own XmlDocument.
        /// </summary>
        void initViaXml()
        {
            if (string.IsNullOrWhiteSpace(xml)) return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            var root = doc.DocumentElement;
            reloadClassifs();

            // Missing root elements give "" for strings and false for the two flags.
            Taxcode1 = getRootValue(doc, "taxcode1");
            Taxcode2 = getRootValue(doc, "taxcode2");
            Taxcode1Name = getRootValue(doc, "taxcode1Name");
            Taxcode2Name = getRootValue(doc, "taxcode2Name");
            PfrCodeTO = getRootValue(doc, "pfrcode");
            PfrRegNom = getRootValue(doc, "pfrRegNom");
            isUP = getRootValueBool(doc, "up");
            IsSameTaxcode = getRootValueBool(doc, "sameTaxcode");
            FssRegNom = getRootValue(doc, "fssRegNom");
            Okpo = getRootValue(doc, "okpo");
            PredstNaimDoc = getRootValue(doc, "predstNaimDoc");

            listEmplo = initViaXmlEmplo(doc, "emplo2");
            listObosob = initViaXmlEmplo(doc, "obosob2");

            var nPanelUl1 = root.SelectSingleNode("panelUl1");
            if (nPanelUl1 != null)
            {
                m1.parse(nPanelUl1);
            }
            NaimOrg = m1.name;
            NaimOrgShort = m1.nameShort;
            Kpp = m1.kpp;
            // Ogrn falls back to ogrnip only when ogrn is blank: ogrn "" and ogrnip "X" give Ogrn
            // "X".
            Ogrn = m1.ogrn; if (string.IsNullOrWhiteSpace(Ogrn) && !string.IsNullOrWhiteSpace(m1.ogrnip))  Ogrn = m1.ogrnip;
            Phone = m1.phone;
            // These stay null if no fio child has ever been parsed into m1, because AbonentFio's
            // properties start as null.
            Fam = m1.Fio.f;
            Ima = m1.Fio.i;
            Otch = m1.Fio.o;

            var n1 = root.SelectSingleNode("panel_predst");
            if (n1 != null)
            {
                mPredst.parse(n1);
            }
            PredstNaimOrg = mPredst.name;
            PredstInn = mPredst.inn;
            PredstKpp = mPredst.kpp;
            PredstOgrn = mPredst.ogrn;
            PredstFam = mPredst.Fio.f;
            PredstIma = mPredst.Fio.i;
            PredstOtch = mPredst.Fio.o;
            
            // The root-level fio fills only the ...UL properties. When it is absent, those
            // properties keep their earlier values.
            var n2 = root.SelectSingleNode("fio");
            if (n2 != null)
            {
                AbonentFio fio = new AbonentFio();
                fio.parse(n2);
                PredstImaUL = fio.i;
                PredstFamUL = fio.f;
                PredstOtchUL = fio.o;                
            }

        }

        /// <summary>
        /// Returns an empty list, never null, when the element is missing.
        /// </summary>
        private List<string[]> initViaXmlEmplo(XmlDocument doc, string s)
        {
            var l = new List<string[]>();
            var root = doc.DocumentElement;
            var n = root.SelectSingleNode(s);
            if (n == null) return l;
            var rows = n.SelectNodes("row");
            foreach (XmlNode row in rows)
            {
                List<string> l1 = new List<string>();
                var atrs = row.SelectNodes("a");
                foreach (XmlNode atr in atrs)
                {
                    l1.Add(atr.InnerText);
                }
                l.Add(l1.ToArray());
            }
            return l;
        }
        /// <summary>
        /// Anything Boolean.TryParse rejects, such as "1" or "yes", gives false. "true" in any
        /// letter case gives true.
        /// </summary>
        bool getRootValueBool(XmlDocument doc, string a)
        {
            string s = getRootValue(doc, a);
            if (s == "") return false;            
            bool b;
            if (Boolean.TryParse(s, out b)) return b; else return false;
        }
        /// <summary>
        /// The relative XPath matches only direct children of the root, and the first match wins. A
        /// missing element gives "" and never null.
        /// </summary>
        string getRootValue(XmlDocument doc, string a)
        {
            var root = doc.DocumentElement;
            var ntaxcode1 = root.SelectSingleNode(a);
            if (ntaxcode1 != null) return ntaxcode1.InnerText;
            return "";
        }

        public void initWithForm()
        {
            initViaXml();           
        }
     


        /// <summary>
        /// First looks for a row in listEmplo with any cell equal to "Руководитель", then for one
        /// with "Генеральный директор". It returns that row's first three cells, or null when
        /// neither text is found. A matching row must have at least three cells.
        /// </summary>
        public string[] getFioGendir()
        {

            string s = "Руководитель";
            var res = getStringsByText(listEmplo, s);
            if (res == null)
            {
                res = getStringsByText(listEmplo, "Генеральный директор");
                if (res == null) return null;
            }
            return new string[] { res[0], res[1], res[2] };
        }

        /// <summary>
        /// Cells are compared after ToLower and Trim on both sides. Rows are scanned in order, and
        /// the first matching row's own array is returned.
        /// </summary>
        string[] getStringsByText(List<string[]> a, string txt)
        {
            txt = txt.ToLower().Trim();
            for (int i = 0; i < a.Count; i++)
            {
                for (int j = 0; j < a[i].Length; j++)
                {
                    string s = a[i][j].ToLower().Trim();
                    if (s == txt) return a[i];
                }
            }
            return null;
        }
        /// <summary>
        /// This and getListEmplo hand out the internal lists themselves, so changes made by callers
        /// show up in getFioGendir and IsHasObosobkas.
        /// </summary>
        public List<string[]> ListObosob { get => listObosob; }
        public List<string[]> getListEmplo()
        {
            return listEmplo;
        }

        public string NaimOrgShort { get; set; }
        public bool IsSameTaxcode { get; set; }
        public string PfrRegNom { get; set; }
        public string FssRegNom { get; set; }
        public string PfrCodeTO { get; set; }
        public string RsOtvDolg { get; set; }
        public string RsOtvFio { get; set; }
        public string RsOtvTel { get; set; }
        public string Okpo { get; set; }

      
        public void setFio(string f, string i, string o)
        {
            Fam = f;
            Ima = i;
            Otch = o;
        }

        public void setValueIfPropExist()
        {

        }
        /// <summary>
        /// Uses the given directory object in place of the DirFns that the parameterless
        /// constructor creates.
        /// </summary>
        public Abonent(DirGeneric dir1)
        {
            dir = dir1;
        }
       
        public string xml { get; set; }
        public int addToDb(DinamicSQLGeneric sql)
        {
            string d = DateDeleted.HasValue ? "getdate()" : "NULL";
            string s = string.Format("insert into abonent (abn_name, abn_inn, abn_deleted,abn_suspended, abn_ext) values(@par1,@par2, {0},NULL, @par3)"
                , d);
            int res = sql.ExecuteNonQuery(s, Name, Inn, xml);
            int id = Convert.ToInt32(sql.Identity);
            return id;
        }

        /// <summary>
        /// Refreshes mapClassifs first so the classifier getters match the xml being saved. Id is
        /// formatted into the statement text, while the other values go in as parameters.
        /// </summary>
        public void updateToDb(DinamicSQLGeneric sql)
        {
            reloadClassifs();

            var s = string.Format("update abonent set abn_name=@par1, abn_inn=@par2, abn_ext=@par3  where abn_id={0}", Id);
            engineLib.log("обновляем абонента скриптом " + s);
            int r = sql.ExecuteNonQuery(s, Name, Inn, xml);
            engineLib.log("обновлено: " + r);
        }

        public int? Id { get; set; }

        public DateTime? DateDeleted { get; set; }
        /// <summary>
        /// Only stores xml and does not parse it; initWithForm has to follow.
        /// </summary>
        public void init(string xml)
        {
            this.xml = xml;
            try
            {

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads only the inn attribute and, when isUl is false, fam, ima and otch. A missing inn
        /// attribute leaves Inn null, which isUl counts as true, so no name is read.
        /// </summary>
        public Abonent(XmlNode n1)
        {
            n = n1;
            this.Inn = getAtr("inn");
            if (isUl())
            {

            }
            else
            {
                this.Fam = getAtr("fam");
                this.Ima = getAtr("ima");
                this.Otch = getAtr("otch");
            }
        }
        /// <summary>
        /// Returns null when the attribute is absent.
        /// </summary>
        string getAtr(string s)
        {
            var a = n.Attributes[s];
            if (a == null) return null;
            return a.Value;
        }
        public override string ToString()
        {
            return string.Format("id:{0},{1},ИНН:{2}, ИННПредст: {3}", Id, getNaimOrgOrFio(), Inn, PredstInn);
        }

        public bool isUP { get; set; }

        /// <summary>
        /// A null Inn returns true; otherwise the result depends only on the length: 10 characters
        /// gives true, while 12 or "" gives false.
        /// </summary>
        public bool isUl()
        {
            if (Inn == null) return true;
            return Inn.Length == 10;
        }

        /// <summary>
        /// Fam and Ima are always written, and Otch only when it is not blank.
        /// </summary>
        public void writeFio(XmlTextWriter w, string fioTag = "ФИО")
        {
            w.WriteStartElement(fioTag);
            w.WriteAttributeString("Фамилия", Fam);
            w.WriteAttributeString("Имя", Ima);
            if (!string.IsNullOrWhiteSpace(Otch))
                w.WriteAttributeString("Отчество", Otch);
            w.WriteEndElement();
        }

        /// <summary>
        /// string.Join treats null as empty and keeps every separator, so ("A", "B", null) gives "A
        /// B ".
        /// </summary>
        public static string getFioFull(string f, string i, string o)
        {
            List<string> l = new List<string>() { f, i, o };
            return string.Join(FIO_DIV.ToString(), l.ToArray());
        }

        public string getFioFull()
        {
            return getFioFull(Fam, Ima, Otch);
        }

        /// <summary>
        /// Takes NaimOrg, which initViaXml fills, whereas NameOrFio below takes Name, the value
        /// addToDb stores.
        /// </summary>
        public string getNaimOrgOrFio()
        {
            if (isUl())
            {                
                return NaimOrg;
            }
            else
            {
                var s = this.getFioFull();
                return s;
            }
        }

        public string Id_in_KO { get; set; }
        public string Inn { get; set; }

        public string NaimOrgOrFio { get { return getNaimOrgOrFio(); } }
        public string NameOrFio { get { if (isUl()) { return Name; } else { return this.getFioFull(); } } }

        public string Name { get; set; }
        public string Kpp { get; set; }
        public string Phone { get; set; }
        public string Ogrn { get; set; }

        public string Taxcode1 { get; set; }
        public string Taxcode1Name { get; set; }
        public string Taxcode2Name { get; set; }
        public string Taxcode2 { get; set; }

        /// <summary>
        /// With IsSameTaxcode set, Taxcode1 is returned even if Taxcode2 has its own value.
        /// </summary>
        public string Taxcode2Anyway { get { return IsSameTaxcode ? Taxcode1 : Taxcode2; } }

        public string NaimOrg { get; set; }
        public string Fam { get; set; }
        public string Ima { get; set; }
        public string Otch { get; set; }


        public string PredstInn { get; set; }
        public string PredstKpp { get; set; }
        public string PredstNaimOrg { get; set; }
        public string PredstNaimDoc { get; set; }
        public string PredstOgrn { get; set; }
        public string PredstFam { get; set; }
        public string PredstIma { get; set; }
        public string PredstOtch { get; set; }
       
        public string PredstFamUL { get; set; }
        public string PredstImaUL { get; set; }
        public string PredstOtchUL { get; set; }

        /// <summary>
        /// Unlike isUl, an empty or whitespace PredstInn also counts as true.
        /// </summary>
        public bool PredstIsUl
        {
            get
            {                
                if (string.IsNullOrWhiteSpace(PredstInn)) return true;
                return PredstInn.Length == 10;
            }
        }
        public string getSpecialInfo()
        {
            return string.Format("{0},{1},  ИНН: {2}", Id, Name, Inn);
        }

        public string getAccuracy()
        {
            string s = string.Format("ИНН: {0}, КПП: {1}, Название/ФИО: {2}", Inn, Kpp, getNaimOrgOrFio());
            return s;
        }

        public bool IsHasObosobkas()
        {
            bool res = listObosob != null && listObosob.Count > 0;
            return res;
        }

        /// <summary>
        /// Null while DateDeleted is unset. Otherwise the image is loaded again on every read.
        /// </summary>
        public ImageSource pic
        {
            get
            {
                if (!DateDeleted.HasValue)
                {
                    return null;
                }
                else
                {
                    var img = CommonHelper.getBitmapImage(PanelNabivalka.getImgPath("agt_stop.png"), typeof(PanelNabivalka));
                    return img;
                }
            }
        }

        /// <summary>
        /// The key is upper-cased before lookup. Each item becomes r-v, and items are joined by
        /// CRLF: r=1,v=A and r=2,v=B give "1-A\r\n2-B". A missing key or no items gives "".
        /// </summary>
        string getClassifList(string s)
        {
            s = s.ToUpper();
            if (!mapClassifs.ContainsKey(s)) return "";
            else
            {
                var n = mapClassifs[s];
                var items = n.SelectNodes("item");
                if (items.Count == 0) return "";
                List<string> l = new List<string>();
                foreach (XmlNode n1 in items)
                {
                    string r = XmlUtils.ReadAttr(n1, "r");
                    string v = XmlUtils.ReadAttr(n1, "v");
                    l.Add(r + "-" + v);
                }
                return string.Join("\r\n", l.ToArray());
            }

        }
        /// <summary>
        /// Looks up the exact key and returns only the first item's r attribute, or "".
        /// </summary>
        string getClassif(string s)
        {
            if (!mapClassifs.ContainsKey(s)) return "";
            else
            {
                var n = mapClassifs[s];
                var items = n.SelectNodes("item");
                if (items.Count == 0) return "";
                var item = items[0];
                return XmlUtils.ReadAttr(item, "r");
            }

        }

        /// <summary>
        /// These read mapClassifs as it stood at the last reloadClassifs.
        /// </summary>
        public string Okfs { get { return getClassif("ОКФС"); } }
        public string Okvad { get { return getClassif("ОКВЭД"); } }
        public string OkvadList { get { return getClassifList("ОКВЭД"); } }
        public string Okopf { get { return getClassif("ОКОПФ"); } }
        public string getOktmoList()
        {
            var res = getClassifList("ОКТМО");
            return res;
        }
    }
}
