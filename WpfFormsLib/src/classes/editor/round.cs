/*
 * Implements IFunc; getVal ignores its argument and always returns "r1".
 */
using CommonLib.util;
using CommonLib.util.eval;

namespace WpfFormsLib.classes.editor
{
    public class round:IFunc
    {

        #region IFunc Members

        public object getVal(object o)
        {
            return "r1";
        }

        #endregion
    }
}
