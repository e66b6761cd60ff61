/*
 * Base class for reference plugins, with defaults for the optional members.
 */
using System.Collections.Generic;
using WpfFormsLib.forms;
using System.Windows.Controls;

namespace WpfFormsLib.classes.refplugins
{
    public abstract class RefPluginGeneric : IRefPlugin
    {
        public abstract List<string[]> getList(FormProcGeneric proc);


        public abstract string[] getHeaders();

        /// <summary>
        /// By default the result joins every column with single spaces.
        /// </summary>
        public virtual string getResultValue(string[] sarr, FormProcGeneric proc, Button btn)
        {
            return string.Join(" ", sarr);
        }
        /// <summary>
        /// Null means that no column widths are supplied.
        /// </summary>
        public virtual int[] getWides()
        {
            return null;
        }

        public virtual void afterAll(TextBox1 tbTarget)
        {
        }

        public virtual string getDescr()
        {
            return "";
        }
    }
}
