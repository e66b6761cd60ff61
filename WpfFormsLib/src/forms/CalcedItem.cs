/*
 * Turns a formula such as "[a]*2+[b]" into an ordered list of operand boxes, literal numbers and
 * operator runs, then evaluates it into the target TextBox1. The constructor builds the list once;
 * updateResolve reports whether every referenced box is already calculated, and calc, called after
 * that, builds the expression text, evaluates it and rounds the result. Calculated state is shared
 * through TextBox1.Calced: finishCalced sets it on the target so that other items referring to
 * this box can resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;

namespace WpfFormsLib.forms
{
    public class CalcedItem
    {
        public CalcedItem(TextBox1 t1, FrameworkElement feRoot1, FormProcGeneric proc)
        {
            tb = t1;
            // The target is cleared and marked not calculated so that items whose formulas
            // reference it wait until this item finishes.
            tb.setText("");
            tb.Calced = false;
            Formula1 = t1.Formula;
            feRoot = feRoot1;
            // Example: "([a]+1)*2" gives operands ["[a]","1","2"] and sign runs ["(","+",")*"], so
            // list1 becomes "(", box a, "+", "1", ")*", "2".
            string[] f1 = Formula1.Split(signsGlobal.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string[] signs = getSigns(Formula1);
            int signIndex = 0;
            // A formula that starts with an operator or "(" puts its first sign run ahead of the
            // first operand; after that, sign runs alternate with operands.
            if (Formula1.Length > 0 && signsGlobal.IndexOf(Formula1[0]) >= 0 && signs.Length > 0)
            {
                list1.Add(signs[0]);
                signIndex = 1;
            }
            foreach (var s in f1)
            {
                if (s.StartsWith("["))
                {
                    if (s.Contains("\\"))
                        throw new Exception("путь внутри ссылки еще не реализован: " + s);
                    string name = s.Trim("[]".ToCharArray());
                    TextBox1 tb = proc.findTextBoxByIdFree(feRoot, name);
                    if (tb != null)
                    {
                        // A referenced box counts as already calculated when it has no formula or
                        // AC is false, so updateResolve does not wait for it.
                        tb.Calced = !tb.IsHasFormula || !tb.AC;
                        list1.Add(tb);
                    }
                    else
                        throw new Exception(string.Format("не найден элемент {0}, на который есть ссылка в формуле {1}", name, Formula1));
                }
                else
                {
                    list1.Add(s);
                }
                // Each operand is followed by the next sign run, if one is left; a trailing ")" is
                // added after the last operand this way.
                if (signIndex < signs.Length)
                    list1.Add(signs[signIndex]);
                signIndex++;
            }
        }
        private FrameworkElement feRoot = null;
        private TextBox1 tb1;
        /// <summary>
        /// Элемент, который будет изменяться после расчета.
        /// </summary>
        public TextBox1 tb
        {
            get { return tb1; }
            set { tb1 = value; }
        }
        private bool resolved = false;
        private bool calced = false;
        private bool processed;
        /// <summary>
        /// Становится равно true, когда в подписке зашел на данный объект и попытался посчитать его (даже когда ничего не сосчиталось). eventCallCalc
        /// </summary>
        public bool Processed
        {
            get { return processed; }
            set { processed = value; }
        }
        private string formula1;
        public string Formula1
        {
            get { return formula1; }
            set { formula1 = value; }
        }
        string calcRes = "";
        List<object> list1 = new List<object>();
        string signsGlobal = "+-/*()";
        /// <summary>
        /// Set as a side effect of getSigns: true only when no sign run contains "*" or "/".
        /// </summary>
        bool canCalcEmpty = false;
        public override string ToString()
        {
            return string.Format("Id:{0},F:{1},CalcRes:{2}, Resolved:{3}", tb.Id, Formula1, calcRes, Resolved);
        }
        public bool Resolved
        {
            get { return resolved; }
        }
        public bool Calced
        {
            get { return calced; }
        }
        /// <summary>
        /// Marks both this item and its target box, which is what lets dependents pass
        /// updateResolve.
        /// </summary>
        void finishCalced() {
            calced = true;
            tb.Calced = true;
        }
        /// <summary>
        /// Also returns true when list1 holds no box references, because only TextBox1 entries are
        /// checked.
        /// </summary>
        bool isOnlyEmptiness()
        {
            TextBox1 tb; string text;
            foreach (var item in list1)
            {
                if (item is TextBox1)
                {
                    tb = item as TextBox1; text = tb.getText().Trim();
                    if (!string.IsNullOrWhiteSpace(text)) return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Collects runs of consecutive operator characters; for example "[a]-(1+[b])" gives ["-(",
        /// "+", ")"].
        /// </summary>
        string[] getSigns(string s)
        {
            List<char> gl = new List<char>(signsGlobal.ToCharArray());
            List<string> l = new List<string>();
            string s1 = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (gl.Contains(s[i]))
                    s1 += s[i];
                else
                    if (s1 != "")
                    {
                        l.Add(s1);
                        s1 = "";
                    }
            }
            if (s1 != "")
                l.Add(s1);
            canCalcEmpty = !l.Any(x => x.Contains("*") || x.Contains("/"));
            return l.ToArray();
        }
        public ErrorItem calc()
        {
            bool ise = isOnlyEmptiness();
            if (ise)
            {
                // With all referenced boxes blank, the target keeps the empty text set in the
                // constructor.
                finishCalced();
                return null;
            }
            StringBuilder b = new StringBuilder();
            ErrorItem error = null;
            foreach (var item in list1)
            {
                if (item is TextBox1)
                {
                    TextBox1 t = item as TextBox1;
                    string text = t.getText().Trim();
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        // A blank operand may stand for 0 only in sums and differences; with "*"
                        // or "/" the item finishes without setting a result.
                        if (canCalcEmpty)
                        {
                            text = "0";
                        }
                        else
                        {
                            finishCalced();
                            return null;
                        }
                    }
                    // A failed check returns the error without finishCalced, so the item and its
                    // target stay uncalculated.
                    string s = t.getCheck(false);
                    if(s != null)
                    {
                        ErrorItem er = ErrorItem.create(t, new object[] { s });
                        return er;
                    }
                    // Wrapping keeps operators valid: "5-" followed by "-3" becomes "5-(-3)"
                    // instead of "5--3".
                    if (text.StartsWith("-"))
                        text = "(" + text + ")";
                    b.Append(text);
                }
                else if (item is String)
                {
                    b.Append((item as String));
                }
                else
                    throw new Exception("в списке для расчета попался элемент неизвестного типа: " + item.GetType().Name);
            }
            String s1 = b.ToString();
            object res = CommonLib.Compiler.JEval.Eval(s1);
            #region работа с округлением чисел
            // Integer targets round half away from zero, so 2.5 gives "3" and -2.5 gives "-3".
            if(tb.IsNonEmptyIntegerBase && res is double)
            {
                double s = (double)res;
                int i = (int)Math.Round(s, 0, MidpointRounding.AwayFromZero);
                this.calcRes = i.ToString();
            }
            else {
                if(res is double)
                {
                    var f = tb.getFractionFacet();
                    if (f == null)
                    {
                        // Replacing "," with "." keeps a dot decimal separator when the current
                        // culture formats with a comma.
                        this.calcRes = res.ToString().Replace(",", ".");
                    }
                    else
                    {
                        double s = (double)res;
                        // The facet value is the number of decimal places; with "2", 3.14159
                        // becomes "3.14".
                        int countDigits = int.Parse(f.Value);
                        double r = (double)Math.Round(s, countDigits, MidpointRounding.AwayFromZero);
                        this.calcRes = r.ToString().Replace(",", ".");
                    }
                }
                else
                    this.calcRes = res.ToString().Replace(",", ".");
            }
            #endregion            
            tb.setText(calcRes);
            finishCalced();
            return null;
        }
        /// <summary>
        /// Resolved is true only if every box in list1 has Calced set; literal operands and signs
        /// are ignored.
        /// </summary>
        public void updateResolve()
        {
            resolved = false;
            for (int i = 0; i < list1.Count; i++)
            {
                if (list1[i] is TextBox1 && !(list1[i] as TextBox1).Calced)
                {
                    return;
                }
            }
            resolved = true;
        }
    }

}
