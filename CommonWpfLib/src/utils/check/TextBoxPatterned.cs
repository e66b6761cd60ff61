/*
 * A check text box that passes only when its text matches the regular expression held in the
 * pattern property.
 */
using System.Text.RegularExpressions;

namespace CommonWpfLib.utils.check
{
    public class TextBoxPatterned : TextBoxCheckGeneric
    {
        string pattern1;
        public string pattern
        {
            get { return this.pattern1; }
            set { this.pattern1 = value; }
        }

        private Regex r = null;

        public override string check()
        {
            // The Regex is built from pattern at the first check and reused afterwards, so pattern
            // must be set before the first check.
            if (r == null)
                r = new Regex(pattern);
            // IsMatch succeeds if the pattern matches anywhere in the text, unless the pattern
            // anchors itself. Otherwise the returned message quotes the pattern.
            var matched = r.IsMatch(Text);
            if (matched)
                return null;
            return "не совпадает с " + pattern;
        }
    }
}
