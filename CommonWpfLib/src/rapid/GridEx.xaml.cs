/*
 * A WPF table control whose inner Grid (grid1) holds BorderEx cells, each carrying a TextBlockEx
 * or a nested GridEx, so tables can sit inside other tables' cells. Mouse presses go through
 * grid1_MouseDown, which selects cells (Ctrl toggles one cell, a plain click replaces the
 * selection), times repeat clicks per element and opens edit() on a fast second left click.
 * Structural commands add, insert, delete or span rows and columns: they first change grid1's
 * Row/ColumnDefinitions, then renumber the cells' stored coordinates, then set IsMody and call
 * sendInfoToParent. The two handler fields are copied into every nested table when it is inserted,
 * so one listener hears from the whole tree. toXmlNode and FromXmlNode round-trip a table through
 * XML, and toSerializedString and fromSerializeString wrap that XML as Base64 for the "table"
 * clipboard format.
 */
using CommonLib;
using CommonWpfLib.rapid.forms;
using CommonWpfLib.utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;

namespace CommonWpfLib.rapid
{
  /// <summary>
  /// GridEx - бесхитростная таблица со смешивающимися рядами.
  /// </summary>
  public partial class GridEx : UserControl
    {
    /// <summary>
    /// Attribute and element names shared by toXmlNode and FromXmlNode; a table only reads back
    /// correctly when both sides use the same constant for each value.
    /// </summary>
    private const string COLUMNS_COUNT = "ColumnsCount";
    private const string ROWS_COUNT = "RowsCount";
    private const string RELATIVE_XPATH = "RelativeXPath";
    private const string WIDTH_PERCENT = "WidthPercentage";
    private const string ONE_ROW = "OneRow";
    private const string NAME = "TableName";
    private const string WIDTH = "Width";
    private const string COLUMNS = "Columns";
    private const string COLUMN = "Column";
    private const string PERMANENT_RELXPATH = "PermanentRelPath";
    /// <summary>
    /// Null when the control's parent is not a StackPanel, because the cast is done with "as".
    /// </summary>
    public StackPanel ParentalStack
      {
      get
        {
        return this.Parent as StackPanel;
        }
      }
    /// <summary>
    /// Backing field of RelativeXPath; the setter also updates the header label and rewrites
    /// relative paths in the cells.
    /// </summary>
    private string relativeXPath;
    /// <summary>
    /// Set to true by every structural or editing command below; prepareGridExBeforeInserting
    /// resets it to false on a table before it is placed into a cell.
    /// </summary>
    private bool ismody;
    private string pageName;

    public string PageName
      {
      get { return pageName; }
      set { pageName = value; }
      }

    /// <summary>
    /// Exposes grid1's definitions directly, so adding or removing definitions through it creates
    /// no cells and renumbers nothing.
    /// </summary>
    public RowDefinitionCollection Rows
      {
      get
        {
        return this.grid1.RowDefinitions;
        }
      }

    public ColumnDefinitionCollection Columns
      {
      get
        {
        return this.grid1.ColumnDefinitions;
        }
      }


    /// <summary>
    /// showInfoHandler is called with this table by sendInfoToParent; updateTableHandler is called
    /// without arguments after a table is inserted into a cell or added after another table.
    /// </summary>
    private ShowDelegate showInfoHandler = null;
    private UpdateTableDelegate updateTableHandler = null;  
    /// <summary>
    /// Each accessor reads the current list, builds a new one and stores it only if the field still
    /// holds what was read, retrying otherwise, so two subscriptions made at the same time cannot
    /// overwrite each other.
    /// </summary>
    public event ShowDelegate sendOwnInfoToParent
      {
      add
        {
        ShowDelegate wasDelegate;
        ShowDelegate assumedDelegate;
        do
          {
          wasDelegate = this.showInfoHandler;
          assumedDelegate = (ShowDelegate)Delegate.Combine(wasDelegate, value);
          }
        while ((object)System.Threading.Interlocked.CompareExchange<ShowDelegate>(ref this.showInfoHandler, assumedDelegate, wasDelegate) != wasDelegate);
        }
      remove
        {
        ShowDelegate wasDelegate;
        ShowDelegate assumedDelegate;
        do
          {
          wasDelegate = this.showInfoHandler;
          assumedDelegate = (ShowDelegate)Delegate.Remove(wasDelegate, value);
          }
        while ((object)System.Threading.Interlocked.CompareExchange<ShowDelegate>(ref this.showInfoHandler, assumedDelegate, wasDelegate) != wasDelegate);
        }
      }

    /// <summary>
    /// Same retry loop as sendOwnInfoToParent, written so the value returned by CompareExchange
    /// feeds the next attempt; the loop ends when that value equals the list it started from.
    /// </summary>
    public event UpdateTableDelegate updateTable
      {
      add
        {
        UpdateTableDelegate eventHandler;
        UpdateTableDelegate eventHandler2 = this.updateTableHandler;
        do
          {
          eventHandler = eventHandler2;
          UpdateTableDelegate value2 = (UpdateTableDelegate)(Delegate)System.Delegate.Combine(eventHandler, value);
          eventHandler2 = System.Threading.Interlocked.CompareExchange<UpdateTableDelegate>(ref this.updateTableHandler, value2, eventHandler);
          }
        while (eventHandler2 != eventHandler);
        }
      remove
        {
        UpdateTableDelegate eventHandler;
        UpdateTableDelegate eventHandler2 = this.updateTableHandler;
        do
          {
          eventHandler = eventHandler2;
          UpdateTableDelegate value2 = (UpdateTableDelegate)(Delegate)System.Delegate.Remove(eventHandler, value);
          eventHandler2 = System.Threading.Interlocked.CompareExchange<UpdateTableDelegate>(ref this.updateTableHandler, value2, eventHandler);
          }
        while (eventHandler2 != eventHandler);
        }
      }

    /// <summary>
    /// Replaces the whole invocation list instead of adding to it, so handlers subscribed earlier
    /// through sendOwnInfoToParent stop being called.
    /// </summary>
    public void refreshDelegate(ShowDelegate del)
      {
      showInfoHandler = del;
      }


    /// <summary>
    /// таймер для определения того: двойной ли клик или нет
    /// </summary>
    private int doubleClickTime;

    /// <summary>
    /// Milliseconds; a second left click on the same element counts as a double click when
    /// checkDoubleClick returns no more than this. The constructor sets 900.
    /// </summary>
    public int DoubleClickTime
      {
      get { return doubleClickTime; }
      set { doubleClickTime = value; }
      }

    /// <summary>
    /// The header label's background also acts as the table's active flag: IsActive compares it
    /// with activeHeaderBrush by reference.
    /// </summary>
    private Brush inactiveHeaderBrush = Brushes.LightGray;
    private Brush activeHeaderBrush = Brushes.Red;
    /// <summary>
    /// Records whether left Ctrl was held during the latest mouse press handled by this table.
    /// </summary>
    private bool wasClickedWidthControl;
    /// <summary>
    /// датчик времени от нажатия. Тупо: нажал - посмотрел - нажал, глядь - второй раз - нажалось два раза,
    /// либо чаще - когда сбегаешь. Если определишь, что время перерешения каждой из ячеек меньше чем х миллисекунд,
    /// то считай, что нажатие засчитывается
    /// </summary>
    private Dictionary<FrameworkElement,DateTime> map = new Dictionary<FrameworkElement,DateTime>();

    private string inlineWarn = "В ячейке есть несколько строк с раздельным форматированием. Рекомендуется править через пункт меню \"Править формат\", иначе форматирование исчезнет. Продолжить?";

    /// <summary>
    /// конструктор по умолчанию
    /// </summary>
    public GridEx(int rows = 2, int cols = 2, bool cellsWithoutContent = false)
      {
      // Must run first: grid1 and lblRelativePath only exist after InitializeComponent.
      this.InitializeComponent();
      // The header shows the relative path in braces, so "{}" stands for a table with no path yet.
      this.lblRelativePath.Content = "{}";
      this.WidthPercentage = "100%";
      this.lblRelativePath.Background = this.inactiveHeaderBrush;
      this.DefaultColumnWidth = 150;
      DoubleClickTime = 900;
      // Presses inside the cell grid are routed to grid1_MouseDown, which does the cell selection
      // and double-click detection.
      grid1.AddHandler(Grid.MouseDownEvent, new MouseButtonEventHandler(grid1_MouseDown));

      // The first addRow call finds no columns and creates cols of them; later calls reuse that
      // count. Example: new GridEx(2, 3) gives 3 columns, 2 rows and 6 BorderEx cells, or 2 empty
      // rows when cellsWithoutContent is true.
      for (int ii = 0; ii < rows; ii++) this.addRow(cols, cellsWithoutContent);      
      }

    /// <summary>
    /// Flattens the children of every BorderEx in grid1, skipping any other child; the list can
    /// hold nested GridEx elements as well as text cells, and onlySelected is handed to
    /// BorderEx.getChildren.
    /// </summary>
    public FrameworkElement[] getCells(bool onlySelected = false)
      {
      List<FrameworkElement> list = new List<FrameworkElement>();
      foreach (object child in this.grid1.Children)
        {
        BorderEx border = child as BorderEx;
        if (border == null) continue;

        FrameworkElement[] oneCells = border.getChildren(onlySelected);
        list.AddRange(oneCells);
        }           
      return list.ToArray();
      }

