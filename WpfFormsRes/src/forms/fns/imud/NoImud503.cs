/*
 * Drives a multi-tab declaration form in which each parent panel on the first page holds a
 * KBK/OKTMO pair and totals for НалПУ1/НалПУ2, and each pair is tied to one section 2 tab and one
 * section 3 tab that carry the same pair in label boxes. loadReferences must run first: it
 * captures page1, the ids of the section 2 and 3 panels and the first СумНалПУ panel, which the
 * other methods use to find and compare panels. Panels are matched purely by equal trimmed KBK and
 * OKTMO text, so deleting, totalling and checking all go through those label values. calc1 sums
 * section amounts into each parent, check validates field combinations, and XML loading clones a
 * parent plus two tabs for every СумНалПУ node. On writing, the two totals merge into one signed
 * НалПУ attribute in file mode, and certain paired boxes are joined as "value/second" strings.
 */
using CommonLib.util;
using WpfFormsLib;
using WpfFormsLib.forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml;
using System.Windows;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using CommonWpfLib.utils;
using CommonLib;

namespace WpfFormsRes.forms.fns.imud
{
  /// <summary>
  /// Требование представить документы o Декларация по имущественным налогам ИМУД
  /// (код по ОКУД 1152026), представляемая налогоплательщиками, для которых
  /// установлено два и более объекта налогообложения на территории разных муниципальных образований
  /// </summary>
  public class NoImud503 : generic_nbo_oktmo_kbk
  {
    /// <summary>
    /// Separator between a box's value and its row neighbour's value; processAtrValueBeforeSet
    /// splits on the same character when reading.
    /// </summary>
    private const char SLASH = '/';
    /// <summary>
    /// НалПУ1 holds a positive total and НалПУ2 the magnitude of a negative one; in file mode they
    /// are written as a single НалПУ attribute, with a leading minus for the НалПУ2 case.
    /// </summary>
    private const string ID_TB_NAL_PU1 = "НалПУ1";
    private const string ID_TB_NAL_PU2 = "НалПУ2";
    // шаблоны
    private const string RAS_OB = "РасОб";
    /// <summary>
    /// Set in loadReferences; every search for parent panels starts from page1, so methods that use
    /// it require loadReferences to have run.
    /// </summary>
    PanelMul page1;
    PanelMul panelParent;
    /// <summary>
    /// Ids of the section 2 and section 3 panels on tabs 2 and 3; isRazdel2Or3 classifies panels by
    /// comparing against them.
    /// </summary>
    string idRazdel2;
    string idRazdel3;



    #region  перегружаемые функции

    /// <summary>
    /// Version, file prefix and root data node name that the base class uses for this form.
    /// </summary>
    protected override string getVersForm() { return "5.03"; }
    protected override string getFilePrefix() { return "NO_IMUD"; }
    protected override string getMainNodeName() { return "ИмущНД"; }

    /// <summary>
    /// можно ли клонировать панель PanelMul
    /// </summary>
    /// <param name="p"></param>
    /// <returns>если нельзя, причина отказа</returns>
    protected override string isPanelCanBeCloned(PanelMul p)
    {
      return base.isPanelCanBeCloned(p);
    }


    protected override void afterRefPressed(WpfFormsLib.classes.TextBox1 cbr, Button btn, string val, string valOld, string[] sarr)
    {
      base.afterRefPressed(cbr, btn, val, valOld, sarr);
    }


    /// <summary>
    /// KBK reference lookups for this form use the fixed hashtag "imud".
    /// </summary>
    protected override string getHashtagForKbk()
    {

      string s = base.getHashtagForKbk();
      return "imud";
    }

    protected override void loadReferences()
    {
      // The base call goes first so the tabs and their main elements exist before they are read by
      // index below.
      base.loadReferences();

      // Tab 1 holds the section 1 page and tabs 2 and 3 the section 2 and 3 panels; xmlLoadFromDoc
      // relies on the same tab indexes.
      page1 = getMainElementOfTabItemByIndexAsPanelMul(1);
      PanelMul p2 = getMainElementOfTabItemByIndexAsPanelMul(2);
      PanelMul p3 = getMainElementOfTabItemByIndexAsPanelMul(3);
      idRazdel2 = p2.Id;
      idRazdel3 = p3.Id;

      // The first СумНалПУ panel is the one xmlLoadFromDoc fills from the first node and clones
      // for every further node.
      panelParent = page1.findPanelByTagName("СумНалПУ");
    }



    /// <summary>
    /// Every parent panel with id parentOktmoMul under page1, one per KBK/OKTMO pair.
    /// </summary>
    private PanelMul[] getParentPanels()
    {
          PanelMul[] parentPanels = findPanelMulById(page1, "parentOktmoMul");
          return parentPanels;
    }


    /// <summary>
    /// True only for a non-null id equal to one of the two stored section ids.
    /// </summary>
    private bool isRazdel2Or3(PanelMul pm)
    {
      if (pm.Id != null)
        if ((pm.Id == idRazdel2) || (pm.Id == idRazdel3))
          return true;
      return false;
    }


