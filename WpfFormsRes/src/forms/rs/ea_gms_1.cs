/*
 * Form class keeping every behaviour of generic_rosstat unchanged; its only member is an empty
 * constructor.
 */
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using CommonWpfLib.utils;
using System.Windows.Controls;
using CommonLib;

namespace WpfFormsRes.forms.rs
{
  class ea_gms_1 : generic_rosstat
  {
    public ea_gms_1()
    {
    }
  }
}
