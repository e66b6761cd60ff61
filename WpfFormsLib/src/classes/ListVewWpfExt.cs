/*
 * Adds directory-aware column sorting to a list view. Header clicks go to the selected directory
 * when it claims the column; otherwise they sort by the property name bound to that column.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using CommonWpfLib.components;
using CommonWpfLib.utils;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes
{
  public class ListVewWpfExt : ListVewWpf
  {
    public event Func<DirGeneric> getSelectedDir = null;

    public override void hea_Click(object sender, RoutedEventArgs e)
    {
      // The getSelectedDir event must have a subscriber; without one the user is told and nothing
      // sorts.
      if (getSelectedDir == null)
      {
        engineLib.tell("Не задан делегат getSelectedDir");
        return;
      }

      var gvcp = sender as GridViewColumnHeader;
      //give up if we clicked on the margin between two headers
      if (gvcp.Column == null) return;

      ListSortDirection direction = getDir(gvcp);
      var sd = getSelectedDir();
      bool b=sd.IsColNeedsCustom(gvcp);
      // When the directory claims the column, it records the column and direction, and the
      // directory is passed on with the click.
      if (b)
      {
        sd.setCol(gvcp,direction);
        runHeaderClick(direction, sender, e, sd);

      }
      else
      {
        // The bound property path is stored in Tag, so a column bound to "Name" sorts by "Name"
        // and later clicks reuse the Tag.
        if (gvcp.Tag == null)
        {
          var b1 = gvcp.Column.DisplayMemberBinding as Binding;
          if (b1 == null)
          {
            engineLib.tell("Задайте Tag с именем свойства для хедера этой колонки!");
            return;
          }

          var pp = b1.Path;
          var pname = pp.Path;
          gvcp.Tag = pname;
        }

        runHeaderClick(direction, gvcp, e, null);
      }

      
    }

    /// <summary>
    /// The column headed "Вид документа" never reaches base.setOneClicker.
    /// </summary>
    protected override void setOneClicker(int i)
    {
      var col = GridView.Columns[i];

      var ccc = col.Header as GridViewColumnHeader;
      if (ccc != null)
      {
        if (ccc.Content is string && ((string)ccc.Content) == "Вид документа")
        {
          return;
        }
      }

      base.setOneClicker(i);
    }

    public void clearSortCol()
    {
      listViewSortCol = null;
    }
  }
}