    /// <summary>
    /// The first cell decides: if it is not a TextBlock the answer is false, and later
    /// non-TextBlock cells are skipped. Example: [Left, nested table, Left] gives true, [Left,
    /// Center] gives false, an empty array gives false.
    /// </summary>
    public bool IsUniformHorAlignment(FrameworkElement[] cells)
      {
      if (cells.Length == 0) return false;      
      TextBlock tb = cells[0] as TextBlock;
      if (tb != null)
        {
        TextAlignment testAlarnment = tb.TextAlignment;
        for (int ii = 1; ii < cells.Length; ii++)
          {
          TextBlock tb2 = cells[ii] as TextBlock;
          if (tb2 == null) continue;

          if (tb2.TextAlignment != testAlarnment) return false;
          }
        return true;
        }
      return false;
      }

    /// <summary>
    /// Same rule as IsUniformHorAlignment, comparing each TextBlock's own VerticalAlignment.
    /// </summary>
    public bool IsUniformVerAlignment(FrameworkElement[] cells)
      {
      if (cells.Length == 0) return false;
      TextBlock tb = cells[0] as TextBlock;
      if (tb != null)
        {
        VerticalAlignment testAlarnment = tb.VerticalAlignment;
        for (int ii = 1; ii < cells.Length; ii++)
          {
          TextBlock tb2 = cells[ii] as TextBlock;
          if (tb2 == null) continue;

          if (tb2.VerticalAlignment != testAlarnment) return false;
          }
        return true;
        }
      return false;
      }

    public FrameworkElement[] getSelectedCells()
      {
      return getCells(true);
      }

    /// <summary>
    /// Walks the whole tree under this table: each TextBlockEx gets back the background stored in
    /// its CellInfo, its border gets VisEngine.defaultBackground and its Selected flag is cleared,
    /// while nested tables recurse.
    /// </summary>
    public void clearAllSelection(GridEx except = null)
      {
      foreach (object child in this.grid1.Children)
        {
        BorderEx border = child as BorderEx;
        if (border == null) continue;

        FrameworkElement[] oneCells = border.getAllChildren();

        foreach (UIElement element in oneCells)
          {
          if (element is TextBlockEx)
            {
            TextBlockEx tb = element as TextBlockEx;
            tb.Background = (tb.Tag as CellInfo).Background;
            (tb.Tag as CellInfo).Selected = false;
            Border parentalBorder = tb.ParentalBorder;
            parentalBorder.Background = VisEngine.defaultBackground;
            }
          else if (element is GridEx)
            {
            GridEx subGrid = element as GridEx;
            // The excepted table and everything inside it keep their selection and header colour.
            if (except != null && except == subGrid) continue;

            subGrid.clearAllSelection(except);
            }
          }
        }

      lblRelativePath.Background = this.inactiveHeaderBrush;
      }

    /// <summary>
    /// Handles presses that reach the control itself rather than a cell: the selection is always
    /// cleared, even with Ctrl held, and this table is marked active.
    /// </summary>
    protected override void OnMouseDown(MouseButtonEventArgs e)
      {
      e.Handled = true;
      WasClickedWidthControl = false;
      if (Keyboard.IsKeyDown(Key.LeftCtrl)) WasClickedWidthControl = true;
      this.clearAllSelection(null);
      
      sendInfoToParent();

      lblRelativePath.Background = this.activeHeaderBrush;
      }

    /// <summary>
    /// Order of work: ignore right clicks, find the clicked cell, time the click, change the
    /// selection, notify the listener, mark the header active and finally open the editor on a
    /// double click.
    /// </summary>
    private void grid1_MouseDown(object sender, MouseButtonEventArgs e)
      {
      bool old = IsMody;
      // A right press returns before touching the selection, so context-menu commands act on the
      // cells already selected.
      if (e.ChangedButton == MouseButton.Right)
        {
        e.Handled = true;
        return;
        }

      // Only presses whose source is a BorderEx resolve to a cell, through its
      // SelectedTextBlockEx; other sources leave fe null and just notify and activate.
      BorderEx border = e.Source as BorderEx;

      FrameworkElement fe = border != null ? border.SelectedTextBlockEx : null;

      if (e.Source is Run)
        {
        CommonWpfLib.utils.DialogWpf.Tell("в методе grid1_MouseDown в свойстве e.Source обнаружен класс Run!");
        return;
        }
      // Value that stands for "no double click" when no cell was hit; it exceeds DoubleClickTime
      // unless that is set higher.
      int msecs = 1000000000;
      String nnn = this.Name;
      if (fe != null)
        {
        // Timing is recorded before the type checks, so a press on an element that then returns
        // early still updates its stored time.
        msecs = checkDoubleClick(fe, e);
        if (!(fe is Border || fe is TextBlock)) return;
        FrameworkElement textBlock;
        // The selectable element is the TextBlock itself, or the Border's child when that is a
        // TextBlock or a nested GridEx; any other shape returns without selecting or notifying.
        if (fe is TextBlock)
          {
          textBlock = fe as TextBlock;
          }
        else if (fe is Border)
          {
          FrameworkElement child = (fe as Border).Child as FrameworkElement;
          if (child is TextBlock) textBlock = child as TextBlock;
          else if (child is GridEx) textBlock = child as GridEx;
          else
            {
            return;
            }
          }
        else
          {
          return;
          }
        WasClickedWidthControl = false;
        // With Ctrl the clicked cell's Selected flag flips and the others stay; without Ctrl the
        // selection of the whole tree is cleared first, leaving this cell as the only one.
        if (Keyboard.IsKeyDown(Key.LeftCtrl))
          {
          WasClickedWidthControl = true;
          bool isSelected = (textBlock.Tag as CellInfo).Selected;
          if (isSelected)
            {
            setBackground(textBlock, (textBlock.Tag as CellInfo).Background);
            (textBlock.Tag as CellInfo).Selected = false;
            }
          else
            {
            setBackground(textBlock, VisEngine.selectedBackground);
            (textBlock.Tag as CellInfo).Selected = true;
            }
          }
        else
          {
          clearAllSelection(null);
          setBackground(textBlock, VisEngine.selectedBackground);
          (textBlock.Tag as CellInfo).Selected = true;
          }
        e.Handled = true;
        }

      // Reached both when a cell was handled and when the press hit no cell.
      sendInfoToParent();
      lblRelativePath.Background = this.activeHeaderBrush;

      // Example: two left presses on the same element 400 ms apart give msecs 400, which is not
      // above 900, so edit() opens; the first press on any element gives the large default and
      // opens nothing.
      if (e.ChangedButton == MouseButton.Left && msecs <= this.DoubleClickTime)
        {
        edit();
        }
      }

    /// <summary>
    /// Keeps only TextBlockEx cells from the selection, dropping selected nested tables.
    /// </summary>
    public TextBlockEx[] getSelectedTextBlocks()
      {
      List<TextBlockEx> tbs = new List<TextBlockEx>();
      FrameworkElement[] selected = getSelectedCells();
      foreach (FrameworkElement fe in selected)
        {
        if (fe is TextBlockEx) tbs.Add(fe as TextBlockEx);           
        }
      return tbs.ToArray();
      }

    public bool WasClickedWidthControl
      {
      get { return wasClickedWidthControl; }
      set { wasClickedWidthControl = value; }
      }

    /// <summary>
    /// True after a press or selectCell marked this table active and until clearAllSelection resets
    /// the header.
    /// </summary>
    public bool IsActive
      {
      get
        {
        return this.lblRelativePath.Background == activeHeaderBrush;
        }
      }


    /// <summary>
    /// Two layouts are handled: a Border whose child must be a TextBlock, or a TextBlock inside a
    /// StackPanel inside a Border; in both the Border and the text get the brush. Any other
    /// element, such as a nested GridEx, is left unchanged.
    /// </summary>
    private void setBackground(FrameworkElement fe, Brush brush)
      {
      if (fe is Border)
        {
        (fe as Border).Background = brush;
        ((fe as Border).Child as TextBlock).Background = brush;
        }
      else if (fe is TextBlock)
        {
        TextBlock tb = fe as TextBlock;
        Border b2 = (tb.Parent as StackPanel).Parent as Border;
        b2.Background = brush;
        tb.Background = brush;
        }
      }

    /// <summary>
    /// замеряет ВРЕМЯ между нажатиями
    /// </summary>
    private int checkDoubleClick(FrameworkElement fe, MouseButtonEventArgs e)
      {
      // Only left presses are timed. The first press on an element stores its time and returns the
      // large default; later ones return the interval and store the new time. Example: presses at
      // 0, 500 and 1700 ms give the default, 500 and 1200.
      int msecs = 1000000000;
      if (e.ChangedButton == MouseButton.Left)
        {
        if (map.ContainsKey(fe))
          {
          DateTime dt1 = map[fe];
          DateTime dt2 = DateTime.Now;
          msecs = (int)(dt2 - dt1).TotalMilliseconds;
          map[fe] = dt2;
          }
        else
          {
          map.Add(fe, DateTime.Now);
          }
        }
      return msecs;
      }

    /// <summary>
    /// создает ячейку в таблице
    /// </summary>
    private void createCell(int r, int c, bool autoName = true)
      {
      /// это - размер шрифта грида, если в нем нет инлайнов      
      double baseSize = this.FontSize;      
      // The BorderEx constructor builds the cell's content; the attached Grid.Row and Grid.Column
      // properties place it in grid1.
      BorderEx border = new BorderEx(r, c);

      Grid.SetRow(border, r);
      Grid.SetColumn(border, c);
      this.grid1.Children.Add(border);      
      }

