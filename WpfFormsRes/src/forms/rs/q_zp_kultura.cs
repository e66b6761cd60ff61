/*
 * Form class keeping every behaviour of generic_rosstat as is; it declares only an empty
 * parameterless constructor.
 */
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using System.Windows.Controls;
using CommonWpfLib.utils;
using CommonLib;

namespace WpfFormsRes.forms.rs
{
  class q_zp_kultura : generic_rosstat
  {
    public q_zp_kultura()
    {
    }
  }
}
