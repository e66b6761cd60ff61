/*
 * Serializer over a stream that overrides initList to assign a new, empty List of PropInfoExt to
 * listProps.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonWpfLib.utils.serial;
    using System.Collections.Generic;
    using System.IO;

    public class Serializer2 : Serializer
    {
        public Serializer2(Stream str) : base(str)
        {
        }

        protected override void initList()
        {
            base.listProps = new List<PropInfoExt>();
        }
    }
}
