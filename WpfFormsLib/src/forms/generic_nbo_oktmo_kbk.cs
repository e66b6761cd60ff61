/*
 * Extends the OKTMO form so that each entry is keyed by a pair of OKTMO and KBK values instead of
 * by OKTMO alone. Overrides pass the pair around as one string with DIVIDER_KBK between the
 * halves, OKTMO first: getTextToSetOktmo, getJoined and getValuesInParent build it, and
 * setOktmoLabel, updateValuesById, getCouplesOfValuesInParent, getSameOktmoCount and
 * isGoodPanelToDelete split it. Duplicate checks, label updates, cloning and deletion compare both
 * halves, so two panels clash only when KBK and OKTMO both match.
 */
using CommonWpfLib.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes;
using WpfFormsLib.forms;

namespace WpfFormsLib.forms
{
    public abstract class generic_nbo_oktmo_kbk : generic_nbo_oktmo
    {
        protected const string ID_TB_KBK = "tbKbk";
        protected const string ID_LBL_KBK = "lbl_kbk";
        /// <summary>
        /// Combined strings are split on this character and read by index 0 and 1, so a string
        /// without it makes pair[1] throw IndexOutOfRangeException.
        /// </summary>
        protected const char DIVIDER_KBK = '|';



        /// <summary>
        /// Holds one KBK/OKTMO pair, and through the longer constructor also the panel it came from
        /// and that panel's KBK box.
        /// </summary>
        protected class StructKbkOktmo
        {
            TextBox1 tbNalpu;



            public StructKbkOktmo(string k, string o)
            {
                this.kbk = k;
                this.oktmo = o;
            }


            public StructKbkOktmo(string k, string o, PanelMul p, TextBox1 t)
                : this(k, o)
            {
                this.panel = p;
                this.tbNalpu = t;
                // The KBK box is looked up inside p, so this constructor needs a non-null panel.
                this.tbKbk = p.findTextBoxById(ID_TB_KBK);
            }

            public string Joined
            {
                get
                {
                    // Joins with '_' rather than DIVIDER_KBK, KBK first, in the same form as the
                    // keys built in isOktmoExists: kbk "1", oktmo "2" gives "1_2".
                    return kbk + "_" + oktmo;
                }
            }

            public TextBox1 tbKbk { get; set; }
            public string kbk { get; set; }
            public string oktmo { get; set; }
            public PanelMul panel { get; set; }
            public TextBox1 NalPu
            {
                get
                {
                    return tbNalpu;
                }
            }
            public bool isNotFull
            {
                get
                {
                    // True when either half is null, empty or whitespace.
                    return string.IsNullOrWhiteSpace(kbk) || string.IsNullOrWhiteSpace(oktmo);
                }
            }
        }


        protected generic_nbo_oktmo_kbk()
            : base()
        {
        }


        protected override void loadReferences()
        {
            base.loadReferences();
            req(ID_TB_KBK);
            req(ID_LBL_KBK);
            // The KBK box on tab1 is bound under REF_KBK, and setHandlers repeats this binding for
            // each OKTMO multi-panel passed to it.
            setRefToElemById1(tab1, ID_TB_KBK, REF_KBK);
        }

        public override void setHandlers(UIElement uiTarget)
        {
            base.setHandlers(uiTarget);
            // Only a PanelMul whose Id is ID_PARENT_OKTMO_MUL gets the KBK binding; any other
            // target gets only the base handlers.
            if (uiTarget is PanelMul && (uiTarget as PanelMul).Id == ID_PARENT_OKTMO_MUL)
                setRefToElemById1(uiTarget, ID_TB_KBK, REF_KBK);
        }


        /// <summary>
        /// Finds the OKTMO multi-panel enclosing t and reads the first OKTMO and the first KBK
        /// element in it, returning them as [oktmo, kbk]; indexing [0] requires both boxes to exist
        /// in that panel.
        /// </summary>
        List<string> getPair(TextBox1 t)
        {
            PanelMul parent = getParentWithId(t, ID_PARENT_OKTMO_MUL);

            var listAt = findElementsById<ITagableAttrib>(parent, ID_TB_OKTMO);
            var listAt1 = findElementsById<ITagableAttrib>(parent, ID_TB_KBK);

            return new List<string> { listAt[0].getText(), listAt1[0].getText() };
        }