    /// <summary>
    /// Clears the first section found with this id, excludes it and locks it so it can be neither
    /// re-included nor cloned, then blanks its KBK/OKTMO header; throws when no section has the id.
    /// </summary>
    private void resetAndExclude(string id)
    {
      // может быть только один
      PanelMul[] parentPanels = getRazdelsById(id);
      if (parentPanels.Length == 0) throw new Exception("Не найден раздел с id=" + id);
      parentPanels[0].clearTextBoxes();
      parentPanels[0].Excluded = true;
      parentPanels[0].IsExcludable = false;
      parentPanels[0].IsClonable = false;

      // строку названия базового раздела нужо сделать FALSE, вне зависимости
      // от настроек глоб. переключателя, иначе раздел можно включить - а там ничего не заполнишь
      PanelNabivalka pn = engineLib.getPanelNabivalka(parentPanels[0]);      
      pn.setEnabToButtonsByPageProps(parentPanels[0]);
      updateHeaderWithOktmo(parentPanels[0],"");
    }


    /// <summary>
    /// Value pair compared field by field with ==; isFull is true only when both parts are
    /// non-blank, so kbk "x" with oktmo "  " is not full.
    /// </summary>
    struct KBK_OKTMO
    {
      string _kbk, _oktmo;
      public string kbk { get => _kbk; set => _kbk = value; }
      public string oktmo { get => _oktmo; set => _oktmo = value; }
      public bool isFull { get { return (!string.IsNullOrWhiteSpace(kbk) && !string.IsNullOrWhiteSpace(oktmo)); } }
    }

    /// <summary>
    /// Child sections keep the pair in lbl_kbk/lblOktmo, parents in tbKbk/tbOktmo1; both readers
    /// trim, so matches compare trimmed text.
    /// </summary>
    private KBK_OKTMO getPairFromChild(PanelMul p)
    {
      string kbk = p.findTextBoxValueTrimmed("lbl_kbk");
      string oktmo = p.findTextBoxValueTrimmed("lblOktmo");
      return new KBK_OKTMO { kbk = kbk, oktmo = oktmo };
    }

    private KBK_OKTMO getPairFromParent(PanelMul p)
    {
      string kbk = p.findTextBoxValueTrimmed("tbKbk");
      string oktmo = p.findTextBoxValueTrimmed("tbOktmo1");
      return new KBK_OKTMO { oktmo = oktmo, kbk = kbk };
    }



    /// <summary>
    /// вималывает парные разделы и их родителя
    /// </summary>
    /// <param name="pair"></param>
    private void deletePArentAndChilds(KBK_OKTMO pair)
    {
      // Picks the first parent whose pair equals the given one exactly, then removes it and every
      // tab carrying the pair; throws when no parent matches.
      PanelMul[] parents = getParentPanels();

      PanelMul parentRemove = null;
      foreach (PanelMul p in parents)
      {
        KBK_OKTMO pair1 = getPairFromParent(p);
        if ((pair.kbk == pair1.kbk) && (pair.oktmo == pair1.oktmo))
        {
          parentRemove = p;
          break;
        }
      }
      // если тут null, то ошибка
      if (parentRemove == null) throw new Exception(string.Format
        ("Не найдена родительская панель кбк: {0} октмо: {1}!", pair.kbk, pair.oktmo));

      // прямое удаление ненормально. но вручную сделаем
      Panel parent = parentRemove.Parent as Panel;
      // The parent is taken out of its visual container's Children directly.
      parent.Children.Remove(parentRemove);

      // сделаем хак.снимать с таба контрол я не хочу, потому что не проверял сильно
      while (true)
      {
        // Each pass removes one tab whose section 2 or 3 carries the pair, so both child tabs go;
        // the loop stops on the first pass that finds no match.
        bool removed = false;
        TabItem tabItemRemove = getTabItemByKbkOktmo(pair);
        if (tabItemRemove != null)
        {
          tab1.Items.Remove(tabItemRemove);
          removed = true;
        }
        if (!removed) break;
      }
    }

    /// <summary>
    /// ищет порадку, в которой есть раздел 2 или 3 с нужнми КБК и ОКТМО
    /// </summary>
    /// <param name="pair"></param>
    /// <returns></returns>
    private TabItem getTabItemByKbkOktmo(KBK_OKTMO pair)
    {
      // первый таб не нужен - это строка с КБК и ОКТМО
      for (int i = 1; i < tab1.Items.Count; i++)
      {
        TabItem ti = tab1.Items[i] as TabItem;
        PanelMul pm = getMainElementOfTabItem(ti) as PanelMul;
        // Tabs whose main element is not a PanelMul or has no id are skipped; the first match in
        // tab order is returned, null when none matches.
        if (pm != null && pm.Id != null)
          if (isRazdel2Or3(pm))
          {
            KBK_OKTMO pair1 = getPairFromChild(pm);
            if ((pair.kbk == pair1.kbk) && (pair.oktmo == pair1.oktmo))
            {
              return ti;
            }
          }
      }
      return null;
    }


    /// <summary>
    /// сброс и исключение двух базовых панелей
    /// </summary>
    private void resetAndExludeRazdel2And3()
    {
      // Both calls throw if their section id is not found, and the second does not run if the
      // first throws.
      resetAndExclude(idRazdel2);
      resetAndExclude(idRazdel3);
    }


