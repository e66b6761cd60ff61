/*
 * Hosts a plain sortable grid whose header row is built from the comma-separated Headers text when
 * the control is constructed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CommonWpfLib.components.gridsort;

namespace WpfFormsLib.classes.nabivalka.abn
{
  public partial class EmploSort : UserControl
  {
    private string hdr;
    public EmploSort()
    {
      InitializeComponent();
      var gs = new CommonWpfLib.components.gridsort.GridSort();
      // Headers is read only here. A null value splits to one empty name, which gives a single
      // column.
      var s = (Headers ?? string.Empty).Split(',');
      gs.addValues(s, true);
      grid2.Children.Add(gs);
    }

    public string Headers
    {
      get
      {
        return hdr;
      }
      set
      {
        hdr = value;
      }
    }

    /// <summary>
    /// Adds an empty row with one blank cell per column, assuming the grid added in the constructor
    /// is still grid2's first child.
    /// </summary>
    private void Button_Click(object sender, RoutedEventArgs e)
    {
      var sarr = new string[(grid2.Children[0] as Grid).ColumnDefinitions.Count];
      for (int i = 0; i < sarr.Length; i++) sarr[i] = "";
      (grid2.Children[0] as GridSort).addValues(sarr, false);

    }
  }
}
