/*
 * Procedure entries for DirPfr that also carry an alias and filter by title and alias.
 */
using System.Xml;
using WpfFormsLib.classes.nabivalka.dirs;

namespace WpfFormsLib.classes.procInfos
{
    public class ProcInfoPfr : ProcInfo
    {
        string alias;
        public override DirGeneric getDirection()
        {
            return new DirPfr();
        }
        /// <summary>
        /// The alias is required, so a node without it throws during init.
        /// </summary>
        public override void init(XmlNode n1)
        {
            base.init(n1);
            alias = getAtr("alias", true);
        }
        public override string getAlias()
        {
            return alias;
        }

        /// <summary>
        /// sarr[0] is searched for in the lowercased title and sarr[1] in the lowercased alias;
        /// blank terms match everything.
        /// </summary>
        public override bool filterize(string[] sarr)
        {
            bool b1 = this.FormTitle.ToLower().Contains(sarr[0]) || string.IsNullOrWhiteSpace(sarr[0]);
            bool b2 = this.alias.ToLower().Contains(sarr[1]) || string.IsNullOrWhiteSpace(sarr[1]);
            return b1 && b2;
        }
    }
}
