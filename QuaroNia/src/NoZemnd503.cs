/*
 * Declaration form whose XML main node is ЗемНалНД (file prefix NO_ZEMND, form version 5.03),
 * built on the generic OKTMO/KBK form. It maps the parent panels of tab index 1 and the cloned
 * calculation panels of tab index 2 to and from XML, then validates and recalculates them. On
 * load, xmlLoadFromDoc clones one parent per СумПУ node and one calculation panel per РасчПлатЗН
 * node, and links panels with equal OKTMO and KBK through a fresh GUID. The signed НалПУ attribute
 * is split into two unsigned boxes on read and folded back on write. Slashed attributes are split
 * across two boxes of one grid row on read and joined again on write.
 */
using CommonLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using CommonWpfLib.utils;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;

namespace QuaroNia
{
  class NoZemnd503:generic_nbo_oktmo_kbk
  {
    /// <summary>
    /// Line separator of the reference texts built below.
    /// </summary>
    const string r = "\r\n";

    /// <summary>
    /// Ids whose XML attribute holds "first/second": processAtrValueBeforeSet splits these values
    /// into two boxes of one row, and processAtrValue and getSecondSlashValue join them again.
    /// </summary>
    private List<string> listIdSlashed =new List<string>() {"КодНалЛьгот","КодНалЛьгот2","КодНалЛьгот3","КодНалЛьгот5","КодНалЛьгот6","ДоляЗУ","ДоляПлЗУ"  };
    /// <summary>
    /// НалПУ1 holds a zero or positive tax amount. НалПУ2 holds the size of a negative one without
    /// its minus. Both map to the single НалПУ attribute of СумПУ.
    /// </summary>
    private const string ID_TB_NAL_PU1 = "НалПУ1";
    private const string ID_TB_NAL_PU2 = "НалПУ2";
    private const char SLASH = '/';

    protected override string getFilePrefix()
    {
      return "NO_ZEMND";
    }

    protected override string getVersForm()
    {
      return "5.03";
    }

    protected override string getMainNodeName()
    {
      return "ЗемНалНД";
    }

    protected override bool isNeedsMainTag()
    {
      return false;
    }

    protected override string isPanelCanBeCloned(PanelMul p)
    {
      return base.isPanelCanBeCloned(p);
    }

    protected override void afterRefPressed(TextBox1 cbr, System.Windows.Controls.Button btn, string val, string valOld, string[] sarr)
    {
      base.afterRefPressed(cbr, btn, val, valOld, sarr);
    }

    protected override string getHashtagForKbk()
    {
      string s= base.getHashtagForKbk();
      return "zemnd";
    }



    /// <summary>
    /// Set by loadReferences, which must run before xmlLoadFromDoc or check, since both read page1
    /// directly.
    /// </summary>
    PanelMul page0;
    PanelMul page1;
    /// <summary>
    /// Caches the root panels of tabs 0 and 1. It also keeps tab 2's panel Id, which isRazdel2Or3
    /// compares against, and the СумПУ panel found inside page1.
    /// </summary>
    protected override void loadReferences()
    {
      base.loadReferences();
      page0 = getMainElementOfTabItemByIndexAsPanelMul(0);
      page1 = getMainElementOfTabItemByIndexAsPanelMul(1);
      var page2 = getMainElementOfTabItemByIndexAsPanelMul(2);
      idRazdel2 = page2.Id;
      panelParent = page1.findPanelByTagName("СумПУ");
    }



    /// <summary>
    /// Возвращает родительские панели ОКТМО/КБК раздела 1
    /// </summary>
    /// <returns></returns>
    private PanelMul[] getParentPanels()
    {
      // One parentOktmoMul panel exists per СумПУ block, so check and calc1 iterate these.
      var arr = findPanelMulById(page1, "parentOktmoMul");
      return arr;
    }

    //ведущие нули не должны быть указаны
    private void checkLeadZeroes(List<ErrorItem> lst,TextBox1 t1)
    {
      if (t1.IsEmpty) return;
      var ss = t1.getText();
      // "0012" trims to "12" and is reported. A lone "0" trims to "" and is reported too.
      var ss1 = ss.TrimStart('0');
      if (ss.Length != ss1.Length) addError(lst, t1, "не должно содержать ведущих нулей");
    }

