/*
 * A fixed reference built from raw strings, each split into a code and a value. The form processor
 * does the splitting when there is one; otherwise the static PanelReference helper does. Rows
 * where both parts are blank are dropped. The table has two columns, and picking a row returns its
 * code.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WpfFormsLib.forms;
using WpfFormsLib.uc;

namespace WpfFormsLib.classes.refplugins {
  public class RefPluginStandard : RefPluginGeneric {
    /// <summary>
    /// Hidden inside getResultValue by its parameter of the same name, so that method reads the
    /// chosen row, not this array.
    /// </summary>
    string[] sarr;
    private string refName;
    public RefPluginStandard(string[] sarr1) {
      sarr = sarr1;

    }

    public RefPluginStandard(string[] sarr1, string refName1) : this(sarr1) {
      refName = refName1;
    }


    public string RefName
    {
      get
      {
        return refName;
      }
    }
    public override string[] getHeaders() {
      return "Код,Значение".Split(',');
    }
    public override List<string[]> getList(FormProcGeneric proc) {
      var list = new List<string[]>();
      for (int i = 0; i < sarr.Length; i++) {
        var item = sarr[i];
        string key, value;
        if (proc == null) {
          PanelReference.getValuesOfOneRefString(item, out key, out value);
        } else
          proc.getValuesFromReference(item, out key, out value);
        // For example, an empty or whitespace-only item that splits into blanks is skipped, so the
        // list can be shorter than sarr.
        if (string.IsNullOrWhiteSpace(key) && string.IsNullOrWhiteSpace(value)) continue;
        var arr = new string[2] { key, value };
        list.Add(arr);

      }
      return list;
    }

    public override string getResultValue(string[] sarr, FormProcGeneric proc, Button btn) {
      if (sarr == null || sarr.Length == 0)
        return "no value";
      return sarr[0];
    }
    public override int[] getWides() {
      // One width per column from getHeaders, in the same order: -1 for the code column and 600
      // for the value column.
      return new int[] { -1, 600 };
    }
  }
}
