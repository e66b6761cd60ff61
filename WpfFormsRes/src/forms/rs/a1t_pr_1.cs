/*
 * Form class that inherits all behaviour from generic_rosstat, overriding only the form file name
 * with "1t_pr_1".
 */
using CommonLib;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using System.Windows.Controls;
using CommonWpfLib.utils;

namespace WpfFormsRes.forms.rs
{
  class a1t_pr_1 : generic_rosstat
  {
    public override string getFormFilename()
    {
      return "1t_pr_1";
    }

    public a1t_pr_1()
    {
    }
  }
}
