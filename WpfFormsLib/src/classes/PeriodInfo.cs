/*
 * Represents a period such as a month or quarter within a given year, and orders, formats and
 * dates such periods. CompareTo sorts by year first and, within one year, by the end date each
 * PeriodItem reports; all four comparison operators delegate to it. Static helpers build the full
 * numbered list of period items for each category and compute start and end dates, either through
 * PeriodItem or by parsing the name of a Periods value. PeriodPast and PeriodFuture return quarter
 * 3 in the MIN_YEAR or upper sentinel year as open bounds, and verbose prints nothing for those
 * years.
 */
namespace WpfFormsLib.classes
{
    using CommonLib;
    using System;
    using System.Collections.Generic;
    using WpfFormsLib.forms;

    public class PeriodInfo : IComparable
    {
        /// <summary>
        /// Upper sentinel year. IsFarAway and PeriodFuture repeat the same literal instead of using
        /// this constant, so all three must change together.
        /// </summary>
        public const int MAX_YEAR = 0x1388;
        public const int MIN_YEAR = 1917;
        private const string DIV = "-";
        private const string KVAR = "kvar";

        public PeriodInfo()
        {
        }

        public PeriodInfo(PeriodItem p, int y) : this()
        {
            this.Period = p;
            this.Year = y;
        }

        public int CompareTo(object obj)
        {
            // obj must be a PeriodInfo; any other value leaves info null, and reading info.Year
            // then throws. Within one year, two periods that end on the same day compare equal.
            PeriodInfo info = obj as PeriodInfo;
            if (this.Year == info.Year)
            {
                DateTime dateOfEndOfPeriod = getDateOfEndOfPeriod(this.Period, this.Year);
                DateTime time2 = getDateOfEndOfPeriod(info.Period, info.Year);
                return dateOfEndOfPeriod.CompareTo(time2);
            }
            return this.Year.CompareTo(info.Year);
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}", this.Period, this.Year);
        }

        /// <summary>
        /// Returns the piece after the first underscore of the period name, so a name "month_7"
        /// gives "7". A name without an underscore throws.
        /// </summary>
        public string getSubPeriodNumber()
        {
            string name = this.Period.Name;
            if (!name.Contains("_"))
            {
                throw new Exception(string.Format("В периоде [{0}] нет порядкового номера!", name));
            }
            return name.Split(new char[] { '_' })[1];
        }

        public string verboseAny()
        {
            return string.Format("{0} {1} года", this.Period.Verbosed, this.Year);
        }

        /// <summary>
        /// The sentinel years used by PeriodPast and PeriodFuture yield an empty string, so open
        /// bounds show as blank.
        /// </summary>
        public string verbose()
        {
            if ((this.Year == MAX_YEAR) || (this.Year == MIN_YEAR))
            {
                return "";
            }
            return this.verboseAny();
        }

        public static System.Collections.Generic.List<PeriodItem> getAllMonths() => 
            getAllPers(PerCat.month.ToString(), 12);

        /// <summary>
        /// Builds the names s_1 to s_cnt, for example "kvartal_1" to "kvartal_4" (an enum's
        /// ToString gives its name), and lets PeriodItem.parse turn each one into an item.
        /// </summary>
        private static List<PeriodItem> getAllPers(string s, int cnt)
        {
            List<PeriodItem> list = new List<PeriodItem>();
            for (int i = 1; i < (cnt + 1); i++)
            {
                string str = s + "_" + i;
                PeriodItem item = PeriodItem.parse(str);
                list.Add(item);
            }
            return list;
        }

        private static List<Periods> getAllPers1(string s, int cnt)
        {
            List<Periods> list1 = new List<Periods>();
            for (int i = 1; i < (cnt + 1); i++)
            {
                string str = s + "_" + i;
                Periods item = (Periods) Enum.Parse(typeof(Periods), str);
                list1.Add(item);
            }
            return list1;
        }

        public static System.Collections.Generic.List<PeriodItem> getAllQuarts() => 
            getAllPers(PerCat.kvartal.ToString(), 4);

        /// <summary>
        /// 0x35 is 53, so the list runs from week_1 to week_53.
        /// </summary>
        public static System.Collections.Generic.List<PeriodItem> getAllWeeks() => 
            getAllPers(PerCat.week.ToString(), 0x35);

        public static System.Collections.Generic.List<PeriodItem> getAllYearHalf() => 
            getAllPers(PerCat.yearHalf.ToString(), 2);

