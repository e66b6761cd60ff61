using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace CommonLib.util.recent
{
	/// <summary>
	/// Most-recently-used file list kept in a text file, one entry a line:
	/// "time of last use (round-trip format)&lt;TAB&gt;full path". Newest first, no path twice
	/// (compared ignoring case, as Windows paths are), at most MAX entries.
	/// </summary>
	public class RecentManagerGeneric
	{
		private const int MAX = 10;

		protected List<RecentItem> list = new List<RecentItem>();
		private string file;

		/// <summary>
		/// Reads the list of the program from recent.txt in the program folder; a missing file
		/// gives an empty list, lines that are not "time&lt;TAB&gt;path" are skipped.
		/// </summary>
		public RecentManagerGeneric()
		{
			file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recent.txt");
			if (!File.Exists(file))
				return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] parts = line.Split(new[] { '\t' }, 2);
				DateTime used;
				if (parts.Length == 2 && DateTime.TryParse(parts[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out used))
					list.Add(newItem(parts[1], used));
			}
			sort();
		}

		/// <summary>
		/// Puts path at the top of the list (moving it there if it is already listed), drops the
		/// oldest entries beyond MAX and writes the file.
		/// </summary>
		public virtual void addAndSave(string path)
		{
			list.RemoveAll(r => string.Equals(r.path, path, StringComparison.OrdinalIgnoreCase));
			list.Insert(0, newItem(path, DateTime.UtcNow));
			sort();
			File.WriteAllLines(file, list.Select(r => r.used.ToString("o", CultureInfo.InvariantCulture) + "\t" + r.path));
		}

		/// <summary>
		/// Newest first; entries with the same time keep their order. Entries beyond MAX are
		/// removed.
		/// </summary>
		protected void sort()
		{
			list = list.OrderByDescending(r => r.used).Take(MAX).ToList();
		}

		private static RecentItem newItem(string path, DateTime used)
		{
			return new RecentItem { path = path, pathPure = Path.GetFileName(path), used = used };
		}
	}
}
