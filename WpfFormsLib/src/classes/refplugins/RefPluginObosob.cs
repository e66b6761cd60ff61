/*
 * A reference picker listing the abonent's separate divisions, with the head organization
 * prepended as the first row. Picking a row returns its third field, the KPP column, and remembers
 * its name. afterAll then writes that name to the form and turns off AC on both the target box and
 * the name attribute. Both procNbo and nm must already be set, so getList and getResultValue have
 * to run before afterAll.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.refplugins {
  public class RefPluginObosob : RefPluginGeneric {
    private generic_nbo procNbo;
    private List<string[]> listObosobkas;
    private string nm = "";
    public override List<string[]> getList(FormProcGeneric proc) {
      procNbo = proc as generic_nbo;
      // Copies the abonent's list so that inserting the head row does not change ListObosob
      // itself.
      listObosobkas = new List<string[]>(proc.getAbn().ListObosob);
      Abonent abn = proc.getAbn();
      // The head row leaves the fifth column empty, so choosing it restores the head
      // organization's details.
      listObosobkas.Insert(0, new string[] { abn.NaimOrg, abn.Inn, abn.Kpp, abn.Ogrn, "" });
      return listObosobkas;
    }
    public override string[] getHeaders() {
      string s = "Наименование,ИНН,КПП,ОГРН,Номер ОП в ПФР";
      return s.Split(',');
    }
    public override string getResultValue(string[] sarr, FormProcGeneric proc, Button btn) {
      // Rows shorter than three fields return an empty string and leave nm at its previous value.
      if (sarr.Length < 3)
        return "";
      nm = sarr[0];
      return sarr[2];
    }
    public override void afterAll(TextBox1 tbTarget) {
      base.afterAll(tbTarget);
      tbTarget.AC = false;
      procNbo.setNaimOrg(nm);
      var iattrib = procNbo.getNaimOrg();
      iattrib.AC = false;
    }
    public override string getDescr() {
      return "Выбор для расчета обособленного подразделения или возврат к реквизитам головной организации.";
    }
  }
}