    /// <summary>
    /// Builds a context menu with a single item.
    /// </summary>
    ContextMenu getBorderContext()
      {
      MenuItem mi = new MenuItem();
      mi.Header = "для бордера";
      ContextMenu newMenu = new ContextMenu() { Items = { mi } };
      return newMenu;
      }



    /// <summary>
    /// colsCount only matters while the grid has no columns; after that the existing count wins.
    /// Example: on a 4-column table addRow(3) creates 4 cells. The new row is appended, so its
    /// index is the old row count.
    /// </summary>
    public void addRow(int colsCount = 3, bool cellsWithoutContent = false)
      {
      int rowsCount = this.grid1.RowDefinitions.Count;
      int cols = this.grid1.ColumnDefinitions.Count;
      if (cols == 0)
        {
        for (int jj = 0; jj < colsCount; jj++)
          {
          ColumnDefinition cd = new ColumnDefinition();
          setWidthToNewColumn(cd);
          this.grid1.ColumnDefinitions.Add(cd);
          }
        cols = this.grid1.ColumnDefinitions.Count;
        }


      RowDefinition rd = new RowDefinition();
      this.grid1.RowDefinitions.Add(rd);

      // FromXmlNode asks for empty rows because it adds the deserialized BorderEx objects itself
      // through AddChild.
      if (!cellsWithoutContent)
        {
        for (int ii = 0; ii < cols; ii++) createCell(rowsCount, ii);
        }

      // Forces a new measure pass so the added row is laid out.
      this.grid1.InvalidateMeasure();
      IsMody = true;
      sendInfoToParent();      
      }



    /// <summary>
    /// Every command that changes the table ends here so the listener can refresh its view of this
    /// table.
    /// </summary>
    private void sendInfoToParent()
      {
      if (this.showInfoHandler != null) this.showInfoHandler(this);
      }

    public string RelativeXPath
      {
      get
        {
        return relativeXPath;
        }
      // Rebases every relative cell path onto the new base from the cell's full path and pushes
      // the same base into nested tables, which rebase their cells in turn.
      set
        {
        relativeXPath = value;
        this.lblRelativePath.Content = "{" + relativeXPath + "}";

        foreach (object ooo in this.grid1.Children)
          {
          // Treats every child of grid1 as a BorderEx.
          BorderEx forTableEx = ooo as BorderEx;
          FrameworkElement[] fes = forTableEx.getAllChildren();
          foreach (FrameworkElement fe in fes)
            {
            if (fe is TextBlock)
              {
              TextBlock tb = fe as TextBlock;
              CellInfo ci = tb.Tag as CellInfo;

              // Cells with no path, or with a path marked absolute, keep their xPath unchanged.
              if (!String.IsNullOrWhiteSpace(ci.xPath) && !ci.AbsolutePath)
                {
                if (String.IsNullOrWhiteSpace(ci.xPathFull))
                  {
                  CommonLib.Dialog.Tell( String.Format(
                    "в ячейке ряд({0}) столбец ({1}) обнаружено непустое свойство xPath ({2}), в то время как xPathFull пустое, такого не должно быть",
                    ci.Row,ci.Column,ci.xPath) , false);
                  // Stops processing the remaining children of this BorderEx only; other BorderEx
                  // cells are still rebased.
                  break;
                  }
                // VisEngine.getRelativeSubPath derives the cell's path relative to the new base
                // from the stored full path.
                string newPath = VisEngine.getRelativeSubPath(ci.xPathFull, relativeXPath);
                ci.xPath = newPath;
                }
              }
            else if (fe is GridEx)
              {
              GridEx subTable = fe as GridEx;
              subTable.RelativeXPath = relativeXPath;
              }
            }
          }
        }
      }

    /// <summary>
    /// Uses 3 only for a table that has no columns yet; otherwise the existing column count
    /// applies.
    /// </summary>
    private void menuAddRowRect_Click(object sender, RoutedEventArgs e)
      {
      addRow(3, false);
      }


    


    /// <summary>
    /// True for a TextBlockEx whose content is anything other than a single empty inline; false for
    /// other elements.
    /// </summary>
    private bool IsCellHasInlines(FrameworkElement fe)
      {
      TextBlockEx te = fe as TextBlockEx;
      if (te == null) return false;

      return te.HasOnlyOneAndEmptyInline == false;
      }

    


    /// <summary>
    /// Nothing happens without a selection. A single cell with inline content goes to the inline
    /// editor instead of the plain text form.
    /// </summary>
    public void edit()
      {
      FrameworkElement[] fes = getCells(true);
      if (fes.Length > 0)
        {
        /// мы имеем наборище выбранных ячеек грида, причем как минимум одну
        if (fes.Length == 1 && IsCellHasInlines(fes[0]))
          {
          editFormat();
          return;
          }        

        FormEditCell frm = new FormEditCell();

        // The form is filled from the selected cells, and on OK its values are written to every
        // selected TextBlockEx; selected nested tables are skipped.
        frm.InitIncomingElements(fes);
        if (frm.ShowDialog() == true)
          {
          /// если отредактировать больше одной ячейки здесь - то редактирование будет для всех выбранных, что ОК
          for (int ii = 0; ii < fes.Length; ii++)
            {
            TextBlockEx te = fes[ii] as TextBlockEx;
            if (te != null)
              {
              te.Text = frm.tbEditableText.Text;
              te.ParentalBorder.BorderThickness = frm.getBorderFromCombo();
              te.ParentalBorder.BorderBrush = VisEngine.defaultGridColor;
              string relativeXPath = frm.lblXPath.Content as string;
              (te.ParentalBorder.Parent as BorderEx).MinHeight = frm.MinHeight;
              }
            }
          IsMody = true;
          if (this.showInfoHandler != null) this.showInfoHandler(this);
          }        
        }
      }

    private void menuEdit_Click(object sender, RoutedEventArgs e)
      {
      edit();
      }

    /// <summary>
    /// Counts grid1's direct children, that is the BorderEx cells, not what they contain.
    /// </summary>
    public int ChildsCount
      {
      get
        {
        return this.grid1.Children.Count;
        }
      }

    /// <summary>
    /// Clears the selection and then notifies the listener.
    /// </summary>
    private void menuClearSel_Click(object sender, RoutedEventArgs e)
      {
      clearAllSelection(null);
      if (this.showInfoHandler != null) this.showInfoHandler(this);
      }

    /// <summary>
    /// Storing the brush in CellInfo as well makes clearAllSelection restore red instead of the
    /// previous background; nested tables in the selection are skipped.
    /// </summary>
    private void menuChangeColor_Click(object sender, RoutedEventArgs e)
      {
      FrameworkElement[] fes = getCells(true);
      foreach (FrameworkElement fe in fes)
        {
        TextBlock tb = fe as TextBlock;
        if (tb != null)
          {
          tb.Background = Brushes.Red;
          (tb.Tag as CellInfo).Background = Brushes.Red;
          }
        }
      }


    private void menuSpanRight_Click(object sender, RoutedEventArgs e)
      {
      spanRight();
      }

    /// <summary>
    /// Matches on the coordinates in each cell's CellInfo and returns the Border two levels above
    /// the cell, or null; the first match wins when several cells share coordinates.
    /// </summary>
    public FrameworkElement getCellByCoords(int r,int c)
      {
      FrameworkElement[] fes = getCells();
      foreach (FrameworkElement fe in fes)
        {
        CellInfo cell = fe.Tag as CellInfo;
        if (cell.Row == r && cell.Column == c)
          {
          return (fe.Parent as StackPanel).Parent as Border;
          }
        }
      return null;
      }

    private void menuShowXaml_Click(object sender, RoutedEventArgs e)
      {
      CommonWpfLib.forms.FormShowXaml frm = new CommonWpfLib.forms.FormShowXaml(this, null);
      frm.ShowDialog();
      }

    private void menuSpanDown_Click(object sender, RoutedEventArgs e)
      {
      spanBottom();
      }

    /// <summary>
    /// Merges the selected cell with the one below.
    /// </summary>
    public void spanBottom()
      {
      span(SpanType.Bottom);
      }

    /// <summary>
    /// Merges the selected cell with the one to its right.
    /// </summary>
    public void spanRight()
      {      
      span(SpanType.Right);      
      }

    private void span(SpanType spanType)
      {
      // The selection is read across all tables through VisEngine, but the neighbour is looked up
      // in this table; anything other than exactly one selected cell does nothing.
      TextBlockEx[] tes = VisEngine.getSelectedTextBlocksFromAllTables();
      if (tes.Length == 1)
        {
        BorderEx br = tes[0].Grandparent;
        // The neighbour is the cell just past the current span. Example: a cell at (1,2) spanning
        // 2 columns looks at (1,4); if found, that BorderEx is removed and the span becomes 3.
        int currentSize = spanType == SpanType.Right ? Grid.GetColumnSpan(br) : Grid.GetRowSpan(br);
        CellInfo ci = tes[0].Tag as CellInfo;
        TextBlockEx nextCell;
        if (spanType == SpanType.Right)
          nextCell = this.getTextBlockByCoords(ci.Row, ci.Column + currentSize);
        else
          nextCell = this.getTextBlockByCoords(ci.Row + currentSize, ci.Column);
        // No neighbour, at the table edge or where no cell starts, means no change.
        if (nextCell == null) return;         
          
        // The neighbour's BorderEx and its content are discarded, not merged into the kept cell.
        this.grid1.Children.Remove(nextCell.Grandparent);


        if (spanType == SpanType.Right)
          Grid.SetColumnSpan(br, currentSize + 1);
        else
          Grid.SetRowSpan(br, currentSize + 1);
        }
      }

