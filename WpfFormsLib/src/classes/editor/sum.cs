/*
 * Parses the first two strings of a string array as integers and returns their int sum.
 */
using System;
using CommonLib.util.eval;

namespace WpfFormsLib.classes.editor
{
    public class sum : IFunc
    {
        public object getVal(object o)
        {
            string[] s = o as string[];
            int one =System.Int32.Parse( s[0]);
            int two = Int32.Parse(s[1]);
            return one + two;

        }
    }
}
