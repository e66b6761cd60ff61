/*
 * Describes one form procedure read from an XML node: its attributes, the reporting periods it
 * accepts, its start and end periods and its direction. Subclasses supply the direction and may
 * override period reading, identifiers, notes and filtering. init must run before anything else,
 * either through the node constructor or after the parameterless one. It stores the node, builds
 * the period list and bounds, then asks for the direction. Accessors read attributes from that
 * node on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CommonLib;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes.procInfos
{
    public abstract class ProcInfo
    {
        /// <summary>
        /// Filled by resetPeriods; null before init.
        /// </summary>
        private List<PeriodItem> listPeriods;
        protected XmlNode n;
        protected PeriodInfo perEnd;
        protected PeriodInfo perStart;
        DirGeneric dir;
        FormInfo fi;

        public abstract DirGeneric getDirection();

        public ProcInfo()
        {
        }
        /// <summary>
        /// Order matters: the node must be stored before resetPeriods reads it, and subclass
        /// overrides call this first for the same reason.
        /// </summary>
        public virtual void init(XmlNode n1)
        {
            n = n1;
            resetPeriods();
            dir = getDirection();
        }
        public XmlNode Node { get { return n; } }
        public override string ToString()
        {
            return GetType().Name + ", " + getIdentifier();
        }
        /// <summary>
        /// Calls the virtual init, so a subclass override runs while the base constructor is still
        /// executing.
        /// </summary>
        public ProcInfo(XmlNode n1)
        {
            init(n1);
        }

        /// <summary>
        /// Call this again after the node changes, to rebuild the periods and bounds from it.
        /// </summary>
        public void resetPeriods()
        {
            listPeriods = getPeriodsForForm();
            perStart = getPerStart();
            perEnd = getPerEnd();
        }
        public List<PeriodItem> getAvailablePeriods()
        {
            return listPeriods;
        }

        /// <summary>
        /// Without a periods child, the form gets the single none period. A per attribute selects a
        /// whole set by keyword, and any period children are then ignored; an unknown keyword
        /// throws. Otherwise each period child holds a name such as "month_3", which is read
        /// through PeriodItem.parse.
        /// </summary>
        public virtual List<PeriodItem> getPeriodsForForm()
        {
            XmlNode nper = n.SelectSingleNode("periods");
            List<PeriodItem> list = new List<PeriodItem>();
            PeriodItem pi;
            if (nper == null)
            {
                pi = PeriodItem.getPeriodItem(PerCat.none, 1);
                list.Add(pi);
            }
            if (nper == null) return list;
            XmlAttribute at = nper.Attributes["per"];
            if (at != null)
            {
                if (at.Value == "all_quarts")
                {
                    list.AddRange(PeriodInfo.getAllQuarts());
                    return list;
                }
                if (at.Value == "all_months")
                {
                    list.AddRange(PeriodInfo.getAllMonths());
                    return list;
                }
                if (at.Value == "all_weeks")
                {
                    list.AddRange(PeriodInfo.getAllWeeks());
                    return list;
                }
                if(at.Value == "all_yearhalf")
                {
                    list.AddRange(PeriodInfo.getAllYearHalf());
                    return list;
                }
                if (at.Value == "year")
                {
                    list.Add(PeriodItem.getPeriodItem(PerCat.year, 1));
                    return list;
                }
                throw new Exception("Неизвестный агрегатор периодов: " + at.Value);
            }

            var nodes = nper.SelectNodes("period");
            foreach (XmlNode nd in nodes)
            {
                pi = PeriodItem.parse(nd.InnerText);
                list.Add(pi);
            }
            return list;
        }

        /// <summary>
        /// Reads p1 as a period name and a year joined by '-', such as "kvartal_2-" followed by the
        /// year. Without the attribute the start is open (PeriodPast), and bad text throws from
        /// parse or int.Parse.
        /// </summary>
        PeriodInfo getPerStart()
        {
            string s = XmlUtils.ReadAttr(n, "p1", true);
            if (s == null) return PeriodInfo.PeriodPast;
            string[] adata = s.Split('-');
            PeriodItem p = PeriodItem.parse(adata[0]);
            int yr = int.Parse(adata[1]);
            return new PeriodInfo(p, yr);
        }
        /// <summary>
        /// Reads p2 in the same format; without it the end is open (PeriodFuture).
        /// </summary>
        PeriodInfo getPerEnd()
        {
            string s = XmlUtils.ReadAttr(n, "p2", true);
            if (s == null) return PeriodInfo.PeriodFuture;
            string[] adata = s.Split('-');
            PeriodItem p = PeriodItem.parse(adata[0]);
            int yr = int.Parse(adata[1]);
            return new PeriodInfo(p, yr);
        }

        public PeriodInfo PeriodEnd { get { return perEnd; } }
        public PeriodInfo PeriodStart { get { return perStart; } }

        public virtual string getIdentifier()
        {
            string s = getAtr("proc");
            return s;
        }
        public string getFormFilename()
        {
            return getAtr("filename");
        }
        /// <summary>
        /// The active attribute is required and must parse as a boolean, so anything other than
        /// true or false, in any letter case, throws.
        /// </summary>
        public bool IsActive()
        {
            string a = getAtr("active", true);
            bool b = bool.Parse(a);
            return b;
        }
        public DirGeneric Dir { get { return dir; } }
        /// <summary>
        /// A missing attribute gives an empty string, or throws an error naming the attribute and
        /// the node when req is true.
        /// </summary>
        protected string getAtr(string s, bool req = false)
        {
            string val = XmlUtils.ReadAttr(n, s, true);
            if (val == null)
            {
                if (req) throw new Exception(string.Format("Не найден атрибут {0} в узле {1}", s, n.Name));
                else val = "";
            }
            return val;
        }

        /// <summary>
        /// Joins the distinct category words of the available periods with commas, in first-seen
        /// order, so twelve months give a single word. An empty list gives a fixed placeholder
        /// text.
        /// </summary>
        public string getPeriodVerbosed()
        {
            List<PeriodItem> list = getAvailablePeriods();
            if (list.Count == 0) return "Отсутствует";
            List<string> lres = new List<string>();
            foreach (PeriodItem pi in list)
            {
                string s = pi.CatVerbosed;
                if (!lres.Contains(s)) lres.Add(s);
            }
            return string.Join(",", lres.ToArray());
        }

        public FormInfo FormInfo { get { return fi; } }

        public void setFormInfo(FormInfo fi)
        {
            this.fi = fi;
        }

        /// <summary>
        /// Matches by category and number, not by reference.
        /// </summary>
        public bool IsPeriodExist(PeriodItem pi)
        {
            List<PeriodItem> list = listPeriods.Where(p => pi.Cat == p.Cat && pi.Num == p.Num).ToList();
            return list.Count > 0;
        }

        /// <summary>
        /// Virtual so a subclass can read a different attribute; the Prikaz property goes through
        /// this method.
        /// </summary>
        public virtual string getPrikaz()
        {
            return getAtr("prikaz");
        }

        public string Prim
        {
            get { return getPrim(); }
        }

        public virtual string getPrim()
        {
            return getAtr("prim");
        }

        /// <summary>
        /// Trims the title and turns line breaks into spaces; in development mode the proc
        /// attribute is added in front.
        /// </summary>
        public string FormTitle
        {
            get
            {
                string pref = "";
                string s = getAtr("title");
                s = s.Trim();
                if(s.Contains("\r\n"))
                {
                    s = s.Replace("\r\n", " ");
                }

                if (engineLib.IsDevMode) pref = ProcName + " ";
                return pref + s; }
        }

        public virtual string getAlias()
        {
            return "";
        }

        public string Knd
        {
            get
            {
                return getAtr("knd");
            }
        }

        public string ProcName
        {
            get
            {
                return getAtr("proc");
            }
        }
        /// <summary>
        /// Returns the distinct categories in the order they first appear in the period list.
        /// </summary>
        public List<PerCat> getCatsList()
        {
            List<PerCat> cats = new List<PerCat>();
            foreach (PeriodItem pi in listPeriods)
            {
                if (!cats.Contains(pi.Cat)) cats.Add(pi.Cat);
            }
            return cats;
        }
        public string Prikaz
        {
            get
            {
                string prikz = getPrikaz();
                return prikz;
            }
        }

        /// <summary>
        /// These defaults accept every filter and every year; subclasses narrow them.
        /// </summary>
        public virtual bool filterize(string[] sarr)
        {
            return true;
        }

        public virtual bool IsGoodYear(int p)
        {
            return true;
        }
    }
}
