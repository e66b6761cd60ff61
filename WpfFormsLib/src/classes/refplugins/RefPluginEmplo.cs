/*
 * A reference plugin that lists the abonent's employees and returns a full name for the chosen
 * row.
 */
using System;
using System.Collections.Generic;
using WpfFormsLib.forms;
using System.Windows.Controls;
using WpfFormsLib.classes.nabivalka.dirs;
using CommonLib;

namespace WpfFormsLib.classes.refplugins
{
    public class RefPluginEmplo : RefPluginGeneric
    {
        Abonent abn;

        /// <summary>
        /// Stores the procedure's abonent in abn as a side effect.
        /// </summary>
        public override List<string[]> getList(FormProcGeneric proc)
        {
            this.abn = proc.getAbn();
            List<string[]> li = abn.getListEmplo();
            return li;
        }

        public override string[] getHeaders()
        {
            string s = "Фамилия,Имя,Отчество,Должность,ИНН,СНИЛС";
            return s.Split(',');
        }

        /// <summary>
        /// The fourth column, the position, is passed on to generic_rosstat procedures, and every
        /// procedure is told of the selection. The first three columns, the name parts, are joined
        /// with spaces to form the result.
        /// </summary>
        public override string getResultValue(string[] sarr, FormProcGeneric proc, Button btn)
        {
            generic_rosstat grr = proc as generic_rosstat;
            if (grr != null) grr.setDolgnost(sarr[3]);
            proc.afterRefSelected(sarr, btn);
            return string.Join(" ", new string[] { sarr[0], sarr[1], sarr[2] });
        }

        public override string getDescr()
        {
            return "Выбор сотрудника из списка зарегистрированных для текущей учетной записи";
        }
    }
}
