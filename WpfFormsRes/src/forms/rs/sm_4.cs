/*
 * Form class keeping every behaviour of generic_rosstat unchanged; its only member is an empty
 * constructor.
 */
using System.Windows.Controls;
using CommonLib;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using WpfFormsLib.classes.nabivalka;
using System.Windows;
using CommonWpfLib.utils;

namespace WpfFormsRes.forms.rs
{
  class sm_4 : generic_rosstat
  {
    public sm_4()
    {
    }
  }
}
