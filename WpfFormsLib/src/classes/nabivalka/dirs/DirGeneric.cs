/*
 * Base for every abonent directory (ФНС, ПФР, ФСС, Росстат): subclasses supply titles, paths,
 * headers and a processor, while this class handles the shared data. Properties marked with
 * DirAttrib become input panels through getPanels. createXml turns the filled panels into XML with
 * one element per property, addToDb and updateToDb store it in abn_ext along with the name, INN
 * and runtime type name, and init reads such XML back into properties by name. As an IComparer,
 * Compare delegates to compare1, which uses the column and direction that setCol stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonLib.util.check;
using System.Windows.Controls;
using CommonWpfLib.utils.check;
using System.Reflection;
using System.Xml;
using CommonLib.SQL;
using WpfFormsLib.classes.procInfos;
using CommonWpfLib.utils.serial;
using CommonLib;
using CommonWpfLib.components.gridsort;
using System.ComponentModel;
using System.Windows;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  /// <summary>
  /// Абстрактный класс доступа к каждому отдельному абоненту. Сами абоненты - есть в БД. А этот класс работает с множеством справочников и позволяет разбираться в данных, задавать и даже, добавлять абонента в БД
  /// </summary>
  public abstract class DirGeneric: IComparer
  {
    /// <summary>
    /// тип Абонента в базе данных - представительное лицо 
    /// </summary>
    public const string ABN_TYPE_PREDST = "ПредстЛицо";
    public const string ABN_TYPE_NP = "НП";
    public const string ABN_TYPE_FSS = "КлиентФСС";
    public const string ABN_TYPE_PFR = "Страхователь";
    public const string ABN_TYPE_RS = "Респондент";

    public const string HDR_VID_DOCUMENTA_INIT = "Вид документа";

    #region abstract

    public abstract ProcInfo getProcessor();
    public abstract string getPathToSave();
    public abstract void setPathForImport(string s);
    public abstract string getTextForCombo();
    public abstract string getInitialDirToLoad();

    /// <summary>
    /// тип Абонента в классической КО 
    /// </summary>
    public abstract string AbnTypeKO { get; }
    /// <summary>
    /// Заголовок - ФНС - ПФР - Росстат - ФСС
    /// </summary>
    public abstract string Title { get; }

    public abstract string[] getOriginalHeaders();
    public abstract string[] getFormItems(ProcInfo proc);


    #region name
    private string name;
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    #endregion


    private string inn;
    public string Inn
    {
      get { return inn; }
      set { inn = value; }
    }

    #endregion

    #region виртуальные
   
    public virtual bool canBeCorrected { get { return true; } }

    public virtual string getSubFolderOfForms()
    {
      return "";
    }

    public virtual int ZIndex { get { return 1000; } }

    GridView getGridView()
    {
      GridView res = new GridView();
      string[] arr = getOriginalHeaders();
      foreach (string s in arr)
      {
        GridViewColumn col = new GridViewColumn();
        col.Header = s;
        res.Columns.Add(col);
      }
      return res;
    }


    public virtual void setColumns(GridSort gs)
    {
      
    }


    #endregion
    Encoding enc1251 = Encoding.GetEncoding(1251);



    XmlDocument doc;

    string xml;

    /// <summary>
    /// Each child of the root element is matched by element name to a public property of the
    /// runtime type. Unknown names, read-only properties and blank text are skipped, so those
    /// properties keep their current values. Other text is converted to the property's type before
    /// it is set.
    /// </summary>
    public void init(string cml)
    {
      
      doc = new XmlDocument();
      doc.LoadXml(cml);

      string x = doc.OuterXml;
      Type t = this.GetType();

      foreach (XmlNode n in doc.DocumentElement.ChildNodes)
      {
        PropertyInfo pi = t.GetProperty(n.Name);
        if (pi == null) { continue; }
        if (!pi.CanWrite) { continue; };
        string s = n.InnerText;

        if (string.IsNullOrWhiteSpace(s)) { continue; }
        object ob =getPropValueFromString(pi, s);
        pi.SetValue(this, ob, null);

      }
    }

    public string getXml()
    {
      // Returns what createXml last stored; init does not change it, so it is null until createXml
      // runs.
      return xml;
    }

    object getPropValueFromString(PropertyInfo pi, string s)
    {
      return Deserializer.getObjectFromProp(pi, s);
    }

    DateTime? dateDeleted = null;
    public DateTime? DateDeleted { get { return dateDeleted; } set { dateDeleted = value; } }

    public virtual List<PanelCheck> getPanels()
    {
      List<PanelCheck> res = new List<PanelCheck>();
      
      // One panel per attributed property, in the order GetProperties yields them; the panel's Tag
      // keeps the PropertyInfo so that getXml can later name the element after it.
      processAtributedProps((pi1,dAtr)=>
        {
          PanelCheck p1 = new PanelCheck();
          
          if (dAtr.pl!=null)
          {
             // The attribute's type is created with its parameterless constructor and must
             // implement ICheckPlugin for the cast to succeed.
             ICheckPlugin plug = (ICheckPlugin)Activator.CreateInstance(dAtr.pl);
              p1.setPlugin(plug);
          }
          p1.Title = dAtr.title;
          p1.Tag = pi1;
          
          res.Add(p1);
      });
      return res;
    }






    public void processAtributedProps(Action<PropertyInfo,DirAttrib> act)
    {
      PropertyInfo[] pis = GetType().GetProperties();

      foreach(PropertyInfo pi in pis)
      {
        // Only attributes declared directly on the property are read, and only the first one, cast
        // with as, reaches act; properties with no attributes are skipped.
        object[] arr = pi.GetCustomAttributes(false);
        if (arr.Length==0){continue;};
        
        act(pi,arr[0] as DirAttrib);
      }



    }

    #region Id
    int id;
    public int Id
    {
      get { return id; }
      set { id = value; }
    }
    #endregion

    string procXml(Action<XmlTextWriter> act) { return XmlUtils.procXml("root", act); }

    #region create

    public void createXml(List<PanelCheck> list1)
    {
      string s = getXml(list1);
      xml = s;
    }

    string getXml(List<PanelCheck> list)
    {
      // For DirFns, the panels for Inn and Taxcode produce elements named Inn and Taxcode that
      // hold each plugin's value, the same names init later looks up.
      string res= procXml((w) =>
      {
         foreach (PanelCheck p1 in list )
        {

          PropertyInfo pi = p1.Tag as PropertyInfo;
          string val = p1.getValueOfPligin();
          w.WriteStartElement(pi.Name);

          w.WriteString(val);
          w.WriteEndElement();
        }
      });
      return res;
    }

    #endregion
    public void updateToDb(DinamicSQLGeneric sql)
    {
      // Id is formatted into the statement, while the other values travel as @par1 to @par4: the
      // name, the runtime type name, the stored XML and the INN.
      string s = string.Format("update abonent set abn_name=@par1, abn_dir=@par2, abn_ext=@par3, abn_inn=@par4 where abn_id={0}", Id);

      engineLib.log("обновляем абонента скриптом " + s);
   
      int x = sql.ExecuteNonQuery(s, Name,GetType().Name,xml,Inn);
      engineLib.log("обновлено: " + x.ToString());

    }
    public int addToDb(DinamicSQLGeneric sql)
    { 
      // The DateDeleted value itself is not written: the row gets the server time from getdate()
      // when DateDeleted is set, and NULL when it is unset.
      string s1 = DateDeleted==null?"NULL":"getdate()";
      
      string s = string.Format("insert into abonent (abn_name, abn_inn, abn_dir,abn_deleted,abn_suspended, abn_ext) values(@par1, @par2, @par3, {0}, NULL, @par4)", s1);
      // A null name, INN or XML is written as an empty string; the new id comes from sql.Identity
      // after the insert.
      int x = sql.ExecuteNonQuery(s, Name ?? "", Inn ?? "", GetType().Name, xml ?? "");
      int id = Convert.ToInt32(sql.Identity);
      return id;
    }

    #region работа со всем множеством

    public static DirGeneric[] getDirs()
    {
      Assembly a = typeof(DirGeneric).Assembly;
      Type[] arr=a.GetTypes();
      // Every type in this assembly that derives from DirGeneric, directly or further down, is
      // included, and each needs a public parameterless constructor for CreateInstance.
      var arr1 = arr.Where(t => t.IsSubclassOf(typeof(DirGeneric)));
      Type[] ta = arr1.ToArray();

      List<DirGeneric> list = new List<DirGeneric>();
      foreach (Type t in ta)
      {
        DirGeneric d = (DirGeneric)Activator.CreateInstance(t);
        list.Add(d);
      }
      return list.ToArray();

    }
    #endregion

    public override string ToString()
    {
      return GetType().Name + ", " + string.Format("id:{0}, {1}, {2}, {3}", Id, Title, Inn, Name);
    }

    public virtual bool IsShowPerCats { get { return false; } }

    public virtual string getExtendedPeriodVerb(PeriodItem periodItem)
    {
      // Only quarter periods get a suffix: number 2 gives /полугодие, 3 gives /9 месяцев and 4
      // gives /год, while number 1 or any other category gives an empty string.
      if (periodItem.Cat!=PerCat.kvartal) return "";
      if (periodItem.Num==2) return"/полугодие";
      if (periodItem.Num==3)  return"/9 месяцев";
      if (periodItem.Num == 4) return "/год";
      return "";
    }

    #region headers
    public string HDR_NAIMENOVANIE { get { return "Наименование";} }
    public string HDR_VID_DOCUMENTA { get { return HDR_VID_DOCUMENTA_INIT; } }
    public virtual string HDR_DATA_RASCHETA { get { return "Дата расчета"; } }
    public virtual string HDR_PRIM{ get { return "Примечание"; } }
    public string HDR_PRIKAZ { get { return "Утверждено"; } }
    public string HDR_SROK_DEY { get { return "Срок действия"; } }
    public string HDR_PERIODICHNOST { get { return "Периодичность"; } }

    #endregion


    public virtual int comparePrim(ItemForSort s1, ItemForSort s2)
    {
      return GridSort.compareClassic(s1, s2);
    }
    public virtual int comparePrikaz(ItemForSort s1, ItemForSort s2)
    {
      return GridSort.compareClassic(s1, s2);
    }

    public static DateTime getDateLifeSpan(string s)
    {
      // The text is split at hyphens and the part after the first hyphen is the end of the span,
      // so for "start - end" the trimmed "end" is parsed. A blank end part falls back to the end
      // date of PeriodInfo.PeriodFuture.
      string[] di=s.Split('-');
      DateTime dt;
      if (string.IsNullOrWhiteSpace(di[1]))
      {
        PeriodInfo pifu = PeriodInfo.PeriodFuture;
        dt = PeriodInfo.getDateOfEndOfPeriod(pifu.Period, pifu.Year);
      }
      else
      {
        dt = DateTime.Parse( di[1].Trim());
      }
      return dt;
    }

    DateTime getDateSrokDey(ItemForSort i)
    {
      string s=((TextBlock)i.ChildMain).Text;
      return getDateLifeSpan(s);
    }

    public virtual int compareSrokDeystvia(ItemForSort s1, ItemForSort s2)
    {
      DateTime d1=getDateSrokDey(s1);
      DateTime d2=getDateSrokDey(s2);
      return d1.CompareTo(d2);
    }
    public int compareDataRastch(ItemForSort s1, ItemForSort s2)
    {
      // Blank cells stay at the default DateTime, so they compare as earlier than any parsed date.
      DateTime d1=new DateTime();
      DateTime d2=new DateTime();
      string s11 = ((TextBlock)s1.ChildMain).Text;
      string s22 = ((TextBlock)s2.ChildMain).Text;
      if (!string.IsNullOrWhiteSpace(s11))     d1 = DateTime.Parse(s11);
      if (!string.IsNullOrWhiteSpace(s22)) d2=DateTime.Parse(((TextBlock)s2.ChildMain).Text);
      int r= d1.CompareTo(d2);
      return r;

    }

    public virtual List<string> getHeadersToSearch()
    {
      // Every directory searches Наименование, and subclasses append their own headers to this new
      // list.
      List<string> l = new List<string>() { HDR_NAIMENOVANIE};
      return l;
    }

    /// <summary>
    /// Набор категорий периодов
    /// </summary>
    /// <returns></returns>
    public virtual List<PerCat> getPeriodCategories()
    {
      // Subclasses extend this list: ФНС adds none, and Росстат adds week and year.
      return new List<PerCat>()
      {
        PerCat.month,PerCat.kvartal,
      };
    }

    #region GridViewColumnHeader

    /// <summary>
    /// The base returns 0 for any pair, so directories without an override leave all rows equal.
    /// </summary>
    virtual protected int compare1(FormInfo f, FormInfo f1)
    {
      return 0;
    }

    protected GridViewColumnHeader column = null;
 
    public int Compare(object x, object y)
    {
      var f = x as FormInfo;
      var f1 = y as FormInfo;
      int r = compare1(f, f1);
      return r;
    }

    /// <summary>
    /// Must run before sorting, because compare1 overrides read column and di to choose the field
    /// and the sign.
    /// </summary>
    public void setCol(GridViewColumnHeader column1, ListSortDirection di1)
    {
      this.column = column1;
      this.di = di1;
    }


    protected ListSortDirection di;

    public virtual bool IsColNeedsCustom(GridViewColumnHeader column)
    {
      return false;
    }

  

    #endregion

  }
}
