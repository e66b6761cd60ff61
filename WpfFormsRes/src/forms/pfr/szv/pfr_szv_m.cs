/*
 * Handles the СЗВ-М form on top of generic_pfr_tabler: it sets input restrictions on its fields,
 * loads a saved XML back into its panels, checks the filled form, and writes the root namespaces,
 * service block and file name on export. Reading works with two namespace sets, picked by
 * isDocNewVer, while writing always emits the newer set. The guid made in the constructor is used
 * in both endInfo and getFilename, so one form instance gives the same GUID in the file name and
 * in the file. Cloning or deleting a ЗЛ panel renumbers every person through recalcFaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonLib;
using WpfFormsLib;
using WpfFormsLib.classes;
using System.Windows;
using System.Xml;
using System.Windows.Controls;
using System.Xml.Schema;
using CommonLib.XSD;
using CommonWpfLib.XSD;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;
using CommonWpfLib.utils;

namespace WpfFormsRes.forms.pfr.szv
{
  public class pfr_szv_m : generic_pfr_tabler
  {
    /// <summary>
    /// Generated once per form instance and reused by endInfo and getFilename.
    /// </summary>
    private string guid;

    /// <summary>
    /// Main namespace of the older documents, used for reading only, when isDocNewVer returns
    /// false.
    /// </summary>
    private const string NS_MAIN_OLD = "http://пф.рф/ВС/СЗВ-М/2016-04-01";
    /// <summary>
    /// Main namespace of the newer documents, used for reading new ones and always used for
    /// writing.
    /// </summary>
    private const string NS_MAIN = "http://пф.рф/ВС/СЗВ-М/2016-06-21";
    private const string AF2 = "http://пф.рф/АФ/2016-06-21";
    private const string AF = "http://пф.рф/АФ";
    private const string UNI = "http://пф.рф/унифицированныеТипы/2014-01-01";

    private const string SNILS = "СНИЛС";

    public pfr_szv_m()
    {
      guid = Guid.NewGuid().ToString();
    }

    protected override void loadReferences()
    {
      base.loadReferences();
      // The date picker on tab1 shows dates in yyyy-MM-dd form.
      setDatePickerFormatById(tab1, "date", "yyyy-MM-dd");

      PanelMul bigPanel = getMainElementOfTabItemByIndexAsPanelMul(0);
      // The insurer's INN field here has the id ИНН1, not ИНН, so the loop in setHandlers does not
      // reach it and it gets its own mask.
      PanelMul panel27 = bigPanel.findPanelById("Страхователь");
      TextBox1 inn = panel27.findTextBoxById("ИНН1");
      TextBox1.setSimpleRestrInn(inn);
    }

    public override void setHandlers(UIElement uiTarget)
    {
      base.setHandlers(uiTarget);
      // Runs after base.setHandlers, so these restrictions replace any that the base set on these
      // fields.
      setRestrictsToNameAndSnils(uiTarget);

      // ИНН вставляем маску БЕЗ проверки контрольных чисел,
      // потому что могут быть временные в формуляре
      List<TextBox1> allInn = findElementsById<TextBox1>(uiTarget, "ИНН");
      for (int i = 0; i < allInn.Count; i++)
      {
        TextBox1.setSimpleRestrInn(allInn[i]);
      }
    }

    private void setRestrictsToNameAndSnils(UIElement u)
    {
      string reFIO = @"^[а-яА-ЯёЁa-zA-Z()'.\]\[ -]+$";
      string reFIO2 = @"^[а-яА-ЯёЁa-zA-Z()'\]\[ -]+$";
      string maxlen = "60";
      // Both restriction strings hold the maximum length 60 and a pattern; reFIO allows a period
      // and is used for the first name and patronymic, while reFIO2 has no period and is used for
      // the surname.
      string tbRestr1 = "-1☻string☺3☻" + maxlen + "☺4☻" + reFIO;
      string tbRestr11 = "-1☻string☺3☻" + maxlen + "☺4☻" + reFIO2;

      TextBox1 tbFam = findTextBoxById(u, "Фамилия");
      tbFam.restr = tbRestr11;
      tbFam = findTextBoxById(u, "Имя");
      tbFam.restr = tbRestr1;
      tbFam = findTextBoxById(u, "Отчество");
      tbFam.restr = tbRestr1;
      tbFam = findTextBoxById(u, SNILS);

      // The СНИЛС restriction is built instead of written out: maximum length 14 plus the rule
      // named by the XmlSchemaFacetSnils type.
      PanelCreateRestrict omg = new PanelCreateRestrict();
      omg.setMaxLength("14");
      omg.refreshRes(typeof(XmlSchemaFacetSnils).Name, "1");
      string restr = omg.getRes();
      tbFam.restr = restr;
    }

    /// <summary>
    /// An empty list means the document passes; each item names a tag that differs and the value
    /// expected for it.
    /// </summary>
    public override List<ImportCheckItem> checkImportingFormat(XmlDocument doc)
    {
      List<ImportCheckItem> colRes = new List<ImportCheckItem>();
      if (doc.DocumentElement.Name != "ЭДПФР")
        colRes.Add(new ImportCheckItem("Корневой тег", "ЭДПФР"));
      if (doc.DocumentElement.FirstChild.Name != "СЗВ-М")
        colRes.Add(new ImportCheckItem("Главный тег", "СЗВ-М"));
      return colRes;
    }

    public override string getFilterForImportFile()
    {
      return "Файлы XML (СЗВ-М)|*_СЗВ-М_*.xml";
    }

    private bool isDocNewVer(XmlDocument doc)
    {
      // OuterXml of the root holds the whole document, so any text "xmlns:АФ2" in it marks the
      // document as the newer version.
      bool b = doc.DocumentElement.OuterXml.Contains(@"xmlns:АФ2");
      return b;
    }

    public override Abonent readAbonentDataFromXml(XmlDocument doc)
    {
      bool b = isDocNewVer(doc);
      XmlNamespaceManager nsm = getNamespace(doc, b);


      XmlNode xnINN = doc.DocumentElement.SelectSingleNode("a:СЗВ-М/a:Страхователь/a:ИНН", nsm);
      XmlNode xnRegNom = doc.DocumentElement.SelectSingleNode("a:СЗВ-М/a:Страхователь/a:РегНомер", nsm);

      // If a node is missing, its value stays an empty string instead of null.
      string inn = "";
      string pfrRegNom = "";
      if (xnINN != null)
        inn = xnINN.InnerText;
      if (xnRegNom != null)
        pfrRegNom = xnRegNom.InnerText;

      Abonent abn = new Abonent();
      abn.Inn = inn;
      abn.PfrRegNom = pfrRegNom;

      return abn;
    }

    public override bool compareAbonents(Abonent ab2, Abonent abCurr)
    {
      // Two abonents match only when they agree on isUl, on INN and on the PFR registration
      // number.
      bool isOk = ab2.isUl() == abCurr.isUl() &&
        ab2.Inn == abCurr.Inn &&
        abCurr.PfrRegNom == ab2.PfrRegNom;
      return isOk;
    }

    /// <summary>
    /// Every XPath in this class uses the prefix a for the form's own elements, УТ for name parts
    /// and АФ for the service date; АФ2 is bound only for the newer version.
    /// </summary>
    private XmlNamespaceManager getNamespace(XmlDocument doc, bool newVersion = true)
    {
      XmlNamespaceManager nsm = new XmlNamespaceManager(doc.NameTable);
      nsm.AddNamespace("УТ", UNI);
      nsm.AddNamespace("АФ", AF);
      if (newVersion)
        nsm.AddNamespace("АФ2", AF2);
      string ns_main;
      if (newVersion)
        ns_main = NS_MAIN;
      else
        ns_main = NS_MAIN_OLD;
      nsm.AddNamespace("a", ns_main);

      return nsm;
    }

    public override void xmlLoadFromDoc(XmlDocument doc)
    {
      // The base load runs first, and the values read from the XML then overwrite the fields it
      // filled.
      base.xmlLoadFromDoc(doc);
      bool b = isDocNewVer(doc);

      XmlNamespaceManager nsm = getNamespace(doc, b);

      XmlNode xn = doc.DocumentElement.SelectSingleNode("a:СЗВ-М", nsm);

      // Each restoreZL call leaves its field unchanged when the path is missing from the document.
      restoreZL(tab1, "ТипФормы", "a:ТипФормы", xn, nsm);

      PanelMul pm = findFirstPanelMulById("Страхователь");
      restoreZL(pm, "РегНомер", "a:Страхователь/a:РегНомер", xn, nsm);
      restoreZL(pm, "Наименование", "a:Страхователь/a:Наименование", xn, nsm);
      restoreZL(pm, "ИНН1", "a:Страхователь/a:ИНН", xn, nsm);
      restoreZL(pm, "КПП", "a:Страхователь/a:КПП", xn, nsm);

      pm = findFirstPanelMulById("ОтчетныйПериод");
      restoreZL(pm, "Месяц", "a:ОтчетныйПериод/a:Месяц", xn, nsm);
      restoreZL(pm, "year", "a:ОтчетныйПериод/a:КалендарныйГод", xn, nsm);

      // дата ручками
      XmlNode xnVds = doc.DocumentElement.SelectSingleNode("a:СлужебнаяИнформация/АФ:ДатаВремя", nsm);
      // The date is read from outside the СЗВ-М node and parsed with DateTime.Parse, which throws
      // if the text is not a date.
      if (xnVds != null && !string.IsNullOrWhiteSpace(xnVds.InnerText))
      {
        DatePicker1 dp = findFirstElementById<DatePicker1>("date");
        DateTime dt = DateTime.Parse(xnVds.InnerText);
        dp.SelectedDate = dt;
      }

      // ЗЛ panels are created to match the saved list; panel i is then filled from node i, so the
      // panels and nodes must match in count and order.
      XmlNodeList nl = xmlCreateMultyOnlyCopy(xn, "a:СписокЗЛ/a:ЗЛ", "ЗЛ", true, nsm);
      PanelMul[] pzl = findPanelMulById("ЗЛ");
      for (int i = 0; i < pzl.Length; i++)
      {
        restoreZL(pzl[i], SNILS, "a:СНИЛС", nl[i], nsm);
        restoreZL(pzl[i], "ИНН", "a:ИНН", nl[i], nsm);
        restoreZL(pzl[i], "Фамилия", "a:ФИО/УТ:Фамилия", nl[i], nsm);
        restoreZL(pzl[i], "Имя", "a:ФИО/УТ:Имя", nl[i], nsm);
        restoreZL(pzl[i], "Отчество", "a:ФИО/УТ:Отчество", nl[i], nsm);
      }
    }

    // восстановление из XML
    private void restoreZL(FrameworkElement pm, string id, string pref, XmlNode n, XmlNamespaceManager nsm)
    {
      TextBox1 elExp = findTextBoxById(pm, id);
      XmlNode nx = n.SelectSingleNode(pref, nsm);

      if (nx != null)
      {
        // The _AC_ attribute is copied before the text is set, and only when the node exists.
        setACattrPure(elExp, nx, "_AC_");
        elExp.Text = nx.InnerText;
      }
    }

    public override void writeRootAttribs(XmlTextWriter w)
    {
      // Always writes the newer namespace set, so a saved file is read back with isDocNewVer true.
      attr(w, "xmlns", NS_MAIN);
      attr(w, "xmlns:УТ", UNI);
      attr(w, "xmlns:АФ", AF);
      attr(w, "xmlns:АФ2", AF2);
    }

    public override String getSaxonFilename()
    {
      return "szv-m_2015.xsl";
    }

    protected override void setAbonentInfo()
    {
      base.setAbonentInfo();

      string naim = "";
      // A legal entity shows its short name, and anyone else shows the full FIO.
      if (abn.isUl())
        naim = abn.NaimOrgShort;
      else
        naim = abn.getFioFull();

      setCustomValuesToForm("Наименование", naim);
      setCustomValuesToForm("РегНомер", abn.PfrRegNom);
      setCustomValuesToForm("КПП", abn.Kpp);

      PanelMul pm = findFirstPanelMulById("Страхователь");
      setCustomValuesToForm(pm, "ИНН1", abn.Inn);
      // The date field is set to the current local time.
      setCustomValuesToForm("date", DateTime.Now.ToString());
    }

    public override void afterRestore()
    {
      base.afterRestore();
      // Year and month come from the form's period and overwrite what was restored.
      setCustomValuesToForm("year", FormInfo.PeriodOnForm.Year.ToString(), true);
      setCustomValuesToForm("Месяц", FormInfo.PeriodOnForm.getSubPeriodNumber(), true);
    }

    public override string getAlias()
    {
      return "СЗВ-М";
    }

    private void checkZL(List<ErrorItem> colRes)
    {
      bool isZLEmpty = false;

      PanelMul[] pmas = findPanelMulById("ЗЛ");
      foreach (PanelMul panelMul in pmas)
      {
        string fio = "";
        // fio gathers only the surname and first name, so a panel with just a patronymic still
        // counts as empty.
        Action<UIElement> checkFilled = delegate(UIElement u)
        {
          if (u is TextBox1)
          {
            TextBox1 tb = u as TextBox1;
            if (tb.Id == "Фамилия" || tb.Id == "Имя")
            {
              fio += tb.getText();
            }
          }
        };
        processElements(panelMul, checkFilled);
        if(fio == "")
        {
          isZLEmpty = true;
        }
      }

      // However many panels are empty, a single error is added, placed on the СписокЗЛ panel.
      if(isZLEmpty)
      {
        PanelMul zl = findFirstPanelMulById("СписокЗЛ");
        ErrorItem ei = ErrorItem.create(zl, "Для одного или нескольких застрахованных лиц не заполнено хотя бы имя или фамилия");
        colRes.Add(ei);
      }

      IElement[] tbinnall = findElementsById("ИНН");
      // Blank INNs are dropped first, so only INNs that are filled must be unique; for example,
      // two empty fields and two different INNs pass.
      var ewNOTEMPTY = tbinnall.Where(delegate(IElement e)
      {
        bool b = !string.IsNullOrWhiteSpace((e as ITagableAttrib).getText().Trim());
        return b;
      });
      List<ITagableAttrib> colNotEmpty = ewNOTEMPTY
        .Select(e => e as ITagableAttrib)
        .ToList();
      List<string> colNotEmptyDistinct = colNotEmpty.Select(e => e.getText()).Distinct().ToList();
      if (colNotEmpty.Count != colNotEmptyDistinct.Count)
      {
        // найдем главный элемент вкладки, чтобы обрамить его
        FrameworkElement e = getMainElementOfTabItemByIndex(0);
        addError(colRes, e, "В списке застрахованных лиц есть неуникальные ИНН");
      }
    }

    public override List<ErrorItem> check()
    {
      List<ErrorItem> colRes = base.check();

      setRequiredById(colRes, "date");

      checkZL(colRes);

      // проверки на год
      TextBox1 tbYear = findTextBoxById("year");
      // The year is checked only when it is exactly four digits: "1999" fails on its first digit,
      // "2017" fails on the upper limit 2016, and "2016" passes.
      if ((tbYear.Text.Length == 4) && (TextUtils.IsDigitString(tbYear.Text)))
      {
        string s = tbYear.Text;
        string msgErrYear = null;

        if (s[0] != '2')
          msgErrYear = "Первая цифра должна быть '2'";
        else
        {
          int iYear = int.Parse(s);
          if (iYear > 2016)
            msgErrYear = "Год не может быть указан больше 2016";
        }

        if (msgErrYear != null)
        {
          ErrorItem ei = ErrorItem.create(tbYear, msgErrYear);
          colRes.Add(ei);
        }
      }

      string inn = findAtribValueById("ИНН1");

      TextBox1 kpp = findTextBoxById("КПП");
      // A 10-character insurer INN requires a 9-character КПП; a 12-character INN skips this
      // check.
      if (inn.Length == 10 && kpp.Text.Length != 9)
      {
        ErrorItem ei = ErrorItem.create(kpp, "Для ЮЛ должен быть КПП 9 знаков");
        colRes.Add(ei);
      }

      // проверка 1: все СНИЛС уникальны
      List<ITagableAttrib> snils = findElementsById<ITagableAttrib>(tab1, SNILS);
      // Every СНИЛС field is counted here, blank ones included, so two empty СНИЛС fields also
      // raise the error.
      List<string> snilsDistinct = snils.Select(s => s.getText()).Distinct().ToList();
      if (snils.Count != snilsDistinct.Count)
      {
        addError(colRes, null, "Все СНИЛС в документе должны быть уникальными");
      }

      return colRes;
    }

    public override string isPanelCanBeDeleted(PanelMul pm)
    {
      Panel par = pm.Parent as Panel;
      int cnt = par.Children.Count;
      // A panel that is the only child of its parent cannot be deleted; otherwise the base class
      // decides.
      if (cnt == 1)
        return "Нельзя удалить последнюю панель";
      else
        return base.isPanelCanBeDeleted(pm);
    }

    public override DirGeneric getDirection()
    {
      return new DirPfr();
    }

    public override string getRootTagName()
    {
      return "ЭДПФР";
    }

    // так как людей СЗВ-М не любят, то приходится делать дополнительные финты
    // основной из которых - это перенумерация людей после любого их удаления
    protected override void afterPanelClone(PanelMul panelOld, PanelMul panelNew)
    {
      base.afterPanelClone(panelOld, panelNew);
      recalcFaces(panelNew.Parent as Panel);
    }

    protected override void afterDeletePanel(Panel par, PanelMul pm)
    {
      base.afterDeletePanel(par, pm);
      recalcFaces(par);
    }

    protected override void calc1()
    {
      base.calc1();
      setCustomValuesToFormAnyWay("zapoln", DateTime.Now.ToString("yyyy-MM-dd"));
    }

    // 12.10.16 - таки перенумерация людей, что ж поделаешь
    private void recalcFaces(Panel par)
    {
      // The base numbering runs first; then every ЗЛ panel shows its Number plus one in tbNumb, so
      // Number 0 shows "1".
      redrawNumbers(par);

      // переберем всех мужиков в списке и пронумеруем их как следует
      PanelMul[] pma = findPanelMulById("ЗЛ");

      List<PanelMul> mass = new List<PanelMul>(pma);
      // конвертнули в лист чтобы сортануть
      mass.Sort(delegate(PanelMul pa, PanelMul pb)
      {
        return pa.Number.CompareTo(pb.Number);
      });

      mass.ForEach(
        (pp) => {
          TextBox1 tbn = findTextBoxById(pp, "tbNumb");
          tbn.Text = (pp.Number + 1).ToString();
        }
        );
    }

    public override Encoding getEncoding()
    {
      return Encoding.UTF8;
    }

    public override void endInfo(XmlTextWriter w)
    {
      start(w, "СлужебнаяИнформация");

      start(w, "АФ:GUID");
      w.WriteString(guid);
      end(w);
      start(w, "АФ:ДатаВремя");
      DateTime LocalTime = DateTime.Now;
      // The UTC offset is added as ±hh:mm; for example, an offset of 3 hours gives "+03:00", and
      // minus 4 hours 30 minutes gives "-04:30", the sign taken from Ticks and the parts made
      // positive by Math.Abs.
      TimeZone tz = TimeZone.CurrentTimeZone;
      TimeSpan difference = tz.GetUtcOffset(DateTime.Now);
      string locDate = LocalTime.ToString("yyyy-MM-ddTHH:mm:ss");

      string tzDate = string.Format("{0}{1:00}:{2:00}", difference.Ticks < 0 ? "-" : "+", Math.Abs(difference.Hours), Math.Abs(difference.Minutes));
      locDate += tzDate;
      w.WriteString(locDate);
      end(w);
      start(w, "АФ2:ПрограммаПодготовки");
      w.WriteString(engineLib.getProgName());
      end(w);
      end(w);
    }

    public override string getFilename()
    {
      // Dashes are taken out of the code, so "087-001" becomes "087001" in the name.
      string coderegion = abn.PfrCodeTO.Replace("-", "");
      string name = string.Format("ПФР_{0}_{1}_СЗВ-М_{2}_{3}.xml",
        abn.PfrRegNom,
        coderegion,
        DateTime.Now.ToString("yyyyMMdd"),
        guid);
      /*ПФР_<рег.номер в ПФР>_<КодРегионаМесто_Событие>_<ТипВедомости>_<ДатаФормирования>_<GUID>.xml*/
      return name;
    }


    protected override List<string[]> getManda()
    {
      List<string[]> sarr = new List<string[]>();
      // Each pair is a label and the abonent's value for it: the registration number and the
      // section code.
      sarr.Add(new string[] { generic_pfr.getPfrRegnomText(), abn.PfrRegNom });
      sarr.Add(new string[] { generic_pfr.getPfrKodUchastka(), abn.PfrCodeTO });
      return sarr;
    }

    // ну так показательный пример переопределения метода
    public override void afterRefSelected(string[] sarr, Button btn)
    {
      base.afterRefSelected(sarr, btn);

      // заполним все остальные переменные из этой строки в ЗЛ, а ЗЛ найдем как родителя 
      // нажатой кнопки..
      PanelMul pmNEw = CommonHelper.getFirstParentByType(btn, typeof(PanelMul)) as PanelMul;
      processAll<TextBox1>(pmNEw, i =>
         {
           if (i.Id == "СНИЛС")
             i.Text = sarr[5];
           if (i.Id == "Фамилия")
             i.Text = sarr[0];
           if (i.Id == "Имя")
             i.Text = sarr[1];
           if (i.Id == "Отчество")
             i.Text = sarr[2];
           // для СЗВ-М - ИНН не забыть
           if (i.Id == "ИНН")
             i.Text = sarr[4];
         }
      );
    }


    protected override void beforeUploadActions()
    {
      base.beforeUploadActions();
      string kpp = findAtribValueById("КПП");
      PanelMul pm = findFirstPanelMulById("p27");
      // Sets Pass on the p27 panel when КПП is blank and clears it when КПП is filled.
      if (string.IsNullOrWhiteSpace(kpp))
        pm.Pass = true;
      else
        pm.Pass = false;
    }
  }
}
