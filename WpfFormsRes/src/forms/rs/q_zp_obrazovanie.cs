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

namespace WpfFormsRes.forms.rs
{
  class q_zp_obrazovanie : generic_rosstat
  {
    public q_zp_obrazovanie()
    {
    }
  }
}
