/*
 * Extends the sortable grid with column-specific sorting and per-column text filtering. When the
 * header row is added, the directory's search headers are mapped to column indices. reloadListFast
 * then caches the lowercased text of those columns for every data row, and it runs again after
 * each sort. search matches the filter boxes built by FillPanelWithFilterItems against that cache
 * and passes the matching row numbers to hideRows. The filter texts are kept in
 * engineLib.listFindLast, so they are restored when the panel is rebuilt.
 */
using CommonWpfLib.components.gridsort;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using WpfFormsLib.classes.nabivalka.dirs;
using WpfFormsLib.forms;
using CommonWpfLib.utils;
using System.Windows.Input;

namespace WpfFormsLib.classes {
  public class GridSort2 : GridSort {
    private string[] hdr;
    private Action<bool> toolBarEnab;
    private DirGeneric wd;
    /// <summary>
    /// One array per data row, holding the lowercased filter-column texts in headers2Filter order;
    /// entry j describes grid row j + 1.
    /// </summary>
    private List<string[]> listFast = new List<string[]>();
    /// <summary>
    /// Column index for each entry of headers2Filter, in the same order; -1 where the header name
    /// is not found.
    /// </summary>
    private List<int> indices = new List<int>();
    private List<string> headers2Filter = null;
    private List<TextBox> boxes = new List<TextBox>();

    public GridSort2(string[] s, DirGeneric dg1) {
      Dir = dg1;
      init(s);
    }

    protected override FrameworkElement getTextBlock(string s, Brush brText) {
      var tb = base.getTextBlock(s, brText) as TextBlock;

      if (engineLib.IsDevMode) {
      }
      return tb;
    }

    /// <summary>
    /// Returns the grid row of the Border that is the combo box's parent's parent.
    /// </summary>
    public int getRowIndByCombo(ComboBox cb) {
      var arr = cb.getParentalsChain(true);
      var bord = (cb.Parent as FrameworkElement).Parent as Border;

      var i = Grid.GetRow(bord);
      return i;
    }

    public ComboBox GetCombo() {
      return GetCombo(RowCurrent);
    }

    public int getCorrFromRow(int r) {
      var co = GetCombo(r);
      var iii = getCorrFromCombo(co);
      return iii;
    }

    /// <summary>
    /// "Первичный" gives 0; otherwise the text before "-я корректировка" is parsed, so "2-я
    /// корректировка" gives 2.
    /// </summary>
    private int getCorrFromCombo(ComboBox comb) {
      string s;
      s = comb.SelectedValue as string;
      if (s == "Первичный") return 0;
      s = getCorrOnlyDigit(s);
      int i = int.Parse(s);
      return i;
    }

    /// <summary>
    /// Returns "0" when the suffix is absent, so the caller's int.Parse gets a valid number in that
    /// case.
    /// </summary>
    public static string getCorrOnlyDigit(string s) {
      int j = s.IndexOf("-я корректировка");
      if (j == -1) return "0";
      s = s.Substring(0, j);
      return s;
    }

    /// <summary>
    /// Visits every cell and keeps the combo box found as the first child of a cell's panel in row
    /// rrr; returns null when none is found.
    /// </summary>
    public ComboBox GetCombo(int rrr) {
      ComboBox cb = null;
      processElems((b, r, c) => {

        if (r == rrr) {
          if ((b.Child as Panel).Children[0] is ComboBox) {
            cb = (b.Child as Panel).Children[0] as ComboBox;
          }
        }
      });
      return cb;
    }

    public DirGeneric Dir {
      get {
        return wd;
      }
      set {
        wd = value;
      }
    }

    /// <summary>
    /// The column's header name selects the comparison. The four directory headers use the
    /// directory's own comparers, multiplied by the value getOrd returns for the column. Other text
    /// cells fall back to the base comparison, and anything else compares as equal.
    /// </summary>
    protected override int sortComparer(ItemForSort s1, ItemForSort s2) {
      var ord = getOrd(s1.Col);
      var hdr = getHeaderNameByIndex(s1.Col);

      if (hdr == Dir.HDR_SROK_DEY) {
        return ord * Dir.compareSrokDeystvia(s1, s2);
      } else if (hdr == Dir.HDR_DATA_RASCHETA) {
        return ord * Dir.compareDataRastch(s1, s2);
      } else if (hdr == Dir.HDR_PRIM) {
        return ord * Dir.comparePrim(s1, s2);
      } else if (hdr == Dir.HDR_PRIKAZ) {
        return ord * Dir.comparePrikaz(s1, s2);
      } else if (s1.ChildMain is TextBlock) return base.sortComparer(s1, s2);
      return 0;
    }

    private int findIndexByHeaderName(string p) {
      for (int i = 0; i < hdr.Length; i++) {
        if (hdr[i] == p) return i;
      }
      return -1;
    }