    private string idRazdel2;
    /// <summary>
    /// True only for panels whose non-null Id equals tab 2's Id, so clones of that panel match as
    /// well.
    /// </summary>
    private bool isRazdel2Or3(PanelMul pm)
    {
      if (pm.Id != null && pm.Id == idRazdel2)  return true;

      return false;
    }

    private PanelMul panelParent;


    /// <summary>
    /// Blank becomes 0, and "a/b" becomes a divided by b, split at the first slash. So "3/4" gives
    /// 0.75 and "12" gives 12.
    /// </summary>
    private double[] getArrDouble1(string[] elems)
    {
      List<double> lst = new List<double>();
      foreach (var el in elems)
      {
        double d;
        if (string.IsNullOrWhiteSpace(el)) d = 0;
        else if (el.Contains("/"))
        {
          var left = el.Substring(0, el.IndexOf("/"));
          var right = el.Substring(el.IndexOf("/") + 1);
          d = FormProcGeneric.getDouble(left) / FormProcGeneric.getDouble(right);
        }
        else d = FormProcGeneric.getDouble(el);
        lst.Add(d);
      }
      return lst.ToArray();
    }

    
    /// <summary>
    /// Zero factors are dropped before multiplying, so a blank factor does not wipe out the
    /// product. {"1000","","1/2"} gives 500, and all-blank input gives 0.
    /// </summary>
    private double multiElemsInArray(string[] elems)
    {
      double d = 1;
      List<double> lst2=new List<double>();
      var arr = getArrDouble1(elems);
      foreach(var el in arr)
      {
        if (el != 0)
        {
          lst2.Add(el);
        }
      }

      var arr2 = lst2.ToArray();
      if (arr2.Length == 0)
      {
        d = 0;
      }
      else if (arr2.Length == 1)
      {
        d = arr2[0];
      }
      else if (arr2.Length > 1)
      {
        foreach (var el in arr2)
        {
          d *= el;
        }
      }

      return d;
    }


    /// <summary>
    /// Clears and excludes only the first section found with the id, and throws when there is none.
    /// </summary>
    private void resetAndExclude(string id)
    {
      var arr = getRazdelsById(id);
      if (arr.Length == 0) throw new Exception("Не найден раздел с id=" + id);
      arr[0].clearTextBoxes();
      arr[0].Excluded = true;
    } 