        public string getFull() => 
            this.Period.Name + "-" + this.Year;

        /// <summary>
        /// Uses the fixed year 1977, which is not a leap year, so a period ending in February ends
        /// on the 28th.
        /// </summary>
        public static DateTime getDateOfEndOfPeriod(Periods Period) => 
            getDateOfEndOfPeriod(Period, 1977);

        public static DateTime getDateOfEndOfPeriod(PeriodItem Period, int Year) => 
            Period.getDateEnd(Year);

        /// <summary>
        /// The month comes from the name. A name containing "kvar" with number n ends in month 3n
        /// (kvar_2: 6 - 2 + 2 = 6), a name containing "mo" uses its number as the month, and any
        /// other name ends in December. The day is the last one of that month in Year, so kvar_1 in
        /// 2024 gives 31 March 2024. "kvar" is checked first.
        /// </summary>
        public static DateTime getDateOfEndOfPeriod(Periods Period, int Year)
        {
            int month;
            int num2;
            int num3;
            Periods periods = Period;
            string str = periods.ToString();
            if (str.Contains("kvar"))
            {
                num2 = getNumber(str);
                num3 = num2;
                num3 = (num3 * 2) + num3;
                month = num3 - 2;
                month += 2;
            }
            else if (str.Contains("mo"))
            {
                month = getNumber(str);
            }
            else
            {
                month = 12;
            }
            int num = DateTime.DaysInMonth(Year, month);
            return new DateTime(Year, month, num);
        }

        public static DateTime getDateOfStartOfPeriod(PeriodInfo pi) => 
            getDateOfStartOfPeriod(pi.Period, pi.Year);

        public static DateTime getDateOfStartOfPeriod(PeriodItem Period, int Year) => 
            Period.getDateStart(Year);

        /// <summary>
        /// A name without "kvar" uses its number as the month and starts on the 1st of that month.
        /// Quarter numbers 1, 2 and 3 map to months 1, 4 and 7, and any other number maps to 10.
        /// getNumber throws if the name has no underscore followed by a number.
        /// </summary>
        public static DateTime getDateOfStartOfPeriod(Periods Period, int Year)
        {
            int num2;
            Periods periods = Period;
            string s = periods.ToString();
            int number = getNumber(s);
            if (!s.Contains("kvar"))
            {
                return new DateTime(Year, number, 1);
            }
            if (number == 1)
            {
                num2 = 1;
            }
            else if (number == 2)
            {
                num2 = 4;
            }
            else if (number == 3)
            {
                num2 = 7;
            }
            else
            {
                num2 = 10;
            }
            return new DateTime(Year, num2, 1);
        }

        /// <summary>
        /// Parses the piece after the first underscore as an int. A name without an underscore, or
        /// with a non-numeric piece there, throws.
        /// </summary>
        private static int getNumber(string s) => 
            int.Parse(s.Split(new char[] { '_' })[1]);

        /// <summary>
        /// None of the operators checks for null: a null p1 throws here, and a null p2 throws
        /// inside CompareTo.
        /// </summary>
        public static bool operator >(PeriodInfo p1, PeriodInfo p2)
        {
            int num = p1.CompareTo(p2);
            return (num > 0);
        }

        public static bool operator >=(PeriodInfo p1, PeriodInfo p2)
        {
            int num = p1.CompareTo(p2);
            return (num >= 0);
        }

        public static bool operator <(PeriodInfo p1, PeriodInfo p2)
        {
            int num = p1.CompareTo(p2);
            return (num < 0);
        }

        public static bool operator <=(PeriodInfo p1, PeriodInfo p2)
        {
            int num = p1.CompareTo(p2);
            return (num <= 0);
        }

        /// <summary>
        /// True only for the upper sentinel year, which is the year PeriodFuture uses.
        /// </summary>
        public bool IsFarAway =>
            (this.Year == 0x1388);

        /// <summary>
        /// Each read builds a new instance, so callers can change the result without affecting
        /// later reads.
        /// </summary>
        public static PeriodInfo PeriodFuture =>
            new PeriodInfo(PeriodItem.getPeriodItem(PerCat.kvartal, 3), 0x1388);

        public static PeriodInfo PeriodPast =>
            new PeriodInfo(PeriodItem.getPeriodItem(PerCat.kvartal, 3), MIN_YEAR);

        public PeriodItem Period { get; set; }

        public int Year { get; set; }
    }
}