    /// <summary>
    /// удаляет раздел
    /// </summary>
    /// <param name="pm"></param>
    /// <param name="ti"></param>
    /// <returns>false - значит не удалили</returns>
    protected override bool deleteRazdel(PanelMul pm, TabItem ti)
    {
      // Sections 2 and 3 cannot be deleted alone, because each belongs to a parent pair; all other
      // panels use the base deletion.
      if (isRazdel2Or3(pm))
      {
        PanelMul[] parents = getParentPanels();
        // With only one parent left its tabs are kept: after confirmation both sections are reset
        // and excluded and the parent's boxes cleared, and true reports the request as handled.
        if (parents.Length == 1)
        {
          bool yes = engineLib.ask("Нельзя удалить последние две множественные вкладки. Привести их в исходное отключенное состояние?");
          if (!yes) return false;
          resetAndExludeRazdel2And3();
          parents[0].clearTextBoxes();
          return true;
        }
        else
        {
          // With several parents, confirming removes this child's parent and every tab with the
          // same pair, found from the child's label boxes; declining returns false and leaves
          // everything in place.
          bool yes = engineLib.ask("Удаление этого раздела удалит также парный и родительский. Хотите продолжить?");
          if (yes)
          {
            KBK_OKTMO pair = getPairFromChild(pm);
            deletePArentAndChilds(pair);
            return true;
          }
          else return false;
        }

      }
      else return base.deleteRazdel(pm, ti);
    }


    /// <summary>
    /// значения в тексбоксах со слэшем
    /// </summary>
    /// <param name="t"></param>
    private string getSecondSlashValue(WpfFormsLib.classes.TextBox1 t)
    {
      // Example: value "2012000" with row neighbour "5" gives "2012000/5"; an empty neighbour
      // gives just "2012000".
      string slash = "";
      TextBox1 tbDolst = getSecondTextBox1(t);
      if (!tbDolst.IsEmpty)
        slash = SLASH + tbDolst.getText();

      return t.getText() + slash;
    }

    /// <summary>
    /// Climbs from t to its enclosing Border, takes that Border's Grid row, then scans the Borders
    /// of the same row in the parent Grid for the first whose panel starts with a different
    /// TextBox1; throws when the row is missing from the map, returns null when no other box is
    /// found.
    /// </summary>
    private TextBox1 getSecondTextBox1(TextBox1 t)
    {
      var l = CommonHelper.getParentalsChain(t, true);
      var border = CommonHelper.getFirstParentByType(t, typeof(Border), l) as Border;
      int row = Grid.GetRow(border);
      var grid = CommonHelper.getFirstParentByType(border, typeof(Grid)) as Grid;

      Dictionary<int, List<UIElement>> rows = CommonHelper.getMapOfRows(grid);
      if (!rows.ContainsKey(row))
        throw new Exception("Не найден ряд " + row);
      List<UIElement> list = rows[row];
      foreach (Border item in list)
      {
        Panel pp = item.Child as Panel;
        if (pp.Children.Count > 0)
          if (pp.Children[0] is TextBox1)
          {
            TextBox1 tb = pp.Children[0] as TextBox1;
            if (tb != t)
          return tb;
          }
      }

      return null;

    }



    /// <summary>
    /// значение из строки, 0 если пусто
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    private double getDoubleFromString(string s)
    {
      // Blank input counts as 0, so empty amount fields add nothing to the totals.
      if (string.IsNullOrWhiteSpace(s)) s = "0";
      double d = CommonUtils.getDouble(s, false);
      return d;
    }


    /// <summary>
    /// сумма по разделу 3  = СумНалИсчисл - СумЛгУмен
    /// </summary>
    /// <returns></returns>
    private double getSumRazdel3(WpfFormsLib.PanelMul p)
    {
      // Example: СумНалИсчисл 1000 and СумЛгУмен 200 give 800; a blank СумЛгУмен gives 1000. Both
      // are read from the НалПер sub-panel.
      PanelMul p1 = p.findPanelByTagName("НалПер");
      string stIsch = p1.findTextBoxValueByTagNameTrimmed("СумНалИсчисл");
      string stLg = p1.findTextBoxValueByTagNameTrimmed("СумЛгУмен");
      double dIsch = getDoubleFromString(stIsch);
      double dLg = getDoubleFromString(stLg);
      double result = dIsch - dLg;
      return result;
    }

    /// <summary>
    /// сумма по разделу 2 =  СумНалИсчисл 
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    private double getSumRazdel2(WpfFormsLib.PanelMul p)
    {
      // Section 2 has no reduction term, so its sum is СумНалИсчисл alone, 0 when blank.
      PanelMul p1 = p.findPanelByTagName("НалПер");
      string stIsch = p1.findTextBoxValueByTagNameTrimmed("СумНалИсчисл");
      double dIsch = getDoubleFromString(stIsch);
      return dIsch;
    }


    /// <summary>
    /// панели по КБК и ОКТМО . раздела 2 и 3
    /// </summary>
    /// <param name="p"></param>
    /// <returns></returns>
    private List<PanelMul> getCoupleOfPanelsByKbkOktmo(KBK_OKTMO p)
    {

      // Collects every section 2 or 3 panel visited by processRazdels whose pair equals p, in
      // visiting order; calcRazd1 reads the first two entries.
      var res = new List<PanelMul>();
      processRazdels(delegate (PanelMul pm)
      {
        if (isRazdel2Or3(pm))
        {
          KBK_OKTMO pair1 = getPairFromChild(pm);
          if ((p.kbk == pair1.kbk) && (p.oktmo == pair1.oktmo))
          {
            res.Add(pm);
          }
        }
      });
      return res;
    }


    private string getStringFromDouble(double d)
    {
      // Formats with the current culture, so the decimal separator follows the culture settings.
      return d.ToString();
    }


    private void calcRaz2()
    {

    }

    private void calcRaz3()
    {

    }


