/*
 * Two small string helpers: a digit-only check and element-wise trimming of a string array.
 */
using System.Linq;

namespace CommonLib
{
    public static class TextUtils
    {
        /// <summary>
        /// Непустая строка только из цифр 0-9.
        /// </summary>
        public static bool IsDigitString(string s)
        {
            // Only ASCII 0-9 pass, unlike char.IsDigit, which also accepts other Unicode digits.
            return !string.IsNullOrEmpty(s) && s.All(c => c >= '0' && c <= '9');
        }

        public static string[] trimAnyStringInArray(string[] arr)
        {
            return arr.Select(s => s.Trim()).ToArray();
        }
    }
}