    public override void xmlLoadFromDoc(XmlDocument doc)
    {
      base.xmlLoadFromDoc(doc);
      // The path is relative to the document element, so the file's root must contain
      // Документ/ЗемНалНД.
      var root0 = doc.DocumentElement.SelectSingleNode("Документ/" + "ЗемНалНД");
      var sumPUs = root0.SelectNodes("СумПУ");
      // Collects РасчПлатЗН from every СумПУ in document order. This flat order is what the index
      // pairing with cloned tab 2 panels below relies on.
      var rasschPlatTS = doc.DocumentElement.SelectNodes("Документ/" + "ЗемНалНД/СумПУ/РасчПлатЗН");

      var parentPanel1 = getMainElementOfTabItemByIndexAsPanelMul(1);
      var parentPanel2 = getMainElementOfTabItemByIndexAsPanelMul(2);

      var panelOktmoMul = parentPanel1.findPanelById("parentOktmoMul");
      // Without any СумПУ nothing is cloned, and even page1's own attributes are left unread.
      if (sumPUs.Count == 0) return;
        page1.setValuesFromAtribs(root0);
        // newP1[i] is the clone made for sumPUs[i]; the loop below relies on that index match.
        var newP1 = xmlClonePanelsFromNodesList(panelOktmoMul, sumPUs);

      for (int i = 0; i < sumPUs.Count; i++)
      {
        var attr = sumPUs[i].Attributes[ID_TB_NAL_PU2];
        if (attr != null)
        {
          // The minus is stripped in the XML node itself before setValuesFromAtribs copies it into
          // the panel.
          attr.Value = attr.Value.TrimStart('-');
        }

        newP1[i].setValuesFromAtribs(sumPUs[i]);

        // Both boxes are cleared so that only the box chosen from НалПУ below ends up filled.
        setCustomValuesToForm(newP1[i], ID_TB_NAL_PU1, "");
        setCustomValuesToForm(newP1[i], ID_TB_NAL_PU2, "");

        attr = sumPUs[i].Attributes["НалПУ"];
        if (attr != null)
        {
          // НалПУ="-1500" puts 1500 into НалПУ2 and leaves НалПУ1 empty. НалПУ="1500" goes to
          // НалПУ1.
          if (attr.Value.StartsWith("-"))
            newP1[i].setValueToTextBoxById(ID_TB_NAL_PU2, attr.Value.TrimStart('-'));//transfer minus to different tb
          else
            newP1[i].setValueToTextBoxById(ID_TB_NAL_PU1, attr.Value);
        }
      }//for

      //прочитываем заново клонированные разделы 2
      var tabItem2 = tab1.Items[2] as TabItem;
      // Rebuilds tab 2's cloned panels, one per РасчПлатЗН node.
      getClonedTabs(tabItem2, rasschPlatTS);

      var panelsRazd2 = new List<PanelMul>();
      // Gathers every panel carrying tab 2's Id in processRazdels order and makes each clonable.
      processRazdels(p =>
      {
        if (p.Id != null && p.Id == parentPanel2.Id)
        {
          p.IsClonable = true;
          panelsRazd2.Add(p);
        }
      });

      // Panels are filled by position, so a count mismatch aborts the load rather than filling the
      // wrong panels.
      if (panelsRazd2.Count != rasschPlatTS.Count) throw new Exception(string.Format("Не совпадает количество узлов РасчНалТС для раздела 2 ({0}) и количество склонированных панелей ({1})", rasschPlatTS.Count, panelsRazd2.Count));

      for (int i = 0; i < panelsRazd2.Count; i++)
      {
        xmlRazdel2Or3(rasschPlatTS[i], panelsRazd2[i]);
      }


      // Each parent gets a new GUID in NameRef. A calculation panel whose OKTMO and KBK equal the
      // parent's gets that GUID as Ref and an updated header. Parents with a blank OKTMO or KBK
      // match no panel, and a panel matching several parents keeps the last GUID.
      var arrPanels = findPanelMulById(parentPanel1, "parentOktmoMul");
      foreach (var p in arrPanels)
      {
        var guid1 = System.Guid.NewGuid().ToString();
        p.NameRef = guid1;//ссылка для связанных разделов 2
        var oktmoPanel = p.findTextBoxValueTrimmed("tbOktmo1");
        var kbkPanel = p.findTextBoxValueTrimmed("tbKbk");
        if (!string.IsNullOrWhiteSpace(oktmoPanel) && !string.IsNullOrWhiteSpace(kbkPanel))
        {
          foreach (var p5 in panelsRazd2)
          {
            var oktmoPanel5 = p5.findTextBoxValueTrimmed("lblOktmo");
            var kbkPanel5 = p5.findTextBoxValueTrimmed("lbl_kbk");
            if (!string.IsNullOrWhiteSpace(oktmoPanel5) && oktmoPanel5 == oktmoPanel && !string.IsNullOrWhiteSpace(kbkPanel5) && kbkPanel5 == kbkPanel)
            {
              p5.Ref = guid1;
              var sJoined = getJoined(oktmoPanel, kbkPanel);
              updateHeaderWithOktmo(p5, sJoined);
            }
          }
        }
      }
    }