        protected override bool isGoodIdForOktmo(TextBox1 cbr)
        {
            bool res = cbr.Id == ID_TB_KBK || cbr.Id == ID_TB_OKTMO;
            // Boxes other than KBK and OKTMO never qualify.
            if (!res) return false;

            List<string> p = getPair(cbr);
            // Editing one half while the other half of the same panel is blank returns false.
            return !string.IsNullOrWhiteSpace(p[0]) && !string.IsNullOrWhiteSpace(p[1]);


        }

        protected bool isKbkExists(FrameworkElement fe)
        {
            List<string> l1 = getAllAnyElemOnPage(fe, ID_TB_KBK);

            // A repeated KBK value makes the distinct list shorter: ["1","2","1"] gives 3 against
            // 2, so true.
            List<string> l2 = l1.Select(a => a).Distinct().ToList();

            if (l1.Count != l2.Count)
            {
                return true;
            }

            return false;
        }

        protected override bool isOktmoExists(FrameworkElement fe)
        {
            PanelMul parentalRootPanel = getParentalRootPanelMul(fe);
            var lists = parentalRootPanel.findPanelsById(ID_PARENT_OKTMO_MUL);
            var listOfValues = new List<string>();
            foreach (var e in lists)
            {
                var codeValueKbk = e.findTextBoxValueTrimmed(ID_TB_KBK);
                var codeValueOktmo = e.findTextBoxValueTrimmed(ID_TB_OKTMO);
                // Keys use both trimmed values, so panels (K1,O1) and (K1,O2) give "K1_O1" and
                // "K1_O2", which are distinct and report no duplicate.
                listOfValues.Add(codeValueKbk + "_" + codeValueOktmo);
            }
            var listOfValuesDistinct = listOfValues.Select(a => a).Distinct().ToList();
            var b = listOfValuesDistinct.Count != listOfValues.Count;
            return b;

        }




        protected override string getTextToSetOktmo(TextBox1 cbr)
        {
            var l = getPair(cbr);
            // Gives "oktmo|kbk", e.g. "111|222".
            string s = String.Join(DIVIDER_KBK.ToString(), l.ToArray());
            return s;
        }


        protected override void setOktmoLabel(UIElement ui1, string val)
        {
            string[] pair = val.Split(DIVIDER_KBK);
            base.setOktmoLabel(ui1, pair[0]);
            // The first half goes to the base OKTMO label and the second to the KBK label.
            setCustomValuesToForm(ui1, ID_LBL_KBK, pair[1]);
        }


        protected override void updateValuesById(string old, string new1, TextBox1 cbr, string textComplex)
        {
            var parts = textComplex.Split(DIVIDER_KBK);
            var val1 = parts[0];
            var val2 = parts[1];

            string ID;
            string ID2;
            string secVal;

            // When the KBK box changed, panels are matched on the old KBK label plus the current
            // OKTMO (val1); otherwise on the old OKTMO label plus the current KBK (val2).
            if (cbr.Id == ID_TB_KBK)
            {
                ID = ID_LBL_KBK;
                secVal = val1;
                ID2 = ID_LBL_OKTMO;
            }
            else
            {
                ID = ID_LBL_OKTMO;
                secVal = val2;
                ID2 = ID_LBL_KBK;
            }

            runChildRazdels(ra =>
                {
                    var to = findTextBoxById(ra, ID);
                    var to2 = findTextBoxById(ra, ID2);
                    // Example: KBK box, textComplex "111|222", old "999", new1 "222": a razdel
                    // with KBK label "999" and OKTMO label "111" gets KBK label "222" and its
                    // header refreshed with "111|222".
                    if (to.Text == old && to2.Text == secVal)
                    {
                        to.Text = new1;
                        updateHeaderWithOktmo(ra, textComplex);
                    }
                });
        }


        protected override string getFormattedOktmo(string s)
        {
            // Plain OKTMO strings without the divider fall back to the base formatting.
            if (!s.Contains(DIVIDER_KBK))
                return base.getFormattedOktmo(s);
            string[] pair = s.Split(DIVIDER_KBK);
            string a = String.Format("октмо:{0}|кбк:{1}", pair[0], pair[1]);
            return a;
        }


