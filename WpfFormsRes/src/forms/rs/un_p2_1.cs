/*
 * Public form class keeping every behaviour of generic_rosstat unchanged; its only member is an
 * empty constructor.
 */
using CommonLib;
using CommonWpfLib.utils;
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.classes.nabivalka;
using WpfFormsLib.forms;

namespace WpfFormsRes.forms.rs
{
  public class un_p2_1 : generic_rosstat
  {
    public un_p2_1()
    {
    }
  }
}
