/*
 * Path checks built on fixed lists of forbidden characters, a file-or-folder test against the
 * disk, and tests of single FileAttributes bits. The static constructor builds the character lists
 * once, and they are only handed out as copies, so every validation sees the same sets.
 */
using System;
using System.IO;

using IxdeNia.Sys;
namespace IxdeNia.Sys.Utils {
	/// <summary>
	/// Description résumée de PathUtils.
	/// </summary>
	public static class PathUtils {
		private static char[] InvalidFileNameChars;
		private static char[] InvalidPathChars;
		static PathUtils() {
			// File names also forbid separators and ':', while paths allow them, so C:\a\b.txt
			// passes IsValidPath but fails IsValidFile.
			InvalidFileNameChars = new[] { '\\', '/', ':', '*', '<', '>', '|', '\n', '\t', '"', '\a', '\v', '\f', '\r' };
			InvalidPathChars = new[] { '*', '<', '>', '|', '\n', '\t', '"', '\a', '\v', '\f', '\r' };
		}

		public static string GetDirectoryName(string path) {
			return Path.GetDirectoryName(path);
		}

		public static string GetPathRoot(string path) {
			return Path.GetPathRoot(path);
		}

		public static char[] CharInvalidePath() {
			// Returns a clone so callers cannot alter the shared list.
			return (char[])InvalidPathChars.Clone();
		}

		public static char[] CharInvalideFile() {
			return (char[])InvalidFileNameChars.Clone();
		}

		public static bool IsValidFile(string path) {
			// Null or empty input is invalid; otherwise any forbidden character rejects it.
			if(!STRUtils.IsNullOrEmpty(path)) {
				foreach(var c in PathUtils.CharInvalideFile()) {
					if(path.IndexOf(c) >= 0) {
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public static bool IsValidPath(string path) {
			if(!STRUtils.IsNullOrEmpty(path)) {
				foreach(var c in PathUtils.CharInvalidePath()) {
					if(path.IndexOf(c) >= 0) {
						return false;
					}
				}
				return true;
			}
			return false;
		}

		public static bool PathIsFile(string path) {
			// A path that exists as neither file nor folder counts as a file here.
			return !PathUtils.PathIsDirectory(path);
		}

		public static bool PathIsDirectory(string path) {
			// Throws on null or whitespace; an existing file wins over a folder of that name, and
			// a path that does not exist gives false.
			if(STRUtils.IsNullOrWhiteSpace(path)) {
				throw new ITCArgumentException("path not defined");
			}
			var fileexist = FilesUtils.Exists(path);
			if(fileexist) {
				return false;
			}
			return Directory.Exists(path);
		}

		public static bool IsArchiveFile(FileSystemInfo fileSystemInfo) {
			// Each test checks one bit, so other attributes set at the same time do not change the
			// answer.
			return ((fileSystemInfo.Attributes & FileAttributes.Archive) == FileAttributes.Archive);
		}

		public static bool IsOfflineFile(this FileSystemInfo fileSystemInfo) {
			return ((fileSystemInfo.Attributes & FileAttributes.Offline) == FileAttributes.Offline);
		}

		public static bool IsTemporaryFile(FileSystemInfo fileSystemInfo) {
			return ((fileSystemInfo.Attributes & FileAttributes.Temporary) == FileAttributes.Temporary);
		}

		public static bool IsDirectory(this FileSystemInfo fileSystemInfo) {
			return ((fileSystemInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory);
		}

		public static bool IsReadOnlyFile(FileSystemInfo fileSystemInfo) {
			return (((fileSystemInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly));
		}

		public static bool IsHiddenFile(this FileSystemInfo fileSystemInfo) {
			return ((fileSystemInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
		}

		public static bool IsFileSystem(this FileSystemInfo fileSystemInfo) {
			return ((fileSystemInfo.Attributes & FileAttributes.System) == FileAttributes.System);
		}
	}
}
