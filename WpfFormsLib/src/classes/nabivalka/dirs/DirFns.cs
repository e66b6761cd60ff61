/*
 * Describes the tax inspection directory: its title, combo text, abonent type, the settings paths
 * for saving and import, and one grid column filled from the processor's Knd. Inn and Taxcode
 * carry DirAttrib, so DirGeneric.getPanels builds an input panel for each, checked by TextBoxInn
 * and TextBoxTaxcode. init and getXml then store and read those values by property name.
 */
using CommonWpfLib.components.gridsort;
using CommonWpfLib.utils.check;
using CommonWpfLib.utils.check.fns;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes.procInfos;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirFns : DirGeneric
  {


    
    const string KND = "КНД";

    #region title
    public override string Title
    {
      get { return "ФНС"; }
    }
    #endregion


    public override string getInitialDirToLoad()
    {
      return engineLib.settHelper.pathFnsImport;
    }

    public override void setPathForImport(string s)
    {
    engineLib.settHelper.pathFnsImport = s;
    }

    public override string AbnTypeKO
    {
      get { return ABN_TYPE_NP; }
    }

    public override int ZIndex
    {
      get { return 0; }
    }

    public override string getPathToSave()
    {
      return engineLib.settHelper.pathFns;
    }

    public override string getTextForCombo()
    {
      return "Налоговую инспекцию";
    }

    bool my
    {
      get { return true; }

    }

    #region Inn
    string inn = null;
    /// <summary>
    /// Hides the base Inn, so reflection and the attributed panels see this property. DirGeneric
    /// code such as updateToDb reads the base field, which this property keeps in step.
    /// </summary>
    [DirAttrib(typeof(TextBoxInn), "ИНН_1")]
    public new string Inn
    {
      get { return base.Inn; }
      set { inn = value; base.Inn = value; }
    }
    #endregion

    #region taxcode
    string taxcode = null;
    [DirAttrib(typeof(TextBoxTaxcode), "Кодъ НО")]
    public string Taxcode
    {
      get { return taxcode; }
      set { taxcode = value; }
    }
    #endregion


    void addPanel(List<PanelCheck> res)
    {

    }

    #region станд методы
   

    #region отображение

    public override string[] getOriginalHeaders()
    {
      return new string[] { "КНД|75" };
    }

    public override void setColumns(GridSort gs)
    {
      // Columns 0, 2 and 3 size to their content, while column 1 keeps whatever width GridSort
      // already gives it.
      GridLength gwAuto = new GridLength(1, GridUnitType.Auto );
      gs.setColumnWidth(gwAuto, 0);
      gs.setColumnWidth(gwAuto, 2);
      gs.setColumnWidth(gwAuto, 3);
    }
 
    #endregion





    public override ProcInfo getProcessor()
    {
      return new ProcInfoFns();
    }

    public override string[] getFormItems(ProcInfo proc)
    {
      // One value for each entry of getOriginalHeaders, so the row lines up with the single КНД
      // column.
      var res = new string[] { proc.Knd };
      return res;
    }
    #endregion


    public override List<string> getHeadersToSearch()
    {
      var res = base.getHeadersToSearch();
      // Search headers become the base Наименование followed by КНД.
      res.Add(KND);
      return res;
    }

    public override List<PerCat> getPeriodCategories()
    {
      
      // The base list holds month and kvartal; this directory adds PerCat.none as a third choice.
      var res = base.getPeriodCategories();
      res.Add(PerCat.none);
      return res;
    }

}
}
