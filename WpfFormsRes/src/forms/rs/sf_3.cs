/*
 * Form class inheriting all behaviour from generic_rosstat; it declares only an empty constructor.
 */
using WpfFormsLib;
using WpfFormsLib.classes;
using WpfFormsLib.forms;
using WpfFormsLib.classes.nabivalka;
using System.Windows;
using CommonWpfLib.utils;
using System.Windows.Controls;

namespace WpfFormsRes.forms.rs
{
  class sf_3 : generic_rosstat
  {
    public sf_3()
    {
    }
  }
}
