/*
 * A FormProcGeneric subclass that only overrides IsActive, and that override always returns false.
 */
using WpfFormsLib.classes;
using System.Windows;
using System.Windows.Controls;
using CommonLib;
using WpfFormsLib;
using WpfFormsLib.forms;

namespace WpfFormsRes.classes
{
    public class test : FormProcGeneric
    {
        public override bool IsActive()
        {
            return false;
        }
    }
}