    /// <summary>
    /// A header call also stores the header names and appends, for each directory search header,
    /// its column position.
    /// </summary>
    public override void addValues(string[] sarr, Brush brText, bool isHeader = false) {
      base.addValues(sarr, brText, isHeader);
      if (isHeader) {
        hdr = sarr;
        headers2Filter = Dir.getHeadersToSearch();

        for (int i = 0; i < headers2Filter.Count; i++) {
          var j = findIndexByHeaderName(headers2Filter[i]);
          indices.Add(j);
        }
      }
    }

    public void reloadListFast() {
      if (indices != null && indices.Count > 0) {
        listFast.Clear();

        var map = CommonHelper.getMapOfRows(this);
        // Starts at 1 because entry 0 of the map is the header row.
        for (int i = 1; i < map.Count; i++) {
          var cells = map[i].getCellsSorted();
          var li1 = new List<string>();

          for (int j = 0; j < indices.Count; j++) {
            var uie = cells[indices[j]] as Border;
            var txt = ((uie.Child as Panel).Children[0] as TextBlock).Text;
            li1.Add(txt.ToLower());
          }
          listFast.Add(li1.ToArray());
        }
      }
    }

    /// <summary>
    /// Sorting reorders the rows, so the cache is rebuilt to keep listFast[j] aligned with grid row
    /// j + 1.
    /// </summary>
    public override void sort(SortOrder so, int col) {
      base.sort(so, col);
      reloadListFast();
    }

    /// <summary>
    /// какие row сделать видимыми
    /// </summary>
    public void search() {
      var alvis = new List<int>();
      int rr = rowCurr;
      // Saves the current box texts so FillPanelWithFilterItems can restore them later.
      engineLib.listFindLast.Clear();

      int i = 0;
      for (; i < boxes.Count; i++) {
        engineLib.listFindLast.Add(boxes[i].Text);
      }

      for (int j = 0; j < listFast.Count; j++) {
        bool b = true;

        // Box i filters column i of the cache because both follow headers2Filter order. Blank
        // boxes are ignored, and a row matches when every other box's lowercased text is a
        // substring. For example, "ив" matches the cached "иванов".
        for (i = 0; i < boxes.Count; i++) {
          if (string.IsNullOrWhiteSpace(boxes[i].Text)) {
            continue;
          }

          var scurr = listFast[j][i];
          if (!scurr.Contains(boxes[i].Text.ToLower())) {
            b = false;
          }
        }
        if (b) alvis.Add(j + 1);
      }

      // If the selected row is no longer among the matches, the selection is cleared and the
      // toolbar callback is told to disable.
      if (!alvis.Contains(rowCurr)) {
        clearRowCurrent();
        if (toolBarEnab != null) toolBarEnab(false);
      }
      hideRows(alvis.ToArray());
    }

    /// <summary>
    /// headers2Filter must already be set by a header addValues call. Each filter header gets a
    /// label, a text box that searches on every key release, and a 20-unit cancel button with a
    /// 14-unit image that empties its box and searches again.
    /// </summary>
    public void FillPanelWithFilterItems(WrapPanel panelFilter, Func<Style> getStyle, Action<bool> toolBarEnab1) {
      toolBarEnab = toolBarEnab1;
      panelFilter.Children.Clear();
      boxes.Clear();

      double d = 20, dsmall = 14;

      for (int i=0; i < headers2Filter.Count; i++) {
        var tb = new TextBlock();
        tb.Text = headers2Filter[i];
        tb.Style = getStyle();
        panelFilter.Children.Add(tb);

        var boxFilter = new TextBox {
          Width = 100,
        };
        panelFilter.Children.Add(boxFilter);
        boxFilter.KeyUp += tb_KeyUp;
        boxFilter.Style = getStyle();
        boxes.Add(boxFilter);

        var caa = new Button();
        var imac = PanelNabivalka.getImagePng("cancel");
        imac.HorizontalAlignment = HorizontalAlignment.Center;
        imac.VerticalAlignment = VerticalAlignment.Center;
        caa.Margin = new Thickness(0, 0, 10, 0);
        caa.Height = d;
        caa.Width = d;
        caa.Padding = new Thickness(0);
        imac.Margin = new Thickness(0);
        imac.Width = imac.Height=dsmall;

        caa.Content = imac;
        caa.Tag = boxFilter;
        panelFilter.Children.Add(caa);
        caa.Click += (s, e) => {
          boxFilter.Text = "";
          search();
        };
      }


      // Restores the saved texts only for boxes that have a saved entry.
      for (int i = 0; i < boxes.Count; i++) {
        if (i > engineLib.listFindLast.Count - 1) continue;
        boxes[i].Text = engineLib.listFindLast[i];
      }

      search();
    }

    private void tb_KeyUp(object sender, System.Windows.Input.KeyEventArgs e) {
      var tb = sender as TextBox;
      search();
    }

    protected override double getMinWidth() {
      return 50;
    }
  }
}
