/*
 * Builds a list-view column whose clickable header routes clicks to the owning list view's
 * column-click handler.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace WpfFormsLib.classes
{
  public class GridViewColumn1 : GridViewColumn
  {
    public GridViewColumn1(string hdr, Binding bi, ListVewWpfExt listView2)
    {
      test(hdr, bi, listView2);
    }


    private void test(string hdr, Binding bi, ListVewWpfExt listView2)
    {
      var gvc = new GridViewColumnHeader();

      var hdr1 = hdr;
      // A header such as "Name|120" shows "Name" and sets the width to 120; without a pipe the
      // default width is kept.
      if (hdr1.Contains("|"))
      {
        var arr = hdr1.Split('|');
        hdr1 = arr[0];
        Width = double.Parse(arr[1]);
      }

      gvc.Content = hdr1;
      gvc.Click += listView2.getColClickHandler();
      Header = gvc;
      DisplayMemberBinding = bi;

    }
  }

}
