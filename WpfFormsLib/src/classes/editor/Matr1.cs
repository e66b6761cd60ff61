/*
 * Extends Matr with element-wise comparison and arithmetic on string cells read as numbers. Both
 * can be filtered by a condition stored through setCondyValues. compareExt turns an operator
 * string and a tolerance into a comparator, checks dimensions and passes it to compare2. compare2
 * walks the first row or first column of both matrices and returns one bool per index the
 * condition accepts. processNonScalar applies a numeric function cell by cell into a new matrix of
 * the same runtime type. condiList, condiPredics and condiOrig are shared by these paths, so
 * setCondyValues has to be called before a comparison or calculation for the filter to apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonLib;

namespace WpfFormsLib.classes.editor
{
    public class Matr1:Matr
    {
        /// <summary>
        /// When null, no condition filtering happens.
        /// </summary>
        List<LogicalElem> condiList = null;
        string condiPredics = null;
        protected override void setZeroesToNulls()
        {
        }
        /// <summary>
        /// Returns one result per index the condition accepts, so the list can be shorter than the
        /// longer input; blank cells pass in rule mode and fail in condition mode.
        /// </summary>
        private List<bool> compare2(Matr m2, byte pre1, bool isCondi, bool ruleHasCondition, Func<double, double, bool> compareStrings)
        {
            
            List<string> list1;
            List<string> list2;
            if (Dimension == Dimensions.Dim1Hor)
            {
                list1 = this.getHorValues(0);
                list2 = m2.getHorValues(0);
            }
            else
            {
                list1 = this.getVerticalValues(0);
                list2 = m2.getVerticalValues(0);
            }
            // Equivalent to the larger of the two counts; getValByIndex supplies each list's value
            // at i.
            int max;
            if (list1.Count > list2.Count) max = list1.Count;
            else if (list2.Count > list1.Count) max = list2.Count;
            else max = list1.Count;
            List<bool> r = new List<bool>();
            for (int i = 0; i < max; i++)
            {
                bool b1;
                if (condiList != null)
                {
                    // A rejected index adds no entry, so result positions no longer match cell
                    // positions.
                    b1 = isGoodCondition(i, max);
                    if (!b1) //если условие не выполняется
                        continue;
                }
                string s1 = getValByIndex(list1, i);
                string s2 = getValByIndex(list2, i);

                bool v1 = false;
                bool v2 = false;
                if (!isCondi)
                {
                    // A blank becomes "0" unless the other matrix is constant and the rule has no
                    // condition. Example: s1 "" and s2 "5" with m2 not constant compare as 0
                    // against 5.
                    if (s1 == "")
                        if (!m2.IsConstant || ruleHasCondition)
                        {
                            s1 = "0";
                            v1 = true;
                        }
                    if (s2 == "")
                        if (!this.IsConstant || ruleHasCondition)
                        {
                            s2 = "0";
                            v2 = true;
                        }
                    // If both sides were blank they are restored to blank, so the pair counts as
                    // empty rather than 0 against 0.
                    if (v1 && v2)
                    {
                        s1 = "";
                        s2 = "";
                    }
                }
                bool isEmpty1 = string.IsNullOrWhiteSpace(s1);
                bool isEmpty2 = string.IsNullOrWhiteSpace(s2);

                if (isEmpty1 || isEmpty2)
                {
                    // An empty side passes when not in condition mode and fails in condition mode.
                    bool v = (isCondi) ? false : true;
                    r.Add(v); 
                    continue;
                }


                double? d1 = Matr.getDoubleWithPrecision(s1, pre1);
                double? d2 = Matr.getDoubleWithPrecision(s2, pre1);
                // One numeric side and one non-numeric side fail; the next line also fails when
                // both are non-numeric.
                if (d1 == null && d2 != null || d2 == null && d1 != null)
                { //если хоть одно поле не цифровое, то ошибка проверки
                    r.Add(false);
                    continue;
                }
                if (d1==null || d2==null) { r.Add(false); continue; }

                bool v3=compareStrings(d1.Value, d2.Value);
                if (v3==false)
                {
                    r.Add(false);
                    continue;
                }
                r.Add(true);
            }

            return r;
        }

        /// <summary>
        /// No list accepts every index. A single one-element list gives one result for all indexes.
        /// Otherwise each list is read at index11 and the results are chained.
        /// </summary>
        bool isGoodCondition(int index11, int max)
        {
            if (condiList == null) 
                return true;
            if (condiList.Count == 0)
                throw new Exception("Нет данных в списках, полученных в результате проверки условия!");

            //проверка истиности всего условия, без конкретных элементов
            if (condiList.Count == 1 && condiList[0].Count == 1)
                return condiList[0].getBoolByIndex(0);

            //проверка истиности только одного условия, без конкретных элементов
            if (condiList.Count == 1 && condiList[0].Count != max)
            {
                // A single list whose length differs from max cannot be indexed per element, so
                // its overall result applies to every index.
                LogicalElem le=condiList[0];
                bool b1 = le.getTotalResult();
                return b1;
            }


            //проверка единичных условий списка с конкретными элементами           
            List<bool> list1 = new List<bool>();
            // Each list supplies its bool at the index, and getBoolChain combines them using the
            // predicate string and the original condition text.
            foreach (LogicalElem le in condiList)
            {
                bool condiRes = le.getBoolByIndex(index11);
                list1.Add(condiRes);
            }
            bool b = RsControlHelper.getBoolChain(list1, condiPredics,condiOrig);
            return b;

        }
        /// <summary>
        /// sgn must be one of &gt;, &gt;=, &lt;, &lt;=, = or &lt;&gt;; fault1 is a tolerance handed
        /// to procFault.
        /// </summary>
        public List<bool> compareExt(string sgn, Matr1 m2, byte pre,
            double fault1, bool isCondi, bool hasCondi)
        {
            List<bool> r;
            Func<double, double, bool>  delegCompareItems= delegate(double d1, double d2)
            {
                // An unknown sgn throws only when the first pair of numbers is compared, not when
                // compareExt starts.
                bool result = procFault(d1,d2, fault1, delegate(double da,double db) {
                    if (sgn == ">") return da > db;
                    else if (sgn == ">=") return da >= db;
                    else if (sgn == "<") return da < db;
                    else if (sgn == "<=") return da <= db;
                    else if (sgn == "=") return da == db;
                    else if (sgn == "<>") return da != db;
                    else throw new NotImplementedException("не реализована операция " + sgn);
                });
                                
                return result;
            };

            // Dimensions are checked before any comparison runs.
            checkDimensions(m2);

            r = compare2(m2, pre,isCondi, hasCondi,delegCompareItems);
            return r;
            
        }

        string condiOrig;
        /// <summary>
        /// Replaces the stored condition; it affects later compare2 and processNonScalar calls
        /// until set again.
        /// </summary>
        public void setCondyValues( List<LogicalElem> condiList1,string condiPredics1,string cond)
        {
            condiList = condiList1;
            condiPredics = condiPredics1;
            condiOrig = cond;
        }
        public override bool isAllNull()
        {
            return false;
        }

        /// <summary>
        /// True only for a scalar whose value is the literal text "NULL".
        /// </summary>
        public bool ScalarAndEmpty1
        {
            get
            {
                bool b=Dimension == Dimensions.Scalar;
                string v=ScalarValue;
                return b && v == "NULL";
            }
        }
        protected override Matr processNonScalar(Matr m, Func<double, double, double> getTird)
        {
            Matr m3;

            // The result is the same runtime type as this, so that type needs a parameterless
            // constructor; it takes this matrix's rows and m's sarr.
            m3 = (Matr)Activator.CreateInstance(GetType());
            m3.MatrInit(listRows, "");
            string[] sarr = m.getSarr();
            m3.setSarr(sarr);

            processArray(delegate(string s, int r, int c, int i, int max)
            {
              
                    // An index of -1 skips the condition; a rejected cell is left as it is in m3.
                    if (i != -1)
                    {
                        bool b = isGoodCondition(i, max);
                        if (!b) return; 
                    }

                    double? d1 = Matr.getDoubleOrNull(s);
                    string s2 = m.getOneValue(r, c);
                    double? d2 = Matr.getDoubleOrNull(s2);
                    // Non-numeric or empty cells count as 0, so "" combined with "3" by addition
                    // gives "3".
                    if (d1 == null) d1 = 0;
                    if (d2 == null) d2 = 0;

                    double res = getTird(d1.Value, d2.Value);

                    string s3 = "";
                    // A NaN result is written as an empty cell.
                    if (!double.IsNaN(res))
                    {
                        s3 = res.ToString();
                    }
                    m3.setValue(r,c,s3);
            });

            return m3;
        }
        //заполняет недостающие строки и столбцы одинаковыми данными
        public void expand(Matr1 m2)
        {
            // Repeats this scalar value until the shape matches m2, assuming this holds one cell.
            // Example: a 3x4 m2 adds 3 values to row 0, because c skips the existing cell, then
            // adds rows 1 and 2 with 4 copies each.
            string s=ScalarValue;
            if (m2.Dimension==Dimensions.Dim1Hor)
            {
                for (int i = 0; i < m2.CountCols-1; i++)
                {
                    listRows[0].Add(s);
                }
            }
            if (m2.Dimension==Dimensions.Dim1Vert)
            {
                for (int i = 0; i < m2.CountRows-1; i++)
                {
                    List<string> list1 = new List<string>();
                    list1.Add(s);
                    this.listRows.Add(list1);
                }
            }
            if (m2.Dimension == Dimensions.Dim2)
            {
                for (int i = 0; i < m2.CountRows; i++)
                {
                    List<string> list1 = new List<string>();
                    int c = 0;
                    if (i == 0) c = 1;
                    for (int j = 0; j < m2.CountCols-c; j++)
                    {
                        list1.Add(s);
                    }
                    if (i==0)
                    {
                        this.listRows[0].AddRange(list1);
                    }
                    else this.listRows.Add(list1);
                }
            }
        }
       /// <summary>
       /// Replaces all rows with a fixed 3x2 grid of numeric strings.
       /// </summary>
       public void setTestValues()
       {
           listRows=new List<List<string>>();
           listRows.Add(new List<string>{"1","2"});
           listRows.Add(new List<string> { "11", "22" });
           listRows.Add(new List<string> { "111", "222" });
       }
    }
}