    /// <summary>
    /// Fills one calculation panel from a РасчПлатЗН node. OKTMO and KBK come from the enclosing
    /// СумПУ node. The node must contain ОпрНалБаза and СумНалИсчисл, while each benefit sub-node
    /// is filled only when present.
    /// </summary>
    void xmlRazdel2Or3(XmlNode n2, PanelMul p2)
    {
      if (n2 == null) return;
      var oktmoNode = n2.ParentNode;
      var sOktmo5 = CommonLib.XmlUtils.ReadAttr(oktmoNode, "ОКТМО");
      var sKBK5 = CommonLib.XmlUtils.ReadAttr(oktmoNode, "КБК");
      if (!string.IsNullOrWhiteSpace(sOktmo5)) p2.setValueToTextBoxById("lblOktmo", sOktmo5);
      if (!string.IsNullOrWhiteSpace(sKBK5)) p2.setValueToTextBoxById("lbl_kbk", sKBK5);

      p2.setValsWithStates(n2, setValueAndStateToAtrib);

      var n2_1 = n2.SelectSingleNode("ОпрНалБаза");
      var p200 = p2.findPanelByTagName("ОпрНалБаза");
      p200.setValsWithStates(n2_1, setValueAndStateToAtrib);

      var n201 = n2_1.SelectSingleNode("Льгот387_2Сум");
      if (n201 != null)
      {
        var p201 = p200.findPanelByTagName("Льгот387_2Сум");
        p201.setValsWithStates(n201, setValueAndStateToAtrib);
      }

      var n205 = n2_1.SelectSingleNode("Льгот391_5");
      if (n205 != null)
      {
        var p205 = p200.findPanelByTagName("Льгот391_5");
        p205.setValsWithStates(n205, setValueAndStateToAtrib);
      }

      var n209 = n2_1.SelectSingleNode("Льгот387_2Пл");
      if (n209 != null)
      {
        var p209 = p200.findPanelByTagName("Льгот387_2Пл");
        p209.setValsWithStates(n209, setValueAndStateToAtrib);
      }

      var n15 = n2.SelectSingleNode("СумНалИсчисл");
      var p15 = p2.findPanelByTagName("СумНалИсчисл");
      p15.setValsWithStates(n15, setValueAndStateToAtrib);

      var n151 = n15.SelectSingleNode("Льгот387_2Осв");
      if (n151 != null)
      {
        var p151 = p15.findPanelByTagName("Льгот387_2Осв");
        p151.setValsWithStates(n151, setValueAndStateToAtrib);
      }

      var n153 = n15.SelectSingleNode("Льгот395");
      if (n153 != null)
      {
        var p153 = p15.findPanelByTagName("Льгот395");
        p153.setValsWithStates(n153, setValueAndStateToAtrib);
      }

      var n157 = n15.SelectSingleNode("Льгот387_2УмСум");
      if (n157 != null)
      {
        var p157 = p15.findPanelByTagName("Льгот387_2УмСум");
        p157.setValsWithStates(n157, setValueAndStateToAtrib);
      }

      var n160 = n15.SelectSingleNode("Льгот387_2СнСтав");
      if (n160 != null)
      {
        var p160 = p15.findPanelByTagName("Льгот387_2СнСтав");
        p160.setValsWithStates(n160, setValueAndStateToAtrib);
      }
      // Loaded panels are re-included, since check reports any excluded oktmoChild panel.
      p2.Excluded = false;

    }