    private void checkRazdel1(List<ErrorItem> a)
    {
      // For each parent: each total must be empty or positive, only exactly "0" or a leading minus
      // being rejected; exactly one of the two must be filled, both empty flagged on НалПУ1 and
      // both filled on НалПУ2.
      var nalPers = getParentPanels();
      foreach (var pers in nalPers)
      {
        var tb1 = pers.findTextBoxById(ID_TB_NAL_PU1);
        var tb2 = pers.findTextBoxById(ID_TB_NAL_PU2);
        String msg = "Поле должно быть пустым, или содержать положительное число";

        if ((tb1.getText() == "0") || tb1.getText().StartsWith("-")) addError(a, tb1, msg);
        if ((tb2.getText() == "0") || tb2.getText().StartsWith("-")) addError(a, tb2, msg);
        if ((tb1.IsEmpty) && (tb2.IsEmpty)) addError(a, tb1, "Должна быть указана или сумма налога или сумма налога к уменьшению");
        if ((!tb1.IsEmpty) && (!tb2.IsEmpty)) addError(a, tb2, "Нельзя одновременно указать сумму налога и сумму налога к уменьшению");
      }
    }

    public override List<ErrorItem> check()
    {
      // Errors are appended to the base list in order: section 1, then each section 2 and 3 block
      // by its tag, then the inclusion check.
      List<ErrorItem> a = base.check();

      checkRazdel1(a);

      // проверяем razdel2 и razdel3
      processRazdels(delegate (WpfFormsLib.PanelMul p)
      {
        if (p.TagName != null)
          if (p.TagName == "РасОбДеятРФ")
          {
            checkRazd2(a, p);
          }

        if (p.TagName != null)
          if (p.TagName == "РасОБНедИО")
          {
            checkRazd3(a, p);
          }
      });

      checkAtLeastOneIncluded(a);
      return a;
    }



    /// <summary>
    /// для каждой заполненной пары КБК/ОКТМО раздела 1 должен быть включен хотя бы один дочерний раздел (2 или 3)
    /// </summary>
    /// <param name="a"></param>
    private void checkAtLeastOneIncluded(List<ErrorItem> a)
    {
      // Pairs with a blank KBK or OKTMO are skipped; each full pair without an included child is
      // counted, and one error on the page is added however many pairs fail.
      var me = getMainElementOfTabItemByIndexAsPanelMul(1);
      List<PanelMul> ls = me.findPanelsById("parentOktmoMul");
      int empty = 0;
      ls.ForEach(delegate (PanelMul p)
      {
        KBK_OKTMO pair = getPairFromParent(p);
        if (!pair.isFull) return;

        List<PanelMul> l1 = getIncludedChildrenByKbkOktmo(pair.kbk, pair.oktmo);
        if (l1.Count == 0) empty++;
      });
      if (empty > 0)
        addError(a, me, "Для некоторых пар КБК/ОКТМО раздела 1 отключены оба дочерних раздела (2 и 3). Один из дочерних разделов должен быть включен");
    }



    /// <summary>
    /// Children are recognised here by the id prefix oktmoChild rather than the stored ids, and
    /// excluded ones are left out.
    /// </summary>
    private List<PanelMul> getIncludedChildrenByKbkOktmo(string k, string o)
    {
      var res = new List<PanelMul>();
      processRazdels(delegate (PanelMul pm)
      {
        if (pm.Id != null)
          if (pm.Id.StartsWith("oktmoChild"))
          {
            KBK_OKTMO pair1 = getPairFromChild(pm);
            if ((k == pair1.kbk) && (o == pair1.oktmo))
              if (!pm.Excluded)
              {
                res.Add(pm);
              }
          }
      });
      return res;
    }


    #region обработка раздела 2 и 3



    /// <summary>
    /// Checks each РасОб block of a section 2 panel: t160 is allowed only with code 2012000, and
    /// ВидИмущ gates the fields that follow.
    /// </summary>
    private void checkRazd2(List<ErrorItem> a, PanelMul pBig)
    {
      var ps = findPanelMulByTagname(pBig, RAS_OB);

      for (int i = 0; i < ps.Length; i++)
      {
        var p = ps[i];
        var twoKodNalLgot = p.findTextBoxById("2КодНалЛьг"); // КодНалЛьг"
        TextBox1 t160 = p.findTextBoxById("t160");  // СумемНалЛгПл
        if (!t160.IsEmpty)
          if (twoKodNalLgot.getText() != "2012000")
          {
            addError(a, t160, "заполняется только если в первой части показателя указан код льготы 2012000");
          }
        TextBox1 tidImushch = p.findTextBoxByTagName("ВидИмущ");
        string idImush = tidImushch.getText();
        // From here twoKodNalLgot refers to the 2ДолСт box, not the code box.
        twoKodNalLgot = p.findTextBoxById("2ДолСт");
        TextBox1 t180 = p.findTextBoxById("t180");

        checkLeadZeroes(a, twoKodNalLgot);
        checkLeadZeroes(a, t180);


        // When ВидИмущ is not "2", both 2ДолСт and t180 must stay empty.
        if ((idImush != "2") && (!twoKodNalLgot.IsEmpty))
          addError(a, twoKodNalLgot, "заполняется только если", tidImushch, "равно 2");
        if ((idImush != "2") && (!t180.IsEmpty))
          addError(a, t180, "заполняется только если", tidImushch, "равно 2");

        TextBox1 t210 = p.findTextBoxByTagName("СумАвИсчисл"); // СумАвИсчисл
        // With ВидИмущ "4", СумАвИсчисл must be exactly "0"; СумНалПред may be filled only with
        // ВидИмущ "4".
        if (idImush == "4" && t210.getText() != "0")
          addError(a, t210, "должно содержать 0, если", tidImushch, "равно 4");
        TextBox1 t230 = p.findTextBoxByTagName("СумНалПред"); // СумНалПред
        if (!t230.IsEmpty && idImush != "4")
          addError(a, t230, "заполняется только если", tidImushch, "равно 4");


        {
          TextBox1 t190 = p.findTextBoxById("2КодЛгПНС");
          TextBox1 t200 = p.findTextBoxById("t200");
          TextBox1 t220 = p.findTextBoxById("2КодЛгУмен");
          TextBox1 t240 = p.findTextBoxById("t240");
          // Each code box is checked together with its amount box through addErrorBothMustBe.
          addErrorBothMustBe(a, t190, t200);
          addErrorBothMustBe(a, t220, t240);
        }

      }
    }

