/*
 * Reads person and organisation data from XML nodes. AbonentFio takes the texts of the f, i and o
 * children, and AbonentMan fills its string properties by reflection from children of the same
 * name, passing its fio child on to AbonentFio.
 */
using System.Xml;

namespace WpfFormsLib.classes
{
    public class AbonentFio
    {
        XmlNode nfio;
        public void parse(XmlNode nfio1)
        {
            nfio = nfio1;
            f = getVal("f");
            i = getVal("i");
            o = getVal("o");
        }
        /// <summary>
        /// A missing child gives "", but before parse runs, the three properties are null.
        /// </summary>
        string getVal(string s)
        {
            var n = nfio.SelectSingleNode(s);
            if (n != null) return n.InnerText;
            return "";
        }
        public string f { get; set; }
        public string i { get; set; }
        public string o { get; set; }
    }
    public class AbonentMan
    {

        public AbonentFio Fio { get { return fio; } }

        public string name { get; set; }
        public string nameShort { get; set; }
        public string  inn { get; set; }
        public string kpp { get; set; }
        public string ogrnip { get; set; }
        public string ogrn { get; set; }
        public string phone { get; set; }

        AbonentFio fio = new AbonentFio();

        /// <summary>
        /// Elements are matched by the exact, case-sensitive property name. Properties without a
        /// matching child keep their current values, so repeated parses on one object merge.
        /// </summary>
        public void parse(XmlNode nMan1)
        {
            var props = GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo prop in props)
            {
                var n = nMan1.SelectSingleNode(prop.Name);
                if (n != null)
                {
                    prop.SetValue(this, n.InnerText, null);
                }
            }
            var n1 = nMan1.SelectSingleNode("fio");
            if (n1 != null)
            {
                this.fio.parse(n1);                
            }
        }
    }
}