    public override List<ErrorItem> check()
    {
      var lst = base.check();
      var docs = findPanelMulByTagname("Документ");
      foreach (var gspc in docs)
      {
      // ПоМесту comes from each Документ panel, but НаимСРП is always read from page1. An error
      // arises only when ПоМесту is 250 or 251 and НаимСРП is blank; the first branch does
      // nothing.
      var cbPoMestu = gspc.findTextBoxById("ПоМесту");
      var tbNaimSRP = page1.findTextBoxById("НаимСРП");
      if ((cbPoMestu.Text != "250" && cbPoMestu.Text != "251") || !String.IsNullOrWhiteSpace(tbNaimSRP.Text)) { }
      else if ((cbPoMestu.Text == "250" || cbPoMestu.Text == "251") && string.IsNullOrWhiteSpace(tbNaimSRP.Text))
      addError(lst, tbNaimSRP, "Элемент обязателен при ПоМесту = 250 | 251");
      }

      var parentPanels = getParentPanels();
      var childPanels = findPanelMulById("oktmoChild");

      // Per parent, НалПУ1 must not be negative, and НалПУ2 must be neither "0" nor negative.
      // Exactly one of the two must be filled: both empty flags НалПУ1, both filled flags НалПУ2.
      foreach (var p in parentPanels)
      {
        var tb1 = p.findTextBoxById(ID_TB_NAL_PU1);
        var tb2 = p.findTextBoxById(ID_TB_NAL_PU2);

        var s = "Поле должно быть пустым, или содержать положительное число";

        if (tb1.getText().StartsWith("-"))
        {
          addError(lst, tb1, s);
        }
        if (tb2.getText() == "0" || tb2.getText().StartsWith("-"))
        {
          addError(lst, tb2, s);
        }
        if (tb1.IsEmpty && tb2.IsEmpty)
        {
          addError(lst, tb1, "Должна быть указана или сумма налога или сумма налога к уменьшению");
        }
        if (!tb1.IsEmpty && !tb2.IsEmpty)
        {
          addError(lst, tb2, "Нельзя одновременно указать сумму налога и сумму налога к уменьшению");
        }
      }
      //=========
      foreach (var child in childPanels)
      {
        var tbx5 = child.findTextBoxById("КодНалЛьгот");
        var tbx6 = child.findTextBoxById("КодНалЛьгот1");
        var tbx7 = child.findTextBoxById("КодНалЛьгот2");
        var tbx8 = child.findTextBoxById("КодНалЛьгот3");
        var tbx9 = child.findTextBoxById("КодНалЛьгот4");
        var tbx10 = child.findTextBoxById("КодНалЛьгот5");
        var tbx11 = child.findTextBoxById("КодНалЛьгот6");

        var tbx50 = child.findTextBoxById("attr");
        var tbx51 = child.findTextBoxById("attr2");
        var tbx52 = child.findTextBoxById("attr3");
        var tbx53 = child.findTextBoxById("attr5");
        var tbx54 = child.findTextBoxById("attr6");
        var tbx55 = child.findTextBoxById("attr10");
        var tbx56 = child.findTextBoxById("attr11");

        var tb210 = child.findTextBoxById("СумЛьг1");
        var tb211 = child.findTextBoxById("СумЛьг2");
        var tb212 = child.findTextBoxById("СумЛьг3");
        var tb213 = child.findTextBoxById("СумЛьг4");
        var tbx1 = child.findTextBoxById("СумНеОбл");
        var tbx2 = child.findTextBoxById("СумНеОбл1");
        var tbx3 = child.findTextBoxById("ДоляПлЗУ");
        var tbx4 = child.findTextBoxById("ДоляЗУ");
        var tbx40 = child.findTextBoxById("КолМесВлЗУ");
        var tbx41 = child.findTextBoxById("Кв");

        var s = "Поле обязательно для заполнения, если заполнен Код льготы";


        // Each call pairs a relief code box with the value box it belongs to. addErrorBothMustBe
        // decides how the pair is checked.
        addErrorBothMustBe(lst, tbx5,tbx1);
        addErrorBothMustBe(lst, tbx7, tbx3);
        addErrorBothMustBe(lst, tbx6, tbx2);

        addErrorBothMustBe(lst, tbx8, tb210);
        addErrorBothMustBe(lst, tbx9, tb211);
        addErrorBothMustBe(lst, tbx10, tb212);
        addErrorBothMustBe(lst, tbx11, tb213);

        addErrorBothMustBe(lst, tbx5, tbx50);
        addErrorBothMustBe(lst, tbx7, tbx51);
        addErrorBothMustBe(lst, tbx8, tbx52);
        addErrorBothMustBe(lst, tbx10, tbx53);
        addErrorBothMustBe(lst, tbx11, tbx54);

        // Кв must equal months divided by 12, rounded to 4 places away from zero. For 7 months
        // that is 0.5833, as formatted by getStringFromDouble.
        if (!string.IsNullOrWhiteSpace(tbx40.Text))
        {
          var dd = Convert.ToDouble(tbx40.Text);
          if (tbx41.getText() != getStringFromDouble(Math.Round(dd / 12, 4, MidpointRounding.AwayFromZero))) addError(lst, tbx41, "Коэффициент Кв по стр. 160 должен быть равен стр. 150/12");
        }

        // These specific code values each make their matching attr box mandatory.
        if ((tbx5.Text == "3022100") && string.IsNullOrWhiteSpace(tbx50.Text))
          addError(lst, tbx50, s);
        if ((tbx7.Text == "3022300") && string.IsNullOrWhiteSpace(tbx51.Text))
          addError(lst, tbx51, s);
        if ((tbx8.Text == "3022400") && string.IsNullOrWhiteSpace(tbx52.Text))
          addError(lst, tbx52, s);
        if ((tbx10.Text == "3022200" ) && string.IsNullOrWhiteSpace(tbx53.Text))
          addError(lst, tbx53, s);
        if ((tbx11.Text == "3022500" ) && string.IsNullOrWhiteSpace(tbx54.Text))
          addError(lst, tbx54, s);

        checkLeadZeroes(lst, tbx3);
        checkLeadZeroes(lst, tbx55);
        checkLeadZeroes(lst, tbx4);
        checkLeadZeroes(lst, tbx56);

        // ДоляЗУ is compared with attr10 and ДоляПлЗУ with attr11. A first part larger than the
        // second, such as 3 and 2, is an error, while 2 and 2 passes.
        if (!tbx4.IsEmpty && !tbx55.IsEmpty)
        {
          if (FormProcGeneric.getDouble(tbx4.Text) > FormProcGeneric.getDouble(tbx55.Text))
            addError(lst, tbx4, "Нельзя указывать неправильную дробь!");
        }
        if (!tbx3.IsEmpty && !tbx56.IsEmpty)
        {
          if (FormProcGeneric.getDouble(tbx3.Text) > FormProcGeneric.getDouble(tbx56.Text))
            addError(lst, tbx3, "Нельзя указывать неправильную дробь!");
        }

        if (child.Excluded) addError(lst, child, "Нельзя выгрузить отключенный Раздел 2");
      }

      return lst;

    }//check