    /// <summary>
    /// Example: "05" trims to "5", lengths differ, so it is flagged; "0" trims to "" and is flagged
    /// too; empty boxes are skipped.
    /// </summary>
    private void checkLeadZeroes(List<ErrorItem> a, TextBox1 t1)
    {
      if (t1.IsEmpty) return;
      string s = t1.getText();
      string p = s.TrimStart(new char[] { '0' });
      if (s.Length != p.Length)
        addError(a, t1, "не должно содержать ведущих нулей");
    }


    /// <summary>
    /// Same scheme for a section 3 panel: t040_3 needs code 2012000, and the share and coefficient
    /// boxes are checked for leading zeros and in pairs.
    /// </summary>
    private void checkRazd3(List<ErrorItem> a, PanelMul pBig)
    {

      var ps = findPanelMulByTagname(pBig, RAS_OB);

      for (int i = 0; i < ps.Length; i++)
      {
        var p = ps[i];
        var twoKodNalLgot = p.findTextBoxById("3КодНалЛьг");
        TextBox1 t040 = p.findTextBoxById("t040_3");
        if (!t040.IsEmpty)
          if (twoKodNalLgot.getText() != "2012000")
          {
            addError(a, t040, "заполняется только в случае, если в первой части показателя указан код льготы 2012000");
          }

        TextBox1 t2087 = p.findTextBoxById("3ДолСт");
        TextBox1 t050 = p.findTextBoxById("t050");
        checkLeadZeroes(a, t2087);
        checkLeadZeroes(a, t050);
        addErrorBothMustBe(a, t2087, t050);

        TextBox1 t53 = p.findTextBoxById("3КоэфК");
        TextBox1 t52 = p.findTextBoxById("3КоэфК_2");
        addErrorBothMustBe(a, t53, t52);
        checkLeadZeroes(a, t53);
        checkLeadZeroes(a, t52);


        TextBox1 t70 = p.findTextBoxById("3КодЛгПНС");
        // Variable names do not follow the ids: t80 holds the box with id t70, and t100 the box
        // with id t120.
        TextBox1 t80 = p.findTextBoxById("t70");
        TextBox1 t90 = p.findTextBoxById("3КодЛгУмен");
        TextBox1 t100 = p.findTextBoxById("t120");
        addErrorBothMustBe(a, t70, t80);
        addErrorBothMustBe(a, t90, t100);
      }
    }
    #endregion

    #region calc1

    private void calcRazd1()
    {
      // For each parent, each matching section contributes by its own formula. Example: section 2
      // СумНалИсчисл 500 and section 3 300 minus 100 give 700, written to НалПУ1 as "700"; a total
      // of -150 is written to НалПУ2 as "150".
      var nalPers = getParentPanels();
      foreach (var pers in nalPers)
      {
        KBK_OKTMO pair = getPairFromParent(pers);

        List<PanelMul> l = getCoupleOfPanelsByKbkOktmo(pair);
        double dTwo = 0, dThree = 0;
        if (l.Count > 0)
        {
          // Whichever of the two matches has the section 2 id uses the section 2 formula; the
          // other uses the section 3 formula, whatever its order.
          if (l[0].Id == idRazdel2)
            dTwo = getSumRazdel2(l[0]);
          else dTwo = getSumRazdel3(l[0]);

          if (l[1].Id == idRazdel2)
            dThree = getSumRazdel2(l[1]);
          else dThree = getSumRazdel3(l[1]);
        }
        double d = dTwo + dThree;

        // Both totals are cleared first so a value left in the other field from an earlier run
        // cannot remain.
        pers.setValueToTextBoxById(ID_TB_NAL_PU1, "");
        pers.setValueToTextBoxById(ID_TB_NAL_PU2, "");
        if (d > 0)
        {
          pers.setValueToTextBoxByIdIfAC(ID_TB_NAL_PU1, getStringFromDouble(d));
        }
        else
        {
          pers.setValueToTextBoxByIdIfAC(ID_TB_NAL_PU2, getStringFromDouble(d * -1));
        }
      }
    }


    protected override void calc1()
    {
      // Section 1 totals are computed last because they read the section 2 and 3 amounts.
      base.calc1();
      calcRaz2();
      calcRaz3();
      calcRazd1();

    }
    #endregion
    #region  загрузка и сохранение
    public override void xmlLoadFromDoc(XmlDocument doc)
    {
      base.xmlLoadFromDoc(doc);
      // все это работает только для 1 первого ИмущНД
      // кол-во ИмущНД
      XmlNode nodeIm = doc.DocumentElement.SelectSingleNode("Документ/ИмущНД");
      // Only the first ИмущНД is read; with no СумНалПУ node, the form keeps what the base load
      // produced.
      XmlNodeList nlN1 = nodeIm.SelectNodes("СумНалПУ");
      if (nlN1.Count == 0) return;

      // Tabs 2 and 3 hold the section 2 and 3 pages that the first node fills and every later node
      // clones.
      TabItem ti2 = tab1.Items[2] as TabItem;
      TabItem ti3 = tab1.Items[3] as TabItem;
      //первый уже есть
      xmlLoadParentAndChildren(nlN1[0], panelParent, ti2, ti3);
      // для всех остальных делаем клоны
      for (int i = 1; i < nlN1.Count; i++)
      {
        PanelMul pnew = clonePanelPure(panelParent);
        TabItem ti2New = clonePageByTabItem(ti2, false, true);
        TabItem ti3New = clonePageByTabItem(ti3, false, true);
        xmlLoadParentAndChildren(nlN1[i], pnew, ti2New, ti3New);
      }
    }