    private void menuInsertTable_Click(object sender, RoutedEventArgs e)
      {
      insertTable();
      }

    /// <summary>
    /// Insert and paste both need exactly one selected cell, and it must be a TextBlockEx; each
    /// failure shows a message and returns null.
    /// </summary>
    TextBlockEx checkCellForInsertAndPaste()
      {      
      FrameworkElement[] fes = getCells(true);
      if (fes.Length == 0)
        {
        MessageBox.Show("Нет выделенных ячеек!");
        return null;
        }
      if (fes.Length > 1)
        {
        MessageBox.Show("Для вставки таблицы может быть выделена только одна ячейка!");
        return null;
        }
      TextBlockEx tbe = fes[0] as TextBlockEx;
      if (tbe == null)
        {
        MessageBox.Show("ошибка! метод getCells вернул не TextBlock, а " + fes[0].GetType().ToString());
        return null;
        }
      return tbe;
      }

    /// <summary>
    /// Written to and read from XML as WidthPercentage; the constructor sets "100%".
    /// </summary>
    string widthPercentage = "100%";

    public string WidthPercentage
      {
      get { return widthPercentage; }
      set { widthPercentage = value; }
      }

    

    private void menuInsertRows_Click(object sender, RoutedEventArgs e)
      {
      // Suggests the count used last time, or 5 when none is remembered, and stores the new answer
      // for next time.
      int defRowsToAdd = VisEngine.LastRowsWasAdded == 0 ? 5 : VisEngine.LastRowsWasAdded;
      int? resultRows = CommonWpfLib.utils.DialogWpf.AskInteger("Введите требуемое количество рядов", defRowsToAdd);
      if (resultRows != null)
        {
        VisEngine.LastRowsWasAdded = resultRows.Value;
        for (int ii = 0; ii < resultRows.Value; ii++)
          {
          // Each addRow call notifies the listener, so adding n rows sends n notifications.
          addRow();
          }
        }
      }

    private void setWidthToNewColumn(ColumnDefinition cd)
      {
      // Every new column gets one star, so columns share the free width equally until resized.
      cd.Width = new GridLength(1, GridUnitType.Star);
      }

    double defWidth = 150;

    /// <summary>
    /// Set to 150 by the constructor; new columns take star widths from setWidthToNewColumn, not
    /// this value.
    /// </summary>
    public double DefaultColumnWidth
      {
      get { return defWidth; }
      set { defWidth = value; }
      }

    /// <summary>
    /// Appends a column and gives every existing row a cell in it, returning the new column's
    /// index. Example: a 3-column, 2-row table gets cells at (0,3) and (1,3) and returns 3.
    /// </summary>
    public int addColumn()
      {
      int counts = this.grid1.RowDefinitions.Count;
      int cols = this.grid1.ColumnDefinitions.Count;

      ColumnDefinition cd = new ColumnDefinition();
      setWidthToNewColumn(cd);
      this.grid1.ColumnDefinitions.Add(cd);

      for (int ii = 0; ii < counts; ii++) createCell(ii, cols,false);

      IsMody = true;
      sendInfoToParent();

      return cols;
      }

    private void menuAddColumb_Click(object sender, RoutedEventArgs e)
      {
      addColumn();
      }

    /// <summary>
    /// The form receives this table; on OK each returned size string is applied to the column with
    /// the same index.
    /// </summary>
    public void editColumns()
      {
      FormEditColumns frm = new FormEditColumns(this);
      if (frm.ShowDialog() == true)
        {
        string[] sizes = frm.getSizes();
        for (int ii = 0; ii < sizes.Length; ii++)
          {          
          setSizeToColumn(sizes[ii], ii);
          }
        }
      }

    private void menuEditColumns_Click(object sender, RoutedEventArgs e)
      {
      editColumns();
      }

    /// <summary>
    /// Rendered widths joined with "; ", so before the first layout pass they are all 0.
    /// </summary>
    private string getColumnsActualWides()
      {
      List<string> list = new List<string>();
      foreach (ColumnDefinition cd in this.Columns)
        list.Add(cd.ActualWidth.ToString());
      return String.Join("; ", list.ToArray());
      }

    

    /// <summary>
    /// Accepts star or pixel sizes: "*" becomes "1*", "2*" gives 2 star, "120" gives 120 pixels.
    /// Dots are turned into commas before Double.Parse with the current culture, so "0.5*" parses
    /// as 0.5 only where the comma is the decimal separator.
    /// </summary>
    public void setSizeToColumn(string size, int colIndex)
      {
      if (size == "*") size = "1*";
      if (size.Contains("*"))
        {
        /// мы получили НАБОР ПРОПОРЦИЙ
        /// он может быть и "*" - это обзн. 1*
        double sizeToSet = Double.Parse(size.Replace(".", ",").Replace("*", ""));
        this.Columns[colIndex].Width = new GridLength(sizeToSet, GridUnitType.Star);
        }
      else
        {
        /// мы получили ФИКСИРОВАННЫЕ РАЗМЕРЫ
        double sizeToSet = Double.Parse(size.Replace(".", ","));
        this.Columns[colIndex].Width = new GridLength(sizeToSet, GridUnitType.Pixel);
        }
      }


    /// <summary>
    /// Sum of the rendered row heights, 0 before the table has been laid out.
    /// </summary>
    public double getTotalHeight()
      {
      double h = 0;
      foreach (RowDefinition rd in this.Rows)
        {
        double xx = rd.ActualHeight;
        h += rd.ActualHeight;
        }
      return h;
      }

    /// <summary>
    /// Lists each rendered row height followed by the total.
    /// </summary>
    private void menuShowRowsHeights_Click(object sender, RoutedEventArgs e)
      {
      List<string> hBs = new List<string>();
      double res = 0;
      foreach (RowDefinition rd in this.Rows)
        {
        hBs.Add(rd.ActualHeight.ToString());
        res += rd.ActualHeight;
        }
      hBs.Add("Итого: " + getTotalHeight().ToString());

      MessageBox.Show(String.Join(Environment.NewLine, hBs.ToArray()));
      }

    public OneRow[] getSingleRows()
      {
      return null;
      }


    private void menuActualWides_Click(object sender, RoutedEventArgs e)
      {
      string s = getColumnsActualWides();
      MessageBox.Show(s);
      }

    /// <summary>
    /// Two layouts are known: a top-level table sits in a StackPanel inside a ScrollViewer whose
    /// Tag is the PageInfo holding the path; a nested table reaches its host GridEx through Border,
    /// BorderEx, Grid and StackPanel. Any other layout gives null.
    /// </summary>
    private string getParentRelative(object parent)
      {
      FrameworkElement fe = (this.Parent as StackPanel).Parent as FrameworkElement;
      if (fe is ScrollViewer)
        {
        return ((this.Parent as StackPanel).Tag as PageInfo).RelativeXPath;
        }
      else if (fe is Border)
        {
        BorderEx b = fe.Parent as BorderEx;
        Grid g = b.Parent as Grid;
        StackPanel sp = g.Parent as StackPanel;
        GridEx gex = sp.Parent as GridEx;
        return gex.RelativeXPath;
        }
      else return null;
      }
    

    private void menuDeleteColumn_Click(object sender, RoutedEventArgs e)
      {
      deleteColumn();
      }

    /// <summary>
    /// Distinct column indexes of the selected cells, in first-seen order. Example: selected (0,1),
    /// (2,1) and (1,3) give [1, 3].
    /// </summary>
    private int[] getSelectedColumns()
      {
      List<int> cols = new List<int>();
      FrameworkElement[] fes = this.getCells(true);
      foreach (FrameworkElement fe in fes)
        {
        CellInfo cell = fe.Tag as CellInfo;
        if (!cols.Contains(cell.Column)) cols.Add(cell.Column);
        }
      return cols.ToArray();
      }

    /// <summary>
    /// Distinct row indexes of the selected cells, in first-seen order, read from each cell's
    /// CellInfo.
    /// </summary>
    private int[] getSelectedRows()
      {
      List<int> rows = new List<int>();
      FrameworkElement[] fes = this.getCells(true);
      foreach (FrameworkElement fe in fes)
        {
        CellInfo cell = fe.Tag as CellInfo;
        if (!rows.Contains(cell.Row)) rows.Add(cell.Row);
        }
      return rows.ToArray();
      }

    /// <summary>
    /// Removes the BorderEx whose own Column equals the index in each row, so a cell spanning in
    /// from an earlier column stays. Returns the position of the first removed cell whose
    /// TextBlockEx was selected, used later to place the cursor.
    /// </summary>
    private CellInfo deleteAllColumnChildren(int columnIndex)
      {
      CellInfo res = null;
      for (int ii = 0; ii < this.Rows.Count; ii++)
        {
        BorderEx be = getBorderExByCoords(ii, columnIndex);
        if (be != null)
          {
          TextBlockEx tbex = be.getSingleTextBlockEx();
          if (res == null && tbex != null && tbex.Selected) 
            res = new CellInfo() { Row = ii, Column = columnIndex };
            
          this.grid1.Children.Remove(be);
          }
        }
      return res;
      }

