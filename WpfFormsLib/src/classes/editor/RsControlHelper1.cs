/*
 * Evaluates a check rule that may chain several comparisons with logical predicates, using Matr1
 * matrices and an optional Condition. getResult2 first parses Condition into the condiList and
 * condiPredics fields. It then splits the rule into parts, turns each part into a LogicalElem of
 * per-cell booleans, and lets getBoolChain combine their totals. Each comparison builds two
 * matrices, fills an empty scalar side from the other, expands a scalar to the other's shape,
 * reduces a lone two-dimensional matrix with sum1, and compares cell by cell. The parsed condition
 * is attached to every Matr1 built here, so Condition is parsed before the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml;
using CommonLib;

namespace WpfFormsLib.classes.editor
{
    public class RsControlHelper1 : RsControlHelper
    {
        private string extra = null;
        /// <summary>
        /// Parsed Condition from the latest getResult2 call that had a non-blank Condition;
        /// parseOneRuleComplexExt and getMatrFromObj hand it to each matrix through setCondyValues.
        /// </summary>
        List<LogicalElem> condiList = null;
        string condiPredics = null;
        /// <summary>
        /// Used by sumOneOfTwoMatrixIfNeeded to get a bare instance for calling sum1.
        /// </summary>
        public RsControlHelper1()
        {
        }
     
        public RsControlHelper1(XmlNode n2,List<XmlDocument> matrix,List<XmlDocument> matrix2, string periodLikeInTemplate)
            : base(n2, matrix,matrix2,periodLikeInTemplate)
        {
         
        }
        public override List<string> getOperands()
        {
            List<string> l = base.getOperands();
            if (extra != null) l.Add(extra);
            return l;
        }

        protected override bool getCondiRes()
        {
            return true;
        }
        /// <summary>
        /// Supplies Matr1 instead of the base matrix type.
        /// </summary>
        protected override Matr getMatr()
        {
           return new Matr1();
        }
        protected override bool getResult2(string ru)
        {
            // Condition is parsed first, with isCondi true, so its elements and predicates are in
            // the fields when the rule's matrices call setCondyValues.
            if (!string.IsNullOrWhiteSpace(Condition))
            {
                condiList = parseRuleWithLogicalPredicates(Condition, true, out condiPredics);
            }
            string logicPredicates;
            List<LogicalElem> logicElems = parseRuleWithLogicalPredicates(ru, false, out logicPredicates);
             
            // Each element is reduced to one boolean by getTotalResult; getBoolChain then joins
            // these in order with the predicates taken from the rule.
            List<bool> totalBoolsByElems = logicElems.Select(a => a.getTotalResult()).ToList();
            bool res= getBoolChain(totalBoolsByElems, logicPredicates,ru);
            return res;
        }

        private List<LogicalElem> parseRuleWithLogicalPredicates(string ruleBigComplex, bool isCondi, out string logicPredicates)
        {
            // breakByPredicates returns the parts between logical predicates and hands back the
            // predicates through the out parameter; the parts keep their order so getBoolChain can
            // pair them with the predicates.
            List<string> litsPromParts = breakByPredicates(ruleBigComplex, out logicPredicates);
            List<LogicalElem> logicElems = new List<LogicalElem>();
            foreach (string onePromPart in litsPromParts)
            {
                LogicalElem elem=parseOneRuleComplexExt(onePromPart,isCondi);
                logicElems.Add(elem);
            }
           
            return logicElems ;
        
        }

        private LogicalElem parseOneRuleComplexExt(string ruleComplex, bool isCondi)
        {
            string c;
            List<string> partsByComparators = getBrakedByComparators(ruleComplex, out c);
            

            // A rule part splits into at most two comparisons; more parts raise an exception
            // quoting the part.
            if (partsByComparators.Count > 2) throw new Exception("В выражении не может быть больше 2 операторов сравнения: " + ruleComplex);
            List<LogicalElem> l = new List<LogicalElem>();
            foreach (string strRule in partsByComparators)
            {
                Matr m, m2;
                List<string> compsAdded;

                // A non-null value from createMatrices ends the whole method at once with an
                // element built from true, skipping any later comparison in this part.
                bool? val = createMatrices(strRule, out m, out m2, out compsAdded);
                if (val != null)
                {
                    return new LogicalElem(true, strRule); ;
                }
                Matr1 m1 = m as Matr1;
                Matr1 m22 = m2 as Matr1;
               
                bool bothScalarAndEmpty1 = m1.ScalarAndEmpty1;
                bool bothScalarAndEmpty2 = m22.ScalarAndEmpty1;
                // When both sides are empty scalars, the comparison yields a single false.
                if (bothScalarAndEmpty1 && bothScalarAndEmpty2)
                {
                  return new LogicalElem(new List<bool> { false }, strRule, null);
                }
                // If only one side is an empty scalar, it is initialised from the other side
                // through MatrInit.
                createEmptyFromSecondScalar(m1, m22);

                List<string>[] parts = getRulesParts(strRule);
                string left = parts[0][0];
                string right = parts[0][1];
                // A side counts as constant when its text in the rule is a plain number; this
                // decides which side setToZeroIfScalarAndConstant may fill.
                m1.IsConstant = Matr.IsSimpleDigit(left);
                m22.IsConstant = Matr.IsSimpleDigit(right);
                m1.setCondyValues(condiList, condiPredics,Condition);
                bool hasCondi = !string.IsNullOrWhiteSpace(Condition);
                // A scalar facing a vector or table is expanded to the other's shape so compareExt
                // can go cell by cell; two different non-scalar shapes pass on unchanged.
                if (m1.Dimension != m22.Dimension && (m1.Dimension == Dimensions.Scalar || m22.Dimension == Dimensions.Scalar))
                {
                    if (m1.Dimension == Dimensions.Scalar)
                    {
                        m1.expand(m22);
                    }
                    else
                    {
                        m22.expand(m1);
                    }
                }
                sumOneOfTwoMatrixIfNeeded(ref m1, ref m22);
                // Zero-filling of an empty scalar happens only when there is no Condition.
                if (string.IsNullOrWhiteSpace(Condition)) setToZeroIfScalarAndConstant(ref m1, ref m22);
                // Only the first comparator found in this part is used.
                List<bool> bools = m1.compareExt(compsAdded[0], m22, precision, fault,isCondi,hasCondi);
                LogicalElem oneResult = new LogicalElem(bools, strRule, null);
                l.Add(oneResult);
            }

            // Two comparisons are joined cell by cell with AND, indexed by the first result's
            // length; for example, [true,false,true] and [true,true,false] give
            // [true,false,false].
            if (l.Count == 2)
            {
                List<bool> bools = new List<bool>();
                for (int i = 0; i < l[0].Count; i++)
                {
                    bool b1 = l[0].getBoolByIndex(i);
                    bool b2 = l[1].getBoolByIndex(i);
                    bool b3 = (b1 == false ? false : b2);
                    bools.Add(b3);
                }
                LogicalElem se = new LogicalElem(bools, l[0].Rule1, l[1].Rule1);
                return se;
            }
            else return l[0];
        }

        private  void setToZeroIfScalarAndConstant(ref Matr1 m1, ref Matr1 m2)
        {
            // Acts only when both sides are scalars and at least one is constant. The side that
            // gets filled is m2 when m1 is constant, otherwise m1. So for A = 5 with A empty and 5
            // counted as constant, A's cell becomes "0".
            if (m1.Dimension != Dimensions.Scalar || m2.Dimension != Dimensions.Scalar) return;
            if (!m1.IsConstant && !m2.IsConstant) return;
            Matr m;
            if (m1.IsConstant) m = m2;
            else m = m1;
            string s = m.getOneValue(0, 0);
            if (string.IsNullOrWhiteSpace(s)) m.setValue(0, 0, "0");
            
        }

        private void sumOneOfTwoMatrixIfNeeded(ref Matr1 m, ref Matr1 m2)
        {
            // When IsOneOfTwoMatrix2Dim holds, the two-dimensional matrix is passed first to sum1
            // and replaced by the result; ref lets the caller's variable take the new Matr1.
            if (Matr.IsOneOfTwoMatrix2Dim(m, m2))
            {
                if (m.Dimension == Dimensions.Dim2)
                {
                    RsControlHelper1 r = new RsControlHelper1();
                    Matr1 m4 = r.sum1(m, m2) as Matr1;
                    m = m4;
                }
                else
                {
                    RsControlHelper1 r = new RsControlHelper1();
                    Matr1 m4 = r.sum1(m2, m) as Matr1;
                    m2 = m4;
                }
            }
        }

        private void createEmptyFromSecondScalar(Matr1 m1, Matr1 m2)
        {
            if (m1.ScalarAndEmpty1 && !m2.ScalarAndEmpty1)
            {
                m1.MatrInit(m2);
            }
            if (m2.ScalarAndEmpty1 && !m1.ScalarAndEmpty1)
            {
                m2.MatrInit(m1);
            }
        }

        protected override Matr getMatrFromObj(object o1, object o2)
        {
            // Every matrix the base class builds from objects gets the current condition data, as
            // in parseOneRuleComplexExt.
            Matr1 m= base.getMatrFromObj(o1, o2) as Matr1;
            m.setCondyValues(condiList, condiPredics, Condition);
            return m;
        }
        protected override object getDoubleFromScalarMatrixIfNeeded(object o)
        {
            // Returns the object unchanged, so no conversion of scalar matrices to a number takes
            // place here.
            return o;
           
        }
        protected override bool isObjOrMatrNull(object o)
        {
            return base.isObjOrMatrNull(o);
           
        }
    }
}
