using System;
using System.IO;
using System.Text;

namespace CommonLib
{
    /// <summary>
    /// Журнал в файле logFileName в папке dirExtra (относительно папки программы, если путь не
    /// полный). Пока logFileName не задан, ничего не пишется.
    /// </summary>
    public static class RennefenLogger
    {
        static readonly object sync = new object();

        public static string dirExtra { get; set; }
        public static string logFileName { get; set; }

        public static void info(string msg)
        {
            write("INFO", msg);
        }

        public static void error(string msg)
        {
            write("ERROR", msg);
        }

        static void write(string level, string msg)
        {
            if (string.IsNullOrEmpty(logFileName)) return;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dirExtra ?? "");
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, level, msg, Environment.NewLine);
            lock (sync)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, logFileName), line, Encoding.UTF8);
            }
        }
    }
}