    /// <summary>
    /// Row counterpart of deleteAllColumnChildren: removes each BorderEx whose Row equals the index
    /// and returns the first selected one's position.
    /// </summary>
    private CellInfo deleteAllRowChildren(int rowIndex)
      {
      CellInfo res = null;
      for (int ii = 0; ii < this.Columns.Count; ii++)
        {
        BorderEx be = getBorderExByCoords(rowIndex, ii);
        if (be != null)
          {
          TextBlockEx tbex = be.getSingleTextBlockEx();
          if (res == null && tbex != null && tbex.Selected) 
            res = new CellInfo() { Row = rowIndex, Column = ii };
          this.grid1.Children.Remove(be);
          }
        }
      return res;
      }

    /// <summary>
    /// Casts with "as", so any child that is not a BorderEx becomes a null entry.
    /// </summary>
    private BorderEx[]  getAllBorderExes()      
      {
      List<BorderEx> forReading = new List<BorderEx>();
      foreach (UIElement uie in this.grid1.Children) forReading.Add(uie as BorderEx);
      return forReading.ToArray();      
      }

    /// <summary>
    /// The foreach casts each child to BorderEx, which throws if grid1 holds any other kind of
    /// child.
    /// </summary>
    private BorderEx[] getAllSelectedBorderExes()
      {
      List<BorderEx> res = new List<BorderEx>();
      foreach (BorderEx b in this.grid1.Children)
        {
        if (b.IsSelected) res.Add(b);
        }
      return res.ToArray();          
      }    

    /// <summary>
    /// Goes up from a cell through StackPanel and Border to the BorderEx that owns it.
    /// </summary>
    private BorderEx getGrandparent(FrameworkElement fe)
      {
      return (((fe.Parent as StackPanel).Parent as Border).Parent as BorderEx);
      }

    

    /// <summary>
    /// Runs after a column is removed: every cell right of it moves one column left in both its
    /// BorderEx and its CellInfo. Example: deleting column 1 of 4 moves columns 2 and 3 to 1 and 2.
    /// </summary>
    private void rearrangeColumnsChildren(int index)
      {
      FrameworkElement[] fes = this.getCells(false);
      foreach (FrameworkElement fe in fes)
        {
        StackPanel sp = fe.Parent as StackPanel;
        Border b = sp.Parent as Border;
        BorderEx br = b.Parent as BorderEx;
        int col = Grid.GetColumn(br);
        if (col > index)
          {
          br.Column = col - 1;
          (fe.Tag as CellInfo).Column = col - 1;
          }
        }
      }

    /// <summary>
    /// Needs one selected column and at least two columns. Order: remove the cells, remove the
    /// definition, renumber the rest, then reselect.
    /// </summary>
    public void deleteColumn(bool silent = false)
      {
      int[] cols = getSelectedColumns();
      if (cols.Length == 0)
        {
        DialogWpf.Tell("Нет выделенных столбцов!");
        }
      else if (cols.Length > 1)
        {
        DialogWpf.Tell("Можно удалить за раз только одну колонку!");
        return;
        }
      else if (this.grid1.ColumnDefinitions.Count == 1)
        {
        DialogWpf.Tell("В таблице остался только один столбец. Выберите операцию \"Удалить таблицу\"");
        return;
        }      
      else
        {
        List<ColumnDefinition> defs = new List<ColumnDefinition>();

        int colIndex = cols[0];
        CellInfo cell = deleteAllColumnChildren(colIndex);
        this.grid1.ColumnDefinitions.Remove(this.grid1.ColumnDefinitions[colIndex]);
        rearrangeColumnsChildren(colIndex);

        TextBlockEx cursorFinalTB;
        // Example: deleting column 1 of 4 leaves 3, and since 3 > 2 the cell now at column 1 is
        // selected; deleting column 2 or 3 selects column 2, the last one left.
        if (grid1.ColumnDefinitions.Count > cell.Column + 1)
          cursorFinalTB = this.getTextBlockByCoords(cell.Row, cell.Column);
        else
          cursorFinalTB = this.getTextBlockByCoords(cell.Row, this.grid1.ColumnDefinitions.Count - 1);
        this.setBackground(cursorFinalTB, VisEngine.selectedBackground);
        cursorFinalTB.Selected = true;

        IsMody = true;
        sendInfoToParent();
        }                     
      }

    /// <summary>
    /// Row counterpart of rearrangeColumnsChildren: every cell below the removed row moves up one
    /// in its BorderEx and its CellInfo.
    /// </summary>
    private void rearrangeRowChildren(int index)
      {
      FrameworkElement[] fes = this.getCells(false);
      foreach (FrameworkElement fe in fes)
        {
        StackPanel sp = fe.Parent as StackPanel;
        Border b = sp.Parent as Border;
        BorderEx br = b.Parent as BorderEx;
        int row = Grid.GetRow(br);
        if (row > index)
          {
          br.Row = row - 1;
          (fe.Tag as CellInfo).Row = row - 1;
          }
        }
      }

    /// <summary>
    /// Needs one selected row and at least two rows; follows the same order as deleteColumn.
    /// </summary>
    public void deleteRow()
      {
      int[] rows = getSelectedRows();
      if (rows.Length == 0)
        {
        DialogWpf.Tell("Нет выделенных рядов!");
        }
      else if (rows.Length > 1)
        {
        DialogWpf.Tell("Можно удалить за раз только один ряд!");
        }
      else if (this.grid1.RowDefinitions.Count == 1)
        {
        DialogWpf.Tell("В таблице остался только один ряд. Выберите операцию \"Удалить таблицу\"");
        return;
        }      
      else
        {
        int rowIndex = rows[0];
        CellInfo cell = deleteAllRowChildren(rowIndex);
        this.grid1.RowDefinitions.Remove(this.grid1.RowDefinitions[rowIndex]);
        rearrangeRowChildren(rowIndex);

        TextBlockEx cursorFinalTB;
        // Example: deleting row 1 of 4 leaves 3 and selects the cell now at row 1; deleting row 3
        // selects row 2, the last one left.
        if (grid1.RowDefinitions.Count > cell.Row + 1) 
          cursorFinalTB = this.getTextBlockByCoords(cell.Row, cell.Column);
        else
          cursorFinalTB = this.getTextBlockByCoords(this.grid1.RowDefinitions.Count-1, cell.Column);
        this.setBackground(cursorFinalTB, VisEngine.selectedBackground);        
        cursorFinalTB.Selected = true;

        IsMody = true;
        sendInfoToParent();
        }
      }

    private void menuDeleteRow_Click(object sender, RoutedEventArgs e)
      {
      deleteRow();
      }


    /// <summary>
    /// Sets text alignment inside each selected TextBlock; nested tables in the selection are
    /// skipped.
    /// </summary>
    public void SetHorAlignment(TextAlignment ha)
      {
      FrameworkElement[] fes = this.getCells(true);      
      foreach (FrameworkElement fe in fes)
        {
        TextBlock tb = fe as TextBlock;
        if (tb == null) continue;
        tb.TextAlignment = ha;
        StackPanel sp = tb.Parent as StackPanel;
        }
      IsMody = true;
      sendInfoToParent();
      }

    /// <summary>
    /// Moves the StackPanel holding each selected TextBlock, so the whole cell content shifts
    /// inside its border.
    /// </summary>
    public void SetVerAlignment(VerticalAlignment va)
      {
      FrameworkElement[] fes = this.getCells(true);      
      foreach (FrameworkElement fe in fes)
        {
        TextBlock tb = fe as TextBlock;
        if (tb == null) continue;
        StackPanel sp = tb.Parent as StackPanel;
        sp.VerticalAlignment = va;
        }
      IsMody = true;
      sendInfoToParent();
      }

    /// <summary>
    /// Gives every cell only a right and a bottom edge (Thickness left, top, right, bottom =
    /// 0,0,1,1), so neighbouring cells share single lines instead of doubled ones.
    /// </summary>
    public void setStandardGrid()
      {
      FrameworkElement[] fes = this.getCells(false);
      foreach (FrameworkElement fe in fes)
        {
        TextBlockEx tbe = fe as TextBlockEx;        
        if (tbe == null) continue;
        tbe.ParentalBorder.BorderThickness = new Thickness(0,0,1,1);
        tbe.ParentalBorder.BorderBrush = VisEngine.defaultGridColor;        
        }
      IsMody = true;
      sendInfoToParent();
      }

    /// <summary>
    /// Only reset in prepareGridExBeforeInserting; the commands in this class set it to true.
    /// </summary>
    public bool IsMody
      {
      get
        {
        return ismody;
        }

      set
        {
        ismody = value;
        }
      }

    private void menuSetGrid_Click(object sender, RoutedEventArgs e)
      {
      setStandardGrid();
      }

    /// <summary>
    /// Returns Name, the value that prepareGridExBeforeInserting fills from
    /// VisEngine.getFreeTableName.
    /// </summary>
    public override string ToString()
      {
      return this.Name;
      }


    /// <summary>
    /// Depth first, with a nested table's own descendants listed before it. Example: A holding B,
    /// which holds C, gives [C, B] for A. The excepted table and its subtree are left out.
    /// </summary>
    public GridEx[] getSubTables(GridEx except = null)
      {
      List<GridEx> res = new List<GridEx>();
      FrameworkElement[] nnn = getCells(false);
      foreach (FrameworkElement fe in nnn)
        {
        if (fe is GridEx)
          {
          GridEx gex = fe as GridEx;
          if (except != null && except == gex) continue;

          GridEx[] resGex = gex.getSubTables(except);
          if (resGex.Length > 0)
            res.AddRange(resGex);

          res.Add(gex);
          }
        }
      return res.ToArray();
      }


    private void menuEditFormat_Click(object sender, RoutedEventArgs e)
      {
      editFormat();
      }

