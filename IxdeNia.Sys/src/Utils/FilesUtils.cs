/*
 * Static helpers for single files: splitting paths into parts, adding and changing extensions,
 * reading and setting the read-only flag, looking up the file version, building URIs and comparing
 * contents by MD5 hash. Most string helpers return empty or unchanged input for null or empty
 * names instead of throwing. Version lookup and stream creation hand off to FileVersionInfo and
 * GetFileStream.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

using IxdeNia.Sys;

namespace IxdeNia.Sys.Utils {
	/// <summary>
	/// Description résumée de FilesUtils.
	/// </summary>
	public static class FilesUtils {
		private const string STR_FullNameFile = "fullNameFile";
		private const string STR_File = "file";
		private const string STR_FileNotFound = "file not found : ";

		#region CalculateUri
		public static Uri CalculateUri(String path) {
			// Absolute paths and URIs parse directly; a relative path such as data\x.xml fails and
			// is made absolute against the current directory before a second try.
			try {
				return new Uri(path);
			} catch(UriFormatException) {
				path = Path.GetFullPath(path);
				return new Uri(path);
			}
		}
		#endregion

		#region GetFileVersion
		/// <summary>
		/// Throws on a null or empty name before building the FileInfo.
		/// </summary>
		public static string GetFileVersion(this string fullNameFile) {
			if(STRUtils.IsNullOrEmpty(fullNameFile))
				throw new ITCArgNullException(FilesUtils.STR_FullNameFile);
			return GetFileVersion(new FileInfo(fullNameFile));
		}

		public static string GetFileVersion(this FileInfo fileInfos) {
			if(fileInfos == null)
				throw new ITCArgNullException(FilesUtils.STR_File);
			// A missing file throws; FileVersion comes from the file's version resource and can be
			// null when it has none.
			if(fileInfos.Exists) {
				return FileVersionInfo.GetVersionInfo(fileInfos.FullName).FileVersion;
			}
			throw new ITCArgumentException(FilesUtils.STR_FileNotFound + fileInfos.FullName);
		}
		#endregion

		public static string AddExtension(string aFileName, string aExtension) {
			if(!STRUtils.IsNullOrEmpty(aFileName) && !STRUtils.IsNullOrEmpty(aExtension)) {
				// The suffix check ignores case and no dot is inserted: ("a.TXT", ".txt") stays
				// a.TXT, and ("a", "txt") gives atxt.
				if(!aFileName.ToUpper().EndsWith(aExtension.ToUpper()))
					return aFileName + aExtension;
			}
			return aFileName;
		}

		public static bool Exists(this string aFileName) {
			return File.Exists(aFileName);

		}

		public static bool IsValid(string aFileName) {
			// Valid means the file exists and holds at least one byte.
			if(!File.Exists(aFileName))
				return false;
			var fi = new FileInfo(aFileName);
			return fi.Length > 0;
		}

		public static bool GetFileIsReadOnly(FileInfo in_FileInfo) {
			return (in_FileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
		}

		public static bool GetFileIsReadOnly(string aFileName) {
			var fi = new FileInfo(aFileName);
			return GetFileIsReadOnly(fi);
		}

		public static void SetReadOnlyFile(string aFileName, bool aValue) {
			var attr = GetFileIsReadOnly(aFileName);
			// XOR clears the bit here because this branch runs only while the bit is set; the
			// other branch sets it only while clear, and a matching state writes nothing.
			if(attr && !aValue) {
				File.SetAttributes(aFileName, File.GetAttributes(aFileName) ^ FileAttributes.ReadOnly);
			} else if(!attr & aValue) {
				File.SetAttributes(aFileName, File.GetAttributes(aFileName) | FileAttributes.ReadOnly);
			}
		}

		public static string ChangeExtention(string in_FileName, string newExt) {
			if(!STRUtils.IsNullOrEmpty(in_FileName)) {
				// A null newExt becomes an empty one, which Path.ChangeExtension turns into a
				// trailing dot: a.txt gives a.; empty or null names give an empty string.
				if(newExt == null)
					return Path.ChangeExtension(in_FileName, string.Empty);
				return Path.ChangeExtension(in_FileName, newExt);
			}
			return string.Empty;
		}

		public static string ExtractFileName(this string _DirFileName) {
			if(STRUtils.IsNullOrEmpty(_DirFileName))
				return _DirFileName;
			return Path.GetFileName(_DirFileName);
		}

		public static string ExtractDirFileName(this string _DirFileName) {
			if(STRUtils.IsNullOrEmpty(_DirFileName))
				return _DirFileName;
			// Returns the folder part; for a root such as C:\ Path.GetDirectoryName returns null.
			return Path.GetDirectoryName(_DirFileName);
		}

		public static string ExtractExtFileName(this string _DirFileName) {
			if(!STRUtils.IsNullOrEmpty(_DirFileName)) {
				return Path.GetExtension(_DirFileName);
			}
			return string.Empty;
		}

		public static string ExtractFileNameSansExt(this string _DirFileName) {
			if(!STRUtils.IsNullOrEmpty(_DirFileName)) {
				return Path.GetFileNameWithoutExtension(_DirFileName);
			}
			return string.Empty;
		}

		public static GetFileStream NewFileStream(string pathFile, FileMode mode, FileAccess acess, bool leaveToOpen) {
			return new GetFileStream(pathFile, mode, acess, leaveToOpen);
		}

		public static GetFileStream NewFileStream(string pathFile, FileMode mode, FileAccess acess) {
			return new GetFileStream(pathFile, mode, acess);
		}

		/// <summary>
		/// Compares two files to see if they are equal.
		/// Comparing the content with MD5 .
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		/// <param name="compareName">true to compare name before content.</param>
		/// <returns></returns>
		public static bool AreEqual(FileInfo file1, FileInfo file2, bool compareName = false) {
			if(file1 == null || !file1.Exists)
				return false;
			if(file2 == null || !file2.Exists)
				return false;
			if(compareName && file1.Name != file2.Name)
				return false;
			byte[] f1Tab = null, f2Tab = null;
			using(var md5 = MD5.Create()) {
				using(var f1 = file1.OpenRead()) {
					f1Tab = md5.ComputeHash(f1);
				}
				using(var f2 = file2.OpenRead()) {
					f2Tab = md5.ComputeHash(f2);
				}
			}
			return CollectionUtils.ArrayAreEqual(f1Tab, f2Tab);
		}

		/// <summary>
		/// Compares two files to see if they are equal.
		/// Comparing the content with MD5 .
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		/// <returns></returns>
		public static bool AreEqual(string file1, string file2) {
			return AreEqual(new FileInfo(file1), new FileInfo(file2), false);
		}
	}
}