    private void xmlLoadParentAndChildren(XmlNode n, PanelMul pPar, TabItem pRazd2, TabItem pRazd3)
    {
      PanelMul p2 = getMainElementOfTabItem(pRazd2) as PanelMul;
      PanelMul p3 = getMainElementOfTabItem(pRazd3) as PanelMul;
      // получим ссылки
      pPar.NameRef = Guid.NewGuid().ToString("N");
      p2.Ref = pPar.NameRef;
      p3.Ref = pPar.NameRef;

      // подготовка. если атрибут ID_TB_NAL_PU2 отрицательное число
      // чтобы не заменялся минус на пробел...
      XmlAttribute a = n.Attributes[ID_TB_NAL_PU2];
      if (a != null)
        a.Value = a.Value.TrimStart(new char[] { '-' });

      // грузим атрибуты
      setValuesToPanelWithStates(pPar, n);

      // The file form carries one signed НалПУ: "-150" goes to НалПУ2 as "150", "700" to НалПУ1.
      a = n.Attributes["НалПУ"];
      if (a != null)
      {
        if (a.Value.StartsWith("-"))
          pPar.setValueToTextBoxById(ID_TB_NAL_PU2, a.Value.TrimStart(new char[] { '-' }));
        else
          pPar.setValueToTextBoxById(ID_TB_NAL_PU1, a.Value);
      }

      // кол-во РасОбДеятРФ и РасОБНедИО
      XmlNode nodeB1 = n.SelectSingleNode("РасОбДеятРФ");
      XmlNode nodeB2 = n.SelectSingleNode("РасОБНедИО");
      // A section whose node is absent starts excluded; both stay excludable.
      p2.Excluded = nodeB1 == null;
      p3.Excluded = nodeB2 == null;
      // они пока же должны быть задефолчены отключенными. а потом
      // нужно посмотреть есть ли контент в его базовых детях, и сделать его IsExcludable=false
      p2.IsExcludable = p3.IsExcludable = true;

      // сделаем КБК пару
      string kbk = CommonLib.XmlUtils.ReadAttr(n, "КБК");
      string oktmo = CommonLib.XmlUtils.ReadAttr(n, "ОКТМО");
      // The pair is copied into both children's label boxes, which every later match by KBK and
      // OKTMO reads.
      setKbkOktmo(p2, kbk, oktmo);
      setKbkOktmo(p3, kbk, oktmo);

      xmlRazdel2Or3(nodeB1, p2);
      xmlRazdel2Or3(nodeB2, p3);



      // ОКТМО КБК в заголовок. обновляем и здесь и там

      string j = getJoined(oktmo, kbk);
      updateHeaderWithOktmo(p2, j);
      updateHeaderWithOktmo(p3, j);
    }

    private void setKbkOktmo(PanelMul p, string k, string o)
    {
      p.setValueToTextBoxById("lbl_kbk", k);
      p.setValueToTextBoxById("lblOktmo", o);
    }

    private void log1(string s)
    {
    }

