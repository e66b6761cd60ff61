/*
 * A user control wrapping a TextBox, the first child of the Grid that is its XAML content, which
 * holds the value chosen from a reference list. setText writes the value and getText reads it
 * back. Editable decides whether the user may type in the TextBox, and light recolors it. check
 * returns null, so this control never reports an error. The other interface attributes are plain
 * stored fields.
 */
using System.Windows.Controls;
using System.Windows;
using CommonLib;


namespace WpfFormsLib.classes
{
    // выпадающий список с элементами из справочника

    public partial class ComboBoxRef : UserControl, ITagableAttrib, IElement, ICheckAttrib
    {
        #region constructor
        /// <summary>
        /// InitializeComponent must run before Editable is set, because the Editable setter reaches
        /// the TextBox through Content, which is a Grid only after the XAML has loaded. Reversing
        /// the order leaves Content null, and the cast would throw.
        /// </summary>
        public ComboBoxRef()
        {
            InitializeComponent();
            // The field is already false; calling the setter is what makes the TextBox read-only
            // at startup.
            Editable = false;
        }
        #endregion

        #region ITagableAttrib Members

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

        bool isDup;

        public bool IsDup
        {
            get { return isDup; }
            set { isDup = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string ref2;

        public string Ref
        {
            get { return ref2; }
            set { ref2 = value; }
        }

        string refErrTxt1;

        public string RefErrTxt
        {
            get { return refErrTxt1; }
            set { refErrTxt1 = value; }
        }

        string refErrDescr1;

        public string RefErrDescr
        {
            get { return refErrDescr1; }
            set { refErrDescr1 = value; }
        }

        string regExpInfo2;

        public string regExpInfo
        {
            get { return regExpInfo2; }
            set { regExpInfo2 = value; }
        }

        string refErrKod;

        public string RefErrKod
        {
            get { return refErrKod; }
            set { refErrKod = value; }
        }

        #endregion

        #region ITagableAttrib Members
        string valueDefault1;
        public string ValueDefault
        {
            get { return valueDefault1; }
            set { valueDefault1 = value; }
        }

        #endregion

        #region ITagableAttrib Members

        string id1;

        public string Id1
        {
            get { return id1; }
            set { id1 = value; }
        }

        #endregion

        #region ITagableAttrib Members

        bool fullCell;

        public bool FullCell
        {
            get { return fullCell; }
            set { fullCell = value; }
        }

        string descr1;
        public string Descr
        {
            get { return descr1; }
            set { descr1 = value; }
        }

        bool invisible;

        public bool Invisible
        {
            get { return invisible; }
            set { invisible = value; }
        }

        public void initBtnClick()
        {
        }
        #endregion

        #region ITagableAttrib Members

        string lblName1;

        public string LblName
        {
            get { return lblName1; }
            set { lblName1 = value; }
        }

        #endregion


        #region ITagableAttrib Members
        /// <summary>
        /// Initialized to false, but the field alone does not touch the TextBox; only the property
        /// setter does.
        /// </summary>
        bool editable = false;
        public bool Editable
        {
            get
            {
                return editable;
            }
            set
            {
                // Stores the flag, then sets IsReadOnly to its inverse: Editable true gives
                // IsReadOnly false, so the user can type.
                editable = value;
                TextBoxMy1.IsReadOnly = !editable;
            }
        }

        /// <summary>
        /// Looks up the TextBox on every access instead of caching it. This relies on Content being
        /// a Grid whose child at index 0 is a TextBox; if that child were anything else, the cast
        /// would give null and callers would throw.
        /// </summary>
        TextBox TextBoxMy1
        {
            get
            {
                return (Content as Grid).Children[0] as TextBox;
            }
        }

        #endregion

        #region ICheckAttrib Members

        /// <summary>
        /// Colors only the inner TextBox, not the whole control: engineLib.brushPink when en is
        /// true and engineLib.brushWindow otherwise.
        /// </summary>
        public void light(bool en)
        {
            if (en)
            {
                TextBoxMy1.Background = engineLib.brushPink;
            }
            else
            {
                TextBoxMy1.Background = engineLib.brushWindow;
            }
        }

        /// <summary>
        /// Writes the TextBox directly, so a value can be set even while Editable is false, because
        /// IsReadOnly blocks only user input. The TextBox is then passed to TextBox1.freeCheck.
        /// </summary>
        public void setText(string s)
        {
            TextBoxMy1.Text = s;
            TextBox1.freeCheck(TextBoxMy1);
        }

        /// <summary>
        /// Returns null regardless of Required or the current text, so this control never reports a
        /// validation error.
        /// </summary>
        public string check()
        {
            return null;
        }

        /// <summary>
        /// Returns the TextBox's current text, whether the user typed it or setText wrote it.
        /// </summary>
        public string getText()
        {
            return TextBoxMy1.Text;
        }
        #endregion

        #region ICheckAttrib Members

        string refText;

        public string RefText
        {
            get { return refText; }
            set { refText = value; }
        }


        string restr1;

        public string restr
        {
            get { return restr1; }
            set { restr1 = value; }
        }

        #endregion

        #region ICheckAttrib Members

        bool ac1;

        public bool AC
        {
            get { return ac1; }
            set { ac1 = value; }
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

        public string StyleName
        {
            get;
            set;
        }

        #endregion

        #region ICheckAttrib Members

        bool pass;

        public bool Pass
        {
            get { return pass; }
            set { pass = value; }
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

        #region ICheckAttrib Members
        string pattern1;
        public string pattern
        {
            get { return pattern1; }
            set { pattern1 = value; }
        }
        #endregion

        #region ITagableAttrib Members

        /// <summary>
        /// Backing field for IsInnerText; unlike ComboBox1, no constructor here sets it, so it
        /// starts as false.
        /// </summary>
        bool _isInnerText;
        public bool IsInnerText
        {
            get { return _isInnerText; }
            set { _isInnerText = value; }
        }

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
