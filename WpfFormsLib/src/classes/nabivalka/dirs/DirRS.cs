/*
 * Describes the statistics directory: it cannot be corrected, it shows period categories including
 * week and year, it keeps forms in the "rs" subfolder, and it shows ОКУД and Код columns taken
 * from a ProcInfoRosstat. Its main work is custom sorting. For the Утверждено, Опубликовано and
 * Срок действия headers, IsColNeedsCustom answers true and compare1 parses the dates behind each
 * row. Text that cannot be parsed becomes the default DateTime and so sorts as earliest. setCol
 * must store the clicked column and direction before Compare runs, because compare1 reads both.
 */
using CommonLib;
using CommonWpfLib.components.gridsort;
using CommonWpfLib.utils;
using CommonWpfLib.utils.check;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using WpfFormsLib.classes.procInfos;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirRS : DirGeneric
  {
    public override string Title
    {
      get { return "Росстат"; }
    }

    const string HDR_OKUD = "ОКУД";



    public override string getPathToSave()
    {
      return engineLib.settHelper.pathRS;
    }

    public override bool IsShowPerCats { get { return true; } }

    public override ProcInfo getProcessor()
    {
      return new ProcInfoRosstat();
    }




    public override string getSubFolderOfForms()
    {
      return "rs";
    }

    public override bool canBeCorrected
    {
      get { return false; }
    }
    public override int ZIndex { get { return 3; } }

    public override string getTextForCombo()
    {
      return "Орган статистики";
    }

    #region orighdrs
    

    public override string[] getOriginalHeaders()
    {
      return new string[] { "ОКУД|70" , "Код" };
    }
    #endregion

    public override string AbnTypeKO
    {
      get { return ABN_TYPE_RS; }
    }

    public override void setPathForImport(string s)
    {
      engineLib.settHelper.pathRSImprt = s;
    }
    public override string getInitialDirToLoad()
    {
      return engineLib.settHelper.pathRSImprt;
    }

    public override string[] getFormItems(ProcInfo proc)
    {
      ProcInfoRosstat pic = proc as ProcInfoRosstat;
      // The processor is cast to ProcInfoRosstat, the type getProcessor creates here, and the two
      // values match the ОКУД and Код headers.
      var res = new string[] { pic.OKUD, pic.CODE };
      return res;
    }

    public override void setColumns(GridSort gs)
    {
      gs.setColumnWidth(new GridLength(1, GridUnitType.Auto), 0);
      gs.setColumnWidth(new GridLength(1, GridUnitType.Auto), 1);
    }

    public override List<PerCat> getPeriodCategories()
    {
      var res=base.getPeriodCategories();
      res.Add(PerCat.week);
      res.Add(PerCat.year);
   
        return res;
    }

    /// <summary>
    /// Statistics periods get no suffix, whatever the category and number.
    /// </summary>
    public override string getExtendedPeriodVerb(PeriodItem periodItem)
    {
      
      return "";
    }

    /// <summary>
    /// Replaces Примечание, so IsColNeedsCustom and compare1 match the text Опубликовано for this
    /// column.
    /// </summary>
    public override string HDR_PRIM { get { return "Опубликовано"; } }

    DateTime getDateFromTextBlock(TextBlock t)
    {
      if (string.IsNullOrWhiteSpace(t.Text)) return new DateTime();
      
      string s = t.Text;
      return getDTfromDefisedString(s);
    }

    DateTime getDTfromDefisedString(string s)
    {
      // Only digits and hyphens pass, and exactly three parts are read as day, month and year, so
      // "1-2-3" gives day 1, month 2, year 3. Anything else gives the default DateTime.
      if (!TextUtils.IsDigitString(s.Replace("-", ""))) return new DateTime();

      string[] ar = s.Split('-');
      if (ar.Length!=3) return new DateTime();
      int d = int.Parse(ar[0]);
      int m = int.Parse(ar[1]);
      int y = int.Parse(ar[2]);
      DateTime dt = new DateTime(y, m, d);
      return dt;
    }

    /// <summary>
    /// Both cells are read as day-month-year, and a blank cell counts as the default DateTime,
    /// which sorts first.
    /// </summary>
    public override int comparePrikaz(ItemForSort s1, ItemForSort s2)
    {
      TextBlock t1 = s1.ChildMain as TextBlock;
      TextBlock t2 = s2.ChildMain as TextBlock;
      DateTime d1 = getDateFromTextBlock(t1);
      DateTime d2 = getDateFromTextBlock(t2);

      return d1.CompareTo(d2);
    }

    DateTime getDateFromTextBlockPrim(ItemForSort i)
    {
      var t = i.ChildMain as TextBlock;
      string s = t.Text;
      return getDTfromTrickyString(s);
    }

    DateTime getDTfromTrickyString(string s)
    {
      string[] ar = s.Split(new char[0]);
      
        // Text after the first ten characters is ignored, and shorter or unparseable text gives
        // the default DateTime.
        if (s.Length >= 10)
        {
          string s1= s.Substring(0, 10);
          DateTime dt;
          if (DateTime.TryParse(s1, out dt)) return dt;
        }
      
      return new DateTime();
    }

    public override int comparePrim(ItemForSort s1, ItemForSort s2)
    {
      DateTime d1 = getDateFromTextBlockPrim(s1);
      DateTime d2 = getDateFromTextBlockPrim(s2);
      return d1.CompareTo(d2);
    }


    public override List<string> getHeadersToSearch()
    {
      List<string> l=base.getHeadersToSearch();
      l.Add(HDR_OKUD);
      return l;
    }

    public override bool IsColNeedsCustom(GridViewColumnHeader column)
    {
      string s = column.Content as string;
      bool b1 = s == HDR_PRIKAZ;
      bool b2 = s == HDR_PRIM;
      bool b3 = s == HDR_SROK_DEY;


      return b1 || b2 || b3;
    }

    protected override int compare1(FormInfo f, FormInfo f1)
    {
      string s = column.Content as string;
      if (s == HDR_PRIKAZ)
      {
        string s1 = f.ProcInfo.Prikaz;
        string s2 = f1.ProcInfo.Prikaz;
        DateTime dt1 = getDTfromDefisedString(s1);
        DateTime dt2 = getDTfromDefisedString(s2);
        int ran = -1;
        // Ascending keeps the natural order and any other direction flips the sign: if dt1 is
        // earlier, CompareTo gives -1, which descending turns into 1, so f sorts after f1.
        if (di == ListSortDirection.Ascending) ran = 1;
        int res = ran * dt1.CompareTo(dt2);
        return res;

      }

      if (s == HDR_PRIM)
      {
        string s1 = f.ProcInfo.Prim;
        string s2 = f1.ProcInfo.Prim;
        DateTime dt1 = getDTfromTrickyString(s1);
        DateTime dt2 = getDTfromTrickyString(s2);
        int ran = -1;
        if (di == ListSortDirection.Ascending) ran = 1;
        int res = ran * dt1.CompareTo(dt2);
        return res;

      }
      if (s==HDR_SROK_DEY)
      {
        var arr = f.Array2 as string[] ;
        // The second string of each row's Array2 is read as a validity span, and its end date
        // decides the order.
        string s1 = (f.Array2 as string[])[1];
        string s2 = (f1.Array2 as string[])[1];


        DateTime dt1 = DirGeneric.getDateLifeSpan(s1);
        DateTime dt2 = DirGeneric.getDateLifeSpan(s2);
        int ran = -1;
        if (di == ListSortDirection.Ascending) ran = 1;
        int res = ran * dt1.CompareTo(dt2);
        return res;
      }

      // Other headers fall through to the base, which returns 0 and leaves such rows equal.
      return base.compare1(f, f1);
    }
  }
}
