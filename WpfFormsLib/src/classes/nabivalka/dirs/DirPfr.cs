/*
 * Describes the pension fund directory: its title, combo text, abonent type and settings paths,
 * plus an alias column 100 pixels wide filled from the processor's getAlias. PfrCode and PensAge
 * carry DirAttrib without a plugin type, so DirGeneric.getPanels makes a panel with no plugin for
 * each.
 */
using CommonWpfLib.components.gridsort;
using CommonWpfLib.utils.check;
using System.Collections.Generic;
using System.Windows;
using WpfFormsLib.classes.procInfos;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirPfr:DirGeneric
  {
    #region Title
    public override string Title
    {
      get { return "ПФР"; }
    }
    #endregion

    public override string AbnTypeKO
    {
      get { return ABN_TYPE_PFR; }
    }

    public override string getInitialDirToLoad()
    {
      return engineLib.settHelper.pathPfrImport;
    }

    public override void setPathForImport(string s)
    {
      engineLib.settHelper.pathPfrImport = s;
    }
    public override string getPathToSave()
    {
      return engineLib.settHelper.pathPfr;
    }

    public override string getTextForCombo()
    {
      return "Пенсионный фонд";
    }

    #region PfrCode

    string pfrCode;

    [DirAttrib("код пфр")]
    public string PfrCode
    {
      get { return pfrCode; }
      set { pfrCode = value; }
    }
    #endregion


    #region PensAge
    int pensAge = 0;
    /// <summary>
    /// An int property, so when init reads it from XML the text goes through
    /// Deserializer.getObjectFromProp to become a number; it is 0 until set.
    /// </summary>
    [DirAttrib("пенсионный возраст" )]
    public int PensAge
    {
      get { return pensAge; }
      set { pensAge = value; }
    }
  
    #endregion




    #region

    public override string[] getOriginalHeaders()
    {
      return new string[] { "Псевдоним|100" };
    }

    public override int ZIndex { get { return 1; } }

    public override ProcInfo getProcessor()
    {
      return new ProcInfoPfr();
    }

    public override string[] getFormItems(ProcInfo proc)
    {

      var res = new string[] { proc.getAlias() };
      return res;
    }

    #endregion
    public override void setColumns(GridSort gs)
    {
      gs.setColumnWidth(new GridLength(100, GridUnitType.Pixel), 0);
    }

    public override List<string> getHeadersToSearch()
    {
      var res = base.getHeadersToSearch();
      // Search covers the base Наименование header and the alias column.
      res.Add("Псевдоним");
      return res;
    }

  }
}
