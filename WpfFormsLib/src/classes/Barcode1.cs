/*
 * An Image-based form element that exposes the tag, element and check attribute interfaces,
 * keeping each attribute in a plain backing field with no validation or side effects when it is
 * set. None of the stored attributes changes how the image looks or behaves. check returns null,
 * light ignores its argument, and getText returns a fixed literal, so this element takes part in
 * form processing only through the values other code stores in it.
 */
using System.Windows.Controls;
using System.Windows;
using CommonLib;

namespace WpfFormsLib.classes
{
    // пример создания штрихкода
    public class Barcode1 : Image, ITagableAttrib, IElement, ICheckAttrib
    {



        #region  ICheckAttrib Members
        /// <summary>
        /// Backing field for Pass; it starts as false and this class never reads or changes it
        /// except through the property.
        /// </summary>
        bool Pass1;

        public bool Pass
        {
            get { return Pass1; }
            set { Pass1 = value; }
        }

        /// <summary>
        /// Accepts the highlight flag that the interface requires but changes nothing, unlike
        /// ComboBox1.light, which recolors its background.
        /// </summary>
        public void light(bool en)
        {
        }

        #endregion

        #region ITagableAttrib Members
        /// <summary>
        /// The formula text is only stored; nothing in this class evaluates it.
        /// </summary>
        string formula;

        public string Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        string mCalcMember;

        public string CalcMember
        {
            get { return mCalcMember; }
            set { mCalcMember = value; }
        }

        string rowNodeName;

        public string RowNodeName
        {
            get { return rowNodeName; }
            set { rowNodeName = value; }
        }

        /// <summary>
        /// The duplicate flag is stored as given, with no effect on the image.
        /// </summary>
        bool isDup;

        public bool IsDup
        {
            get { return isDup; }
            set { isDup = value; }
        }

        bool fullCell;

        public bool FullCell
        {
            get { return fullCell; }
            set { fullCell = value; }
        }

        string id1;

        public string Id1
        {
            get { return id1; }
            set { id1 = value; }
        }

        string valueDefault;

        public string ValueDefault
        {
            get { return valueDefault; }
            set { valueDefault = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string refErrTxt;

        public string RefErrTxt
        {
            get { return refErrTxt; }
            set { refErrTxt = value; }
        }




        #endregion

        #region ICheckAttrib Members

        string refErrDescr;

        public string RefErrDescr
        {
            get { return refErrDescr; }
            set { refErrDescr = value; }
        }



        #endregion


        #region ICheckAttrib Members

        string _ref;

        public string Ref
        {
            get { return _ref; }
            set { _ref = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string refErrKod;

        public string RefErrKod
        {
            get { return refErrKod; }
            set { refErrKod = value; }
        }

        #endregion

        #region ICheckAttrib Members

        /// <summary>
        /// Backing field for the lowercase restr property.
        /// </summary>
        string restr1;

        public string restr
        {
            get { return restr1; }
            set { restr1 = value; }
        }
        #endregion

        #region ICheckAttrib Members
        string descr;
        public string Descr
        {
            get { return descr; }
            set { descr = value; }
        }
        #endregion

        #region ICheckAttrib Members

        bool invisible;

        public bool Invisible
        {
            get { return invisible; }
            set { invisible = value; }
        }


        #endregion

        #region ICheckAttrib Members
        string LblName1;
        public string LblName
        {
            get { return LblName1; }
            set { LblName1 = value; }
        }
        #endregion

        #region ICheckAttrib Members

        /// <summary>
        /// Backing field for AC, independent of CanAC; setting one never changes the other.
        /// </summary>
        bool ac1;

        public bool AC
        {
            get { return ac1; }
            set { ac1 = value; }
        }

        #endregion

        #region ICheckAttrib Members
        /// <summary>
        /// By the convention ComboBox1.check follows, null means no error, so a barcode never fails
        /// validation, even when Required is true.
        /// </summary>
        public string check()
        {
            return null;
        }

        #endregion

        #region ICheckAttrib Members

        string regExpInfo2;

        public string regExpInfo
        {
            get { return regExpInfo2; }
            set { regExpInfo2 = value; }
        }

        #endregion

        #region ICheckAttrib Members

        bool canAC1;

        public bool CanAC
        {
            get { return canAC1; }
            set { canAC1 = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string refText1;

        public string RefText
        {
            get { return refText1; }
            set { refText1 = value; }
        }



        /// <summary>
        /// Auto-property that stays null until set.
        /// </summary>
        public string StyleName
        {
            get;
            set;
        }

        #endregion

        #region ICheckAttrib Members
        string pattern1;
        public string pattern
        {
            get { return pattern1; }
            set { pattern1 = value; }
        }
        #endregion

        #region ICheckAttrib Members
        /// <summary>
        /// Stored but not consulted by check in this class.
        /// </summary>
        bool required;
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }

        string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        #endregion


        #region IElement Members

        // значение штрихкода !
        public string getText()
        {
            // Returns the same literal for every instance, whatever image is shown or attributes
            // are set, so consumers of getText cannot tell one barcode from another by its text.
            return "barcode1";
        }

        #endregion

        #region ITagableAttrib Members

        /// <summary>
        /// Auto-property; no constructor sets it, so it starts as false.
        /// </summary>
        public bool IsInnerText
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for TagName, null until assigned.
        /// </summary>
        string TagName1;

        public string TagName
        {
            get
            {
                return TagName1;
            }
            set
            {
                TagName1 = value;
            }
        }

        #endregion
    }
}
