/*
 * Lets the user compose a restriction string for an XSD simple type from a base type chosen by
 * radio button, optional length, max length and digit counts, and any number of pattern boxes.
 * Every edit or click calls refreshRes, which rebuilds the whole string from the enabled, valid
 * inputs and shows it in tbRes, where getRes reads it. Each entry is a facet code, then '☻', then
 * the value, and entries are joined with '☺'. The code is the facet class name's position in the
 * static listRestr, which lets the static getWhole produce the same format from real schema
 * facets. That list is shared by all panels and grows with custom facet types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml.Serialization;
using System.Xml.Schema;

using CommonLib.util;

namespace CommonWpfLib.XSD
{
  /// <summary>
  /// Interaction logic for PanelCreateRestrict.xaml
  /// </summary>
  public partial class PanelCreateRestrict : UserControl
  {
    public const char CHAR_RESTR_DIVIDER = '☺';
    public const char CHAR_EQUAL_DIVIDER = '☻';
    /// <summary>
    /// A name's position is the code written into restriction strings, so inserting or reordering
    /// names changes the meaning of strings already produced; addCustomFacets only appends.
    /// </summary>
    public static List<string> listRestr = new List<string>(new string[] { 
          "XmlSchemaNumericFacet", 
          "XmlSchemaLengthFacet",
          "XmlSchemaMinLengthFacet",
          "XmlSchemaMaxLengthFacet",
          "XmlSchemaPatternFacet",
          "XmlSchemaEnumerationFacet",
          "XmlSchemaMinExclusiveFacet",
          "XmlSchemaMinInclusiveFacet",
          "XmlSchemaMaxExclusiveFacet",
          "XmlSchemaMaxInclusiveFacet",
          "XmlSchemaTotalDigitsFacet",
          "XmlSchemaFractionDigitsFacet",
          "XmlSchemaWhiteSpaceFacet"}
          );
    /// <summary>
    /// InitializeComponent must run first because refreshRes reads the named controls it creates.
    /// </summary>
    public PanelCreateRestrict()
    {
      InitializeComponent();
      addCustomFacets();
      refreshRes();
    }

    /// <summary>
    /// The error label is hidden before parsing, so it shows only when this string fails the
    /// divider check.
    /// </summary>
    public PanelCreateRestrict(string restr)
      : this()
    {
      tbErrorParse.Visibility = System.Windows.Visibility.Collapsed;
      if (!string.IsNullOrWhiteSpace(restr))
      {
        parse(restr);
      }
    }



    /// <summary>
    /// Any base type other than dec and int1 selects the string button.
    /// </summary>
    public void setBase(XsdBaseTypes t)
    {
      if (t == XsdBaseTypes.dec)
      {
        rbDec.IsChecked = true;
      }
      else if (t == XsdBaseTypes.int1)
      {
        rbInt.IsChecked = true;
      }
      else
        rbStr.IsChecked = true;
      refreshRes();
    }
    public void setReal(string s)
    {
      cbReal.IsChecked = true;
      tbReal.Text = s;
      tbReal.IsEnabled = true;
      refreshRes();
    }
    public void setLength(string s)
    {
      tbLen.IsEnabled = true;
      tbLen.Text = s;
      refreshRes();
    }
    public void setMaxLength(string s)
    {
      tbMaxLen.IsEnabled = true;
      tbMaxLen.Text = s;
      refreshRes();
    }
    public void parse(string s)
    {
      if (string.IsNullOrWhiteSpace(s)) return;
      // A string without '☻' cannot hold a code-value pair, so the error label shows the rejected
      // input.
      if (!s.Contains(CHAR_EQUAL_DIVIDER))
      {
        tbErrorParse.Text = "Входящая строка не имеет ни одного символа разделения значений: " + s + ", разбор невозможен!";
        tbErrorParse.Visibility = System.Windows.Visibility.Visible;
      }
      else
      {
        string[] rs = s.Split(CHAR_RESTR_DIVIDER);


      }

    }

    public string getRes()
    {
      return tbRes.Text;
    }


    private void Button_Click(object sender, RoutedEventArgs e)
    {

    }

    private void tb1_TextChanged(object sender, TextChangedEventArgs e)
    {
      refreshRes();
    }

    private void RadioButton_Click(object sender, RoutedEventArgs e)
    {
      refreshRes();
    }
    /// <summary>
    /// Example: ("XmlSchemaMaxLengthFacet", "10") finds index 3 and returns "3☻10"; a name not in
    /// listRestr gets index -1.
    /// </summary>
    public static string getRestr(string ResType, string ResVal)
    {
      string s = listRestr.IndexOf(ResType).ToString();
      string res = s + CHAR_EQUAL_DIVIDER.ToString() + ResVal;

      return res;
    }
    private static string getBaseFromEnum(XsdBaseTypes s)
    {
      if (s == XsdBaseTypes.dec)
        return "decimal";
      else if (s == XsdBaseTypes.int1)
        return "integer";
      else if (s == XsdBaseTypes.str)
        return "string";
      else
        throw new ArgumentOutOfRangeException("s");
    }
    public static string getWhole(List<XmlSchemaFacet> list, XsdBaseTypes tt)
    {
      string sss1 = getBaseFromEnum(tt);

      return getWhole(list, sss1);
    }
    /// <summary>
    /// The base type goes first under "abc", which is not in listRestr, so it is coded -1. Example:
    /// a maxLength facet of 10 over "integer" gives "-1☻integer☺3☻10".
    /// </summary>
    public static string getWhole(List<XmlSchemaFacet> list, string sss1)
    {
      List<string> res = new List<string>();
      res.Add(getRestr("abc", sss1));
      list.ForEach(
          f =>
          {
            string facetRes = getRestr(f.GetType().Name, f.Value);
            res.Add(facetRes);
          }
       );
      var s = getRestrFull(res);
      return s;
    }
    public static string getRestrFull(List<string> res)
    {
      var s = string.Join(CHAR_RESTR_DIVIDER.ToString(), res.ToArray());
      return s;
    }

    public void refreshRes()
    {
      refreshRes(null, null);
    }
    /// <summary>
    /// Entries are added in a fixed order: base type, length, max length, digits, patterns, then
    /// the optional custom pair. A box is used only when it is enabled and its text parses.
    /// </summary>
    public void refreshRes(string customFacet, string customVal)
    {
      RadioButton rb;
      if (rbDec.IsChecked == true)
      {
        rb = rbDec;
      }
      else if (rbInt.IsChecked == true)
      {
        rb = rbInt;
      }
      else
        rb = rbStr;
      string baseSchemaType = rb.Content as string;
      List<string> res = new List<string>();
      // "a" is not in listRestr, so the base type is coded -1 here too, matching getWhole.
      res.Add(getRestr("a", baseSchemaType));
      if (tbLen.IsEnabled && checkInt(tbLen))
      {
        res.Add(getRestr("XmlSchemaLengthFacet", tbLen.Text));
      }
      if (tbMaxLen.IsEnabled && checkInt(tbMaxLen))
      {
        res.Add(getRestr("XmlSchemaMaxLengthFacet", tbMaxLen.Text));
      }
      if (tbReal.IsEnabled && checDouble(tbReal))
      {
        // Either separator splits the text. For example, "5.2" adds "10☻5" for total digits and
        // "11☻2" for fraction digits, while "5." leaves an empty second part, so only total digits
        // is written.
        string[] ssa = tbReal.Text.Split(new char[] { ',', '.' });
        res.Add(getRestr(typeof(System.Xml.Schema.XmlSchemaTotalDigitsFacet).Name, ssa[0]));

        if (ssa.Length == 2 && ssa[1].Trim().Length > 0)
          res.Add(getRestr(typeof(System.Xml.Schema.XmlSchemaFractionDigitsFacet).Name, ssa[1]));
      }
      // Each child is cast to TextBox, as addTExtBoxWithPattern creates them; blank patterns are
      // left out.
      foreach (TextBox tb in stackPatterns.Children)
      {
        if (tb.Text.Trim().Length > 0)
          res.Add(getRestr("XmlSchemaPatternFacet", tb.Text));
      }

      // The custom pair is written only when both parts are given; the parameterless overload
      // passes nulls.
      if (customFacet != null && customVal != null)
      {
        res.Add(getRestr(customFacet, customVal));
      }
      var s = getRestrFull(res);
      tbRes.Text = s;
    }
    private bool checkInt(TextBox tb)
    {
      int d1;
      return int.TryParse(tb.Text, out d1);
    }
    private bool checDouble(TextBox tb)
    {
      double d1;
      string s = CommonUtils.getStringWithCultureSeparator(tb.Text);
      return double.TryParse(s, out d1);
    }
    private void cbMaxLen_Click(object sender, RoutedEventArgs e)
    {
      tbMaxLen.IsEnabled = (sender as CheckBox).IsChecked == true;
      refreshRes();
    }

    private void cbLen_Click(object sender, RoutedEventArgs e)
    {
      tbLen.IsEnabled = (sender as CheckBox).IsChecked == true;
      refreshRes();
    }

    private void tbLen_TextChanged(object sender, TextChangedEventArgs e)
    {
      refreshRes();
    }

    private void Button_Click_1(object sender, RoutedEventArgs e)
    {
      addTExtBoxWithPattern(null);
    }
    /// <summary>
    /// The new box is hooked so that each edit rebuilds the result, like the fixed boxes.
    /// </summary>
    public void addTExtBoxWithPattern(string s)
    {
      TextBox tb = new TextBox();
      if (s != null)
        tb.Text = s;
      tb.TextChanged += new TextChangedEventHandler(fe_TextChanged);

      stackPatterns.Children.Add(tb);
    }

    void fe_TextChanged(object sender, TextChangedEventArgs e)
    {
      refreshRes();
    }

    private void cbReal_Click(object sender, RoutedEventArgs e)
    {
      tbReal.IsEnabled = (sender as CheckBox).IsChecked == true;
      refreshRes();
    }
    public static void setRestrKpp(TextBox t)
    {
    }

    /// <summary>
    /// The click handlers are called directly to disable the text boxes in step with the cleared
    /// checkboxes; they ignore the event args, so null is passed.
    /// </summary>
    public void clearFields()
    {
      stackPatterns.Children.Clear();

      cbLen.IsChecked = false;
      cbLen_Click(cbLen, null);

      cbMaxLen.IsChecked = false;
      cbMaxLen_Click(cbMaxLen, null);

      cbReal.IsChecked = false;
      cbReal_Click(cbReal, null);
      refreshRes();
    }
    /// <summary>
    /// Only names not already present are added, so the call made by every new panel adds no
    /// duplicates; since the list is static, the added codes hold for all panels.
    /// </summary>
    public static void addCustomFacets()
    {
      List<Type> customFac = CommonLib.XSD.XsdNodeInfo.getCustomFacetsTypes();
      customFac.ForEach(
        (t) => {
                 if (!listRestr.Contains(t.Name))
                 {
                    listRestr.Add(t.Name);
                 }
               }
        );
    }
  }

}
