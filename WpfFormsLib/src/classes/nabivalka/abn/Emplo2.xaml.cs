/*
 * A grid-editing control whose rows round-trip through XML under an element named after the
 * control. writeToXml emits one "row" element per data row, with one "a" element per column.
 * readFromXml replaces every row from the matching element. The add, delete and XAML buttons edit
 * or show the inner grid, and its row-added event is re-raised to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using CommonWpfLib.utils;

namespace WpfFormsLib.classes.nabivalka.abn
{
  public partial class Emplo2 : UserControl
  {
    private string[] sarr;

    public Emplo2()
    {
      InitializeComponent();
      grid1.OnAddRow += grid1_OnAddRow;
    }

    public GridSortEmplo getGrid()
    {
      return grid1;
    }

    public void writeToXml(XmlTextWriter w)
    {
      w.WriteStartElement(this.Name);

      // Row 0 is the header row, so output starts at row 1.
      for (int r = 1; r <  grid1.RowDefinitions.Count; r++)
      {
        w.WriteStartElement("row");

        var li = getValuesOfRow(r);
        foreach (var s in li)
        {
          w.WriteStartElement("a");
          w.WriteString(s);
          w.WriteEndElement();
        }

        w.WriteEndElement();
      }

      w.WriteEndElement();
    }

    public void readFromXml(XmlDocument doc)
    {
      // Looks for a direct child of the document element named after this control; if it is
      // missing, the grid is left unchanged.
      var nn =
        doc.DocumentElement.SelectSingleNode(this.Name);

      if (nn != null)
      {

        var parr = nn.SelectNodes("row");

        // Existing rows are removed before loading, so reading replaces the grid's contents rather
        // than appending to them.
        grid1.deleteRows();
        foreach (XmlNode no in parr)
        {
          var list = new List<string>();
          var childs = no.ChildNodes;
          foreach (XmlNode no1 in childs)
          {
            list.Add(no1.InnerText);
          }

          grid1.addValues(list.ToArray(), false);
        }

      }

    }


    private List<string> getValuesOfRow(int r)
    {
      var li = new List<string>();
      for (int c = 0; c < grid1.ColumnDefinitions.Count; c++)
      {
        string s = grid1.getValueOfTextBox(r, c);
        li.Add(s);
      }

      return li;
    }


    public void addValuesToGrid(string[] sarr1, bool header)
    {
      sarr = sarr1;
      grid1.addValues(sarr1, header);
    }

    public void setStars(double[] arr)
    {
      grid1.setStarsToColumns(arr);
    }


    /// <summary>
    /// New rows get one value per column, taken from GetInitValue by column index when it has a
    /// subscriber and empty otherwise.
    /// </summary>
    private void add_Click(object sender, RoutedEventArgs e)
    {
      var sarr = new string[grid1.ColumnDefinitions.Count];
      for (int i = 0; i < sarr.Length; i++)
      {
        if (GetInitValue != null) sarr[i] = GetInitValue(i);
        else sarr[i] = "";
      }

      grid1.addValues(sarr, false);
    }

    public void addValues(string[] sarr)
    {
      // Pads or truncates the input to the column count. With 3 columns, ["a"] becomes ["a", "",
      // ""], and five values keep only the first three.
      if (sarr.Length != grid1.ColumnDefinitions.Count)
      {
        var li = new List<string>();
        for (int i = 0; i < grid1.ColumnDefinitions.Count; i++)
        {
          if (i > sarr.Length - 1) li.Add("");
          else li.Add(sarr[i]);
        }
        sarr = li.ToArray();
      }

      grid1.addValues(sarr, false);
    }

    public event Func<int, string> GetInitValue = null;

    private void delete_Click(object sender, RoutedEventArgs e)
    {
      int r = grid1.RowCurrent;


      // Row 0 is the header, so zero or below means no data row is selected.
      if (r <= 0)
      {
        engineLib.tell("Не выбран ряд!", this);
        return;
      }

      if (!engineLib.ask("Удалить ряд?")) return;

      grid1.deleteRow(grid1.RowCurrent);


    }

    public event Action<GridSortEmplo, List<TextBox>> OnAddRow = null;

    private void grid1_OnAddRow(GridSortEmplo gri, List<TextBox> obj)
    {
      if (OnAddRow != null)
      {
        OnAddRow(gri, obj);
      }
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      CommonHelper.showXaml(grid1);
    }

    public void setRestricts(forms.SetRestrDelegate del)
    {
      return;
    }

    public void setMaxLengths(int[] arr)
    {
      grid1.setMaxLengths(arr);
    }
  }
}
