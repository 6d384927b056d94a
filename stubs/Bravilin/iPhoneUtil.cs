/*
 * Replacement for the maker's library Bravilin.iPhoneUtil: file and colour helpers of the app.
 * The home folder (Documents, Library/Caches) is the setting HTCC_HOME, by default "home" beside
 * the app; bundled files are read from FileHelper.AppPath.
 */
using System;
using System.IO;
using MonoTouch.UIKit;
using Bravilin.iApp.Common;
using Bravilin.Net.XmlPacket;

namespace Bravilin.iPhoneUtil
{
	public static class IPhoneUtility
	{
		public static string HomeDirectory
		{
			get
			{
				string home = Environment.GetEnvironmentVariable("HTCC_HOME");
				return string.IsNullOrEmpty(home) ? Path.Combine(AppContext.BaseDirectory, "home") : home;
			}
		}

		/// <summary>Where a data file of the app lies: HomeDirectory/Documents/fileName.</summary>
		public static string DocumentPath(string fileName)
		{
			return Path.Combine(HomeDirectory, "Documents", fileName);
		}

		/// <summary>Whether a bundled (or downloaded) data file exists, by its path in the app.</summary>
		public static bool IsFileExist(string fileName)
		{
			return File.Exists(FileHelper.GetFullPath(fileName));
		}

		/// <summary>The packet written by WriteToNSDictionaryFile; an empty packet if there is no file.</summary>
		public static XmlPacket LoadXmlPacketFromDictionaryFile(string fileName)
		{
			string path = DocumentPath(fileName);
			return File.Exists(path) ? XmlPacket.FromString(File.ReadAllText(path)) : new XmlPacket(XmlPacket.ROOT_NODE_NAME);
		}

		public static UIColor ColorFromRGB(int red, int green, int blue)
		{
			return new UIColor(red / 255f, green / 255f, blue / 255f, 1);
		}

		/// <summary>Deletes every file in the folder (the folder stays).</summary>
		public static void deleteAllFile(string path)
		{
			if (Directory.Exists(path))
				foreach (string file in Directory.GetFiles(path))
					File.Delete(file);
		}
	}
}
