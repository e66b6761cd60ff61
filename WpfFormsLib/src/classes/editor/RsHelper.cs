/*
 * Holds the descriptive attributes of a report form template together with its control nodes,
 * reporting years and selected periods. The XmlDocument constructor or parseFromNode reads this
 * data from an rshelper element, and writeAll writes it back. getXmlItem turns it into an item
 * element string for a catalogue document, adding first and last periods derived from idp and the
 * years, plus a periods element from getPeriodsForForm. Before getXmlItem runs, idp must hold one
 * of the period codes and listYears must not be empty. setPeriods reads idp, so idp is set before
 * it is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CommonLib.util;

namespace WpfFormsLib.classes.editor
{
    public class RsHelper
    {
        public const string TAG = "rshelper";
        const string CONTROLS = "controls";
        const string CONTROL = "control";

        public string okud { get; set; }
        public string code { get; set; }
        public string shifr { get; set; }
        public string form { get; set; }
        public string title { get; set; }
        public string date { get; set; }
        public string idp { get; set; }
        public string obj { get; set; }
        public const string PRIM = "prim";
        /// <summary>
        /// Period codes are compared with idp after leading zeros are removed; for example, idp
        /// "04" matches PER_QUARTALS_4.
        /// </summary>
        public const string PER_YEAR_1 = "1";
        public const string PER_YEAR_HALF_2 = "2";
        public const string PER_QUARTALS_4 = "4";
        public const string PER_MONTH_12 = "12";
        public const string PER_DECADE_36 = "36";
        public const string PER_WEEK_56 = "56";

        /// <summary>
        /// The title property is written under the attribute name "name"; the controls element is
        /// written only when at least one control is present.
        /// </summary>
        public void writeAll(XmlTextWriter w)
        {
            w.WriteStartElement(TAG);
            w.WriteAttributeString("okud", okud);
            w.WriteAttributeString("code", code);
            w.WriteAttributeString("name", title);
            w.WriteAttributeString("date", date);
            w.WriteAttributeString("shifr", shifr);
            w.WriteAttributeString("form", form);
            w.WriteAttributeString("idp", idp);
            w.WriteAttributeString("obj", obj);
            if (listControls != null&&listControls.Count>0)
            {
                writeControls(w);
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Each control is copied as a new control element carrying only the source node's
        /// attributes; child nodes and text are not written.
        /// </summary>
        private void writeControls(XmlTextWriter w)
        {

            w.WriteStartElement(CONTROLS);
            foreach (XmlNode n in listControls)
            {
                w.WriteStartElement(CONTROL);
                foreach (XmlAttribute a in n.Attributes)
                {
                    w.WriteAttributeString(a.Name, a.Value);

                }
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        public string getControls()
        {
            // writeControls is passed as the callback that writes into the writer supplied by
            // XmlUtils.procXml, and the resulting text is returned; listControls must already be
            // set.
            string s = CommonLib.XmlUtils.procXml("a", 
                    (wv)=>
                    {
                       
                        writeControls(wv);

                    }
                );
                 
            
           
            return s;
        }

        public void setControlsList(XmlNodeList a)
        {
            listControls = a;
        }

        /// <summary>
        /// Control nodes taken from controls/control, or given through setControlsList.
        /// </summary>
        XmlNodeList listControls = null;
        /// <summary>
        /// Reporting years; getPeriodStart and getPeriodEnd sort this list in place.
        /// </summary>
        List<int> listYears = new List<int>();


        /// <summary>
        /// Period names added by setPeriods, such as kvartal_1 or month_3; the list is never
        /// cleared, so repeated calls append.
        /// </summary>
        List<string> listPeriods = new List<string>();

        public RsHelper()
        {

        }

        public int ControlsCount
        {
            get
            {
                if (listControls == null) return 0;
                else return listControls.Count;
            }
        }

        public RsHelper(XmlDocument doc)
        {
            // When the document element has no rshelper child, every property stays null and
            // ControlsCount is 0.
            XmlNode n = doc.DocumentElement.SelectSingleNode(TAG);
            if (n == null) return;

            parseFromNode(n);
            listControls = n.SelectNodes("controls/control");
        }

        public void parseFromNode(XmlNode n)
        {
            okud = readAtr("okud", n);
            code = readAtr("code", n);
            shifr = readAtr("shifr", n);
            form = readAtr("form", n);
            idp = readAtr("idp", n);
            date = readAtr("date", n);
            // The value is read from "title", and from "name" (as writeAll writes it) when
            // "title" is empty.
            title = readAtr("title", n);
            if (title == "") title = readAtr("name", n);
            obj = readAtr("obj", n);
            // Clearing first lets parseFromNode run again without doubling the years.
            listYears.Clear();
            XmlNodeList listTerms = n.SelectNodes("years/year");


            foreach (XmlNode y in listTerms)
            {
                // Each year's text is parsed with int.Parse, so a non-numeric entry throws
                // FormatException.
                listYears.Add(int.Parse(y.InnerText));
            }

        }
        /// <summary>
        /// Uses XmlNode.InnerText to escape &amp;, &lt; and &gt;. Apostrophes are left as they are;
        /// getXmlItem, which puts values inside single quotes, escapes them itself.
        /// </summary>
        public static string XmlEscape(string unescaped)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.CreateElement("root");
            node.InnerText = unescaped;
            return node.InnerXml;
        }

        public string getXmlItem(string fn, XmlDocument docInfo)
        {
           
            string filename = Path.GetFileNameWithoutExtension(fn);
            try
            {
                // The okud value is placed inside single quotes in the XPath query. The first
                // matching item supplies the text later used as the prim attribute, and "" is used
                // when nothing matches.
                string s1 = string.Format("item[@okud='{0}']", okud);
                var ss = docInfo.DocumentElement.SelectNodes(s1);
                string text = "";
                if (ss.Count > 0) text = CommonLib.XmlUtils.ReadAttr(ss[0], "text");
                StringBuilder sb = new StringBuilder("<item ");
                var props = this.GetType().GetProperties();
                // The callback receives a property name and value. Null values are skipped; others
                // are escaped, with apostrophes turned into &apos; because every attribute here is
                // single-quoted.
                CommonLib.util.PropHelper.processProps(this, (s,o) =>
                    {

                        if (o != null)
                        {
                            string s22 = o.ToString();
                            s22 = XmlEscape(s22).Replace("'", "&apos;");
                            sb.AppendFormat(" {0}='{1}' ", s, s22);
                        }
                    });
               
                sb.AppendFormat(" {0}='{1}' ", "filename", filename);
                sb.AppendFormat(" {0}='{1}' ", "proc", "generic_rosstat");
                sb.AppendFormat(" {0}='{1}' ", "active", "true");
                // p1 is the first period of the idp category in the earliest year; p2 appears only
                // when the years do not include the current year.
                PeriodInfo p = getPeriodStart();
                string s2 = string.Format(" {0}='{1}' ","p1", p.getFull());
                sb.AppendFormat(s2);
                PeriodInfo p1 = getPeriodEnd();
                if (p1 != null)
                {
                    sb.AppendFormat(" {0}='{1}' ","p2", p1.getFull());
                }
                sb.AppendFormat(" {0}='{1}' ", PRIM, XmlEscape(text).Replace("'", "&apos;"));

               
                sb.Append(" >");

                sb.Append("<years>");
                for (int i = 0; i < listYears.Count; i++)
                {
                    sb.AppendFormat("<year>{0}</year>", listYears[i]);
                }
                sb.Append("</years>");
                // AppendLine adds a line break after the periods element inside the item.
                string s3 = getPeriodsForForm();
                sb.AppendLine(s3);


               
                sb.Append("</item>");
                return sb.ToString();
            }
            catch (Exception ex)
            {
               // Any failure, including an empty years list or an unknown idp, is rethrown with
               // the template file name and the original exception as the inner exception.
               throw new Exception("проблема с шаблоном "+filename,ex);
            }
          
        }

        private string getPeriodsForForm()
        {
            // The explicit list is used only for a partial set of months or quarters; a full set
            // falls through to the per attribute. For idp "04" with kvartal_1 and kvartal_3, the
            // result lists those two; with all four, it is <periods per='all_quarts' />.
            string idp1 = idp.TrimStart('0');
            if ((idp1 == PER_MONTH_12 && listPeriods.Count < 12) || (idp1 == PER_QUARTALS_4 && listPeriods.Count < 4))
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("<periods>");
                int c = 0;
                foreach (string s in listPeriods)
                {
                    sb.AppendFormat("<period>{0}</period>", s);
                    c++;
                }
                // A partial set that holds no periods at all throws.
                if (c == 0) throw new Exception("нет ни одного периода!");
                sb.AppendLine("</periods>");
                return sb.ToString();
            }
            else if (idp1 == PER_YEAR_1)
            {
                return string.Format("<periods per='{0}' />", "year");
            }
            else if (idp1 == PER_YEAR_HALF_2)
            {
                return string.Format("<periods per='{0}' />", "all_yearhalf");
            }
            else if (idp1 == PER_QUARTALS_4)
            {
                return string.Format("<periods per='{0}' />", "all_quarts");
            }
            else if (idp1 == PER_MONTH_12)
            {
                return string.Format("<periods per='{0}' />", "all_months");
            }
            else if (idp1 == PER_WEEK_56)
            {
                return string.Format("<periods per='{0}' />", "all_weeks");
            }
            // Code 36 and any other code not handled above end here.
            throw new Exception("Неизвестный период для обработки: " + idp1);
        }

        private PeriodInfo getPeriodStart()
        {
            PeriodItem pi = getPeriodBeginFromIdp();
            List<int> l = listYears;
            // Sorting works on listYears itself, so the earliest year comes first; an empty list
            // throws ArgumentOutOfRangeException at l[0].
            l.Sort();
            return new PeriodInfo(pi, l[0]);
        }


        private PeriodInfo getPeriodEnd()
        {
            List<int> l = listYears;
            // The period is left open (null) when the years include the current year by the system
            // clock; otherwise it ends at the last period of the category in the latest year.
            if (l.Contains(DateTime.Now.Year))
            {
                return null;
            }
            else
            {
                PeriodItem pi = getPeriodBeginFromIdp();
                PeriodItem pi2 = PeriodItem.getLastByCat(pi.Cat);
                l.Sort();
                int year = l[l.Count - 1];
                return new PeriodInfo(pi2, year);
            }
        }

        /// <summary>
        ///проходим средствами проверок если что то малоли, что может попасть то просто исключения выдаем
        /// </summary>
        /// <returns></returns>
        private PeriodItem getPeriodBeginFromIdp()
        {
            // Maps the code to the first period of its category; "12" and "012" both give the
            // first month.
            string idp1 = idp.TrimStart('0');
            if (idp1 == PER_YEAR_1) return PeriodItem.getPeriodItem(PerCat.year, 1);
            else if (idp1 == PER_YEAR_HALF_2) return PeriodItem.getPeriodItem(PerCat.yearHalf, 1);
            else if (idp1 == PER_QUARTALS_4) return PeriodItem.getPeriodItem(PerCat.kvartal, 1);
            else if (idp1 == PER_MONTH_12) return PeriodItem.getPeriodItem(PerCat.month, 1);
            else if (idp1 == PER_DECADE_36) return PeriodItem.getPeriodItem(PerCat.decade, 1);
            else if (idp1 == PER_WEEK_56) return PeriodItem.getPeriodItem(PerCat.week, 1);
            else
                throw new Exception("не реализованный тип периода: " + this.idp);
        }

        public void setPeriods(XmlNodeList listTerms1)
        {
            //так-то пока только для месяца и квартала
          
            string idp1 = idp.PadLeft(2, '0');
            string cat = "";
            if (idp1 == "04")
            {
                cat = "kvartal";
                // Four or more quarter entries count as a full year and add kvartal_1 to
                // kvartal_4; months need exactly 12 entries to add month_1 to month_12.
                if (listTerms1.Count >= 4)
                {
                    for (int i = 1; i < 5; i++) listPeriods.Add(cat + "_" + i);
                    //пойдет целый год, просто добавим все
                    return;
                }
            }
            else if (idp1 == PER_MONTH_12)
            {
                cat = "month";
                if (listTerms1.Count == 12)
                {
                    for (int i = 1; i < 13; i++) listPeriods.Add(cat + "_" + i);
                    return;
                }
            }
            else return;

            //если не весь год, то обработка поочереди выделенных
            foreach (XmlNode n in listTerms1)
            {
                // For a partial year, each term's id attribute is looked up in the category.
                // Entries with no id or no matching PeriodItem are skipped, while a non-numeric id
                // throws.
                string s1 = WpfFormsLib.forms.generic_rosstat.getAtr(n, "id", "");
                if (s1 != "")
                {                  
                   PeriodItem pi = PeriodItem.getPeriodItem(cat, int.Parse(s1),false);
                   if (pi != null) 
                   {
                       listPeriods.Add(pi.Name);
                   }
                }
            }
        }

        public void setYearsList(XmlNodeList listTerms1)
        {
            // Replaces the whole years list; each term needs a numeric id attribute, because a
            // missing one yields "" and int.Parse throws.
            listYears = new List<int>();
            foreach (XmlNode n in listTerms1)
            {
                string s = WpfFormsLib.forms.generic_rosstat.getAtr(n, "id", "");
                int i = int.Parse(s);
                listYears.Add(i);
            }

        }
        public List<int> getListYears()
        {
            // Returns the live list, so changes made by the caller reach getXmlItem.
            return listYears;
        }

        public XmlNodeList getListOfControls()
        {
            return listControls;
        }

        private string readAtr(string s, XmlNode n)
        {
            // Returns "no node" for a missing node and "" for a missing attribute; parseFromNode
            // relies on the "" to fall back from title to name.
            if (n == null) return "no node";
            XmlAttribute a = n.Attributes[s];
            if (a == null) return "";
            return a.Value;
        }
    }
}