    /// <summary>
    /// Shows a message and returns null for no selection or several; a single selection that is not
    /// a TextBlockEx also gives null, without a message.
    /// </summary>
    private TextBlockEx getOneCellOrCry()
      {
      FrameworkElement[] selectedOnes = this.getSelectedCells();
      if (selectedOnes.Length == 0)
        {
        DialogWpf.Tell("Нет выбранных ячеек!");
        return null;
        }
      else if (selectedOnes.Length > 1)
        {
        DialogWpf.Tell("Можно править формат только у одной ячейки!");
        return null;
        }
      else
        {
        TextBlockEx tb = selectedOnes[0] as TextBlockEx;
        return tb;
        }       
      }

    /// <summary>
    /// Serializes the single selected cell to an XML string.
    /// </summary>
    private void menuSerialize_Click(object sender, RoutedEventArgs e)
      {
      TextBlockEx tb = getOneCellOrCry();
      if (tb == null) return;

      XmlDocument doc = new XmlDocument();
      XmlNode xn = tb.toXmlNode(doc);
      string html = xn.OuterXml;
      }


    /// <summary>
    /// Matches on each BorderEx's own Row and Column, so a spanning cell is found only at its
    /// starting position.
    /// </summary>
    private BorderEx getBorderExByCoords(int r, int c)
      {      
      foreach (BorderEx b in this.grid1.Children)
        {
        if (b.Row == r && b.Column == c) return b;
        }      
      return null;
      }

    bool permanentRelativeXPath = false;

    /// <summary>
    /// Written to XML as PermanentRelPath and read back by FromXmlNode.
    /// </summary>
    public bool IsPermanentRelativeXPath
      {
      get { return permanentRelativeXPath; }
      set { permanentRelativeXPath = value; }
      }

    /// <summary>
    /// Produces a table element carrying size, name, path, alignment and font attributes, one
    /// OneRow element per row with the XML of each BorderEx starting there, and a Columns element
    /// with one Column per definition.
    /// </summary>
    public XmlNode toXmlNode(XmlDocument doc)
      {
      XmlElement tableNode = doc.CreateElement("table");

      XmlUtils.SetAttr(tableNode, WIDTH_PERCENT, this.WidthPercentage, true);

      XmlUtils.SetAttr(tableNode, RELATIVE_XPATH, this.RelativeXPath, true);
      XmlUtils.SetAttr(tableNode, ROWS_COUNT, this.Rows.Count.ToString(), true);
      XmlUtils.SetAttr(tableNode, COLUMNS_COUNT, this.Columns.Count.ToString(), true);
      XmlUtils.SetAttr(tableNode, "ha", this.HorizontalAlignment.ToString(), true);
      XmlUtils.SetAttr(tableNode, NAME, this.Name, true);
      // Numbers are written with ToString in the current culture, and FromXmlNode parses them the
      // same way.
      XmlUtils.SetAttr(tableNode, WIDTH, this.Width.ToString(), true);

      XmlUtils.SetAttr(tableNode, "ff", this.FontFamily.ToString(), true);
      XmlUtils.SetAttr(tableNode, "sz", this.FontSize.ToString(), true);
      XmlUtils.SetAttr(tableNode, "fw", this.FontWeight.ToString(), true);
      XmlUtils.SetAttr(tableNode, "st", this.FontStyle.ToString(), true);

      XmlUtils.SetAttr(tableNode, PERMANENT_RELXPATH, this.IsPermanentRelativeXPath.ToString(), true);

      for (int rr = 0; rr < this.Rows.Count; rr++)
        {
        XmlElement rowNode = doc.CreateElement(ONE_ROW);
        for (int cc = 0; cc < this.Columns.Count; cc++)
          {
          BorderEx be = getBorderExByCoords(rr, cc);
          if (be == null)
            {
            // Positions covered by a span have no BorderEx of their own and produce no element.
            continue;
            }
          XmlNode ch = be.toXmlNode(doc);

          rowNode.AppendChild( ch );
          
          }
        tableNode.AppendChild(rowNode);
        }
      XmlElement columnsNode = doc.CreateElement(COLUMNS);
      foreach (ColumnDefinition cd in Columns)
        {
        GridLength gl = cd.Width;
        // GridLength text such as "1*" or "120" is what setSizeToColumn parses back on reading.
        XmlUtils.AddElementWithAttributes(doc, columnsNode, COLUMN, WIDTH, gl.ToString());
        }
      tableNode.AppendChild(columnsNode);

      return tableNode;
      }

    /// <summary>
    /// Required attributes are read by indexer, so a missing one makes .Value throw;
    /// PermanentRelPath is optional and, when absent, the flag stays false.
    /// </summary>
    public static GridEx FromXmlNode(XmlNode tableNode)
      {
      int rc = int.Parse(tableNode.Attributes[ROWS_COUNT].Value);
      int cc = int.Parse(tableNode.Attributes[COLUMNS_COUNT].Value);
      string wp = tableNode.Attributes[WIDTH_PERCENT].Value;

      double w = double.Parse(tableNode.Attributes[WIDTH].Value);
      HorizontalAlignment ha = (HorizontalAlignment) Enum.Parse(typeof(HorizontalAlignment), 
        tableNode.Attributes["ha"].Value);

      FontProps fProps = new FontProps(tableNode);

      // Empty rows and columns are created so only the deserialized cells end up in grid1.
      GridEx table = new GridEx(rc, cc,true);
      int childsCount = table.ChildsCount;
      table.WidthPercentage = wp;
      table.Width = w;
      table.HorizontalAlignment = ha;


      table.Name = tableNode.Attributes[NAME].Value;
      // Set before any cell is added, so the setter's loop finds no cells and their paths stay as
      // stored in the XML.
      table.RelativeXPath = tableNode.Attributes[RELATIVE_XPATH].Value;
      string px = XmlUtils.ReadAttr(tableNode, PERMANENT_RELXPATH);
      if (!String.IsNullOrWhiteSpace(px)) table.IsPermanentRelativeXPath = bool.Parse(px);

      
      table.FontStyle = fProps.FontStyle;
      table.FontSize = fProps.FontSize;
      table.FontWeight = fProps.FontWeight;
      table.FontFamily = fProps.FontFamily;      
      
      // Cells are read from the borderEx elements under each OneRow and added as they are; nothing
      // here places them at a position.
      XmlNodeList tableNodes = tableNode.SelectNodes(ONE_ROW);
      foreach (XmlNode rowNode in tableNodes)
        {
        /// напрямую добавляет в дочерний грид
        XmlNodeList brexes = rowNode.SelectNodes("borderEx");        
        foreach (XmlNode xn_ in brexes)
          {
          BorderEx be = BorderEx.fromXmlNode(xn_);
          table.AddChild(be);
          }
        }

      // Widths are applied by position, the n-th Column element to column n.
      XmlNode columns = tableNode.SelectSingleNode(COLUMNS);
      if (columns != null)
        {
        XmlNodeList colsDefs = columns.SelectNodes(COLUMN);
        for (int ii = 0; ii < colsDefs.Count; ii++)
          {
          XmlNode cd = colsDefs[ii];
          table.setSizeToColumn(XmlUtils.ReadAttr(cd,WIDTH), ii);
          }
        }
      return table;
      }

    /// <summary>
    /// Adds the child straight to grid1 with no coordinate or type check.
    /// </summary>
    public void AddChild(FrameworkElement child)
      {
      /// "вбивает" графу прямо в дочерний грид, не контроллируя этого
      this.grid1.Children.Add(child);
      }






    /// <summary>
    /// The XML text is encoded with code page 1251 and then Base64, which is the string pasteTable
    /// and menuPasteAfter_Click read from the clipboard.
    /// </summary>
    public string toSerializedString()
      {
      /// тоже диагностика
      DateTime sd = System.DateTime.Now;

      XmlDocument xd = new XmlDocument();
      XmlNode xn = this.toXmlNode(xd);
      string B64 = System.Convert.ToBase64String(Encoding.GetEncoding(1251).GetBytes(xn.OuterXml));

      return B64;      
      }

    /// <summary>
    /// Reverses toSerializedString; a null or blank string gives null instead of an exception.
    /// </summary>
    public static GridEx fromSerializeString(string b64string)
      {
      if (String.IsNullOrWhiteSpace(b64string)) return null;
      
      string xmlTableString = Encoding.GetEncoding(1251).GetString(
                          System.Convert.FromBase64String(b64string));

      XmlDocument xd = new XmlDocument();
      // With no resolver, external resources referenced by the XML are not fetched while it loads.
      xd.XmlResolver = null;
      xd.LoadXml(xmlTableString);
      XmlNode tableNode = xd.DocumentElement;

      GridEx res = GridEx.FromXmlNode(tableNode);

      return res;      
      }

    private void menuGetSerializeTable_Click(object sender, RoutedEventArgs e)
      {
      }

    /// <summary>
    /// From the cell's Border up to its BorderEx, then that BorderEx's first child as a
    /// TextBlockEx; null when no cell starts at those coordinates.
    /// </summary>
    private TextBlockEx getTextBlockByCoords(int r,int c)
      {
      Border b = this.getCellByCoords(r,c) as Border;
      if (b == null) return null;

      return (b.Parent as BorderEx).getFirstChild() as TextBlockEx;
      }

    /// <summary>
    /// Coordinates with no cell are ignored without notice.
    /// </summary>
    public void SetValue(int r,int c,string text)
      {
      TextBlockEx b = getTextBlockByCoords(r, c);
      if (b == null) return;
      b.Text = text;
      }


