/*
 * Keeps a static catalogue of reporting periods: half-years, quarters, months, the year, weeks and
 * a single none period. Each period is identified by a category and a number, and stores its start
 * and end days in a fixed leap year. createPeriods must run first, because it fills the shared map
 * from category to list and every static lookup reads that map. getDateStart and getDateEnd move
 * the stored month and day into a requested year, while weeks are counted in whole weeks from the
 * Monday of January 1's week. recalcWeeks optionally fills the week labels that Verbosed shows.
 */
using System;
using System.Collections.Generic;
using WpfFormsLib.classes.nabivalka.dirs;
using System.Linq;
using System.Windows.Controls;
using CommonLib;

namespace WpfFormsLib.classes
{
    public class PeriodItem
    {
        /// <summary>
        /// A leap year, so a period ending on February 29 can be built; getDateEnd recomputes the
        /// month length for the real year.
        /// </summary>
        private const int YEAR = 2000;
        int num;
        DateTime dtStart;
        DateTime dtEnd;
        /// <summary>
        /// Optional direction that Verbosed uses to append an extended label; it is set through
        /// setCurrDir.
        /// </summary>
        DirGeneric dir = null;

        /// <summary>
        /// Month names indexed by month number minus one.
        /// </summary>
        static string[] mon;
        /// <summary>
        /// Week labels built by recalcWeeks; null until it runs, and Verbosed then falls back to
        /// the generic label.
        /// </summary>
        static string[] weeks;
        PerCat cat;
        /// <summary>
        /// Maps each category to its periods in insertion order; null until createPeriods runs.
        /// </summary>
        static Dictionary<PerCat, List<PeriodItem>> map;
        private const string DT_FORM = "dd.MM";

        /// <summary>
        /// Covers whole months, from the first of m1 to the last day of m2; for example m1=4 and
        /// m2=6 span 01.04 to 30.06.
        /// </summary>
        public PeriodItem(PerCat cat, int num, int m1, int m2)
        {
            init(cat, num);
            dtStart = new DateTime(YEAR, m1, 1);
            int days = DateTime.DaysInMonth(YEAR, m2);
            dtEnd = new DateTime(YEAR, m2, days);
        }
        /// <summary>
        /// Two items are equal when category and number match; dates and direction are ignored.
        /// </summary>
        public bool compareWith(PeriodItem other)
        {
            bool res = Num == other.Num && Cat == other.Cat;
            return res;
        }
        /// <summary>
        /// Round-trips with parse; for example category kvartal with num 3 gives "kvartal_3".
        /// </summary>
        public string Name { get { return cat.ToString() + "_" + num; } }
        public override string ToString()
        {
            return Verbosed;
        }

        /// <summary>
        /// Takes exact days, for periods that do not align with month boundaries.
        /// </summary>
        public PeriodItem(PerCat cat, int num, int d1, int m1, int d2, int m2)
        {
            init(cat, num);
            dtStart = new DateTime(YEAR, m1, d1);
            dtEnd = new DateTime(YEAR, m2, d2);
        }

        void init(PerCat cat, int num)
        {
            this.cat = cat;
            this.num = num;
        }

        public int Num { get { return num; } set { num = value; } }
        public static string[] Weeks1 { get { return weeks; } }
        public void setCurrDir(DirGeneric dir1)
        {
            dir = dir1;
        }
        public string CatVerbosed
        {
            get { return engineLib.verbosePerCat(Cat); }
        }
        public PerCat Cat
        {
            get { return cat; }
            set { cat = value; }
        }
        public static Dictionary<PerCat, List<PeriodItem>> Map
        {
            get
            {
                return map;
            }
        }

        static PeriodItem()
        {
            string arrm = "январь,февраль,март,апрель,май,июнь,июль,август,сентябрь,октябрь,ноябрь,декабрь";
            mon = arrm.Split(',');
            weeks = null;
        }

