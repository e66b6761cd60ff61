/*
 * Form class keeping every behaviour of generic_rosstat as is; it declares only an empty
 * parameterless constructor.
 */
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using CommonLib;
using CommonWpfLib.utils;
using System.Windows.Controls;

namespace WpfFormsRes.forms.rs
{
  class un_pm_prom_1 : generic_rosstat
  {
    public un_pm_prom_1()
    {
    }
  }
}
