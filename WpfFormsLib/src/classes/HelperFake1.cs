/*
 * A Border that satisfies three attribute and element interfaces without doing any work of its
 * own. Its three methods return fixed results, and every property is a plain auto-property that
 * holds whatever is assigned to it.
 */
using CommonWpfLib.components;
using System.Windows.Controls;

namespace WpfFormsLib.classes
{
  /// <summary>
  /// Every property simply stores and returns its value; none of them is validated or read by this
  /// class.
  /// </summary>
  public class HelperFake1:Border,ITagableAttrib,IElement,ICheckAttrib
  {
    /// <summary>
    /// Always reports empty text.
    /// </summary>
    public string getText()
    {
      return "";
    }


    /// <summary>
    /// Returns null from every check.
    /// </summary>
    public string check()
    {
      return null;
    }

    /// <summary>
    /// Highlighting requests are ignored.
    /// </summary>
    public void light(bool en)
    {
      
    }

    public bool IsInnerText
    {
      get;
      set;
    }

    public string TagName
    {
      get;
      set;
    }

    public string Id
    {
      get;
      set;
    }

    public string pattern
    {
      get;
      set;
    }

    public bool Required
    {
      get;
      set;
    }

    public string Formula
    {
      get;
      set;
    }

    public string CalcMember
    {
      get;
      set;
    }

    public string RowNodeName
    {
      get;
      set;
    }

    public bool Pass
    {
      get;
      set;
    }

    public string RefErrDescr
    {
      get;
      set;
    }

    public bool IsDup
    {
      get;
      set;
    }

    public bool FullCell
    {
      get;
      set;
    }

    public string LblName
    {
      get;
      set;
    }

    public bool Invisible
    {
      get;
      set;
    }

    public string RefErrTxt
    {
      get;
      set;
    }

    public string Ref
    {
      get;
      set;
    }

    public string Id1
    {
      get;
      set;
    }

    public string regExpInfo
    {
      get;
      set;
    }

    public string RefErrKod
    {
      get;
      set;
    }

    public string ValueDefault
    {
      get;
      set;
    }

    public string Descr
    {
      get;
      set;
    }

    public string restr
    {
      get;
      set;
    }

    public bool AC
    {
      get;
      set;
    }

    public bool CanAC
    {
      get;
      set;
    }

    public string RefText
    {
      get;
      set;
    }

    public string StyleName
    {
      get;
      set;
    }
  }
}
