/*
 * Defines a plugin that returns a list of string arrays for a FormProcGeneric, plus headers from
 * getHeaders.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes;
using WpfFormsLib.forms;

namespace WpfFormsLib.classes.refplugins {
    public interface IRefPlugin {
        List<string[]> getList(FormProcGeneric proc);
        string[] getHeaders();
    }
}
