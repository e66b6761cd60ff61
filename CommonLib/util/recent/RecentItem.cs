using System;

namespace CommonLib.util.recent
{
	/// <summary>
	/// One entry of the recent-file list.
	/// </summary>
	public class RecentItem
	{
		/// <summary>Full path of the file.</summary>
		public string path { get; set; }

		/// <summary>File name without the folder, shown in menus.</summary>
		public string pathPure { get; set; }

		/// <summary>When the file was last added; the list is sorted on it.</summary>
		internal DateTime used;
	}
}
