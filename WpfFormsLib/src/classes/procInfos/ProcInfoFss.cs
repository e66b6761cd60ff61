/*
 * Behaves like the DirPfr entries, including the required alias, but uses DirFss.
 */
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes.procInfos
{
    public class ProcInfoFss : ProcInfoPfr
    {
        public override DirGeneric getDirection()
        {
            return new DirFss();
        }
    }
}