        /// <summary>
        /// Splits on '_' into a category name and a number. Enum.Parse and int.Parse throw on bad
        /// text, and a number that is not in the catalogue throws through getPeriodItem.
        /// </summary>
        public static PeriodItem parse(string s)
        {
            string[] sarr = s.Split('_');
            PerCat cat = (PerCat)Enum.Parse(typeof(PerCat), sarr[0]);
            int num = int.Parse(sarr[1]);
            return getPeriodItem(cat, num);
        }

        /// <summary>
        /// Returns the highest-numbered period of the category. The sort runs in place on the list
        /// held in map, so later index lookups see numeric order; a one-item list is returned
        /// without sorting.
        /// </summary>
        public static PeriodItem getLastByCat(PerCat cat)
        {
            List<PeriodItem> list = map[cat];
            if (list.Count == 1) return list[0];
            list.Sort((p1, p2) => { return p1.num.CompareTo(p2.num); });
            PeriodItem curr = list[list.Count - 1];
            return curr;
        }

        public static PeriodItem getPeriodItem(string cat, int num1, bool cry)
        {
            PerCat c = (PerCat)Enum.Parse(typeof(PerCat), cat);
            PeriodItem pi = getPeriodItem(c, num1, cry);
            return pi;
        }

        public static PeriodItem getPeriodItem(PerCat cat, int num1)
        {
            return getPeriodItem(cat, num1, true);
        }

        /// <summary>
        /// Throws when the category has no periods at all. A missing number throws when cry is true
        /// and returns null otherwise, and with duplicates the first in list order wins.
        /// </summary>
        public static PeriodItem getPeriodItem(PerCat cat, int num1, bool cry)
        {
            if (!map.ContainsKey(cat)) throw new Exception("Нет периодов для категории " + cat.ToString());
            List<PeriodItem> list = map[cat];
            List<PeriodItem> res = list.Where(a1 => a1.num == num1).ToList();
            if (res.Count == 0)
            {
                if (cry) throw new Exception(string.Format("Не найдено периода номер {0} категории {1}", num1, cat.ToString()));
                return null;
            }
            return res[0];
        }

        /// <summary>
        /// Rebuilds map from scratch on each call, discarding earlier items and any direction set
        /// on them. Week items get placeholder January dates because their real dates are always
        /// computed from the week number.
        /// </summary>
        public static void createPeriods()
        {
            map = new Dictionary<PerCat, List<PeriodItem>>();
            List<PeriodItem> list = new List<PeriodItem>();
            list.Add(new PeriodItem(PerCat.none, 1, 1, 6));
            list.Add(new PeriodItem(PerCat.yearHalf, 1, 1, 6));
            list.Add(new PeriodItem(PerCat.yearHalf, 2, 7, 12));
            list.Add(new PeriodItem(PerCat.kvartal, 1, 1, 3));
            list.Add(new PeriodItem(PerCat.kvartal, 2, 4, 6));
            list.Add(new PeriodItem(PerCat.kvartal, 3, 7, 9));
            list.Add(new PeriodItem(PerCat.kvartal, 4, 10, 12));
            for (int i = 1; i < 13; i++) list.Add(new PeriodItem(PerCat.month, i, i, i));
            list.Add(new PeriodItem(PerCat.year, 1, 1, 12));
            // Week numbers run from 1 to 53, matching the 53 labels that recalcWeeks builds.
            for (int i = 1; i < 54; i++)
            {
                list.Add(new PeriodItem(PerCat.week, i, 1, 1));
            }
            // Groups the items by category, keeping the order above within each list.
            foreach (PeriodItem p in list)
            {
                if (map.ContainsKey(p.cat)) map[p.cat].Add(p);
                else { List<PeriodItem> pp = new List<PeriodItem>(); pp.Add(p); map.Add(p.cat, pp); }
            }
        }

        public string Verbosed
        {
            get
            {
                // Weeks use the date-range label only after recalcWeeks has run; num 1 reads
                // weeks[0].
                if(cat==PerCat.week && weeks!=null)
                {
                    return weeks[num-1];
                }
                if (cat == PerCat.month) { return mon[num - 1]; }
                if (cat == PerCat.year) return "год";
                // Generic form: the number, a space and the lowercased category word, plus any
                // suffix from the direction.
                string res = num.ToString() + " " + engineLib.verbosePerCat(cat).ToLower();
                if (dir != null) res += dir.getExtendedPeriodVerb(this);
                return res;
            }
        }

