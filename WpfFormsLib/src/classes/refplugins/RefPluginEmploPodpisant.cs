/*
 * Handles selection of a signing employee: getResultValue casts the form processor to generic_nbo,
 * passes the row's second and third fields to setPodpFio, and returns the first field.
 */
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.refplugins {
  public class RefPluginEmploPodpisant : RefPluginEmplo {
    public override string getResultValue(string[] sarr, FormProcGeneric proc, Button btn) {
      generic_nbo proc2 = proc as generic_nbo;
      proc2.setPodpFio("", sarr[1], sarr[2]);
      return sarr[0];
    }
  }
}