    /// <summary>
    /// Returns null when the dialog is cancelled; otherwise a new table with the chosen size and
    /// filled cells.
    /// </summary>
    GridEx AskForRowsAndCreateTable()
      {
      CommonWpfLib.rapid.forms.AskRowsAndColumsForm frm = new forms.AskRowsAndColumsForm();
      if (frm.ShowDialog() == false) return null;

      GridEx gx = new GridEx(frm.Rows,frm.Cols,false);
      return gx;
      }

    /// <summary>
    /// The selection is checked before the dialog, so an invalid selection never shows the size
    /// form.
    /// </summary>
    void insertTable()
      {
      TextBlockEx tbe = checkCellForInsertAndPaste();
      if (tbe == null) return;
      GridEx gex = AskForRowsAndCreateTable();
      if (gex == null) return;

      pureInsert(gex, tbe);
      }

    /// <summary>
    /// Reads the "table" clipboard format, expected to hold a string from toSerializedString;
    /// anything else ends with no change.
    /// </summary>
    void pasteTable()
      {
      TextBlockEx tbe = checkCellForInsertAndPaste();      
      if (tbe == null) return;
      string x23 = Clipboard.GetData("table") as string;
      GridEx gex = GridEx.fromSerializeString( x23);
      if (gex == null) return;

      /// аабсолютно то же
      pureInsert(gex, tbe);      
      }

    

    /// <summary>
    /// Gives a table its place under this one: the host cell's coordinates in Tag, the parent's
    /// handlers (replacing any of its own), a fresh name, auto width stretched across the cell, and
    /// the parent's double-click time.
    /// </summary>
    void prepareGridExBeforeInserting(GridEx gex, int row, int col)
      {
      gex.IsMody = false;
      gex.Tag = new CellInfo() { Row = row, Column = col };
      gex.showInfoHandler = this.showInfoHandler;
      gex.updateTableHandler = this.updateTableHandler;
      gex.Name = VisEngine.getFreeTableName(this);
      gex.HorizontalAlignment = HorizontalAlignment.Stretch;
      gex.Width = Double.NaN;
      gex.DoubleClickTime = this.DoubleClickTime;
      // Set last; the setter rebases the new table's relative cell paths onto the parent's path.
      gex.RelativeXPath = this.RelativeXPath;
      }

    private void menuPasteTable_Click(object sender, RoutedEventArgs e)
      {
      pasteTable();
      }

    /// <summary>
    /// Makes the cell at these coordinates the only selection in the tree and notifies; false, with
    /// nothing changed, when no cell starts there.
    /// </summary>
    public bool selectCell(int r,int c)
      {
      TextBlockEx tb = this.getTextBlockByCoords(r, c);
      if (tb != null)
        {
        this.clearAllSelection(null);
        this.setBackground(tb, VisEngine.selectedBackground);
        tb.Selected = true;
        this.lblRelativePath.Background = this.activeHeaderBrush;
        sendInfoToParent();
        return true;
        }
      return false;
      }

    /// <summary>
    /// Steps along the row from startC by inc until a cell is selected or the index leaves the
    /// table. Example: row 0 has cells at 0 and 3 because 1 and 2 are spanned; from 1 with inc 1 it
    /// tries 1, 2 and selects 3.
    /// </summary>
    private void tryFindFromRow(int row,int startC,int inc)
      {
      if (startC < 0 || startC > Columns.Count-1) return;
      int c = startC;
      while ( true)
        {
        if (selectCell(row, c) == true)
          break;
        else
          c = c + inc;
        if (c < 0 || c > Columns.Count-1) return;
        }
      }

    /// <summary>
    /// Column counterpart of tryFindFromRow, stepping through the rows by inc.
    /// </summary>
    private void tryFindFromColumn(int col, int startR, int inc)
      {
      if (startR < 0 || startR > Rows.Count-1) return;

      int r = startR;
      while (true)
        {
        if (selectCell(r, col) == true)
          break;
        else
          r = r + inc;
        if (r < 0 || r > Rows.Count-1) return;
        }
      }


    /// <summary>
    /// Works only with exactly one selected cell. If the target position has no cell of its own,
    /// the search goes on in the same direction.
    /// </summary>
    public void MoveCursor(Key key)
      {
      FrameworkElement[] sel = this.getSelectedCells();
      if (sel.Length != 1) return;
      TextBlockEx tb = sel[0] as TextBlockEx;

      int currentRow = tb.Row;
      int currentCol = tb.Column;

      int nextColumn;
      if (key == Key.Right)
        {
        // At the last column nextColumn equals Columns.Count, which has no cell, and the bounds
        // check in tryFindFromRow ends the search with the selection unchanged.
        nextColumn = currentCol == Columns.Count ? currentCol : currentCol + 1;
        if (selectCell(currentRow, nextColumn) == false)
          tryFindFromRow(currentRow, nextColumn, 1);
        }
      else if (key == Key.Left)
        {

        // At column 0 the target stays 0, so the current cell is just selected again.
        nextColumn = currentCol == 0 ? currentCol : currentCol - 1;
        if (selectCell(currentRow, nextColumn) == false)
          tryFindFromRow(currentRow, nextColumn, -1);
        }
      else
        {
        int nextRow;
        // условие выхода за пределами
        if (key == Key.Up)
          {
          nextRow = currentRow == 0 ? currentRow : currentRow - 1;
          if (selectCell(nextRow, currentCol) == false)
            tryFindFromColumn(currentCol, nextRow, -1);
          }
        else if (key == Key.Down)
          {
          // At the last row nextRow equals Rows.Count, so nothing is found and the selection
          // stays.
          nextRow = currentRow == Rows.Count ? currentRow : currentRow + 1;
          if (selectCell(nextRow, currentCol) == false)
            tryFindFromColumn(currentCol, nextRow, 1);
          }
        }

      sendInfoToParent();
      }

    /// <summary>
    /// Null unless exactly one cell is selected and it is a TextBlockEx.
    /// </summary>
    public TextBlockEx getSingleSelectedCell()
      {
      FrameworkElement[] allSelected = this.getSelectedCells();
      if (allSelected.Length != 1) return null;
      return allSelected[0] as TextBlockEx;
      }

    private void menuTableEdit_Click(object sender, RoutedEventArgs e)
      {
      TextBlock tb = new TextBlock();

      // The dialog starts with the table's current font; on OK the table's font properties take
      // the preview text's values, and cells that set no font of their own inherit them.
      CommonWpfLib.forms.WindowFontProps wfp = new CommonWpfLib.forms.WindowFontProps();
      wfp.init(this.FontSize, this.FontStyle, this.FontWeight, null, this.FontFamily);
      if (wfp.ShowDialog() == true)
        {
        this.FontFamily = wfp.fontPanel1.textBlock1.FontFamily;
        this.FontSize = wfp.fontPanel1.textBlock1.FontSize;
        this.FontWeight = wfp.fontPanel1.textBlock1.FontWeight;
        this.FontStyle = wfp.fontPanel1.textBlock1.FontStyle;
        }
      }

    /// <summary>
    /// Both items are enabled each time the menu opens.
    /// </summary>
    private void ContextMenu_Opened(object sender, RoutedEventArgs e)
      {
      menuPasteAfter.IsEnabled = true;
      menuAddAfter.IsEnabled = true;
      }

    /// <summary>
    /// вставка таблицы в ячейку
    /// </summary>
    void pureInsert(GridEx gex, TextBlockEx tb)
      {
      // Every child of the host cell's StackPanel, the TextBlockEx included, is removed, so the
      // cell's text is lost and the nested table takes over its coordinates.
      StackPanel sp = tb.Parent as StackPanel;
      int removedCount = sp.Children.Count;
      int baseRow = (tb.Tag as CellInfo).Row;
      int baseCol = (tb.Tag as CellInfo).Column;
      sp.Children.Clear();
      // это для того, чтобы гради расположились вертикально КАК они могут располагаться, если только мы
      // не запендюрим горизонтальную ориентацию
      sp.Orientation = Orientation.Vertical;
      // Prepared before being added, so the handlers, name and path are already in place when the
      // table enters the tree.
      prepareGridExBeforeInserting(gex, baseRow, baseCol);
      sp.Children.Add(gex);
      // Signals the structural change to the updateTable subscribers before the usual
      // notification.
      if (this.updateTableHandler != null) this.updateTableHandler();
      IsMody = true;
      sendInfoToParent();
      }

    private void menuPasteAfter_Click(object sender, RoutedEventArgs e)
      {
      
      string x23 = Clipboard.GetData("table") as string;
      GridEx gex = GridEx.fromSerializeString(x23);
      if (gex == null) return;
      pureAdding(gex);
      }

    
    private void menuAddAfter_Click(object sender, RoutedEventArgs e)
      {
      GridEx gex = AskForRowsAndCreateTable();
      if (gex == null) return;

      pureAdding(gex);
      }

    /// <summary>
    /// Adds the new table below this one in the same cell. This table's Tag must hold the CellInfo
    /// that prepareGridExBeforeInserting gave it, so the new table gets the same host coordinates.
    /// </summary>
    private void pureAdding(GridEx ge)
      {
      prepareGridExBeforeInserting(ge,(this.Tag as CellInfo).Row,(this.Tag as CellInfo).Column);
      (this.Parent as StackPanel).Children.Add(ge);
      if (this.updateTableHandler != null) this.updateTableHandler();
      IsMody = true;
      sendInfoToParent();

      }


