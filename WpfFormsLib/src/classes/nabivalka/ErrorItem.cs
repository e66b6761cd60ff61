/*
 * Collects the pieces that describe one validation problem on a UI element: the element, a chain
 * of objects, a severity level, an optional text, a part name and a brush. The static create
 * methods put the element first in the chain, then the given objects. Each added item is kept in
 * the list and, when not null, its ToString is appended to a running message that ToString prints
 * after the level.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace WpfFormsLib.classes.nabivalka
{
  /// <summary>
  /// Информация об ошибке - цепочка объектов и нужное форматирование  
  /// </summary>
  public class ErrorItem
  {
    /// <summary>
    /// Level values: create gives LVL_ERROR (0), and createWarn then switches the item to LVL_WARN
    /// (1).
    /// </summary>
    public static int LVL_ERROR=0;
    public static int LVL_WARN = 1;

    #region level
    int level = 0;
    #endregion
    UIElement ui = null;

    #region list
    List<object> list = new List<object>();
    string verb="";
    #endregion

    #region partName
    string partName;
    #endregion
    public ErrorItem(UIElement ui1, int lvl=0)
    {
      level = lvl;
      this.ui = ui1;
      // Every item starts with a black foreground, which callers may replace through Foreground.
      Foreground = Brushes.Black;
    }
    public ErrorItem(UIElement ui1, string text1):this(ui1,0)
    {
      text = text1;
    }
    public void setLevel(int x)
    {
      level = x;
    }
    public static ErrorItem createDoubleBAd(UIElement ui)
    {return ErrorItem.create(ui, new object[] {"Значение не подходит для преобразования в double", }); }

    /// <summary>
    /// Example: create(ui, "a", null, 5) gives the list [ui, "a", null, 5] and the message
    /// ui.ToString() + "a5", printed as "Lvl:0, " followed by that message.
    /// </summary>
    public static ErrorItem create(UIElement ui, params object[] arr)
    {
      ErrorItem ei = new ErrorItem(ui, 0);
      ei.addChain(new object[] {ui});
      ei.addChain(arr);
      return ei;
    }
    public static ErrorItem createWarn(UIElement ui, params object[] arr)
    {
      ErrorItem ei = ErrorItem.create(ui, arr);
      ei.setLevel(ErrorItem.LVL_WARN);
      return ei;
    }


    #region Foreground

    Brush foreground = null;

    public Brush Foreground { get { return foreground; } set { foreground = value; } }
    #endregion




    
    /// <summary>
    /// Критичность - ERROR
    /// </summary>
    public int LevelCrit
    {
      get { return level; }
    }

    /// <summary>
    /// объединение массива в список
    /// </summary>
    /// <param name="arr"></param>
    public void addChain(params object[] arr)
    {
      foreach (object o in arr)
      {
        
        addItem(o);
      }
    }

    /// <summary>
    /// добавление отдельного элемента. Он же будет продублирован чтобы показать ошибку
    /// </summary>
    /// <param name="o"></param>
    public void addItem(object o)
    {
      // Nulls are still kept in the list, so list positions match the arguments even though nulls
      // add no text.
      if (o!=null)  verb += o.ToString();
      list.Add(o);
    }

    public List<object> getList() { return list; }
    
    #region getUI
    /// <summary>
    /// элемент интерфейса, вызвавший ошибку
    /// </summary>
    /// <returns></returns>
    public UIElement getUI()
    {
      return ui;
    }
    #endregion
    #region text
    string textValue;
    /// <summary>
    /// виртуальное значение
    /// </summary>
    public string text
    {
      get { return textValue; }
      set { textValue = value; }
    }

    public override string ToString()
    {
      return string.Format("Lvl:{0}, {1}", LevelCrit, verb);
    }

    #endregion

    public void setPartName(string n)
    {
      partName = n;
    }
    public string getPartName()
    {
      return partName;
    }
  }
}
