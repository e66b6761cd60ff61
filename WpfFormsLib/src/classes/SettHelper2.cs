/*
 * Holds one user's settings on top of the base settings class, which is given a file name. It
 * keeps the last chosen control id, abonent id, directory index, period index, period category and
 * period category name. It also keeps the database connection string, one export path and one
 * import path for each of four destinations, another path, the year and whether tips are shown.
 * Apart from the explicit defaults here, each value starts at its type default until a caller sets
 * it.
 */
using CommonLib;
using CommonLib.util;

namespace WpfFormsLib.classes {
  public class SettHelper2 : SettHelper {
    private string lastRsCtrlId1;
    public string lastRsCtrlId
    {
      get { return lastRsCtrlId1; }
      set { lastRsCtrlId1 = value; }
    }
    private int LastAbnId1;
    public int LastAbnId
    {
      get { return LastAbnId1; }
      set { LastAbnId1 = value; }
    }
    private int LastDirIndex1;
    public int LastDirIndex
    {
      get { return LastDirIndex1; }
      set { LastDirIndex1 = value; }
    }

    /// <summary>
    /// Starts at -1 here, and the constructor sets -1 again after the base constructor has run. So
    /// the value is -1 even if the base constructor changed it.
    /// </summary>
    private int PerIndex1 = -1;

    public int PerIndex
    {
      get { return PerIndex1; }
      set { PerIndex1 = value; }
    }
    /// <summary>
    /// Defaults to the first category, index 0.
    /// </summary>
    private int PerCatIndex1 = 0;

    public int PerCatIndex
    {
      get { return PerCatIndex1; }
      set { PerCatIndex1 = value; }
    }
    private string PerCatName1;

    public string PerCatName {
      get { return PerCatName1; }
      set { PerCatName1 = value; }
    }
    private string sqlConStr1;

    public string ConnStr {
      get { return sqlConStr1; }
      set { sqlConStr1 = value; }
    }
    private string fnsPath1;

    public string pathFns
    {
      get { return fnsPath1; }
      set { fnsPath1 = value; }
    }
    private string pfrPath1;

    public string pathPfr
    {
      get { return pfrPath1; }
      set { pfrPath1 = value; }
    }
    private string rsPath1;
    public string pathRS
    {
      get { return rsPath1; }
      set { rsPath1 = value; }
    }
    private string fssPath1;

    public string pathFss
    {
      get { return fssPath1; }
      set { fssPath1 = value; }
    }

    private string pathFnsImp;
    public string pathFnsImport
    {
      get
      {
        return pathFnsImp;
      }
      set
      {
        pathFnsImp = value;
      }
    }
    private string pathPfrImp;
    public string pathPfrImport {
      get {
        return pathPfrImp;
      }
      set {
        pathPfrImp = value;
      }
    }
    private string pathRSImp;
    public string pathRSImprt {
      get {
        return pathRSImp;
      }
      set {
        pathRSImp = value;
      }
    }
    private string pathFssImp;
    public string pathFssImport {
      get {
        return pathFssImp;
      }
      set {
        pathFssImp = value;
      }
    }


    private string pathAnother1;
    public string pathAnother {
      get { return pathAnother1; }
      set { pathAnother1 = value; }
    }
    private string year1;

    public string year {
      get { return year1; }
      set { year1 = value; }
    }
    /// <summary>
    /// False until set, so tips start hidden.
    /// </summary>
    private bool IsShowTips1;

    public bool IsShowTips {
      get {
        return IsShowTips1;
      }
      set {
        IsShowTips1 = value;
      }
    }
    public SettHelper2(string fn) : base(fn) {
      PerIndex = -1;
      // A SQL Server Compact style connection string. Its data source is a relative file name, so
      // it resolves against the process working directory. Max Database Size is given in
      // megabytes.
      ConnStr = "Data Source=uchet.sdf;Max Database Size=400;";
    }


  }
}