    /// <summary>
    /// возвращает объект класса БОРДЕР, который содержит ЭТОТ гридэкс
    /// </summary>
    public BorderEx Grandparent
      {
      // Assumes the nested layout BorderEx, Border, StackPanel, GridEx that pureInsert builds.
      get
        {
        return this.ParentalBorder.Parent as BorderEx;
        }
      }

    /// <summary>
    /// For a nested table this is the Border of the host cell.
    /// </summary>
    public Border ParentalBorder
      {
      get
        {

        return (this.Parent as StackPanel).Parent as Border;
        }
      }

    /// <summary>
    /// выбранного чувака делает (по высоте, разумеется) равным по высоте всем остальным сотоварищам по ряду       
    /// </summary>
    public void setUniformHeight(TextBlockEx tbe)
      {
      // Copies the MinHeight of the given cell's BorderEx to every other TextBlockEx cell in the
      // same row; nested tables are skipped.
      FrameworkElement[] fes = this.getCells(false);

      int row = tbe.Row;
      foreach (FrameworkElement fe in fes)
        {
        if (fe is TextBlockEx && (fe as TextBlockEx) == tbe)
          {
          continue;
          }
        TextBlockEx tbe2 = fe as TextBlockEx;
        if ( tbe2 != null)
          {
          /// если я в том же ряду, что и оригинал - выравнивают высоту
          if (tbe2.Row == tbe.Row)
            {
            tbe2.Grandparent.MinHeight = tbe.Grandparent.MinHeight;
            }
          }                
        }
      }

    /// <summary>
    /// Moves every cell at or below rowValue down one and passes the new coordinates to its
    /// children. Example: inserting at 2 turns rows 2 and 3 into 3 and 4.
    /// </summary>
    private void incrementRowsValues(int rowValue)
      {
      BorderEx[] bexes = getAllBorderExes();
      foreach (BorderEx b in bexes)
        {
        if (b.Row >= rowValue)
          {
          b.Row += 1;
          b.setCoordinatesToChildren(b.Row, b.Column);
          }
        }
      }

    /// <summary>
    /// Column counterpart of incrementRowsValues: cells at or right of colValue move one column
    /// right.
    /// </summary>
    private void incrementColumnValues(int colValue)
      {
      BorderEx[] bexes = getAllBorderExes();
      foreach (BorderEx b in bexes)
        {
        if (b.Column >= colValue)
          {
          b.Column += 1;
          b.setCoordinatesToChildren(b.Row, b.Column);
          }
        }
      }

    /// <summary>
    /// Курсор в ячейке - сделать пустой строчку до или после текущей ячейки.
    /// </summary>
    private void insertRow(InsertionType type)
      {
      // Needs one selected TextBlockEx. "After" on the last row is simply addRow; otherwise the
      // row goes in at the cell's row (Before) or the one below (After).
      if (type == InsertionType.None) return;
      TextBlockEx tb = getOneCellOrCry();
      if (tb == null) return;
      if (type == InsertionType.After && tb.Row == this.Rows.Count - 1)
        {
        /// последняя строка после курсора, наверняка гораздо быстрее вставить последней строкой
        this.addRow();
        }
      else
        {
        int cols = this.Columns.Count;
        int rowToInsert = type == InsertionType.Before ? tb.Row : tb.Row + 1;
        RowDefinition rd = new RowDefinition();
        this.grid1.RowDefinitions.Insert(rowToInsert, rd);
        // Existing cells are shifted before the new ones are created; in the other order the new
        // cells would be shifted as well.
        incrementRowsValues(rowToInsert);
        for (int ii = 0; ii < cols; ii++) createCell(rowToInsert, ii);

        IsMody = true;
        sendInfoToParent();
        }
      }

    private void insertColumn(InsertionType type)
      {
      // Same steps as insertRow: "After" on the last column uses addColumn, otherwise a star-width
      // column is inserted, cells shifted, then a new cell made in every row.
      if (type == InsertionType.None) return;
      TextBlockEx tb = getOneCellOrCry();
      if (tb == null) return;
      if (type == InsertionType.After && tb.Column == this.Columns.Count - 1)
        {
        /// последний колабик - добавляем последним же
        this.addColumn();
        }
      else
        {
        int columnToInsert = type == InsertionType.Before ? tb.Column : tb.Column + 1;
        int rows = this.grid1.RowDefinitions.Count;
        ColumnDefinition cd = new ColumnDefinition();
        setWidthToNewColumn(cd);
        this.grid1.ColumnDefinitions.Insert(columnToInsert, cd);
        incrementColumnValues(columnToInsert);
        for (int ii = 0; ii < rows; ii++) createCell(ii, columnToInsert,false);

        IsMody = true;
        sendInfoToParent();
        }
      }

    /// <summary>
    /// в ячейке выделить вставить строчку выше это навернет строчки
    /// </summary>
    public void insertRowUp()
      {
      // Adds an empty row above the selected cell.
      insertRow(InsertionType.Before);
      }

    public void insertRowDown()
      {
      // Adds an empty row below the selected cell.
      insertRow(InsertionType.After);
      }

    public void insertColumnLeft()
      {
      // Adds an empty column left of the selected cell.
      insertColumn(InsertionType.Before);
      }

    public void insertColumnRight()
      {
      // Adds an empty column right of the selected cell.
      insertColumn(InsertionType.After);
      }

    private void menuDeleteXPath_Click(object sender, RoutedEventArgs e)
      {
      // Goes through the setter, so the header shows "{}" and the cells' relative paths are
      // rebased as well.
      RelativeXPath = null;
      }

    private void menuSetXPath_Click(object sender, RoutedEventArgs e)
      {
      // The node is chosen starting from the enclosing page's or table's path; a blank result
      // leaves the current path unchanged.
      XsdOpener gate = new XsdOpener();
      string toCheck = getParentRelative(this.Parent);

      /// неРасщеипленные пути являются допустимыми
      gate.IsIgnorePathsEqual = true;
      string result = gate.getNode(toCheck,false);

      if (!String.IsNullOrWhiteSpace(result)) RelativeXPath = result;
      }

    private void menuAddCell_Click(object sender, RoutedEventArgs e)
      {
      TextBlockEx tb = getOneCellOrCry();
      if (tb == null) return;

      // The extra cell goes into the selected cell's BorderEx, beside the existing content.
      BorderEx be = tb.Grandparent;

      be.AddCell();
      IsMody = true;
      sendInfoToParent();
      }

    /// <summary>
    /// получает выбранную ячейку, дальше - дело техники
    /// </summary>
    private void editFormat()
      {
      // Same single-cell rule as getOneCellOrCry; the form edits the TextBlock's inlines and shows
      // the table's relative path.
      FrameworkElement[] selectedOnes = this.getSelectedCells();
      if (selectedOnes.Length == 0)
        {
        DialogWpf.Tell("Нет выбранных ячеек!");
        return;
        }
      else if (selectedOnes.Length > 1)
        {
        DialogWpf.Tell("Можно править формат только у одной ячейки!");
        return;
        }

      TextBlock tb = selectedOnes[0] as TextBlock;

      CommonWpfLib.forms.InlinesEditForm frm = new CommonWpfLib.forms.InlinesEditForm(tb);
      frm.RelativeXPath = RelativeXPath;
      if (frm.ShowDialog() == true)
        {
        // Inlines are written back only when the form closes with OK.
        frm.updateInlines(tb);
        IsMody = true;
        sendInfoToParent();
        }
      }
    /// <summary>
    /// Only BorderEx cells marked selected get the new thickness; no change flag is set and no
    /// notification is sent.
    /// </summary>
    public void setBorders(Thickness th)
      {
      BorderEx[] bxs = this.getAllSelectedBorderExes();
      foreach (BorderEx b in bxs) b.SetThickness(th);
      }

    /// <summary>
    /// Selects every BorderEx and marks the header active without notifying the listener.
    /// </summary>
    public void SelectAll()
      {
      BorderEx[] bxs = this.getAllBorderExes();
      foreach (BorderEx b in bxs) b.Select();
      lblRelativePath.Background = activeHeaderBrush;
      }

    private void menuSelectAll_Click(object sender, RoutedEventArgs e)
      {
      SelectAll();
      }

    /// <summary>
    /// Adds every cell whose BorderEx starts in the selected cell's row to the selection, keeping
    /// what was already selected.
    /// </summary>
    private void menuSelectRow_Click(object sender, RoutedEventArgs e)
      {
      TextBlockEx fe = getSingleSelectedCell();
      if (fe == null) return;
      int r = fe.Row;
      BorderEx[] bxs = this.getAllBorderExes();
      foreach (BorderEx b in bxs)
        {
        if (b.Row == r) b.Select();
        }
      }

    /// <summary>
    /// Adds every cell whose BorderEx starts in the selected cell's column to the selection.
    /// </summary>
    private void menuSelectColumn_Click(object sender, RoutedEventArgs e)
      {
      TextBlockEx fe = getSingleSelectedCell();
      if (fe == null) return;
      int c = fe.Column;
      BorderEx[] bxs = this.getAllBorderExes();
      foreach (BorderEx b in bxs)
        {
        if (b.Column == c) b.Select();
        }
      }

    private enum ColOrRow
      {
      Column,
      Row
      }

    /// <summary>
    /// Tells span whether to merge with the neighbour to the right or the one below.
    /// </summary>
    private enum SpanType
      {
      Right, // объединение вправо
      Bottom // объединение вниз
      }
    }
  }
