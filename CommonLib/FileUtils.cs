/*
 * Formats a byte count, or a file's length, as a short Russian size string.
 */
using System.Globalization;
using System.IO;

namespace CommonLib
{
    public static class FileUtils
    {
        static readonly string[] units = { "КБ", "МБ", "ГБ", "ТБ" };

        public static string verboseFileSize(string path)
        {
            return verboseFileSize(new FileInfo(path).Length);
        }

        /// <summary>
        /// Размер словами: "512 байт", "1,5 КБ", "2 МБ" (шаг 1024, один знак после запятой).
        /// </summary>
        public static string verboseFileSize(long size)
        {
            if (size < 1024) return size + " байт";
            double v = size;
            int i = -1;
            // Scaling stops at ТБ, so 2^50 bytes gives "1024 ТБ". Example: 1536 becomes 1.5 with i
            // = 0, shown as "1,5 КБ".
            while (v >= 1024 && i < units.Length - 1)
            {
                v /= 1024;
                i++;
            }
            return v.ToString("0.#", CultureInfo.GetCultureInfo("ru-RU")) + " " + units[i];
        }
    }
}