        protected override string setOktmoToClonedPanel(PanelMul panelOld, PanelMul panelNew)
        {
            // Both labels are copied from the old panel to the new one, and their texts are joined
            // in OKTMO|KBK order.
            string oktmoTextFormatted = setOkById(panelOld, panelNew, ID_LBL_OKTMO);
            string kbkTextFormatted = setOkById(panelOld, panelNew, ID_LBL_KBK);
            return getJoined(oktmoTextFormatted, kbkTextFormatted);
        }




        protected string getJoined(string o, string k)
        {
            return o + DIVIDER_KBK + k;
        }


        protected override List<ITagableAttrib> getCouplesOfValuesInParent(string oktmoValueOld)
        {
            var s = oktmoValueOld.Split(DIVIDER_KBK);
            List<ITagableAttrib> res = new List<ITagableAttrib>();
            runParentPanels(p =>
            {
                var tboktmo = findTextBoxById(p, ID_TB_OKTMO);
                var tbKbk = findTextBoxById(p, ID_TB_KBK);
                // Each matching parent panel adds two entries, its OKTMO box and then its KBK box.
                if (tboktmo.Text == s[0] && tbKbk.Text == s[1])
                {
                    res.Add(tboktmo);
                    res.Add(tbKbk);
                }
            });
            return res;
        }


        protected string getKbkLabelValue(PanelMul p)
        {
            string val = findAtribValueById(p, ID_LBL_KBK);
            return val;
        }


        protected override int getSameOktmoCount(string oktmoValueOld)
        {
            var s = oktmoValueOld.Split(DIVIDER_KBK);
            int sameOKTMOcount = 0;
            runChildRazdels(p =>
            {
                var val = getOktmoLabelValue(p);
                var valKbk = getKbkLabelValue(p);
                // A razdel counts only when both its OKTMO and KBK labels equal the halves of
                // oktmoValueOld.
                if (val == s[0] && valKbk == s[1])
                    sameOKTMOcount++;
            });
            return sameOKTMOcount;
        }


        protected override string getValuesToSearchSame(PanelMul pm)
        {
            var val = base.getValuesToSearchSame(pm);
            var valKbk = getKbkLabelValue(pm);
            return val + DIVIDER_KBK + valKbk;
        }


        protected override string getValuesInParent(PanelMul p)
        {
            string val = findAtribValueById(p, ID_TB_OKTMO);
            string val2 = findAtribValueById(p, ID_TB_KBK);
            return val + DIVIDER_KBK + val2;
        }
        protected override bool isGoodPanelToDelete(PanelMul p, string oktmoVal)
        {
            var s = oktmoVal.Split(DIVIDER_KBK);
            var val = getOktmoLabelValue(p);
            var val2 = getKbkLabelValue(p);
            return val == s[0] && val2 == s[1];
        }
        protected override string getAlreadyOktmoErrText(string val)
        {
            return String.Format("Такой ОКТМО в сочетании с таким же КБК уже выбран ({0})!", val);
        }
        protected override string getDenyReaseonText()
        {
            return "Нельзя клонировать, если не выбрана пара КБК+ОКТМО";
        }
        protected override bool isEmptyOktmoVal(string s)
        {
            // A lone divider, as getJoined("", "") produces, also counts as empty.
            return base.isEmptyOktmoVal(s) || s == DIVIDER_KBK + "";
        }

        public override bool isButtonCanResetText(TextBox1 tbTarget)
        {
            // The KBK box never allows reset; every other box follows the base rule.
            if (tbTarget.Id == ID_TB_KBK)
                return false;
            return base.isButtonCanResetText(tbTarget);
        }


        protected override string getExtraInfoForHeader(PanelMul p)
        {
            if (p.Id == ID_CHILD_OKTMO_PAGE)
            {
                string oktmoVal = base.getExtraInfoForHeader(p);
                var kbk = p.findTextBoxValueTrimmed(ID_LBL_KBK);
                // Child OKTMO pages get "КБК:" + kbk + "|" + the base header text; other panels
                // keep the base text.
                return "КБК:" + kbk + DIVIDER_KBK + oktmoVal;
            }
            return base.getExtraInfoForHeader(p);
        }
    }
}