    /// <summary>
    /// загрузка ноды - второго и третьего раздела. вызывается из xmlLoadParentAndChildren
    /// </summary>
    /// <param name="n2"></param>
    /// <param name="p2"></param>
    private void xmlRazdel2Or3(XmlNode n2, PanelMul p2)
    {
      // A missing node leaves the section panel as it is.
      if (n2 == null) return;
      XmlNodeList nl = n2.SelectNodes(RAS_OB);
      PanelMul pm = p2.findPanelByTagName(RAS_OB);
      // One block is created per РасОб node, and block i is filled from node i.
      var lp = xmlClonePanelsFromNodesList(pm, nl);

      for (int i = 0; i < nl.Count; i++)
      {
        // Runs before any getPanelFromIdMap lookup on this block.
        lp[i].updatePanelsMapId();
        lp[i].setValueToTextBoxByTagNameFromAtr("ВидИмущ", nl[i]);
        // установка этапа 1 заполнения. СтоимМес, так как она может иметь номера 
        // этапов 2 и 3 
        PanelMul pm1 = lp[i].findPanelByTagName("СтоимМес");
        XmlNode ndd = nl[i].SelectSingleNode("ДанРас/СтоимМес");

        // Stage panels under ДанРас/СтоимМес are loaded with each node's attributes.
        xmlLoadPanelWithSubPanels(pm1, ndd, delegate (XmlNode n, PanelMul p)
        {
          p.setValuesFromAtribs(n);
        });
        // вот еще ассоциированный таки показатель несудящий в тегах
        if (ndd != null)
        {
          // СтОстВс is element text rather than an attribute, so it is written into the СтОстВс
          // box of bl5 by hand, together with its _AC_ attribute.
          XmlNode nn = ndd.SelectSingleNode("СтОстВс");
          if (nn != null)
          {
            PanelMul pmm = lp[i].getPanelFromIdMap("bl5");
            TextBox1 tb1 = pmm.findTextBoxByTagName("СтОстВс");
            setACattrPure(tb1, nn, "_AC_");
            tb1.Text = nn.InnerText;
          }
        }

        // собсно в соответсвии с документом по импорту заполняем остальные уровни...
        Dictionary<string, PanelMul> dict = lp[i].mapPanelsId;
        PanelMul clacdic = lp[i];
        PanelMul pLg = clacdic.getPanelFromIdMap("bl1");
        PanelMul pPer = clacdic.getPanelFromIdMap("bl2");
        PanelMul pIs = clacdic.getPanelFromIdMap("bl3");
        PanelMul pSt = clacdic.getPanelFromIdMap("bl4");

        // сначала честно записываем то что есть в ДанРас, а потом по-новой из НалПер


        XmlNode nDanRas = nl[i];
        XmlNode nSt1 = nDanRas.SelectSingleNode("ДанРас");

        if (nSt1 != null)
        {
          // ДанРас attributes go into the four blocks bl1 to bl4.
          setValuesToPanelWithStates(pLg, nSt1);
          setValuesToPanelWithStates(pPer, nSt1);
          setValuesToPanelWithStates(pIs, nSt1);
          setValuesToPanelWithStates(pSt, nSt1);
          XmlNode kaddanras = nSt1.SelectSingleNode("СведСтКад");
          XmlNode invdanras = nSt1.SelectSingleNode("СведСтИнв");

          // Cadastral data goes to blKad; inventory data goes to blInv.
          if (kaddanras != null)
          {
            PanelMul panel1 = clacdic.getPanelFromIdMap("blKad");
            setValuesToPanelWithStates(panel1, kaddanras);
          }

          if (invdanras != null)
          {
            PanelMul panel1 = clacdic.getPanelFromIdMap("blInv");
            // A file holds only the chosen one of the two blocks (a database save both, with their states).
            if (!IsDatabaseSaveLoad) { panel1.Excluded = false; clacdic.getPanelFromIdMap("blKad").Excluded = true; }
            setValuesToPanelWithStates(panel1, invdanras);
          }

        }


        nSt1 = nl[i].SelectSingleNode("НалПер");
        if (nSt1 != null)
        {
          // These НалПер values are applied after ДанРас, so НалПер wins where both carry an
          // attribute.
          setValuesToPanelWithStates(pLg, nSt1);
          setValuesToPanelWithStates(pPer, nSt1);
          setValuesToPanelWithStates(pIs, nSt1);
          setValuesToPanelWithStates(pSt, nSt1);
        }
      }
    }
    #endregion



    protected override void afterOpenTagWriting(XmlTextWriter w, System.Windows.UIElement ui, string tag)
    {
      base.afterOpenTagWriting(w, ui, tag);
      // For СумНалПУ, database mode writes both totals (НалПУ2 first); file mode writes НалПУ1
      // when it is filled and otherwise НалПУ2, which processTagName renames to НалПУ and
      // processAtrValue prefixes with a minus.
      if (tag == "СумНалПУ")
      {
        PanelMul pm = ui as PanelMul;
        TextBox1 t1 = pm.findTextBoxById(ID_TB_NAL_PU1);
        TextBox1 t2 = pm.findTextBoxById(ID_TB_NAL_PU2);

        if (IsDatabaseSaveLoad)
        {
          writeTagableAttrib(w, t2);
          writeTagableAttrib(w, t1);
        }
        else
        {
          if (t1.IsEmpty)
          {
            writeTagableAttrib(w, t2);
          }
          else
            writeTagableAttrib(w, t1);
        }
      }

    }

    /// <summary>
    /// Ids whose value is stored joined with the neighbouring box of the same grid row, as in
    /// "code/second".
    /// </summary>
    List<string> listIdSlashed = new List<string>
    {
      "2КодНалЛьг", "2ДолСт", "2КодЛгПНС", "2КодЛгУмен",
      "3КодНалЛьг","3ДолСт","3КодЛгПНС","3КоэфК", "3КодЛгУмен"
    };



    protected override string processAtrValue(WpfFormsLib.classes.TextBox1 tb)
    {
      // A non-empty НалПУ2 of "150" is written as "-150"; an empty one takes the base handling.
      if (tb.Id == ID_TB_NAL_PU2)
      {
        if (tb.IsEmpty) return base.processAtrValue(tb);
        string s = tb.getText();
        return "-" + s;

      }
      else
      {
        if (listIdSlashed.Contains(tb.Id))
        {
          return getSecondSlashValue(tb);
        }
        else
          return base.processAtrValue(tb);
      }

    }
    /// <summary>
    /// преобразует значения атрибутов после того как их прочитали из ноды
    /// </summary>
    protected override string processAtrValueBeforeSet(ITagableAttrib a, string s, object o)
    {
      // Example: "2012000/5" puts "5" into the neighbouring box and returns "2012000"; without a
      // slash the whole string is returned, and only the first two pieces are used.
      if (listIdSlashed.Contains(a.Id))
      {
        string[] arr = s.Split(new char[] { '/' });
        if (arr.Length > 1)
        {
          TextBox1 tb = getSecondTextBox1(a as TextBox1);
          tb.Text = arr[1];
        }
        return arr[0];
      }
      else
        return base.processAtrValueBeforeSet(a, s, o);
    }
    /// <summary>
    /// преобразует имена тегов. 
    /// </summary>
    protected override string processTagName(ITagableAttrib a)
    {
      // In file mode both totals are named НалПУ; in database mode the base naming applies.
      if (!IsDatabaseSaveLoad)
        if ((a.Id == ID_TB_NAL_PU1) || (a.Id == ID_TB_NAL_PU2))
        {
          return "НалПУ";
        }
      return base.processTagName(a);
    }