    /// <summary>
    /// Joins the box with the other box of its row. "1" and "3" give "1/3", and an empty second box
    /// gives just "1".
    /// </summary>
    private string getSecondSlashValue(TextBox1 t)
    {
      string ss = "";
      var ttt = getSecondTextBox1(t);
      if (!ttt.IsEmpty)
        ss = "/" + ttt.getText();
      return t.getText() + ss;
    }

    /// <summary>
    /// Climbs from t to its enclosing Border, takes that Border's grid row, and scans the row's
    /// Borders in the nearest enclosing Grid. It returns the first TextBox1 other than t that sits
    /// as first child of a Border's panel, or null when there is none. It throws when the row is
    /// missing from the map.
    /// </summary>
    private TextBox1 getSecondTextBox1(TextBox1 t)
    {
      var parents = CommonHelper.getParentalsChain(t, true);
      Border border = CommonHelper.getFirstParentByType(t, typeof(Border), parents) as Border;
      int iRow = Grid.GetRow(border);
      Grid panel0 = CommonHelper.getFirstParentByType(border, typeof(Grid)) as Grid;
      Dictionary<int, List<UIElement>> mapRows = CommonHelper.getMapOfRows(panel0);
      if (!mapRows.ContainsKey(iRow)) throw new Exception("Не найден ряд " + iRow);
      var lst = mapRows[iRow];
      foreach (Border b1 in lst)
      {
        var p1 = b1.Child as Panel;
        if (p1.Children.Count > 0 && p1.Children[0] is TextBox1)
        {
          var t2 = p1.Children[0] as TextBox1;
          if (t2 != t)
          {
            return t2;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Slashed values (relief codes, fractions) arrive as "code/second". The part before the slash stays in this box,
    /// and the part after it goes to the other TextBox1 in the same grid row. A value without a
    /// slash leaves the other box untouched.
    /// </summary>
    protected override string processAtrValueBeforeSet(ITagableAttrib a, string s, object o)
    {
      if (listIdSlashed.Contains(a.Id))
      {
        // With "a/b/c" only "b" goes to the second box, and "c" is not kept.
        var arr = s.Split('/');
        if (arr.Length>1)
        {
          TextBox1 t = getSecondTextBox1(a as TextBox1);
          t.Text = arr[1];
        }
        return arr[0];
      }       
      else
        return base.processAtrValueBeforeSet(a, s, o);
    }

    /// <summary>
    /// Same parsing as the string overload, reading each element's text through ITagableAttrib.
    /// </summary>
    private double[] getArrDouble1(IElement[] elems)
    {
      List<double> lst = new List<double>();
      foreach (var item in elems)
      {
        var el = item as ITagableAttrib;
        var stext=el.getText();
        double d;
        if (string.IsNullOrWhiteSpace(stext)) d = 0;
        else if (stext.Contains("/"))
        {
          var left = stext.Substring(0, stext.IndexOf("/"));
          var right = stext.Substring(stext.IndexOf("/") + 1);
          d = FormProcGeneric.getDouble(left) / FormProcGeneric.getDouble(right);
        }
        else d = FormProcGeneric.getDouble(stext);
        lst.Add(d);
      }
      return lst.ToArray();
    }


    
    /// <summary>
    /// Same zero-skipping product as the string overload.
    /// </summary>
    private double multiElemsInArray(IElement[] elems)
    {
      double d = 1;
      List<double> lst2=new List<double>();
      var arr = getArrDouble1(elems);
      foreach(var el in arr)
      {
        if (el != 0)
        {
          lst2.Add(el);
        }
      }

      var arr2 = lst2.ToArray();
      if (arr2.Length == 0)
      {
        d = 0;
      }
      else if (arr2.Length == 1)
      {
        d = arr2[0];
      }
      else if (arr2.Length > 1)
      {
        foreach (var el in arr2)
        {
          d *= el;
        }
      }

      return d;
    }




    /// <summary>
    /// On write, НалПУ2 is stored as its positive value in the box and gets a leading minus here,
    /// so a box value of 2000 goes out as "-2000". Slashed values (relief codes, fractions) are written as
    /// "code/second" from the two boxes in the same row.
    /// </summary>
    protected override string processAtrValue(TextBox1 tb)
    {
      if (tb.Id == ID_TB_NAL_PU2)
      {
        var s = tb.getText();
        return "-" + s;
      }
      if (listIdSlashed.Contains(tb.Id))
      {
        return getSecondSlashValue(tb);
      }
      else
      return base.processAtrValue(tb);
    }


    /// <summary>
    /// After the СумПУ open tag, exactly one tax attribute is written: НалПУ1 when filled,
    /// otherwise НалПУ2, the box that processAtrValue prefixes with a minus.
    /// </summary>
    protected override void afterOpenTagWriting(XmlTextWriter w, UIElement ui, string tag)
    {
      base.afterOpenTagWriting(w, ui, tag);
      if (tag == "СумПУ")
      {
        PanelMul parentPanel = ui as PanelMul;
        var tb = parentPanel.findTextBoxById(ID_TB_NAL_PU1);
        var tb2 = parentPanel.findTextBoxById(ID_TB_NAL_PU2);
        if (tb.IsEmpty)
        {
          writeTagableAttrib(w, tb2);
        }
        else
          writeTagableAttrib(w, tb);
      }
    }



    protected override void calc1()
    {
      base.calc1();

      var p1 = findFirstPanelMulById("razdel1");
      var ap1 = findPanelMulById(p1,"parentOktmoMul");
      var ap21 = findPanelMulById("oktmoChild");

      // For each parent, sums СумНалУплат of every oktmoChild whose OKTMO and KBK texts equal the
      // parent's. Matching is by text here, not by Ref.
      for (int i = 0; i < ap1.Length; i++)
      {
        List<TextBox1> lst = new List<TextBox1>();
        var tb1 = findTextBoxById(ap1[i], "tbOktmo1");
        var tb_kbk = findTextBoxById(ap1[i], "tbKbk");

        processRazdels(p=> {
          if (p.Id != null && p.Id == "oktmoChild")
          {
            var tbOkt = findTextBoxById(p, "lblOktmo");
            var tbKbk = findTextBoxById(p, "lbl_kbk");
            if (tb1.Text == tbOkt.Text && tb_kbk.Text == tbKbk.Text)
            {
              var tbKU = findTextBoxById(p, "СумНалУплат");
              lst.Add(tbKU);
            }
          }
        });

        var d = sumElemsInArray(lst.ToArray());
        // When the sum formats to a blank string, НалИсчисл is left unchanged and the sum counts
        // as 0.
        if (!string.IsNullOrWhiteSpace(getStringFromDouble(d)))
        {
          setCustomValuesToForm(ap1[i], "НалИсчисл", d.ToString());
        }
        else
        {
          d = 0;
        }

        var arr2 = new string[] { "АвПУКв1", "АвПУКв2", "АвПУКв3" };
        var dKolvo = sumElemsInArray(ap1[i], arr2);
        // Surcharge is computed tax minus the three quarterly advances. 10000 − 7500 gives 2500
        // into НалПУ1. With advances of 12000 the result is −2000, which goes to НалПУ2 and
        // becomes 2000 when tb6.AC is set.
        var dDoplata = d - dKolvo;

        var tb5 = ap1[i].findTextBoxById(ID_TB_NAL_PU1);
        var tb6 = ap1[i].findTextBoxById(ID_TB_NAL_PU2);
        // Nothing is redistributed unless the advance sum formats to a non-blank string.
        if (!string.IsNullOrWhiteSpace(getStringFromDouble(dKolvo)))
        {
          if (dDoplata >= 0)
          {
            setCustomValuesToForm(ap1[i], ID_TB_NAL_PU1, getStringFromDouble(dDoplata));
            if (tb5.AC) tb6.Text = "";
          }
          else
          {
            setCustomValuesToForm(ap1[i], ID_TB_NAL_PU2, getStringFromDouble(dDoplata));
            if (tb6.AC)
            {
              tb5.Text = "";
              tb6.Text = dDoplata.ToString().TrimStart('-');
            }
          }
        }
      }

      for (int i = 0; i < ap21.Length; i++)
      {
        var nalBaza=findTextBoxById(ap21[i], "НалБаза").Text;
        // The rate is read with its second box joined as "a/b", so getArrDouble1 divides it as a
        // fraction.
        var nalStav = getSecondSlashValue(findTextBoxById(ap21[i], "НалСтав"));
        var d1 = findTextBoxById(ap21[i], "Кв").Text;

        var arr = new string[] {nalBaza,nalStav,d1 };
        var tbKl=findTextBoxById(ap21[i], "Кл");
        // An empty Кл counts as 0 (it is empty on every page without a benefit).
        var dKl = FormProcGeneric.getDouble(tbKl.Text, true);

        // Base × rate × Кв / 100, rounded to whole units away from zero, with blank factors
        // skipped. 1000000 × 1.5 × 0.5 / 100 gives 7500.
        var dNISumma=Math.Round(multiElemsInArray(arr)/100,0,MidpointRounding.AwayFromZero);//округлить до целых
        var perSTR = findTextBoxById(ap21[i], "ПерСтр");
        // ПерСтр "1" doubles and "2" quadruples the written СумНалИсчисл. The benefit sums below
        // still use the unmultiplied dNISumma.
        if (perSTR.Text == "1")
        {
          setCustomValuesToForm(ap21[i], "СумНалИсчисл", getStringFromDouble(dNISumma*2));
        }
        else if(perSTR.Text == "2")
        {
          setCustomValuesToForm(ap21[i], "СумНалИсчисл", getStringFromDouble(dNISumma * 4));
        }
        else
        {
          setCustomValuesToForm(ap21[i], "СумНалИсчисл", getStringFromDouble(dNISumma));
        }

        var tb7a = ap21[i].findTextBoxById("КодНалЛьгот3");
        var tb8a = ap21[i].findTextBoxById("КодНалЛьгот4");

        // СумЛьг1 = dNISumma × Кл and СумЛьг2 = dNISumma × (1 − Кл), each written only when its
        // code box is filled. With 7500 and Кл 0.4 this gives 3000 and 4500, and with a blank Кл
        // СумЛьг2 takes all 7500.
        if (!string.IsNullOrWhiteSpace(tb7a.Text))
        {
          var dSumLg1 = Math.Round(dNISumma * dKl, 0, MidpointRounding.AwayFromZero);
          setCustomValuesToForm(ap21[i], "СумЛьг1", getStringFromDouble(dSumLg1));
        }
        if (!string.IsNullOrWhiteSpace(tb8a.Text))
        {
          var dSumLg2 = Math.Round(dNISumma * (1 - dKl), 0, MidpointRounding.AwayFromZero);
          setCustomValuesToForm(ap21[i], "СумЛьг2", getStringFromDouble(dSumLg2));
        }
      }
    }


    protected override string getRefContentPoMestu()
    {
      // Entries are joined with r in the order shown and are not sorted; codes 250 and 251 are the
      // ones check ties to НаимСРП.
      string s = "213 – по месту учета в качестве крупнейшего налогоплательщика" +
              r + "216 – по месту учета правопреемника, являющегося крупнейшим налогоплательщиком" +
              r + "250 – по месту нахождения участка недр, предоставленного на условиях СРП" +
              r + "270 – по месту нахождения земельного участка (доли земельного участка)" +
              r + "251 – по месту нахождения организации- инвестора СРП, если участок недр расположен на континентальном шельфе Российской Федерации и (или) в пределах исключительной  экономической зоны Российской Федерации";
      return getRefStringFromFreeStrings(s);
    }

    protected override string getRefContentPeriods()
    {
      // Unlike the ПоМесту list, this text is returned without passing through
      // getRefStringFromFreeStrings.
      string s = "34 – год" +
              r + "50 - последний налоговый период при реорганизации (ликвидации) организации";
      return s;
    }

    protected override void setInitialDataToChild(PanelMul c, string nameRef)
    {
      base.setInitialDataToChild(c, nameRef);
      // Children created for a reference are made excludable, which is the state that check
      // reports once a child is Excluded.
      c.IsExcludable = true;
    }

    protected override void afterChildClone(PanelMul p)
    {
      base.afterChildClone(p);
      // Cloned children are made excludable as well, so both creation paths end alike.
      p.IsExcludable = true;
    }

  }//class
}//namespace
