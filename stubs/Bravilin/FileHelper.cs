/*
 * Replacement for the maker's Bravilin.iApp.Common.FileHelper: the app folder, where the bundle
 * Resources/ (the current directory) lies, ending with a path separator.
 */
using System;
using System.IO;

namespace Bravilin.iApp.Common
{
	public static class FileHelper
	{
		public static string AppPath
		{
			get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
		}

		/// <summary>The full path of a bundled file named from Resources/, e.g. config/x.xml.</summary>
		public static string GetFullPath(string fileName)
		{
			return Path.Combine(AppPath, "Resources", fileName);
		}
	}
}
