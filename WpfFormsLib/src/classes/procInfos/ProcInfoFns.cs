/*
 * Procedure entries for the DirFns direction, filtered by title and the knd attribute.
 */
using System;
using System.Linq;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes.procInfos
{
    public class ProcInfoFns : ProcInfo
    {
        public override DirGeneric getDirection()
        {
            return new DirFns();
        }

        /// <summary>
        /// sarr[0] is searched for in the lowercased title and sarr[1] in the lowercased knd. A
        /// blank term matches everything, and the terms themselves are not lowercased.
        /// </summary>
        public override bool filterize(string[] sarr)
        {
            bool b1 = this.FormTitle.ToLower().Contains(sarr[0]) || String.IsNullOrWhiteSpace(sarr[0]);
            bool b2 = this.Knd.ToLower().Contains(sarr[1]) || String.IsNullOrWhiteSpace(sarr[1]);
            return b1 && b2;
        }
    }
}
