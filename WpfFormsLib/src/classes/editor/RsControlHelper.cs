/*
 * Evaluates one control rule, read from an XML node, against matrices built from two lists of
 * XmlDocument, and reports whether the rule holds. The constructor normalises the rule and
 * condition text. getResult then checks the period clause, then the condition, then the rule, and
 * a rule that does not apply counts as passed. The rule is split on and/or into pieces, and each
 * piece into comparisons written as "|op|". parseOneRule builds both sides of a comparison through
 * resolveOper, which parses function calls (sum, abs, flr, isnull, nullif, round, coalesce) and
 * arithmetic into Matr or double values, combines them in connect and compares them using
 * precision and fault. listOperands, listLog and lvl collect debugging output across calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


using WpfFormsLib.classes;
using WpfFormsLib.classes.editor;
using CommonLib.Compiler;
using CommonLib;

namespace WpfFormsLib.classes.editor
{
    public class RsControlHelper
    {
        /// <summary>
        /// fix turns "{{" into "{" followed by this char and "}}" into this char followed by "}".
        /// The constructor looks for those pairs to set HasPrevPeriods.
        /// </summary>
        public const char RPL_DOUBLE = '◙';
        /// <summary>
        /// transformStars writes these three markers over '*', '-' and ',' found inside square
        /// brackets. After that a range such as [06-08] no longer looks like subtraction to
        /// isHasArythmetics, and a comma list no longer looks like an argument separator to
        /// cutStringToParameters.
        /// </summary>
        public const char RPL_STAR = '♥';
        public const char RPL_MINUS = '♦';
        public const char RPL_ZPT = '♣';
        bool hasPrevPeriods = false;
        /// <summary>
        /// breakByPredicates replaces "and" and "or" with these single chars so the rule can be
        /// split on one char each. getBoolChain turns them back into &amp;&amp; and ||.
        /// </summary>
        private const char FACE_AND = '☺';
        private const char FACE_OR = '☻';
        /// <summary>
        /// Becomes false only when the node's tip attribute is exactly "0"; any other value, or the
        /// default, keeps it true.
        /// </summary>
        bool req = true;
        /// <summary>
        /// Period text from the caller. It replaces "&amp;NP" in the rule and condition and "np" in
        /// a comparison period clause, and it is matched by exact string equality against year
        /// lists in periodCheck.
        /// </summary>
        private string perExtended;

        public RsControlHelper()
        { 
        }
        const string NON_SOVP = "Не совпадают размерности операндов ";
        /// <summary>
        /// операнды, выраженные в матрицах; в качестве объектов могут быть null
        /// </summary>
        List<object[]> listOperands = new List<object[]>();
        /// <summary>
        /// Both lists are only handed on to Matr.MatrInit whenever a coordinate string such as
        /// {[1][2][3][01]} has to become a matrix.
        /// </summary>
        protected List<XmlDocument> listMatr;
        protected List<XmlDocument> listMatrOld;

        public RsControlHelper(List<XmlDocument> list1, List<XmlDocument> list2)
        {
            this.listMatr = list1;
            this.listMatrOld = list2;
        }

        private string condi;
        /// <summary>
        /// номера разделов, на которые ссылается правило
        /// </summary>
        /// <returns></returns>
        public List<int> getIndicesOfRazdels()
        {
            List<int> lRes = new List<int>();
            string r = Rule;
            string[] aBrks = r.Split("}".ToCharArray());
            foreach (string s in aBrks)
            {
                if (!s.Contains("[")) continue;
                int ind1 = s.IndexOf("[");
                int ind2 = s.IndexOf("]");
                if (ind2 == -1) continue;
                string r1 = s.Substring(ind1 + 1, ind2 - ind1 - 1);
                int i;
                if (int.TryParse(r1, out i))
                {
                    lRes.Add(i);
                }
            }
            return lRes;
        }
        string nameRule;
        /// <summary>
        /// период действия, как правило год(ы)
        /// </summary>
        string perCla;
        /// <summary>
        /// Holds the last outcome of getCondiRes and is printed first by getOperands. It stays
        /// false until a condition has been evaluated.
        /// </summary>
        bool condiProc = false;
        public string Id
        {
            get;
            set;
        }
        /// <summary>
        /// precision and fault are passed unchanged to every Matr comparison in parseOneRule and to
        /// getEqual.
        /// </summary>
        protected byte precision;
        protected double fault;
        /// <summary>
        /// Only this constructor reads rule, condition and period clause; the other two leave them
        /// unset. Attribute defaults are precision "2", fault "0", id "??" and tip "1".
        /// </summary>
        public RsControlHelper(XmlNode n1, List<XmlDocument> matrix1, List<XmlDocument> matrix2, string perExtended1)
            : this(matrix1, matrix2)
        {
            perExtended = perExtended1;
            this.nodeControl = n1;
            string sPrec = getAtr(nodeControl, "precision", "2");
            // byte.Parse throws unless the precision attribute is an integer from 0 to 255.
            precision = byte.Parse(sPrec);
            string sFault = getAtr(nodeControl, "fault", "0");
            fault = getDouble(sFault);
            Id = getAtr(nodeControl, "id", "??");
            string tip = getAtr(nodeControl, "tip", "1");
            if (tip == "0")
                req = false;
            perCla = getAtr(nodeControl, "periodClause");
            nameRule = getAtr(nodeControl, "name", "описание не найдено");
            condi = getAtr(nodeControl, "condition");
            // The rule attribute is required. XmlAttributeCollection returns null for a missing
            // name, so .Value then throws a NullReferenceException.
            rule = nodeControl.Attributes["rule"].Value;
            // Normalisation has to happen before the check below, because the RPL_DOUBLE markers
            // exist only after fix has run.
            condi = fix(condi);
            rule = fix(rule);
            #region check prev periods
            string rd = RPL_DOUBLE.ToString();
            string rd1 = "{" + rd;
            string rd2 = rd + "}";
            // The flag is set when the condition contains an opening doubled brace or when the
            // rule contains a closing one.
            if (condi.Contains(rd1) || rule.Contains(rd2))
                hasPrevPeriods = true;
            #endregion
        }
        public bool HasPrevPeriods
        {
            get {
                return hasPrevPeriods;
            }
        }
        public string PeriodClause
        {
            get { return perCla; }
        }
        public string Condition
        {
            get { return condi; }
        }
        public string NameRule
        {
            get
            {
                return nameRule;
            }
        }
        public bool Req
        {
            get
            {
                return req;
            }
        }

        private string getAtr(XmlNode n, string name, string defa = "")
        {
            return WpfFormsLib.forms.generic_rosstat.getAtr(n, name, defa);
        }
        /// <summary>
        /// Decides whether the rule applies in the period perExtended. Two forms are accepted: a
        /// year list with "in", and a comparison expression handed to JEval. Any other text throws.
        /// </summary>
        private bool periodCheck()
        {
            string s = perCla;//(A {e}&( 2013) n (B or C) Or (D and A)) or (F and (2015 or 2016)))
            // Trim strips every leading and trailing parenthesis. In "(np in (2015, 2016))" this
            // removes the outer pair and also the list's closing one, which leaves "np in (2015,
            // 2016".
            s = s.Trim("()".ToCharArray());
            s = s.ToLower();
            s = s.Replace("&", "");
            // List form: everything after the first '(' is split on commas and trimmed. "2015,
            // 2016" becomes ["2015", "2016"], so perExtended "2016" returns true and "2017"
            // returns false.
            if (s.Contains(" in ") || s.Contains(" in("))
            {
                int ind = s.IndexOf("(");
                s = s.Substring(ind + 1);
                string[] aa = s.Split(new char[] { ',' });
                List<string> listYears = aa.Select(ss => ss.Trim()).ToList();
                bool b1 = listYears.Contains(perExtended);
                return b1;
            }
            else if (s.Contains("<") || s.Contains(">") || s.Contains("="))
            {
                // Comparison form: "np>=2015 and np<=2017" becomes "np>=2015  &&  np<=2017" here.
                // With perExtended "2016" it becomes "2016>=2015  &&  2016<=2017" before
                // evaluation.
                if (s.Contains("and"))
                {
                    s = s.Replace("and", " && ");
                }
                if (s.Contains("or"))
                {
                    s = s.Replace("or", " || ");
                }
                // A lone "=" becomes "=="; "<=", ">=" and "==" stay as they are.
                s = System.Text.RegularExpressions.Regex.Replace(s, "(?<![<>=!])=(?!=)", "==");
                // This runs after ToLower, so "NP" and "np" both match. The "&" removed above
                // means "&np" matches as well.
                s = s.Replace("np", perExtended);
                bool b2 = false;
                try
                {
                    // Any failure in evaluation or in the cast to bool is rethrown as one
                    // exception whose message carries the expression text.
                    b2 = (bool)JEval.Eval(s);
                }
                catch (Exception ex)
                {
                    throw new Exception("Ошибка вычисления логического значения выражения [" + s + "]");
                }
                return b2;
            }
            else throw new Exception("Неизвестный вариант описания периода: [" + s + "]");
        }
        public bool IgnorePeriods { get; set; }
        /// <summary>
        /// условие выполнения контрольного соотношения, например [1][02,04,06-08,11][*][01-04,06-09] = [1][02,04,06-08,11][*][спец]
        /// </summary>
        string rule;
        protected XmlNode nodeControl;
        /// <summary>
        /// Returns true whenever the rule does not apply: the period clause fails (unless
        /// IgnorePeriods is set) or the condition is false. Only otherwise does the rule itself
        /// decide the result.
        /// </summary>
        public virtual bool getResult()
        {
            if (!IgnorePeriods)
            {
                if (!String.IsNullOrWhiteSpace(perCla))
                {
                    bool bpe = periodCheck();
                    if (!bpe)
                        return true;
                }
            }
            bool cres = getCondiRes();
            if (!cres) return true;
            bool bb = getResult(rule);
            return bb;
        }
        /// <summary>
        /// A blank condition counts as satisfied. The outcome is kept in condiProc so that
        /// getOperands can report it.
        /// </summary>
        protected virtual bool getCondiRes()
        {
            bool cres = true;
            if (!string.IsNullOrWhiteSpace(condi))
            {
                cres = getResult(condi);
            }
            condiProc = cres;
            return cres;
        }


        public string Rule
        {
            get
            {
                return rule;
            }
        }

        /// <summary>
        /// Rewrites the sumisnull shorthand into a nested call. With spaces already removed by
        /// fixSpaces, "sumisnull(x,0)-y" becomes "sum isnull(x,0)-y". The loop then cuts at the
        /// first ')' after the match, turns the left part into "sum(isnull(x,0" and appends ")"
        /// plus the rest, giving "sum(isnull(x,0))-y".
        /// </summary>
        string fixSumIsnull(string s)
        {
            if (s.Contains("sumisnull"))
                s = s.Replace("sumisnull", "sum isnull");
            if (s.Contains("sum isnull"))
            {
                int ind = s.IndexOf("sum isnull");
                while (ind != -1)
                {
                    // Each occurrence is expected to have a ')' after it; with none, IndexOf
                    // returns -1 and Substring throws.
                    int indss = s.IndexOf(")", ind + 1);// "sum({[1][1][5][♣]})-isnull"
                    string lefts = s.Substring(0, indss);
                    lefts = lefts.Replace("sum isnull", "sum(isnull");
                    string rights = s.Substring(indss);
                    s = lefts + ")" + rights;
                    ind = s.IndexOf("sum isnull");
                }
                return s;
            }
            else
                return s;
        }

        /// <summary>
        /// The order matters. Each step depends on the text produced by the one before it.
        /// </summary>
        private string fix(string ru)
        {
            // {[1][06♥07]}&[1][17][2222] = 45
            ru = ru.Replace("&NP", perExtended);
            ru = fixSpaces(ru);
            ru = ru.ToLower();
            // "floor" contains "or", which breakByPredicates would take as a logical operator and
            // split on. Renaming it to "flr" prevents that, and getFuncResult dispatches on "flr".
            if (ru.Contains("floor"))
                ru = ru.Replace("floor","flr");
            ru = fixSumIsnull(ru);
            string rd = RPL_DOUBLE.ToString();
            // For example "{{[1][2][3][01]}}" becomes "{" + RPL_DOUBLE + "[1][2][3][01]" +
            // RPL_DOUBLE + "}", so the outer braces still delimit one operand.
            ru = ru.Replace("{{", "{"+rd).Replace("}}",rd+"}");
            return ru;
        }
        private string fixSpaces(string ru)
        {
            //string r = "sum (isnull({[1][1][5][02♥06-08]},0)-{[1][1][11][♥]}) + {[1][2][♥][♥]}";
            ru = ru.Replace(" ", "");
            return ru;
        }
        /// <summary>
        /// Public entry for evaluating any normalised rule or condition text. getResult2 is the
        /// virtual step a subclass can override, and the base version goes to parseRule1.
        /// </summary>
        public bool getResult(string ru)
        {
            bool b2 = getResult2(ru);
            return b2;
        }
        protected virtual bool getResult2(string ru)
        {
            bool b11 = parseRule1(ru);
            return b11;
        }
        public object calcExp(string s)
        {
            s = "{[1][02,03,04,05,06,07,08][*][спец]}";
            int ind0 = s.IndexOf("{");
            int ind1 = s.IndexOf("}");
            string s1 = s.Substring(ind0 + 1, ind1 - ind0 - 1);
            s1 = s1.Trim();
            string[] aa = s1.Split("[".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<string> lInd = aa.Select(sr => sr.Trim("]".ToCharArray())).ToList();
            return null;
        }

        /// <summary>
        /// Text between a pair of '|' chars is an operator, and text before the first '|' is an
        /// operand. "a|=|b" gives concepts [a, b] and operators [=]. "a|&lt;=|b|&lt;=|c" gives [a,
        /// b, c] and [&lt;=, &lt;=]. Text without a '|' pair becomes one concept.
        /// </summary>
        public List<string>[] getRulesParts(string rule1)
        {
            int ind = 0;
            string s1 = rule1;
            List<string> lConcepts = new List<string>();
            List<string> lOperators = new List<string>();
            while (true)
            {
                int ind2 = s1.IndexOf("|", ind);
                int ind3 = s1.IndexOf("|", ind2 + 1);
                if (ind2 == -1 || ind3 == -1)
                {
                    lConcepts.Add(s1);
                    break;
                }
                string oper = s1.Substring(ind2 + 1, ind3 - ind2 - 1);
                lOperators.Add(oper);
                string conce = s1.Substring(0, ind2).Trim();
                lConcepts.Add(conce);
                s1 = s1.Substring(ind3 + 1).Trim();
            }
            return new List<string>[] { lConcepts, lOperators };
        }

        /// <summary>
        /// Walks the text, tracking whether the position is between '[' and ']'.
        /// "{[1][06-08,11][*]}" becomes "{[1][06 RPL_MINUS 08 RPL_ZPT 11][RPL_STAR]}", while the
        /// same characters outside brackets are left alone.
        /// </summary>
        private string transformStars(string s1)
        {
            StringBuilder sb = new StringBuilder(s1);
            bool is_inside_brakes = false;
            for (int i = 0; i < sb.Length; i++)
            {
                char c = sb[i];
                if (c == '[')
                    is_inside_brakes = true;
                else if (c == ']')
                    is_inside_brakes = false;
                else
                {
                    if (is_inside_brakes && c == '*')
                    {
                        sb[i] = RPL_STAR;
                    }
                    if (is_inside_brakes && c == '-') {
                        sb[i] = RPL_MINUS;
                    }
                    if (is_inside_brakes && c == ',')
                    {
                        sb[i] = RPL_ZPT;
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Override point for what counts as a missing operand in createMatrices. The base class
        /// treats only null as missing.
        /// </summary>
        protected virtual bool isObjOrMatrNull(object o)
        {
            return o == null;
        }
        /// <summary>
        /// Debug report. The first line is the condition outcome, then each recorded pair follows
        /// as the left side and right side text, with matrices printed through verbValues and null
        /// shown as "NULL".
        /// </summary>
        public virtual List<string> getOperands()
        {
            List<string> res = new List<string>();
            res.Add("\r\nусловие: " + condiProc.ToString());
            foreach (object[] arr in listOperands)
            {
                string s1 =getStrFromObj(arr[0]);
                string s2 = getStrFromObj(arr[1]);
                res.Add(s1 + "\r\n" + s2);
            }
            return res;
        }

        public string getOperandsAsString()
        {
            List<string> res = getOperands();
            string s = string.Join("\r\n", res.ToArray());
            return s;
        }

        private string getStrFromObj(object o)
        {
            if (o == null) return "NULL";
            else if (o is Matr)
            {
                string s = (o as Matr).verbValues();
                return s;
            }
            else return o.ToString();
        }
        /// <summary>
        /// true - проверка не требуется; null - продолждение, матрицы созданы; false - проверка не требуется, матрицы не созданы
        /// </summary>
        /// <param name="rule1"></param>
        /// <returns></returns>
        protected bool? createMatrices(string rule1, out Matr o1m, out Matr o2m, out List<string> signs)
        {
            // This has to run before splitting and before the arithmetic checks, or a range such
            // as 06-08 would be read as subtraction.
            rule1 = transformStars(rule1);
            List<string>[] ll = getRulesParts(rule1);
            List<string> lConcepts = ll[0];
            if (lConcepts.Count > 2)
                throw new NotImplementedException("не реализовано для количества операторов больше двух");
            bool b1 = isHasArythmetics(lConcepts[0]);
            bool b2 = isHasArythmetics(lConcepts[1]);
            Matr m1 = null;
            Matr m2 = null;
            // For an arithmetic side, only the text up to its first '}' is turned into a matrix.
            // That first coordinate block serves as the shape reference for the opposite side.
            if (lConcepts[0].Contains("["))
            {
                if (!b1)
                    m1 = createFromComplexString(lConcepts[0], listMatr, listMatrOld);
                else
                {
                    m1 = createFromComplexStringFirstAppear(lConcepts[0], listMatr, listMatrOld);
                }
            }
            if (lConcepts[1].Contains("["))
            {
                if (!b2)
                    m2 = createFromComplexString(lConcepts[1], listMatr, listMatrOld);
                else
                    m2 = createFromComplexStringFirstAppear(lConcepts[1], listMatr, listMatrOld);
            }
            string ob1 = lConcepts[0];
            string ob2 = lConcepts[1];
            // Each side is resolved against the other side's reference matrix, so a sum on one
            // side can aggregate along rows or columns that the other side also has.
            o1 = resolveOper( ob1,  m2);
            
            o2 = resolveOper(ob2, m1);
            listOperands.Add(new object[] { o1, o2 });//для отладки

            o1m = o2m = null;
            signs = null;
            // If both sides are missing, the check is not required and passes. If exactly one is
            // missing, it fails. Otherwise null tells parseOneRule to compare the matrices.
            if (isObjOrMatrNull(o1) && isObjOrMatrNull(o2))
                return true;
            else if ((isObjOrMatrNull(o1) && !isObjOrMatrNull(o2)) || (isObjOrMatrNull(o2) && !isObjOrMatrNull(o1)))
            {
                return false;
            }
            {
                signs = ll[1];
                // Scalar matrices become doubles first. getMatrFromObj then turns a double into a
                // matrix shaped like the other side, so both outputs are always Matr.
                o1 = getDoubleFromScalarMatrixIfNeeded(o1);
                o2 = getDoubleFromScalarMatrixIfNeeded(o2);
                o1m = getMatrFromObj(o1, o2);
                o2m = getMatrFromObj(o2, o1);
            }
            return null;
        }

        /// <summary>
        /// Compares the two sides of a single "|op|" pair. Each supported sign maps to one Matr
        /// comparison using precision and fault, and &lt;&gt; is the negation of Equals1. An
        /// unknown sign throws.
        /// </summary>
        public bool parseOneRule(string rule1)
        {
            Matr m1, m2; List<string> signs;
            bool? b = createMatrices(rule1, out m1, out m2, out signs);
            if (b!=null) return b.Value;
            // With two concepts there is exactly one operator, so signs[0] is the whole operator
            // list.
            string s = signs[0];
            if (s == "=")
            {
                bool b1 = m1.Equals1(m2, precision, fault);
                return b1;
            }
            else if (s == "<>")
            {
                bool b2 = m1.Equals1(m2, precision, fault);
                return !b2;
            }
            else if (s == ">")
            {
                bool b3 = m1.Greater(m2, precision, fault);
                return b3;
            }
            else if (s == "<")
            {
                bool b4 = m1.Lesser(m2, precision, fault);
                return b4;
            }
            else if (s == ">=")
            {
                bool b5 = m1.GraterOrEqual(m2, precision, fault);
                return b5;
            }
            else if (s == "<=")
            {
                bool b6 = m1.LesserOrEqual(m2, precision, fault);
                return b6;
            }
            else
            {
                throw new Exception("сравнение выражений не реализовано для " + s);
            }
        }
        /// <summary>
        /// A Matr is returned as it is, and any type other than Matr or double throws. A double
        /// paired with a matrix becomes a matrix built from that matrix's rows with the number as
        /// the value, so 5.0 against a 3-row matrix gives a 3-row matrix of 5. A double paired with
        /// a non-matrix becomes a scalar matrix.
        /// </summary>
        protected virtual Matr getMatrFromObj(object o1, object o2)
        {
            if (o1 is Matr) return o1 as Matr;
            else
            {
                if (!(o1 is double))
                {
                    throw new Exception(String.Format("Сравниваемые значения должны быть типа double или Matr, а не {0}. Значение: {1}", o1.GetType().Name, o1.ToString()));
                }
                Matr m1;
                if (o2 is Matr)
                {
                    Matr m = o2 as Matr;
                    List<List<string>> aa = m.getListRows();
                    m1 = getMatr();
                    m1.MatrInit(aa, ((double)o1).ToString());
                }
                else
                {
                    m1 = getMatr();
                    m1.MatrInit((double)o1);
                }
                return m1;
            }
        }
        /// <summary>
        /// Objects of the same type compare through Matr.Equals1 or object.Equals. Objects of
        /// different types need at least one Matr, and otherwise getEx's exception is thrown.
        /// </summary>
        bool getEqual(object o1, object o2)
        {
            if (o1.GetType() == o2.GetType())
            {
                if (o1 is Matr)
                {
                    return (o1 as Matr).Equals1(o2, precision, fault);
                }
                else
                {
                    return o1.Equals(o2);
                }
            }
            else
            {
                if (o1 is Matr)
                    return (o1 as Matr).Equals1(o2, precision, fault);
                else if (o2 is Matr)
                    return (o2 as Matr).Equals1(o1, precision, fault);
            }
            throw getEx(o1, o2);
        }
        private Exception getEx(object o1, object o2)
        {
            Exception ex = new Exception(String.Format("Объекты сопоставления разные ({0}, {1}), и ни один из них не является матрицей", o1.GetType().Name, o2.GetType().Name));
            return ex;
        }
        /// <summary>
        /// на входе строка операций над матрицами или числами
        /// </summary>
        /// <param name="funcs"></param>
        /// <param name="inners"></param>
        /// <param name="s"></param>
        private void cutOperands(List<string> funcs, List<object> inners, string s, out string sgns1)
        {
            FuncsInfo fi = new FuncsInfo(s);
            funcs = fi.getFuncs();
            inners = fi.getInners();
            sgns1 = fi.sgns1;
        }
        /// <summary>
        /// является ли строка комплексной; например {[1][2][01] + ([1][3][01] * coalesce({[3][1][3][01♥02]},round(sum(([4][1][6][♥])/sum(coalesce({[3][1][5][♥]},0)),2),0)))} => true
        /// </summary>
        /// <returns></returns>
        private bool isHasArythmetics(string s)
        {
            if (s.Contains("+") || s.Contains("-") || s.Contains("*") || s.Contains("/"))
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// КНД 1151021 15may2018, одна из частей: {[6][1][4][02-08♥10-21]}
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        private bool isInnerComplex(object o)
        {
            if (!(o is string)) return false;
            string s = o as string;
            if (Matr.IsSimplyNegativeDouble(s)) return false;
            bool b1 = isHasArythmetics(s);
            if (b1)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Turns one operand string into a double, a plain string, a Matr or null. Text without
        /// arithmetic, parentheses, braces or brackets is handled directly. Anything else goes
        /// through FuncsInfo into function names, their inner text and the signs between them. Each
        /// function is evaluated, and the results are joined by connect. fi is assigned only for
        /// strings, so a non-string input reaching the loop below throws.
        /// </summary>
        public object resolveOper(object objInner, Matr another)
        {
            if (objInner is string)
            {
                string s = objInner as string;
                bool b0 = isHasArythmetics(s);
                bool b1 = b0 || s.Contains("(") || s.Contains("{") || s.Contains("[");
                if (!b1)
                {
                    // Thousands and decimal separators are removed only for the digit test.
                    // "1,234.5" passes as "12345", while getDouble parses the original text.
                    string s1 = s.Replace(".", "").Replace(",", "");
                    bool bdig = TextUtils.IsDigitString(s1);
                    if (bdig)
                    {
                        double dbl = getDouble(s);
                        return dbl;
                    }
                    else
                        return s;
                }
            }
            FuncsInfo fi = null;
            if (objInner is string)
            {
                string s = objInner as string;
                fi = new FuncsInfo(s);
                // Inner text that is itself arithmetic is evaluated first through getArrOfObjects,
                // which calls back into resolveOper. This recursion is how nested expressions are
                // handled.
                for (int k = 0; k < fi.Inners.Count; k++)//обходим внутренности функций[sum({[1][i][18][01-05▪30▪31▪32]}-{[1][i][18][06-08]})]
                {
                    bool bIn = isInnerComplex(fi.Inners[k]);
                    if (bIn)
                    {
                        string sInn = fi.Inners[k] as string;
                        object oInn = getArrOfObjects(sInn, another);
                        // A single argument is unwrapped from its array, so later code sees the
                        // Matr or double directly.
                        if (oInn is object[] && (oInn as object[]).Length == 1) oInn = (oInn as object[])[0];
                        fi.Inners[k] = oInn;
                    }
                }
            }
            List<object> lRes = new List<object>();
            for (int i = 0; i < fi.Funcs.Count; i++)
            {
                string fn = fi.Funcs[i].Trim().ToLower();
                object oInner = fi.Inners[i];
                Matr anotherr = another;
                // Without a reference matrix from the other side of the comparison, the first
                // matrix that can be built from a sibling inner is borrowed, as coalesce needs.
                if (anotherr == null)
                {
                    anotherr = getMatrFromSomeInner(fi.Inners, i);
                }
                if (!String.IsNullOrWhiteSpace(fn) && oInner is string)
                {//{[1][1][11][♥]}/nullif({[1][1][7][♥]},0)
                    oInner = getArrOfObjects(oInner as string, anotherr);
                }
                // lvl is raised only around the log calls, so nested resolveOper calls are logged
                // with deeper indentation.
                lvl++;
                log("функция " + fn, lvl);
                log("на входе: " + strOrNull(oInner), lvl);
                
                object ob = getFuncResult(fn, oInner, anotherr);
                log(string.Format("результат ({0}): {1}", fn, strOrNull(ob)), lvl);
                lvl--;
                lRes.Add(ob);
            }
            // A null result from any function makes the whole operand null. When there is more
            // than one result, an all-empty matrix does the same, so createMatrices treats that
            // side as missing.
            foreach(object o in lRes)
            {
                object oo3 = o;
                if (oo3 == null) return null;
                if ((lRes.Count()>1)&& (oo3 is Matr))
                {
                    Matr m1 = oo3 as Matr;
                    bool bAllNull = m1.isAllNull();
                    if (bAllNull)
                        return null;
                }
            }
            object res = connect(lRes.ToArray(), fi.sgns1);
            return res;
        }

        private string strOrNull(object o)
        {
            if (o is null) return "NULL";
            else
                return o.ToString();
        }

        /// <summary>
        /// в функцию подтягиваются данные одной из внутренней функции, это используется для coalesce
        /// </summary>
        /// <param name="inners"></param>
        /// <param name="excludeIndex"></param>
        /// <returns></returns>
        Matr getMatrFromSomeInner(List<object> inners, int excludeIndex)
        {
            Matr res = null;
            for (int i = 0; i < inners.Count; i++)
            {
                if (i == excludeIndex) continue;
                if (inners[i] is string)
                {
                    string s = inners[i] as string;
                    res = createFromComplexString(s, listMatr, listMatrOld);
                    if (res != null)
                    {
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// получение одной матрицы из объекта (массива из одного жлемента) содержащего матрицу но может и для double сделать- да оно и так работает
        /// </summary>
        /// <param name="inner"></param>
        Matr getMatrFromMatrOrDouble(object inner)
        {
            object o = (inner as object[])[0];
            Matr m = null;
            if (o is Matr)
                m = o as Matr;
            else if (o is double)
            {
                m = getMatr();
                m.MatrInit((double)o);
            }
            return m;
        }
        /// <summary>
        /// A bare double is its own sum and a Matr goes straight to sum1. For an argument array, a
        /// first argument that is exactly 0.0 returns null rather than a sum.
        /// </summary>
        private object sum(object inner, Matr another)
        {
            /*  {[1][1][5][♣]}
             sum ({[1][1][5][♣]})
             {[1][1][5][02♥06-08]} and {[1][1][11][♥]}
             sum (isnull({[1][1][5][02♥06-08]},0)-{[1][1][11][♥]})
             */
            Type t = inner.GetType();
            if (inner is double) return (double)inner;
            Matr m1;
            if (inner is Matr) m1 = inner as Matr;
            else
            {
                object oo = (inner as object[])[0];
                if (oo is double && (double)oo == 0)
                    return null;
                m1 = getMatrFromMatrOrDouble(inner);
            }
            return sum1(m1, another);
        }
        /// <summary>
        /// The result depends on the matrix shape and on the other side's reference. A null matrix
        /// gives 0.0, an all-empty matrix gives null, a scalar is returned as it is, and a
        /// one-dimensional matrix gives a plain double total of its parsed values.
        /// </summary>
        public object sum1(Matr m, Matr another)
        {
            if (m == null)
                return        0.0;
            
            if (m.isAllNull())
            {//КНД 1151044 2пр.5 стб ч2 [1][100♣130♣140♣170]
                return null;
            }

            Dimensions d = m.getDimension();
            if (d == Dimensions.Dim2 || m.LineDimWithSpec)
            {
                // With no reference, every row is summed and the row sums are then summed into one
                // scalar matrix. Rows [1, 2] and [3, ""] give "3" and "3", and then "6".
                if (another == null && !m.LineDimWithSpec)
                {
                    List<string> lConnect = new List<string>();
                    for (int i = 0; i < m.CountRows; i++)//сначала по строкам
                    {
                        List<string> horv = m.getHorValues(i);
                        calcList(lConnect, horv);
                    }
                    Matr m1 = getMatrWithSummedLine(lConnect);
                    return m1;
                }
                if (another == null && m.LineDimWithSpec)
                {//КНД 1151021 cel 5 8.  15may2018
                    Matr m1x = getLinearSummed(m);
                    return m1x;                    
                }                
                // Both sides share the same row chain, so each row is summed separately and the
                // result is a matrix with one value per row.
                if (m.ChainRowsWithSpecs == another.ChainRowsWithSpecs)
                {//f2.1.3.21-f2.1.3.22=f2.6.3.2-f2.6.3.3, [2][6][2][01] = {[2][1][3][01]}
                    List<string> lConnect = new List<string>();
                    for (int i = 0; i < m.CountRows; i++)//сначала по строкам
                    {
                        List<string> horv = m.getHorValues(i);
                        calcList(lConnect, horv);
                    }
                    Matr m11 = getMatr();
                    m11.MatrInit(lConnect, false);
                    return m11;
                }
                else if (m.ChainCols == another.ChainCols)
                {
                    List<string> lConnect = new List<string>();
                    for (int i = 0; i < m.CountCols; i++)//по столбцам
                    {
                        List<string> horv = m.getVerticalValues(i);
                        calcList(lConnect, horv);
                    }
                    Matr m11 = getMatr();
                    m11.MatrInit(lConnect, true);
                    return m11;
                }
                else if(m.IsLinear)
                {
                    Matr m2 = getLinearSummed(m);
                    return m2;
                }
                else 
                    throw new Exception("У матриц разных операндов нет общих строк или столбцов ");
            }
            else if (d == Dimensions.Scalar)
            {
                return m;
            }
            else//Dim1Hor
            {
                List<string> lConnect;
                if (m.Dimension == Dimensions.Dim1Hor)
                    lConnect = m.getHorValues(0);
                else lConnect = m.getVerticalValues(0);
                double dsum = 0.0;
                foreach (string s in lConnect)
                {
                    double? dd = Matr.getDoubleWithPrecision(s, 2);
                    if (dd != null)
                        dsum += dd.Value;
                }
                return dsum;
            }
        }

        /// <summary>
        /// Sums the list returned by getFirstLinear into a scalar matrix.
        /// </summary>
        private Matr getLinearSummed(Matr m)
        {
            List<string> lonl = m.getFirstLinear();
            Matr m1 = getMatrWithSummedLine(lonl);
            return m1;
        }

        /// <summary>
        /// calcList adds exactly one entry, the total or "" when every value is blank, so
        /// lConnect[0] always exists. ["2", "", "3.5"] gives the scalar "5.5".
        /// </summary>
        private Matr getMatrWithSummedLine(List<string> a)
        {
            List<string> lConnect = new List<string>();
            calcList(lConnect, a);
            Matr resm = getMatr();
            resm.MatrInit(lConnect[0]);
            return resm;
        }

        /// <summary>
        /// lvl sets the indentation of log lines and listLog collects them. Nothing in this class
        /// clears either, so getListLog returns the whole history of the instance.
        /// </summary>
        int lvl = 0;
        List<string> listLog = new List<string>();
        public string getListLog()
        {
            string s = string.Join("\r\n", listLog.ToArray());
            s = "=======\r\n" + s;
            return s;
        }
        void log(string s, int level=0)
        {
            // Each level adds three spaces, and a negative level is treated as 0.
            if (level < 0) level = 0;
            string p = new string(' ', level * 3);
            listLog.Add(p + s);
        }
        /// <summary>
        /// An empty function name means a bare operand. A value that is not a string is returned as
        /// it is, bracket text becomes a Matr, and any other text must parse as a number. A named
        /// function gets its argument text split into an array first. A null argument array gives
        /// null, and unknown names throw.
        /// </summary>
        private object getFuncResult(string fn, object inner1, Matr another)
        {
            if (fn.Length == 0)
            {
                if(!(inner1 is string))
                {
                    return inner1;
                }
                else if (inner1 is string && (inner1 as string).Contains("["))
                {
                    Matr m3 = null;
                    try
                    {
                        m3 = getMatr();
                        m3.MatrInit(listMatr, listMatrOld, inner1 as string);
                        // A coordinate string that produces no rows still yields a matrix, set up
                        // through MatrInitWithEmpty, instead of an empty one.
                        if (m3.CountRows == 0)
                        {
                            m3.MatrInitWithEmpty();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ошибка создания объекта матрицы из строки "+(inner1 as string),ex);
                    }
                    return m3;
                }
                else
                {
                    double d1;
                    try
                    {
                        d1 = getDouble(inner1 as string);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("ошибка преобразования значения в число: "+(inner1 as string));
                    }
                    return d1;
                }
            }   
            object inner;
            
            if (inner1 is string)
            {
                inner = getArrOfObjects(inner1 as string, another);
            }
            else inner = inner1;
            if (inner == null)
                return null;
            if (fn == "sum")
            {
                object o = this.sum(inner, another);
                return o;
            }
            else if (fn == "abs")
            {//январь 2018, 8 пр. РСБУ
                object o = abs(inner, another);
                return o;
            }
            else if (fn == "flr")
            {//январь 2018, 8 пр. РСБУ
                object o = floor(inner, another);
                return o;
            }
            else if (fn == "isnull")
            {
                object o = isnull(inner, another);
                return o;
            }
            else if (fn == "nullif")
            {
                object o = nullif(inner);
                return o;
            }
            else if (fn == "round")
            {
                object o = round(inner, another);
                return o;
            }
            else if (fn == "coalesce")
            {
                object o = coalesce(inner, another);
                return o;
            }
            throw new Exception("не реализована функция " + fn);
        }

        /// <summary>
        /// Returns the first usable value or the fallback in arr[1]. A scalar gives its value
        /// unless it is empty. For a one-row or one-column matrix the first value that is not blank
        /// and not the exact text "0" wins, so coalesce(m, 7) on ["", "0", "4"] gives 4.0. A
        /// two-dimensional matrix throws.
        /// </summary>
        private object coalesce(object inner, Matr another)
        {
            object[] arr = inner as object[];
            Matr m = getMatrFromMatrOrDouble(inner);
            if (m == null) return 0.0;
            else if (m.Dimension == Dimensions.Scalar)
            {
                double? dd = Matr.getDoubleWithPrecision(m.ScalarValue, 2);
                if (dd == null)
                {
                    return arr[1];
                }
                else return dd;
            }
            else
            {
                List<string> anull = new List<string>();
                if (m.Dimension == Dimensions.Dim1Hor)
                {
                    anull = m.getHorValues(0);
                }
                else if (m.Dimension == Dimensions.Dim1Vert)
                {
                    anull = m.getVerticalValues(0);
                }
                else throw new Exception("Функция coalesce может работать только с одномерным массивом!");
                object o1 = null;
                anull.ForEach(s => {
                    if (!string.IsNullOrWhiteSpace(s) && s != "0")
                    {
                        if (o1 is null)
                        {
                            double? dd = Matr.getDoubleWithPrecision(s, 2);
                            if (dd != null)
                                o1 = dd;
                        }
                    }
                });
                if (o1 is null) o1 = arr[1];
                return o1;
            }
        }

        /// <summary>
        /// Rounds every numeric cell in place to the number of digits given by arr[1], which must
        /// be a double and is truncated to int. Math.Round defaults to rounding halves to even, so
        /// 2.5 with 0 digits gives 2. A null or all-empty matrix gives 0.0.
        /// </summary>
        private object round(object inner, Matr another)
        {
            object[] arr = inner as object[];
            Matr m = getMatrFromMatrOrDouble(inner);
            if (m == null) return 0.0;
            double d = (double)arr[1];
            int xx = (int)d;
            if (m.isAllNull())
                return 0.0;
            m.processEveryElemWithDoublePrecision((s, r, c, dd) => {
                if (dd != null)
                {
                    double d1 = (double)dd.Value;
                    double d2 = Math.Round(d1, xx);
                    m.setValue(r, c, d2.ToString());
                }
            });
            return m;
        }
        /// <summary>
        /// Replaces every numeric cell in place with its absolute value. A null matrix gives 0.0.
        /// </summary>
        private object abs(object inner, Matr another)
        {
            Matr m;
            if (inner is Matr)
            {
                m = inner as Matr;
            }
            else
            {
                m = getMatrFromMatrOrDouble(inner);
            }
            if (m == null)
            {
                return 0.0;
            }
            string s0 = null;
            try
            {
                m.processEveryElemWithDoublePrecision((s, r, c, dd) => {
                    if (dd != null)
                    {
                        double d1 = Math.Abs((double)dd.Value);
                        m.setValue(r, c, d1.ToString());
                    }
                });
            }
            catch (Exception ex)
            {
                s0 = m.verbValues();
                // throw without an operand rethrows the original exception with its stack trace.
                throw;
            }
            return m;
        }
        /// <summary>
        /// Applies Math.Floor in place to every cell that parses with precision 2, so -1.5 becomes
        /// -2. An array argument supplies its first element, and other input types throw.
        /// </summary>
        private object floor(object inner, Matr another)
        {
            if (inner == null) return null;
            Matr m = null;
            if (inner is object[])
            {
                object[] arr = inner as object[];
                m = arr[0] as Matr;
            }
            else if (inner is Matr)
            {
                m = inner as Matr;
            }
            else throw new Exception("Неизвестный тип на входе в функцию FLOOR: " + inner.GetType().Name);
            m.processEveryElem((s, r, c) => {
                double? d = Matr.getDoubleWithPrecision(s, 2);
                if (d != null)
                {
                    double d1 = Math.Floor((double)d);
                    m.setValue(r, c, d1.ToString());
                }
            });
            return m;
        }
        /// <summary>
        /// на входе строка между sum/flr/abs (  ) или любые другие функции
        /// s = "sum(isnull([1][2][3][1-9];[103,1,212,1,01,1,0]*[105,1,220,1,01,03,(5923/5800)],0)+isnull(abs(6572/5800),1))"
        /// </summary>
        /// <param name="s"></param>
        private string[] cutStringToParameters(string s)
        {
            Stack<char> stackBrks = new Stack<char>();
            StringBuilder sb = new StringBuilder();
            List<string> list = new List<string>();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '(') stackBrks.Push(')');
                if (c == '{') stackBrks.Push('}');
                // The expected closing char is pushed when a bracket opens, so a matching closer
                // pops it. A closer that does not match the top is kept as text.
                if (stackBrks.Count > 0 && c == stackBrks.Peek()) stackBrks.Pop();
                if (c == ',' && stackBrks.Count == 0)
                {
                    list.Add(sb.ToString());
                    sb.Clear();
                }
                else sb.Append(c);
            }
            if (sb.Length > 0)
                list.Add(sb.ToString());
            return list.ToArray();
        }
        /// <summary>
        /// обходит внутренности функций, во внутренностях может быть число(строкой), матрица, выражение(арифмет),
        /// функция или что-то в {}
        /// </summary>
        /// <param name="p"></param>
        /// <param name="another"></param>
        /// <returns></returns>
        private object[] getArrOfObjects(string p, Matr another)
        {
            string[] arr = cutStringToParameters(p);
            List<object> lOb = new List<object>();
            foreach (string p1 in arr)
            {
                object o = resolveOper(p1, another);
                lOb.Add(o);
            }
            object[] res = lOb.ToArray();
            return res;
        }

        /// <summary>
        /// Appends one entry to resDbl: the sum of the non-blank values, or "" when every value is
        /// blank. An all-empty row therefore stays empty instead of becoming 0. getDouble throws on
        /// text that is not blank and not numeric.
        /// </summary>
        private void calcList(List<string> resDbl, List<string> list)
        {
            double d0 = 0;
            bool wasZero = false;
            list.ForEach(s =>
            {
                if (String.IsNullOrWhiteSpace(s)) return;
                double d1 = getDouble(s);
                wasZero = true;
                d0 += d1;
            }
            );
            if (wasZero)
                resDbl.Add(d0.ToString());
            else resDbl.Add("");
        }

        /// <summary>
        /// Writes the text of arr[1] into every blank cell, in place. isnull(m, 0) turns empty
        /// cells into "0". A null matrix gives 0.0.
        /// </summary>
        private object isnull(object inner, Matr another)
        {
            Matr m = getMatrFromMatrOrDouble(inner);
            if (m == null) return 0.0;
            object[] arr = inner as object[];
            string s1 = arr[1].ToString();
            m.processEveryElem((s, r, c) => {
                string s2 = s as string;
                if (string.IsNullOrWhiteSpace(s2))
                    m.setValue(r, c, s1);
            });
            return m;
        }

        /// <summary>
        /// Needs exactly two arguments. A number followed by a scalar matrix gives an empty scalar
        /// when the two are equal and 0.0 otherwise. A matrix followed by a number blanks every
        /// cell equal to that number, so nullif(m, 0) empties zero cells ahead of a division.
        /// </summary>
        private object nullif(object inner)
        {
            object[] arr = inner as object[];
            if (arr.Length != 2) throw new Exception("В функцию nullif должны приходить два параметра, а не " + arr.Length.ToString());
            object o1 = arr[0];
            object o2 = arr[1];
            if (o1 is double)
            {
                if (!(o2 is Matr)) throw new Exception("если первый параметр nullif число, то второй должен быть матрицей а не " + o2.GetType().Name);
                Matr m = o2 as Matr;
                if (!(m.Dimension == Dimensions.Scalar)) throw new Exception("если первый параметр nullif число, то второй должен быть матрицей скалярной а не " + m.Dimension.ToString());
                bool b = getEqual(o1, o2);
                Matr m1 = new Matr();
                if (b)
                    m1.MatrInit("");//пустой возврат
                else m1.MatrInit(0.0); //в противном случае число
                return m1;
            }
            else
            {
                Matr m = o1 as Matr;
                m.processEveryElem((s, r, c) => {
                    double? d = Matr.getDoubleOrNull(s);
                    // This cast throws if the second argument is not a double.
                    double d22 = (double)o2;
                    if (d == d22 && d != null)
                    {
                        m.setValue(r, c, "");
                    }
                });
                return m;
            }
        }

        private bool isHasInnerFuncs(string s)
        {
            s = s.ToLower();
            if (s.Contains("sum") || s.Contains("(")) return true;
            else return false;
        }
        /// <summary>
        /// All number parsing in this class goes through Matr.getDouble. zeroInsteadException is
        /// passed through to it unchanged.
        /// </summary>
        private double getDouble(string s, bool zeroInsteadException = false)
        {
            double d;
            d = Matr.getDouble(s, zeroInsteadException);
            return d;
        }
        private object getObjectFromStringOperand(string s)
        {
            if (s.Contains("["))
            {
                Matr m = getMatr();
                m.MatrInit(listMatr, listMatrOld, s);
                return m;
            }
            double d;
            if (Double.TryParse(s, out d))
                return d;
            else throw new Exception("Не удается привести строку ни к матрице, ни к числу: "+s);
        }

        /// <summary>
        /// Evaluates each comparison from getBrakedByComparators and joins the results with the
        /// predicates that method returns. A chained comparison a&lt;=b&lt;=c is joined with AND.
        /// </summary>
        bool parseOneRuleComplex(string ruleComplex)
        {
            string preds;
            List<string> lBrak = getBrakedByComparators(ruleComplex, out preds);
            List<bool> lResBool = new List<bool>();
            foreach (string s in lBrak)
            {
                bool brul = parseOneRule(s);
                lResBool.Add(brul);
            }
            bool b = getBoolChain(lResBool, preds, ruleComplex);
            return b;
        }

        /// <summary>
        /// Top level of the rule. It splits on and/or, evaluates each piece as a possibly chained
        /// comparison and combines the booleans in getBoolChain.
        /// </summary>
        bool parseRule1(string ruleBigComplex)
        {
            string preds;
            List<string> lBrak = breakByPredicates(ruleBigComplex, out preds);
            List<bool> lResBool = new List<bool>();
            foreach (string s in lBrak)
            {
                bool brul = parseOneRuleComplex(s);
                lResBool.Add(brul);
            }
            bool b = getBoolChain(lResBool, preds, ruleBigComplex);
            return b;
        }

        /// <summary>
        /// Turns the booleans and the predicate chars into one expression for JEval. [true, false,
        /// true] with AND then OR becomes "True-False-True", then "True AND False OR True", and is
        /// evaluated as "true &amp;&amp; false || true". Precedence is left to JEval. The counts
        /// must match: n results need n-1 predicates.
        /// </summary>
        public static bool getBoolChain(List<bool> resBool, string pred, string origRule)
        {
            if (resBool.Count == 1) return resBool[0];
            if (pred.Length != resBool.Count - 1) throw new Exception(string.Format("Количество логических операндов не соответствует количеству операторов ({0} и {1}) в выражении [{2}]", resBool.Count, pred.Length, origRule));
            string s = string.Join<bool>("-", resBool.ToArray());//ASCII 45
            int ind0 = s.IndexOf("-");
            int ind = 0;
            while (ind0 != -1)
            {
                s = s.Remove(ind0, 1).Insert(ind0, " " + pred[ind].ToString() + " ");
                ind++;
                ind0 = s.IndexOf("-");
            }
            s = s.Replace(FACE_AND.ToString(), "&&");
            s = s.Replace(FACE_OR.ToString(), "||");
            s = s.ToLower();
            object o = JEval.Eval(s);
            bool b1 = (bool)o;
            return b1;
        }

        public List<string> breakByPredicates(string ruleFull, out string predicats)
        {
            predicats = "";
            List<string> lList;
            // The test is a substring match. Any "and" or "or" inside an operand is also taken as
            // a predicate, which is why fix renames floor.
            bool have = ruleFull.Contains("and") || ruleFull.Contains("or");
            if (have)
            {
                string sNew = ruleFull.Replace("and", FACE_AND.ToString()).Replace("or", FACE_OR.ToString());
                // "a|=|1orb|>|2" becomes "a|=|1" and "b|>|2", and predicats collects the matching
                // FACE_OR, in the same order as the splits.
                string[] arr = sNew.Split(new char[] { FACE_AND, FACE_OR });
                lList = new List<string>(arr);
                for (int i = 0; i < sNew.Length; i++)
                {
                    if (sNew[i] == FACE_AND) predicats += FACE_AND.ToString();
                    if (sNew[i] == FACE_OR) predicats += FACE_OR.ToString();
                }
            }
            else
            {
                lList = new List<string>();
                lList.Add(ruleFull);
            }
            return lList;
        }

        protected List<string> getBrakedByComparators(string ruleFull, out string predicats)
        {
            List<string> aOneBrak = new List<string>();
            List<string>[] ll = getRulesParts(ruleFull);
            // Only two or three operands are accepted. Three become two comparisons, so
            // "a|<=|b|<=|c" becomes "a|<=|b" AND "b|<=|c".
            if (ll[0].Count < 2 || ll[0].Count > 3)
                throw new Exception(String.Format("Неестественный формат правила (должны быть два или три выражения, соединенных логическим оператором): {0}", ruleFull));
            if (ll[0].Count > 2)
            {//{[1][1][1-12|+]} = ([2][1][1-12|♥] {|<=|} 1)
                List<string> lConc = ll[0];
                List<string> lOper = ll[1];
                string p = "|{0}|";
                aOneBrak.Add(lConc[0] + string.Format(p, lOper[0]) + lConc[1]);
                aOneBrak.Add(lConc[1] + string.Format(p, lOper[1]) + lConc[2]);
                predicats = FACE_AND.ToString();
            }
            else
            {
                predicats = "";
                aOneBrak.Add(ruleFull);
            }
            return aOneBrak;
        }
        public override string ToString()
        {
            return string.Format("f1: {0}, f2: {1}", f1, f2);
        }
        /// <summary>
        /// Every matrix built in this class, except those in nullif, comes from here, so a subclass
        /// can supply its own Matr type.
        /// </summary>
        protected virtual Matr getMatr()
        {
            return new Matr();
        }
        /// <summary>
        /// o1 and o2 hold the sides most recently resolved by createMatrices, which assigns them
        /// before reading them.
        /// </summary>
        object o1;
        object o2;
        string f1;
        string f2;
        protected virtual object getDoubleFromScalarMatrixIfNeeded(object o)
        {
           return getDoubleFromScalarMatrixIfNeeded1(o);
        }
        /// <summary>
        /// Reduces a scalar matrix to a double and treats a blank cell as 0. Other objects are
        /// returned unchanged.
        /// </summary>
        private object getDoubleFromScalarMatrixIfNeeded1(object o)
        {
            if (o is Matr && (o as Matr).Dimension == Dimensions.Scalar)
            {
                string s = (o as Matr).getOneValue(0, 0);
                if (string.IsNullOrWhiteSpace(s)) s = "0";
                double? dd = Matr.getDoubleOrNull(s);
                double d1 = ((double)dd);
                return d1;
            }
            else
                return o;
        }
        /// <summary>
        /// Two matrices use Matr.mulWith and two doubles multiply directly. A mixed pair multiplies
        /// by the matrix's cell (0,0), and an empty cell gives null. Incompatible types throw.
        /// </summary>
        private object mul(object o1, object o2)
        {
            if (o1 is Matr && o2 is Matr)
                return (o1 as Matr).mulWith(o2 as Matr);
            else if (o1 is double && o2 is double)
            {
                return (double)o1 * (double)o2;
            }
            if (o1 is Matr && o2 is double)
            {
                double? dd1 = (o1 as Matr).getDoubleWithPrecision(0, 0);
                double d = (double)o2;
                double? d2 = dd1 == null ? null : (double?)(dd1.Value * d);
                return d2;
            }
            else if (o2 is Matr && o1 is double)
            {
                double? dd2 = (o2 as Matr).getDoubleWithPrecision(0, 0);
                double d = (double)o1;
                double? d1 = dd2 == null ? null : (double?)(dd2.Value * d);
                return d1;
            }
            else throw new Exception("Несовместимые типы операндов: " + o1.GetType().Name + ", " + o2.GetType().Name);
        }
        /// <summary>
        /// Addition with the same rules as mul. An empty cell in a mixed pair gives null rather
        /// than throwing.
        /// </summary>
        private object sum(object o1, object o2)
        {
            if (o1 is Matr && o2 is Matr)
            {
                return (o1 as Matr).sumWith(o2 as Matr);
            }
            if (o1 is double && o2 is double)
            {
                return (double)o1 + (double)o2;
            }
            if (o1 is Matr && o2 is double)
            {
                double? d1 = (o1 as Matr).getDoubleWithPrecision(0, 0);
                double d = (double)o2;
                double? d2 = d1 == null ? null : (double?)(d1.Value + d);
                return d2;
            }
            else if (o2 is Matr && o1 is double)
            {
                double? dd = (o2 as Matr).getDoubleWithPrecision(0, 0);
                double d = (double)o1;
                double? d1 = dd == null ? null : (double?)(dd.Value + d);
                return d1;
            }
            else throw new Exception("Несовместимые типы операндов: " + o1.GetType().Name + ", " + o2.GetType().Name);
        }
        /// <summary>
        /// Division with the same type handling as mul. An empty cell in a mixed pair throws
        /// instead of giving null.
        /// </summary>
        private object div(object o1, object o2)
        {
            if (o1 is Matr && o2 is Matr)
                return (o1 as Matr).divOn(o2 as Matr);
            else if (o1 is double && o2 is double)
            {
                return (double)o1 / (double)o2;
            }
            if (o1 is Matr && o2 is double)
            {
                double? d = (o1 as Matr).getDoubleWithPrecision(0,0);
                if (d == null)
                    throw new Exception("пустое значение вместо числа");
                return (double)d.Value / (double)o2;
            }
            else if (o2 is Matr && o1 is double)
            {
                double? d = (o2 as Matr).getDoubleWithPrecision(0, 0);
                if (d == null)
                    throw new Exception("пустое значение вместо числа");
                return (double)o1 / (double)d.Value;
            }
            else throw new Exception("Несовместимые типы операндов: " + o1.GetType().Name + ", " + o2.GetType().Name);
        }
        /// <summary>
        /// Subtraction. Like div, an empty cell in a mixed pair throws.
        /// </summary>
        private object minus(object o1, object o2)
        {
            if (o1 is Matr && o2 is Matr)
                return (o1 as Matr).minusWith(o2 as Matr);
            else if (o1 is double && o2 is double)
            {
                return (double)o1 - (double)o2;
            }
            if (o1 is Matr && o2 is double)
            {
                double? d = (o1 as Matr).getDoubleWithPrecision(0, 0);
                if(d==null)
                    throw new Exception("пустое значение вместо числа");
                return (double)d.Value - (double)o2;
            }
            else if (o2 is Matr && o1 is double)
            {
                double? d = (o2 as Matr).getDoubleWithPrecision(0, 0);
                if (d == null)
                    throw new Exception("пустое значение вместо числа");
                return (double)o1 - (double)d.Value;
            }
            else throw new Exception("Несовместимые типы операндов: " + o1.GetType().Name + ", " + o2.GetType().Name);
        }
        /// <summary>
        /// Throws when a non-scalar matrix meets a non-matrix, or when two matrices differ in
        /// Dimension. Otherwise it returns without changing anything.
        /// </summary>
        private void compareObjects(object o1, object o2)
        {
            if (o1 is double && o1 is double)
                return;
            if (o1 is Matr && !(o2 is Matr))
            {
                Matr m1 = o1 as Matr;
                if (m1.Dimension != Dimensions.Scalar)
                    throw new Exception(NON_SOVP + m1.verboseDimension + ", " + o2.GetType().Name);
            }
            if (o2 is Matr && !(o1 is Matr))
            {
                Matr m1 = o2 as Matr;
                if (m1.Dimension != Dimensions.Scalar)
                    throw new Exception(NON_SOVP + m1.verboseDimension + ", " + o1.GetType().Name);
            }
            if (o1 is Matr && o2 is Matr)
            {
                Matr m1 = o1 as Matr;
                Matr m2 = o2 as Matr;
                if (m1.Dimension != m2.Dimension)
                    throw new Exception(String.Format("не совпадают размерности матриц: {0}, {1}", m1.Dimension, m2.Dimension));
            }
        }

        public object connect1(object[] opers, string signs)
        {
            return connect(opers, signs);
        }
        /// <summary>
        /// When one matrix is two-dimensional and the other is not, the two-dimensional one is
        /// summed through RsControlHelper1.sum1 with the other as reference, so both have
        /// comparable shapes before connect combines them. Pairs where either side is not a Matr
        /// pass through unchanged.
        /// </summary>
        MatrCouple normalize2DimMatrixIfNeeded(object o, object o1)
        {
            Matr m = o as Matr; Matr m1 = o1 as Matr;
            if (m == null || m1 == null)
                return new MatrCouple(o, o1);
            if (!Matr.IsOneOfTwoMatrix2Dim(m,m1))
                return new MatrCouple(o, o1);
            MatrCouple mc = new MatrCouple();
            if (m.Dimension == Dimensions.Dim2)
            {//приводим к 1-мерной матрице двухмерную путем суммирования
                RsControlHelper1 helper = new RsControlHelper1();
                Matr1 m3 = helper.sum1(m, m1) as Matr1;
                mc = new MatrCouple(m3, m1);
            }
            else
            {
                RsControlHelper1 helper = new RsControlHelper1();
                Matr1 m3 = helper.sum1(m1, m) as Matr1;
                mc = new MatrCouple(m, m3);
            }
            return mc;
        }
        /// <summary>
        /// Reduces the operands pairwise until one is left. Operands [2, 3, 4] with signs "+*"
        /// first take '*' at index 1 and give [2, 12] with "+", then 14. The sign at index k always
        /// joins operands k and k+1, so both lists shrink together.
        /// </summary>
        private object connect(object[] opers, string signs)
        {
            List<object> lOpers = new List<object>(opers);
            while (lOpers.Count > 1)
            {
                int k = getInd(signs);
                object o1 = lOpers[k];
                object o2 = lOpers[k + 1];
                object res = 0;
                char s2 = signs[k];
                o1 = getDoubleFromScalarMatrixIfNeeded1(o1);
                o2 = getDoubleFromScalarMatrixIfNeeded1(o2);
                object o3 = getMatrFromObj(o1, o2);
                object o4 = getMatrFromObj(o2, o1);
                
                MatrCouple mc = normalize2DimMatrixIfNeeded(o3,o4);
                o3 = mc.m1;o4 = mc.m2;

                compareObjects(o3, o4);
                if (s2 == '+')
                {
                    res = this.sum(o3, o4);
                }
                else if (s2 == '/')
                {//КНД 1151101 COALESCE({[4][1][4][119]}/{[4][1][7][♥]};0) где [4][1][7][119]=0 ответ null
                    Matr mq = o4 as Matr;
                    // A divisor that is the scalar text "0" makes the whole expression null, so an
                    // enclosing coalesce can fall back to its default.
                    if (mq.Dimension == Dimensions.Scalar && mq.ScalarValue == "0")
                    {
                        return null;
                    }
                    res = div(o3, o4);
                }
                else if (s2 == '*')
                {
                    res = mul(o3, o4);
                }
                else if (s2 == '-')
                {
                    res = minus(o3, o4);
                }
                else throw new Exception("неизвестный арифметический знак: " + s2);
                // The first RemoveAt shifts the second operand into index k, so removing k twice
                // drops both. The result is then inserted in their place, beside the matching sign
                // removal.
                lOpers.RemoveAt(k);
                lOpers.RemoveAt(k);
                signs = killSign(signs, k);
                lOpers.Insert(k, res);
            }
            return lOpers[0];
        }

        
        /// <summary>
        /// Removes the sign at index i, keeping the signs aligned with the operand list after a
        /// pair has been merged.
        /// </summary>
        private string killSign(string s, int i)
        {
            List<char> l = new List<char>(s.ToCharArray());
            l.RemoveAt(i);
            s = new string(l.ToArray());
            return s;
        }

        /// <summary>
        /// Returns the first '*' or '/', whichever comes first, so multiplication and division
        /// take precedence and go from the left: a/b*c is (a/b)*c. With no such sign it falls
        /// back to 0, so '+' and '-' are applied strictly from the left.
        /// </summary>
        private int getInd(string s)
        {
            int i = s.IndexOfAny("*/".ToCharArray());
            if (i != -1) return i;
            return 0;
        }
        //"[1][1][3-4];[1][1][6-8]"

        private Matr createFromComplexString(string s, List<XmlDocument> list1, List<XmlDocument> listOld)
        {
            int ind1 = s.IndexOf("{");
            int ind2 = s.LastIndexOf("}");
            if (ind1 == -1 || ind2 == -1)
            {
                ind1 = s.IndexOf("[");
                ind2 = s.LastIndexOf("]");
                if (ind1 == -1 || ind2 == -1) return null;
            }
            string s1 = s.Substring(ind1, ind2 - ind1 + 1);
            if (s1.StartsWith("[") && s1.EndsWith("]"))
                s1 = "{" + s1 + "}";

            Matr m = getMatr();
            m.MatrInit(list1, listOld, s1);
            return m;
        }
        /// <summary>
        /// Cuts at the first '}' so that only the leading coordinate block is built.
        /// "{[1][2][3]}-{[1][4][3]}" gives the matrix for "{[1][2][3]}". Text without '}' throws.
        /// </summary>
        private Matr createFromComplexStringFirstAppear(string p, List<XmlDocument> listMatr, List<XmlDocument> listMatr2)
        {
            int ind1 = p.IndexOf("}");
            if (ind1 == -1) throw new Exception("Не найден признак периода (}) в описании координат: " + p);
            p = p.Substring(0, ind1 + 1);
            Matr m = createFromComplexString(p, listMatr, listMatr2);
            return m;
        }
        /// <summary>
        /// Pairs the two operands returned by normalize2DimMatrixIfNeeded. m1 is the left operand
        /// and m2 is the right one.
        /// </summary>
        class MatrCouple
        {
            public MatrCouple()
            {
            }
            public MatrCouple(object o1, object o2)
            {
                m1 = o1;m2 = o2;
            }
            public object m1 { get; set; }
            public object m2 { get; set; }
        }
    }
}
