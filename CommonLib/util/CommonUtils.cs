using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CommonLib.util
{
    public static class CommonUtils
    {
        /// <summary>
        /// Число из текста с точкой или запятой в качестве десятичного разделителя (пробелы по
        /// краям, знак и экспонента допускаются). Пустой или нечисловой текст даёт null.
        /// </summary>
        public static double? getDoubleOrNull(this string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            double d;
            if (double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return null;
        }

        /// <summary>
        /// Как getDoubleOrNull, но пустой или нечисловой текст даёт 0 при zeroInsteadException,
        /// иначе FormatException.
        /// </summary>
        public static double getDouble(string s, bool zeroInsteadException)
        {
            double? d = getDoubleOrNull(s);
            if (d.HasValue) return d.Value;
            if (zeroInsteadException) return 0;
            throw new FormatException(string.Format("Не удалось преобразовать в число: [{0}]", s));
        }

        /// <summary>
        /// Число, записанное с разделителем любой культуры (точка или запятая); иначе FormatException.
        /// </summary>
        public static double getDoubleFromAnyCulture(string s)
        {
            return getDouble(s, false);
        }

        /// <summary>
        /// Заменяет точки и запятые на десятичный разделитель текущей культуры.
        /// </summary>
        public static string getStringWithCultureSeparator(string s)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return s.Replace(".", sep).Replace(",", sep);
        }

        /// <summary>
        /// Часть после последней точки: "System.Windows.Documents.Run" даёт "Run".
        /// </summary>
        public static string getLastSegment(string s)
        {
            return s.Substring(s.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// MD5 содержимого файла строкой из 32 шестнадцатеричных цифр в нижнем регистре.
        /// </summary>
        public static string getMd5HashOfFile(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
            {
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLowerInvariant();
            }
        }

        public static List<X509Certificate2> getCertificates(StoreName storeName, StoreLocation storeLocation)
        {
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Cast<X509Certificate2>().ToList();
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Число (15 значащих цифр) без экспоненты, с разделителем текущей культуры:
        /// 1E-07 даёт "0,0000001", 1.5E+20 даёт "150000000000000000000".
        /// </summary>
        public static string ToLongString(this double d)
        {
            string r = d.ToString("G15", CultureInfo.InvariantCulture);
            int ePos = r.IndexOf('E');
            if (ePos >= 0)
            {
                string mant = r.Substring(0, ePos);
                int exp = int.Parse(r.Substring(ePos + 1), CultureInfo.InvariantCulture);
                bool neg = mant.StartsWith("-");
                if (neg) mant = mant.Substring(1);
                int dot = mant.IndexOf('.');
                string digits = mant.Replace(".", "");
                int intLen = (dot < 0 ? mant.Length : dot) + exp;
                if (intLen <= 0) r = "0." + new string('0', -intLen) + digits;
                else if (intLen >= digits.Length) r = digits + new string('0', intLen - digits.Length);
                else r = digits.Substring(0, intLen) + "." + digits.Substring(intLen);
                if (neg) r = "-" + r;
            }
            return r.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
    }
}