        public DateTime getDateStart(int year)
        {
            // DateTime rejects year 0, so a zero year is replaced by a fixed year before the date
            // is built.
            if (year == 0)
            {
                year = 1917;
            }
            // Decades have no stored days and throw; weeks are computed from the week number.
            if (Cat == PerCat.week || Cat == PerCat.decade)
            {
                if (Cat == PerCat.week)
                {
                    DateTime ds2 = getStartOfWeek(year);
                    return ds2;
                }
                throw new NotSupportedException();
            }
            DateTime d = dtStart;
            return new DateTime(year, d.Month, d.Day);
        }

        public DateTime getDateEnd(int year)
        {
            if (Cat == PerCat.week || Cat == PerCat.decade)
            {
                if (Cat == PerCat.week)
                {
                    DateTime dt1 = getStartOfWeek(year).AddDays(6);
                    return dt1;
                }
                throw new NotSupportedException();
            }
            // Always ends on the last day of dtEnd's month in the given year, so February ends on
            // the 28th or the 29th depending on the year.
            DateTime d = new DateTime(year, dtEnd.Month, DateTime.DaysInMonth(year, dtEnd.Month));
            return d;
        }

        /// <summary>
        /// Week numbers are 1-based, while the static overload counts from 0.
        /// </summary>
        DateTime getStartOfWeek(int year)
        {
            return getStartOfWeek(year, Num - 1);
        }
        public static DateTime getStartOfWeek(int year, int num)
        {
            DateTime ds = new DateTime(year, 1, 1);
            // Moves to the Monday of January 1's week, since DayOfWeek is 0 for Sunday and 1 for
            // Monday. A Wednesday (3) steps back 2 days into December, and a Sunday (0) steps
            // forward 1 day to January 2.
            ds = ds.AddDays(-1 * ((int)ds.DayOfWeek - 1));
            // Each further week adds 7 days, so num 2 starts 14 days after that Monday.
            ds = ds.AddDays(num * 7);
            return ds;
        }
        /// <summary>
        /// Builds 53 labels of the form "с dd.MM по dd.MM" for the given year. Verbosed then uses
        /// them for every week item, whatever year its dates are later taken in.
        /// </summary>
        public static void recalcWeeks(int year)
        {
            weeks = new string[53];
            for (int i = 0; i < weeks.Length; i++)
            {
                DateTime ds2 = getStartOfWeek(year, i);
                DateTime dend = ds2.AddDays(6);
                string ss = ds2.ToString(DT_FORM);
                string sstt = dend.ToString(DT_FORM);
                // A bound that falls outside the year gets a two-digit year suffix; for example, a
                // week starting in the previous December shows that year's last two digits.
                if (ds2.Year < year) ss += "." + ds2.Year.ToString().Substring(2);
                if (dend.Year > year) sstt += "." + dend.Year.ToString().Substring(2);
                weeks[i] = string.Format("с {0} по {1}", ss, sstt);
            }
        }

        /// <summary>
        /// Gives the period's position within its category list, matched by Name. A period that is
        /// not found also gives 0, the same as the first entry, and the position depends on list
        /// order, which getLastByCat may change.
        /// </summary>
        public static int getIndexOfPeriod(PeriodItem per)
        {
            List<PeriodItem> plist = map[per.Cat];
            for (int i = 0; i < plist.Count; i++)
            {
                if (plist[i].Name == per.Name) return i;
            }
            return 0;
        }

        /// <summary>
        /// Lists the numbers of the category in list order; map[c] throws KeyNotFoundException for
        /// a category with no periods.
        /// </summary>
        public static List<int> getPeriodNubers(PerCat c)
        {
            List<PeriodItem> listP = map[c];
            if (listP == null && listP.Count == 0) return null;
            List<int> listInt = listP.Select(a => a.Num).ToList();
            return listInt;
        }
    }
}
