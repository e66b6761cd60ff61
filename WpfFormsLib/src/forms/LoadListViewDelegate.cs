/*
 * Declares a callback over a ListVewWpfExt, a ProcInfo list and a ProcInfo predicate; colInd is
 * passed by ref, so the caller sees any change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using WpfFormsLib.classes;
using WpfFormsLib.classes.procInfos;

namespace WpfFormsLib.forms {
    public delegate void LoadListViewDelegate(ListVewWpfExt listView2, List<ProcInfo> piList, ref int colInd, Func<ProcInfo, bool> isGoodForm);
}