    public override string[] filterRef(string[] sarr1, WpfFormsLib.classes.TextBox1 cbr)
    {
      // Code boxes are narrowed to reference entries with requisite 2012400 or 2012500, according
      // to the box; other boxes use the base filter.
      if ((cbr.Id == "2КодЛгПНС") || (cbr.Id == "3КодЛгПНС"))
      {
        return base.filterByRequisit(sarr1, "2012400");
      }
      else
        if ((cbr.Id == "2КодЛгУмен") || (cbr.Id == "3КодЛгУмен"))
        {
          return base.filterByRequisit(sarr1, "2012500");
        }
        else
          return base.filterRef(sarr1, cbr);
    }

    #region  вспомогательные функции, для справочников

    protected override string getRefContentPeriods()
    {
      // Reference text lines in "code – text" form, joined with CRLF.
      return "34 – календарный год\r\n" +
        "50–последний налоговый период при реорганизации (ликвидации) организации";
    }

    protected override string getRefContentPoMestu()
    {
      string s = "213 – по месту учета в качестве крупнейшего налогоплательщика\r\n" +
  "214 – по месту нахождения российской организации, не являющейся крупнейшим налогоплательщиком\r\n" +
  "215 – по месту нахождения правопреемника, не являющегося крупнейшим налогоплательщиком\r\n" +
  "216 – по месту учета правопреемника, являющегося крупнейшим налогоплательщиком\r\n" +
  "221 – по месту нахождения обособленного подразделения российской организации, имеющего отдельный баланс\r\n" +
  "245 – по месту постановки на учет в налоговом органе иностранной организации\r\n" +
  "281 – по месту нахождения объекта недвижимого имущества (в отношении которого установлен отдельный порядок исчисления и уплаты налога)";

      // The free-text list is converted by getRefStringFromFreeStrings before being returned.
      return getRefStringFromFreeStrings(s);

    }
    protected override string getRefContentPeriodsReorg()
    {
      return "50–последний налоговый период при реорганизации (ликвидации) организации";
    }


    #endregion




    public override void init(XmlDocument doc)
    {
      base.init(doc);
    }

    /// <summary>
    /// Sets Excluded on the panel with the given id found under p.
    /// </summary>
    private void setState(PanelMul p, string id, bool excl)
    {
      PanelMul p1 = p.findPanelById(id);
      p1.Excluded = excl;
    }

    protected override void writeExtraInfo(XmlTextWriter w)
    {

      base.writeExtraInfo(w);
      // A raz3excl element is added after the base extra info.
      w.WriteStartElement("raz3excl");

      processRazdels(delegate (PanelMul p)
      {
        if (p.Id == "oktmoChild3")
        {
          List<PanelMul> l = p.findPanelsByTagName("");
        }
      });
      w.WriteEndElement();
    }

    /// <summary>
    /// Срабатывает до включения/исключения раздела
    /// </summary>
    /// <param name="p"></param>
    public override void OnPanelExcluding(PanelMul p)
    {
      base.OnPanelExcluding(p);
      string id1 = "blKad", id2 = "blInv";
      // Only the blKad and blInv blocks are linked: the other block gets the opposite of p's
      // Excluded value as it stands when this runs.
      if ((p.Id == id1) || (p.Id == id2))
      {
        // родительская панель с TagName="РасОБНедИО"
        PanelMul pmp = CommonHelper.getFirstParentByType(p, typeof(PanelMul)) as PanelMul;
        if (p.Id == id1)
          setState(pmp, id2, !p.Excluded);
        else setState(pmp, id1, !p.Excluded);
      }
    }

    public override bool IsGoodAbonentType(WpfFormsLib.classes.Abonent a)
    {
      // Only abonents for which isUl() is true pass; those then go through the base check.
      if (!a.isUl()) return false;
      return base.IsGoodAbonentType(a);
    }

    public override object getHelpForTab(int i, TabItem ti)
    {
      PanelMul p = getMainElementOfTabItemAsPanel(ti);
      if (p != null)
        if (p.Id == "oktmoChild3")
        {
          // The oktmoChild3 tab gets a help text that names the include/exclude button taken from
          // engineLib.
          return string.Format
            (@"Чтобы включить блок [Сведения по инвентаризационной стоимости], щелкните по нему левой кнопкой и нажмите кнопку [{0}] на панели Блоки в левой части окна. " +
            "Такую же операцию можно проделать с блоком [Сведения по кадастровой стоимости]"
            , engineLib.getVklOtklButtonName());
        }
      return base.getHelpForTab(i, ti);
    }


    protected override void setInitialDataToChild(PanelMul c, string nameRef)
    {
      base.setInitialDataToChild(c, nameRef);
      // Child sections are never clonable on their own; new pairs are made by cloning the parent.
      c.IsClonable = false;
    }

    /// <summary>
    /// настройка после клонирования панелей второго/третьего раздела
    /// </summary>
    /// <param name="p"></param>
    protected override void afterChildClone(PanelMul p)
    {
      base.afterChildClone(p);
      // A cloned section can be switched off but not cloned again.
      p.IsExcludable = true;
      // сначала запретим клонирование обоих
      p.IsClonable = false;
    }

    protected override void beforeClearPanelSingle(PanelMul panelMul)
    {
      // Before a single panel is cleared, both sections are reset, excluded and locked; the base
      // method is not called here.
      resetAndExludeRazdel2And3();
    }

    #endregion

  }
}
