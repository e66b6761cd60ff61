/*
 * Form class inheriting all behaviour from generic_rosstat; it declares only an empty constructor.
 */
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using System.Windows;
using WpfFormsLib.classes.nabivalka;
using CommonWpfLib.utils;
using System.Windows.Controls;

namespace WpfFormsRes.forms.rs
{
  class un_p4_2 : generic_rosstat
  {
    public un_p4_2()
    {
    }
  }
}
