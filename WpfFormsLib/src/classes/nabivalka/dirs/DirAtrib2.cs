/*
 * Attribute holding the check plugin instance passed to its constructor.
 */
using System;
using CommonLib.util.check;

namespace WpfFormsLib.classes.nabivalka.dirs
{
  public class DirAtrib2 : Attribute
  {
    ICheckPlugin pl;
    public DirAtrib2(ICheckPlugin pl1) { pl = pl1; }
  }
}
