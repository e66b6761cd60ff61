/*
 * A drop-down list whose entries are ComboBoxItem1 objects, each holding a stored value (val)
 * separately from the text it displays. getText reports the val of the selected entry, and check
 * builds on getText to enforce Required. light paints the box pink or the window brush and copies
 * that brush onto the selected entry so the closed box shows one color. The remaining interface
 * attributes are plain fields with no side effects.
 */
using System.Windows.Controls;
using CommonLib;
using System.Windows;

namespace WpfFormsLib.classes
{
    // выпадающий список с возможностью выбора и добавления элементов
    public class ComboBox1 : ComboBox, ITagableAttrib, IElement, ICheckAttrib
    {
        #region constructor
        /// <summary>
        /// Sets IsInnerText to false explicitly, which is the value the bool field already starts
        /// with.
        /// </summary>
        public ComboBox1()
        {
            IsInnerText = false;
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

        /// <summary>
        /// Only stored; nothing here maps it to the control's Visibility.
        /// </summary>
        bool invisible;

        public bool Invisible
        {
            get { return invisible; }
            set { invisible = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string id1;

        public string Id1
        {
            get { return id1; }
            set { id1 = value; }
        }

        string refText1;

        public string RefText
        {
            get { return refText1; }
            set { refText1 = value; }
        }

        string refErrDescr1;

        public string RefErrDescr
        {
            get { return refErrDescr1; }
            set { refErrDescr1 = value; }
        }




        string valueDefault1;

        public string ValueDefault
        {
            get { return valueDefault1; }
            set { valueDefault1 = value; }
        }




        string refErrTxt1;

        public string RefErrTxt
        {
            get { return refErrTxt1; }
            set { refErrTxt1 = value; }
        }

        #endregion

        #region ICheckAttrib Members

        /// <summary>
        /// Backing field for Ref; it holds whatever string is assigned and is not used elsewhere in
        /// this class.
        /// </summary>
        string ref2;

        public string Ref
        {
            get { return ref2; }
            set { ref2 = value; }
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

        /// <summary>
        /// Stored error-code text; check builds its message without it.
        /// </summary>
        string refErrKod;

        public string RefErrKod
        {
            get { return refErrKod; }
            set { refErrKod = value; }
        }


        string restr1;

        public string restr
        {
            get { return restr1; }
            set { restr1 = value; }
        }

        #endregion

        #region ICheckAttrib Members

        string lblName;

        public string LblName
        {
            get { return lblName; }
            set { lblName = value; }
        }

        #endregion

        #region ICheckAttrib Members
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

        /// <summary>
        /// When en is true the background becomes engineLib.brushPink, and when it is false,
        /// engineLib.brushWindow.
        /// </summary>
        public void light(bool en)
        {
            if (en)
                this.Background = engineLib.brushPink;
            else
                this.Background = engineLib.brushWindow;
            // The selected entry has its own Background, which would otherwise cover the highlight
            // in the closed box. Only the item selected at call time is recolored: after
            // light(true), an item selected later keeps its old brush until light is called again.
            if (this.SelectedItem as ComboBoxItem != null)
                (this.SelectedItem as ComboBoxItem).Background = this.Background;
        }

        /// <summary>
        /// Returns an error message, or null when the value passes. With Required true and nothing
        /// selected, getText returns "", so the fixed message is returned. With Required false the
        /// result is null whatever is selected.
        /// </summary>
        public string check()
        {
            if (Required)
            {
                string s = getText();
                if (string.IsNullOrWhiteSpace(s))
                    return "обязательное поле";
            }
            return null;
        }

        #endregion

        #region ICheckAttrib Members
        /// <summary>
        /// Backing field for Pass, false by default; check does not set it.
        /// </summary>
        bool pass;
        public bool Pass
        {
            get { return pass; }
            set { pass = value; }
        }

        #endregion

        #region ICheckAttrib Members
        bool required;
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }
        #endregion

        #region ICheckAttrib Members
        string id;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        #endregion

        #region IElement Members

        // возвр. выбранное значение
        public string getText()
        {
            // контент выбранного елемента не катит. возможно элемент это строка с недопустимыми для Xml
            // символами
            if (SelectedItem == null)
                return "";

            // Reads val instead of Content because Content holds display text such as "v = c",
            // while val holds only the stored value.
            ComboBoxItem1 c = SelectedItem as ComboBoxItem1;
            return c.val;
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
        /// Backing field for IsInnerText, set to false by the constructor.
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

    // элемент выпадающего списка
    // клас содержит поле val для хранения значения элемента
    public class ComboBoxItem1 : ComboBoxItem
    {
        /// <summary>
        /// Leaves val and Content null; setData can fill both afterwards.
        /// </summary>
        public ComboBoxItem1()
        { }

        /// <summary>
        /// The first argument is the value and the second is its caption. For ("01", "A"), val
        /// becomes "01" and Content becomes "01 = A".
        /// </summary>
        public ComboBoxItem1(string v, string c)
        {
            val = v;
            Content = v + " = " + c;
        }

        // значение элемента списка
        string val1;
        public string val
        {
            get { return val1; }
            set { val1 = value; }
        }

        /// <summary>
        /// Joins val and Content with " - ". An item built as ("01", "A") prints "01 - 01 = A".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1}", val, Content);
        }

        /// <summary>
        /// The argument order is display text first and value second, the reverse of the
        /// two-argument constructor. Content is set to disp1 exactly as given, without the " = "
        /// joining.
        /// </summary>
        public void setData(string disp1, string val1)
        {
            val = val1;
            Content = disp1;
        }
    }
}
