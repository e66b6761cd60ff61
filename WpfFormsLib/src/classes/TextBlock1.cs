/*
 * A WPF TextBlock that also acts as a form element carrying validation and tag attributes. Every
 * attribute is a plain property over its own backing field, with no change notification or checks,
 * so values are whatever the form builder assigns. Validation is delegated: check() passes the
 * block's current Text to whatever handler is attached to actCheck and returns that handler's
 * result. getText() exposes the displayed text to code that works through the element interface.
 */
using System;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes {
  public class TextBlock1 : System.Windows.Controls.TextBlock, ITagableAttrib, IElement, ICheckAttrib {
    #region ICheckAttrib Members

    private string formulaField;
    public string Formula {
      get { return formulaField; }
      set { formulaField = value; }
    }
    #endregion

    #region ICheckAttrib Members

    private string calcMemberField;
    public string CalcMember {
      get {
        return calcMemberField;
      }
      set {
        calcMemberField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string rowNodeNameField;
    public string RowNodeName {
      get {
        return rowNodeNameField;
      }
      set {
        rowNodeNameField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private bool passField;
    public bool Pass {
      get {
        return passField;
      }
      set {
        passField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string refErrDescrField;
    public string RefErrDescr {
      get {
        return refErrDescrField;
      }
      set {
        refErrDescrField = value;
      }
    }
    #endregion

    #region ICheckAttrib Members

    /// <summary>
    /// The body is empty, so calling this with true or false does not change how the block looks.
    /// </summary>
    public void light(bool en) {
    }
    #endregion

    /// <summary>
    /// Backs IsDup; false unless set.
    /// </summary>
    private bool duplicateField;
    public bool IsDup {
      get {
        return duplicateField;
      }
      set {
        duplicateField = value;
      }
    }

    #region ICheckAttrib Members

    private bool fullCellField;
    public bool FullCell {
      get {
        return fullCellField;
      }
      set {
        fullCellField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string lblNameField;
    public string LblName {
      get {
        return lblNameField;
      }
      set {
        lblNameField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    /// <summary>
    /// Backs Invisible; its false default means the block counts as visible.
    /// </summary>
    private bool visField;
    public bool Invisible {
      get {
        return visField;
      }
      set {
        visField = value;
      }
    }

    #endregion

    /// <summary>
    /// Sets nothing, so every string attribute starts as null and every flag as false until
    /// assigned.
    /// </summary>
    public TextBlock1() {
    }

    #region ICheckAttrib Members

    private string refErrTxtField;
    public string RefErrTxt {
      get {
        return refErrTxtField;
      }
      set {
        refErrTxtField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string refField;
    public string Ref {
      get {
        return refField;
      }
      set {
        refField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    /// <summary>
    /// Separate from Id below; the two values are stored independently, and setting one leaves the
    /// other unchanged.
    /// </summary>
    private string id1;
    public string Id1 {
      get {
        return id1;
      }
      set {
        id1 = value;
      }
    }

    #endregion

    #region ICheckAttrib Members
    private string regexpInfo;

    public string regExpInfo {
      get {
        return regexpInfo;
      }
      set {
        regexpInfo = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string refErrKodField;
    public string RefErrKod {
      get {
        return refErrKodField;
      }
      set {
        refErrKodField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string valueDefaultField;
    public string ValueDefault {
      get {
        return valueDefaultField;
      }
      set {
        valueDefaultField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string descrField;
    public string Descr {
      get {
        return descrField;
      }
      set {
        descrField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string restrField;
    public string restr {
      get {
        return restrField;
      }
      set {
        restrField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private bool acField;
    public bool AC {
      get {
        return acField;
      }
      set {
        acField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private bool canACField;
    public bool CanAC {
      get {
        return canACField;
      }
      set {
        canACField = value;
      }
    }

    #endregion

    #region ICheckAttrib Members

    private string refTextField;
    public string RefText {
      get {
        return refTextField;
      }
      set {
        refTextField = value;
      }
    }

    #endregion

    string styleNameField;
    public string StyleName {
      get {
        return styleNameField;
      }
      set {
        styleNameField = value;
      }
    }

    #region ICheckAttrib Members

    /// <summary>
    /// Handlers receive the text to validate and return a string. With several subscribers, a
    /// multicast call returns only the last handler's result.
    /// </summary>
    public event Func<string, string> actCheck;

    #endregion

    #region ICheckAttrib Members

    /// <summary>
    /// Returns null when no handler is attached, so callers cannot tell "no checker" apart from a
    /// checker that returned null. The text passed in is read at call time, so it reflects the
    /// current content.
    /// </summary>
    public string check() {
      if (actCheck != null) {
        return actCheck(this.Text);
      }
      return null;
    }
    #endregion

    string patternField;
    public string pattern {
      get {
        return patternField;
      }
      set {
        patternField = value;
      }
    }

    #region ICheckAttrib Members

    bool reqField;
    public bool Required {
      get {
        return reqField;
      }
      set {
        reqField = value;
      }
    }

    #endregion

    #region IElement Members

    /// <summary>
    /// Returns Text as it is now; an unset TextBlock gives an empty string, not null.
    /// </summary>
    public string getText() {
      return Text;
    }

    #endregion

    bool isInnerTextField;

    public bool IsInnerText {
      get {
        return isInnerTextField;
      }
      set {
        isInnerTextField = value;
      }
    }

    #region ITagableAttrib Members

    string tagNameFld;
    public string TagName {
      get {
        return tagNameFld;
      }
      set {
        tagNameFld = value;
      }
    }

    #endregion

    #region ITagableAttrib Members

    string idFld;
    public string Id {
      get {
        return idFld;
      }
      set {
        idFld = value;
      }
    }

    #endregion
  }
}
