/*
 * Declares a callback taking a TextBox, a PanelCreateRestrict, an XsdBaseTypes value, a pattern,
 * an int max and a description.
 */
using System.Collections.Concurrent;
using CommonWpfLib.XSD;
using System.Windows.Controls;

namespace WpfFormsLib.forms {
    public delegate void SetRestrDelegate(TextBox t, PanelCreateRestrict p, XsdBaseTypes tp, string pattern, int max, string descr);
}
