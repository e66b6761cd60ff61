/*
 * An internal class with only an empty constructor.
 */
using CommonLib;
using System.Windows;
using System.Windows.Controls;


namespace CommonWpfLib.xsl
{
  class Class1
  {
    public Class1()
    {
    }
  }
}
