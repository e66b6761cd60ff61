/*
 * Stores byte blobs on disk under a numeric code, one file per code, inside a Filestore_cu folder
 * under the path engineLib reports; the folder is created on first use. Each code gets its own
 * directory, nested in an outer directory that holds up to 500 codes. getDirByCode computes that
 * path from the code, while writeFile picks the next free code by scanning the existing
 * directories. Reads, updates and deletes all resolve the file through getFilenameByCode, which
 * logs any lookup failure and rethrows it.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using CommonLib;
    using System;
    using System.IO;

    public static class FilestoreHelper
    {
        private const int MAX_INNER = 500;

        public static Stream read(int code)
        {
            string filenameByCode = getFilenameByCode(code);
            byte[] buffer = File.ReadAllBytes(filenameByCode);
            return new MemoryStream(buffer);
        }

        /// <summary>
        /// Outer directory k holds codes 500k+1 to 500k+500. Code 500 gives (500 - 1) / 500 = 0, so
        /// the path ends in "0\500", while code 501 gives 1, so "1\501". The path is joined with
        /// backslashes.
        /// </summary>
        public static string getDirByCode(int code)
        {
            int num = 0;
            if ((code % 500) == 0)
            {
                num = 1;
            }
            int num2 = (code - num) / 500;
            string filestoreDir = getFilestoreDir();
            string path = string.Concat(new object[] { filestoreDir, @"\", num2, @"\", code });
            return path;
        }

        /// <summary>
        /// Failures are logged with the error flag set and rethrown with a bare throw, so the
        /// caller still receives the original exception.
        /// </summary>
        public static string getFilenameByCode(int code)
        {
            try
            {
                engineLib.log("ищем файл по коду " + code, false);
                string dirByCode = getDirByCode(code);
                if (!Directory.Exists(dirByCode))
                {
                    throw new Exception("Не найдена папка по коду " + code);
                }
                return getFirstFilename(dirByCode);
            }
            catch (Exception exception)
            {
                engineLib.log(exception.Message, true);
                throw;
            }
        }

        /// <summary>
        /// Directory.GetFiles returns files in no defined order, so this relies on each code
        /// directory holding a single file, as writeFile leaves it.
        /// </summary>
        private static string getFirstFilename(string dir)
        {
            string[] files = Directory.GetFiles(dir);
            if (files.Length == 0)
            {
                throw new Exception("Не найдено файлов в папке " + dir);
            }
            return files[0];
        }

        /// <summary>
        /// The lookup runs outside the try, so a missing code surfaces as the logged lookup
        /// exception rather than the wrapped one. The rewritten file keeps its existing name.
        /// </summary>
        public static void updateByCode(int code, byte[] barr)
        {
            string filenameByCode = getFilenameByCode(code);
            try
            {
                File.Delete(filenameByCode);
                File.WriteAllBytes(filenameByCode, barr);
            }
            catch (Exception exception)
            {
                throw new Exception("Не удалось обновить файл " + filenameByCode, exception);
            }
        }

        private static string getFilestoreDir()
        {
            string dir = Path.Combine(engineLib.getFull_CU_pathOnly(), "Filestore_cu");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return dir;
        }

        /// <summary>
        /// Sorts numerically, so "10" follows "9". A directory whose name is not an integer makes
        /// int.Parse throw.
        /// </summary>
        private static string[] getDirsSorted(string s)
        {
            string[] directories = Directory.GetDirectories(s);
            Array.Sort<string>(directories, delegate (string s1, string s2) {
                int num2 = int.Parse(Path.GetFileNameWithoutExtension(s1));
                return num2.CompareTo(int.Parse(Path.GetFileNameWithoutExtension(s2)));
            });
            return directories;
        }

        /// <summary>
        /// Returns the new code. When the last outer directory already holds 500 codes, a new outer
        /// directory is named after the count of outer directories and starts at count * 500 + 1;
        /// with outers 0 and 1 full, that gives outer "2" and code 1001. This matches getDirByCode
        /// only while the outer directories are numbered from 0 without gaps. Otherwise the code is
        /// one past the highest inner directory, or count * 500 + 1 for an empty outer directory,
        /// which is 1 on an empty store.
        /// </summary>
        public static int writeFile(byte[] barr)
        {
            string filestoreDir = getFilestoreDir();
            string[] dirsSorted = getDirsSorted(filestoreDir);
            string lastOuterDir;
            string lastInnerDir;
            int num;
            if (dirsSorted.Length == 0)
            {
                lastOuterDir = Path.Combine(filestoreDir, "0");
                Directory.CreateDirectory(lastOuterDir);
            }
            else
            {
                lastOuterDir = dirsSorted[dirsSorted.Length - 1];
            }
            string[] strArray2 = getDirsSorted(lastOuterDir);
            if (strArray2.Length == 500)
            {
                lastInnerDir = Path.Combine(filestoreDir, dirsSorted.Length.ToString());
                Directory.CreateDirectory(lastInnerDir);
                lastInnerDir = Path.Combine(lastInnerDir, ((dirsSorted.Length * 500) + 1).ToString());
            }
            else
            {
                if (strArray2.Length > 0)
                {
                    string str3 = strArray2[strArray2.Length - 1];
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(str3);
                    num = int.Parse(fileNameWithoutExtension) + 1;
                }
                else
                {
                    num = (dirsSorted.Length * 500) + 1;
                }
                lastInnerDir = Path.Combine(lastOuterDir, num.ToString());
            }
            // CreateDirectory also creates any missing parent and does nothing if the directory
            // exists, so this line serves both branches.
            Directory.CreateDirectory(lastInnerDir);
            string s = Path.GetFileNameWithoutExtension(lastInnerDir);
            int num3 = int.Parse(s);
            // Every code directory gets a single file named 1.xml.
            string path = Path.Combine(lastInnerDir, "1.xml");
            File.WriteAllBytes(path, barr);
            return num3;
        }

        /// <summary>
        /// Counts only the files actually removed. A code that fails to parse or resolve is logged
        /// and skipped. Only the file is removed and its directory stays, so writeFile still counts
        /// the code and will not hand it out again, while a later lookup of that code fails with
        /// the no-files exception.
        /// </summary>
        internal static int deleteByCodes(string[] iarr)
        {
            string codes = string.Join(",", iarr);
            engineLib.log("удаляем файлы из файловой системы с кодами " + codes, false);
            int deleted = 0;
            foreach (string s in iarr)
            {
                try
                {
                    int code = int.Parse(s);
                    string filenameByCode = getFilenameByCode(code);
                    if (File.Exists(filenameByCode))
                    {
                        File.Delete(filenameByCode);
                        deleted++;
                    }
                }
                catch (Exception exception)
                {
                    engineLib.log("ошибка удаления файла с кодом " + s + ": " + exception.Message, false);
                }
            }
            return deleted;
        }
    }
}
