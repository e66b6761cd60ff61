/*
 * Builds a zip archive entirely in memory: zipToMemory turns a zlib-style level into a
 * CompressionLevel, writes each MemoryFile as one entry under its name, and returns the archive
 * bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace CommonLib.util
{
    public static class ZipUtils
    {
        /// <summary>
        /// Zip-архив в памяти с файлами files. level как у zlib (0-9): 0 - без сжатия,
        /// 1-5 - быстрое, 6 и выше - наилучшее.
        /// </summary>
        public static byte[] zipToMemory(List<MemoryFile> files, int level)
        {
            // Example: level 3 gives Fastest, 7 gives Optimal, and any negative level gives
            // NoCompression.
            CompressionLevel cl = level <= 0 ? CompressionLevel.NoCompression
                : level <= 5 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
            MemoryStream ms = new MemoryStream();
            // The stream is left open so it can still be read once the archive is disposed.
            // Disposing it finishes the zip, so ToArray must come after this block.
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (MemoryFile f in files)
                {
                    using (Stream s = zip.CreateEntry(f.Name, cl).Open())
                        s.Write(f.Data, 0, f.Data.Length);
                }
            }
            return ms.ToArray();
        }
    }
}
