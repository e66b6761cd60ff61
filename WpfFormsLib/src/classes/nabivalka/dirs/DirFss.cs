/*
 * Describes the FSS directory: its title, combo text, abonent type ABN_TYPE_FSS and the settings
 * paths it reads and writes. Its grid has one alias column with a fixed width of 100 pixels,
 * filled from the processor's getAlias. Searching covers the name plus that alias.
 */
using System.Collections.Generic;
using WpfFormsLib.classes.procInfos;
using CommonWpfLib.components.gridsort;
using System.Windows;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirFss:DirGeneric
  {
    #region

    public override string getPathToSave()
    {
      return engineLib.settHelper.pathFss;
    }
    public override ProcInfo getProcessor()
    {
      // Each call builds a new ProcInfoFss.
      return new ProcInfoFss();

    }
    public override string AbnTypeKO
    {
      get { return ABN_TYPE_FSS; }
    }
    #endregion

    public override void setPathForImport(string s)
    {
      engineLib.settHelper.pathFssImport = s;
    }
    public override string getInitialDirToLoad()
    {
      return engineLib.settHelper.pathFssImport;
    }
    public override int ZIndex { get { return 4; } }
    public override string Title
    {
      get
      {
        return "ФСС";
      }
    }

    public override string getTextForCombo()
    {
      return "Орган ФСС";
    }
    #region originalHeaders



    public override string[] getOriginalHeaders()
    {
      return new string[] { "Псевдоним|100" };
    }

    public override string[] getFormItems(ProcInfo proc)
    {

      // A single item, matching the one Псевдоним header that getOriginalHeaders returns.
      var res = new string[] {proc.getAlias()};
      return res;
    }


    #endregion

    public override void setColumns(GridSort gs)
    {
      gs.setColumnWidth(new GridLength(100,GridUnitType.Pixel), 0);
    }

    public override List<string> getHeadersToSearch()
    {
      var res = base.getHeadersToSearch();
      res.Add("Псевдоним");
      return res;
    }

    public override string getSubFolderOfForms()
    {
      // Keeps the base result, an empty string, so FSS forms use no subfolder.
      return base.getSubFolderOfForms();
    }
  }
}
