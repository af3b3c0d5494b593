/*
 * Wraps System.IO for directory and file chores: building directory paths that end in the
 * separator, listing files under one or more ';'-separated patterns, copying files while keeping
 * their read-only flag and chosen timestamps, and deleting or emptying folders. GetFilesModified
 * sets a reference file list against a second list and sorts files into update, delete and new
 * actions. It lists files through InnerGetFiles, pairs them with a pluggable matcher and checks
 * timestamps through CompareDateTimeFile. CreateDirectory also opens new folders to everyone when
 * the process runs as a Windows administrator, an answer cached once in _isAdmin, the only shared
 * state here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

using IxdeNia.Sys;

namespace IxdeNia.Sys.Utils {
	/// <summary>
	/// Summary description for DirUtils.
	/// </summary>
	public static class DirUtils {
		/// <summary>
		/// Splits one searchPattern string into several patterns, so "*.txt;*.log" is searched as
		/// two separate patterns.
		/// </summary>
		public const char SearchPatternSeparatorChar = ';';
		public const string DefaultSearchPattern = "*.*";
		private const string STR_PathName = "pathName";
		private const string STR_Directory = "directory";
		private const string STR_File1 = "file1";
		private const string STR_File2 = "file2";
		private const string STR_DirName = "dirName";
		private const string STR_DirectoryNotExist = "directory not exist : ";

		/// <summary>
		/// Null until isAdmin first runs, then holds that answer for the rest of the process.
		/// </summary>
		private static bool?	_isAdmin;

		/// <summary>
		/// Falls back to the given directory itself only when Root is null.
		/// </summary>
		public static DirectoryInfo GetDirectoryRoot(DirectoryInfo directoryInfo) {
			if(directoryInfo.Root != null)
				return directoryInfo.Root;
			return directoryInfo;
		}

		/// <summary>
		/// Takes the directory that FilesUtils.ExtractDirFileName derives from pathName and returns
		/// its root with a trailing separator added by CompleteDirName; a null or empty pathName
		/// throws.
		/// </summary>
		public static string GetDirectoryRoot(string pathName) {
			if(STRUtils.IsNullOrEmpty(pathName))
				throw new ITCArgNullException(DirUtils.STR_PathName);
			string rep = FilesUtils.ExtractDirFileName(pathName);
			var di = new DirectoryInfo(rep);
			if(di.Root != null)
				return CompleteDirName(di.Root.FullName);
			return rep;
		}

		#region DirectoryParent
		/// <summary>
		/// Returns the parent of the extracted directory with a trailing separator; when there is
		/// no parent, as for a root, the extracted directory comes back unchanged and with no
		/// separator added.
		/// </summary>
		public static string GetDirectoryParent(string pathName) {
			if(STRUtils.IsNullOrEmpty(pathName))
				throw new ITCArgNullException(DirUtils.STR_PathName);
			string rep = FilesUtils.ExtractDirFileName(pathName);
			var di = new DirectoryInfo(rep);
			if(di.Parent != null)
				return CompleteDirName(di.Parent.FullName);
			return rep;
		}
		#endregion

		#region CleanDirectory
		/// <summary>
		/// Deletes each file and subfolder directly under directory as far as it can. A file or
		/// folder that cannot be deleted is skipped and the loop goes on. The outer catch takes
		/// every other exception, including the one thrown here for a null directory, so callers
		/// never see a failure.
		/// </summary>
		public static void CleanDirectory(DirectoryInfo directory) {
			try {
				if(directory == null)
					throw new ITCArgNullException(DirUtils.STR_Directory);

				//---------------------
				// delete files
				//---------------------
				var files = directory.GetFiles(DirUtils.DefaultSearchPattern);

				foreach(var file in files) {
					try {
						file.Delete();
					} catch {
					}
				}
				//---------------------
				// delete directories
				//---------------------
				var directories = directory.GetDirectories("*", SearchOption.TopDirectoryOnly);
				foreach(var dir in directories) {
					try {
						// Delete(true) removes the subfolder together with all its content.
						dir.Delete(true);
					} catch {
					}
				}

			} catch {
			}
		}
		#endregion

		#region InnerCompareFileInfo
		/// <summary>
		/// method locale
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		/// <returns></returns>
		private static bool InnerCompareFileInfo(FileInfo file1, FileInfo file2) {
			// Default matcher for GetFilesModified: two files match when their bare names are
			// equal by ordinal, case-sensitive comparison, so "a.txt" in two different folders
			// match while "a.txt" and "A.txt" do not.
			if(file1 == null)
				throw new ITCArgNullException(DirUtils.STR_File1);
			if(file2 == null)
				throw new ITCArgNullException(DirUtils.STR_File2);
			return file1.Name == file2.Name;
		}
		#endregion

		#region InnerGetFiles
		/// <summary>
		/// method locale
		/// </summary>
		/// <param name="directoryInfo"></param>
		/// <param name="searchPattern"></param>
		/// <param name="option"></param>
		/// <returns></returns>
		internal static FileInfo[] InnerGetFiles(DirectoryInfo directoryInfo, string searchPattern, SearchOption option) {
			// A null or empty pattern gives an empty array without touching the disk. Each
			// sub-pattern is searched on its own and the results are appended in pattern order
			// with no duplicate removal, so a file matching both parts of "*.txt;a*" is listed
			// twice.
			if(!STRUtils.IsNullOrEmpty(searchPattern)) {
				var tabSearchPattern = STRUtils.StringToArrayString(searchPattern, DirUtils.SearchPatternSeparatorChar);
				var collectionFiles = new List<FileInfo>();
				foreach(var pattern in tabSearchPattern) {
					collectionFiles.AddRange(directoryInfo.GetFiles(pattern, option));
				}
				return collectionFiles.ToArray();
			}
			return CollectionUtils.EmptyArray<FileInfo>();
		}

		/// <summary>
		/// The path is not checked here; a missing folder makes GetFiles throw unless the pattern
		/// is empty.
		/// </summary>
		internal static FileInfo[] InnerGetFiles(string path, string searchPattern, SearchOption option) {
			return InnerGetFiles(new DirectoryInfo(path), searchPattern, option);
		}
		#endregion

		#region GetDateFileDateTimeFile
		private static void AddCompareFile(List<CompareDateTimeFileHandler> in_Liste, CompareDateTimeFileHandler in_FCTCompare, CompareDateTimeFileInfo in_CompareTo, CompareDateTimeFileInfo in_Value) {
			// Adds the handler only when every bit of in_CompareTo is also set in in_Value; the
			// call order in CompareDateTimeFile therefore fixes which timestamp is checked first.
			if((in_CompareTo & in_Value) == in_CompareTo) {
				in_Liste.Add(in_FCTCompare);
			}
		}

		private static int ToCompareDateTimeFile(List<CompareDateTimeFileHandler> in_ToCompareDate, FileInfo file1, FileInfo file2, TypeCompareDateTime compareToDateTime) {
			// Runs the handlers in list order and returns the first nonzero result, so a later
			// timestamp only breaks ties. When all handlers return 0 the result is 0; with an
			// empty list the -1 seed is returned, which callers read as a difference.
			int ret = -1;
			foreach(var handler in in_ToCompareDate) {
				ret = handler(file1, file2, compareToDateTime);
				if(ret != 0)
					return ret;
			}
			return ret;
		}

		public static int CompareDateTimeFile_CreationTime(FileInfo file1, FileInfo file2, TypeCompareDateTime compareToDateTime) {
			return DateUtils.CompareDateTime(compareToDateTime, file1.CreationTime, file2.CreationTime);
		}

		public static int CompareDateTimeFile_LastAccessTime(FileInfo file1, FileInfo file2, TypeCompareDateTime compareToDateTime) {
			return DateUtils.CompareDateTime(compareToDateTime, file1.LastAccessTime, file2.LastAccessTime);
		}

		public static int CompareDateTimeFile_LastWriteTime(FileInfo file1, FileInfo file2, TypeCompareDateTime compareToDateTime) {
			return DateUtils.CompareDateTime(compareToDateTime, file1.LastWriteTime, file2.LastWriteTime);
		}

		public static int CompareDateTimeFile(FileInfo file1, FileInfo file2, CompareDateTimeFileInfo compareDateTimeFile, TypeCompareDateTime compareToDateTime) {
			// Priority is last write, then creation, then last access: with all three selected,
			// equal write times and different creation times give the creation-time result.
			var liste = new List<CompareDateTimeFileHandler>(3);
			AddCompareFile(liste, new CompareDateTimeFileHandler(CompareDateTimeFile_LastWriteTime), CompareDateTimeFileInfo.LastWriteTime, compareDateTimeFile);
			AddCompareFile(liste, new CompareDateTimeFileHandler(CompareDateTimeFile_CreationTime), CompareDateTimeFileInfo.CreationTime, compareDateTimeFile);
			AddCompareFile(liste, new CompareDateTimeFileHandler(CompareDateTimeFile_LastAccessTime), CompareDateTimeFileInfo.LastAccessTime, compareDateTimeFile);
			return ToCompareDateTimeFile(liste, file1, file2, compareToDateTime);
		}

		public static int CompareDateTimeFile(FileInfo file1, FileInfo file2, CompareDateTimeFileInfo compareDateTimeFile) {
			return CompareDateTimeFile(file1, file2, compareDateTimeFile, TypeCompareDateTime.CompareDateTime);
		}

		/// <summary>
		/// CompareDateTimeFile
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		/// <returns></returns>
		public static int CompareDateTimeFile(FileInfo file1, FileInfo file2) {
			return CompareDateTimeFile(file1, file2, CompareDateTimeFileInfo.Default, TypeCompareDateTime.CompareDateTimeP);
		}
		#endregion

		#region GetFilesModified
		public static ActionFileInfo[] GetFilesModified(FileInfo[] filesRef, FileInfo[] files, CompareFileInfo compareHandler) {
			return GetFilesModified(filesRef, files, GetFileMethod.Update, compareHandler);
		}

		/// <summary>
		/// Walks files against filesRef with compareHandler, or InnerCompareFileInfo when none is
		/// given. A file with a match in filesRef becomes Update when that bit is asked for and its
		/// timestamps differ; a file with no match becomes Delete when that bit is asked for. Then,
		/// for New or All, each file of filesRef with no match in files becomes New. Delete entries
		/// carry files from files, New entries files from filesRef.
		/// </summary>
		public static ActionFileInfo[] GetFilesModified(FileInfo[] filesRef, FileInfo[] files, GetFileMethod action, CompareFileInfo compareHandler) {
			var liste = new List<ActionFileInfo>();
			if(compareHandler == null)
				compareHandler = new CompareFileInfo(DirUtils.InnerCompareFileInfo);

			foreach(var fileC in files) {
				FileInfo fileE = null;
				foreach(var fileL in filesRef) {
					// Only the first match in filesRef counts; later reference files with the same
					// key are ignored.
					var sameFile = compareHandler(fileC, fileL);
					if(sameFile) {
						fileE = fileL;
						break;
					}
				}
				if(fileE != null) {
					//------------------
					// update ???
					//------------------
					if((action & GetFileMethod.Update) == GetFileMethod.Update) {
						// The default timestamp comparison is used; any nonzero result, in either
						// direction, counts as modified.
						var dateComparison = CompareDateTimeFile(fileC, fileE);
						if(dateComparison != 0) {
							liste.Add(new ActionFileInfo(GetFileMethod.Update, fileC));
						}
					}
				} else {
					//------------------
					// delete ???
					//------------------
					if((action & GetFileMethod.Delete) == GetFileMethod.Delete) {
						liste.Add(new ActionFileInfo(GetFileMethod.Delete, fileC));
					}
				}
			}

			//-----------------
			// new
			//-----------------
			// New is zero, so it is asked for by New alone or by All.
			if(action == GetFileMethod.New || action == GetFileMethod.All) {
				if(filesRef.Length > 0) {
					foreach(var fileR in filesRef) {
						var nouveauFile = true;
						foreach(var file in files) {
							// The reference file is passed first here, the reverse of the loop
							// above, which only matters for a handler that is not symmetric.
							var sameFile = compareHandler(fileR, file);
							if(sameFile) {
								nouveauFile = false;
								break;
							}
						}
						if(nouveauFile) {
							liste.Add(new ActionFileInfo(GetFileMethod.New, fileR));
						}
					}
				}
			}
			return liste.ToArray();
		}

		public static ActionFileInfo[] GetFilesModified(string pathRef, string path, string searchPattern, CompareFileInfo compareHandler) {
			return GetFilesModified(pathRef, path, searchPattern, GetFileMethod.Update, SearchOption.AllDirectories, compareHandler);
		}

		public static ActionFileInfo[] GetFilesModified(string pathRef, string path, string searchPattern, GetFileMethod action, CompareFileInfo compareHandler) {
			return GetFilesModified(pathRef, path, searchPattern, action, SearchOption.AllDirectories, compareHandler);
		}

		public static ActionFileInfo[] GetFilesModified(string pathRef, string path, string searchPattern, GetFileMethod action, SearchOption option, CompareFileInfo compareHandler) {
			// Both trees are listed with the same pattern and search option; filesLoc is the
			// reference side.
			var filesLoc = InnerGetFiles(pathRef, searchPattern, option);
			var files = InnerGetFiles(path, searchPattern, option);
			// By default a file is matched by its path under its folder, so that files of the same
			// name in different subfolders are not paired.
			if(compareHandler == null) {
				// Each key is the full name minus its root with a trailing separator: root C:\ref
				// and file C:\ref\sub\a.txt give sub\a.txt. Keys are stored per FileInfo instance,
				// so the lambda can only look up the instances listed just above.
				var names = new Dictionary<FileInfo, string>();
				foreach(var file in filesLoc)
					names[file] = file.FullName.Substring(CompleteDirName(new DirectoryInfo(pathRef)).Length);
				foreach(var file in files)
					names[file] = file.FullName.Substring(CompleteDirName(new DirectoryInfo(path)).Length);
				// Relative paths are compared by ordinal, case-sensitive equality.
				compareHandler = (file1, file2) => names[file1] == names[file2];
			}
			return GetFilesModified(filesLoc, files, action, compareHandler);
		}
		#endregion

		#region GetDepthDirectory, GetDepthDirectoryInfo
		/// <summary>
		/// The depth comes from DepthDirectoryInfo, which these overloads only construct.
		/// </summary>
		public static int GetDepthDirectory(string path) {
			return GetDepthDirectoryInfo(path).Depth;
		}

		public static int GetDepthDirectory(DirectoryInfo directory) {
			return GetDepthDirectoryInfo(directory).Depth;
		}

		public static DepthDirectoryInfo GetDepthDirectoryInfo(string path) {
			return GetDepthDirectoryInfo(new DirectoryInfo(path));
		}

		public static DepthDirectoryInfo GetDepthDirectoryInfo(DirectoryInfo directory) {
			return new DepthDirectoryInfo(directory);
		}
		#endregion

		#region CountFiles
		#region CountFilesCurrentDirectory
		public static int CountFilesCurrentDirectory(string path) {
			return CountFilesCurrentDirectory(path, DirUtils.DefaultSearchPattern);
		}

		public static FileInfo[] GetFilesCurrentDirectory(string path) {
			return GetFilesCurrentDirectory(path, DirUtils.DefaultSearchPattern);
		}

		/// <summary>
		/// Counts only the top folder; returns 0 when CollectionUtils.IsElementArray rejects the
		/// listed array, otherwise its length.
		/// </summary>
		public static int CountFilesCurrentDirectory(string path, string searchPattern) {
			var tabFile = GetFilesCurrentDirectory(path, searchPattern);
			if(CollectionUtils.IsElementArray(tabFile)) {
				return tabFile.Length;
			}
			return 0;
		}
		#endregion

		#region CountFilesAllDirectories
		public static int CountFilesAllDirectories(string path) {
			return CountFilesAllDirectories(path, DirUtils.DefaultSearchPattern);
		}

		/// <summary>
		/// Same count taken over the whole subtree.
		/// </summary>
		public static int CountFilesAllDirectories(string path, string searchPattern) {
			var tabFile = GetFilesAllDirectories(path, searchPattern);
			if(CollectionUtils.IsElementArray(tabFile)) {
				return tabFile.Length;
			}
			return 0;
		}
		#endregion
		#endregion

		#region GetFilesAllDirectories, GetFilesCurrentDirectory
		public static FileInfo[] GetFilesAllDirectories(string path) {
			return GetFilesAllDirectories(path, DirUtils.DefaultSearchPattern);
		}

		public static FileInfo[] GetFilesAllDirectories(string path, string searchPattern) {
			return InnerGetFiles(path, searchPattern, SearchOption.AllDirectories);
		}

		public static FileInfo[] GetFilesCurrentDirectory(string path, string searchPattern) {
			return InnerGetFiles(path, searchPattern, SearchOption.TopDirectoryOnly);
		}
		#endregion

		#region CompleteDirName, SeparateurDir, DirectoryCurrent, NewDirectoryCurrent
		private static string innerCompleteDirName(string fullName) {
			// The platform separator is appended only when missing, so repeated calls change
			// nothing more: C:\data becomes C:\data\ and C:\data\ stays as it is.
			if(!fullName.EndsWith(DirUtils.SeparateurDir().ToString()))
				fullName += (DirUtils.SeparateurDir().ToString());
			return fullName;
		}

		public static string CompleteDirName(this DirectoryInfo directory) {
			if(directory == null)
				throw new ITCArgNullException(DirUtils.STR_Directory);
			return innerCompleteDirName(directory.FullName);
		}

		/// <summary>
		/// Extension method; a null or empty string comes back unchanged rather than throwing,
		/// unlike the DirectoryInfo overload.
		/// </summary>
		public static string CompleteDirName(this string aString) {
			if(!STRUtils.IsNullOrEmpty(aString)) {
				aString = innerCompleteDirName(aString);
			}
			return aString;
		}

		public static char SeparateurDir() {
			return Path.DirectorySeparatorChar;
		}


		/// <summary>
		/// Get the current directory of the application.
		/// </summary>
		/// <returns></returns>
		public static DirectoryInfo DirectoryCurrent() {
			// Uses the AppDomain base directory, not the process working directory.
			return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		}

		/// <summary>
		/// Get the named directory in the current directory (creates it if not existing).
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		public static DirectoryInfo NewDirectoryCurrent(string dirName) {
			if(!STRUtils.IsNullOrEmpty(dirName)) {
				// dirName is appended directly to the text of the base directory, so it is read
				// relative to it; CreateDirectory returns the folder whether it is new or already
				// there.
				return CreateDirectory(DirUtils.DirectoryCurrent() + dirName);
			}
			throw new ITCArgNullException(DirUtils.STR_DirName);
		}
		#endregion

		/// <summary>
		/// Return true if the named directory already exists.
		/// </summary>
		/// <param name="dirName">Name of the directory to search.</param>
		/// <returns>Return true if the directory already exists.</returns>
		public static bool Exists(string dirName) {
			return Directory.Exists(dirName);
		}

		internal static bool isAdmin() {
			// Computed once from the current Windows identity; concurrent first calls may each
			// compute it, but they store the same answer.
			if(!_isAdmin.HasValue) {
				var identity = WindowsIdentity.GetCurrent();
				_isAdmin = new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
			}

			return _isAdmin.Value;
		}


		/// <summary>
		/// Create a named directory (doesn't matter if it already exists).
		/// </summary>
		/// <param name="dirName"></param>
		/// <returns></returns>
		public static DirectoryInfo CreateDirectory(string dirName) {
			// Directory.CreateDirectory also returns a folder that already exists and creates any
			// missing parents.
			var directory = Directory.CreateDirectory(dirName);
			// Clears every attribute flag, such as ReadOnly or Hidden, on the folder, new or
			// existing.
			directory.Attributes = 0;

			if(isAdmin()) {
				try {
					var sec = directory.GetAccessControl();
					// Grants the world SID, that is everyone, full control, inherited by
					// subfolders and files; NoPropagateInherit limits that inheritance to direct
					// children.
					sec.AddAccessRule(
						new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
						FileSystemRights.FullControl,
						InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
						PropagationFlags.NoPropagateInherit,
						AccessControlType.Allow));

					directory.SetAccessControl(sec);
				} catch(PlatformNotSupportedException) {
					// No Windows ACLs here (Mono): the folder keeps the rights it was made with.
				}
			}

			return directory;
		}

		#region CopyFile, CopyFileToDirectory
		/// <summary>
		/// true maps to OverwriteIsReadOnly, which CopyFile treats as overwriting even a read-only
		/// target; false never overwrites.
		/// </summary>
		private static CopyFileMode Override(bool overwrite) {
			if(!overwrite)
				return CopyFileMode.NoOverwrite;
			return CopyFileMode.OverwriteIsReadOnly;
		}

		public static FileInfo CopyFileToDirectory(string fileNamePath1, string path, bool overwrite, SavFileInformations informations) {
			var file = new FileInfo(fileNamePath1);
			return CopyFile(file, CompleteDirName(path) + file.Name, Override(overwrite), informations);
		}

		public static FileInfo CopyFileToDirectory(FileInfo file, string path, bool overwrite, SavFileInformations informations) {
			return CopyFile(file, CompleteDirName(path) + file.Name, Override(overwrite), informations);
		}

		public static FileInfo CopyFileToDirectory(FileInfo file, string path, bool overwrite) {
			return CopyFileToDirectory(file, path, overwrite, SavFileInformations.All);
		}

		public static FileInfo CopyFileToDirectory(FileInfo file, DirectoryInfo directory, bool overwrite) {
			return CopyFileToDirectory(file, directory.FullName, overwrite, SavFileInformations.All);
		}

		public static FileInfo CopyFile(string fileNamePath1, string destFileName, bool overwrite, SavFileInformations informations) {
			return CopyFile(new FileInfo(fileNamePath1), destFileName, Override(overwrite), informations);
		}

		public static FileInfo CopyFile(string fileNamePath1, string destFileName, bool overwrite) {
			return CopyFile(fileNamePath1, destFileName, overwrite, SavFileInformations.All);
		}

		public static FileInfo CopyFile(FileInfo file, string destFileName, bool overwrite) {
			return CopyFile(file, destFileName, Override(overwrite), SavFileInformations.All);
		}

		public static FileInfo CopyFile(FileInfo file, string destFileName, bool overwrite, SavFileInformations informations) {
			return CopyFile(file, destFileName, Override(overwrite), informations);
		}

		/// <summary>
		/// Copies file to destFileName, then copies the timestamps chosen by informations onto the
		/// copy. An existing target is replaced only when mode allows it; otherwise null is
		/// returned and no exception is raised.
		/// </summary>
		public static FileInfo CopyFile(FileInfo file, string destFileName, CopyFileMode mode, SavFileInformations informations) {
			if(FilesUtils.Exists(destFileName)) {
				var fileA = new FileInfo(destFileName);
				// Cases: a writable target with any mode but NoOverwrite is copied over; a
				// read-only target is copied over only with OverwriteIsReadOnly; every other case
				// gives null.
				var b = !fileA.IsReadOnly && mode != CopyFileMode.NoOverwrite || fileA.IsReadOnly && mode == CopyFileMode.OverwriteIsReadOnly;
				if(b) {
					var wasReadOnly = fileA.IsReadOnly;
					// The read-only flag is lifted so CopyTo can overwrite, then set back on the
					// target; Refresh reloads the cached state of fileA after each change.
					fileA.IsReadOnly = false;
					fileA.Refresh();
					var newFile = file.CopyTo(destFileName, b);
					fileA.IsReadOnly = wasReadOnly;
					fileA.Refresh();
					CopyInformationSystem(file, newFile, informations);
					return newFile;
				}
				return null;
			} else {
				// The target is absent, so no overwrite is needed.
				var newFile = file.CopyTo(destFileName, false);
				CopyInformationSystem(file, newFile, informations);
				return newFile;
			}
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		public static void CopyInformationSystem(FileInfo file1, FileInfo file2) {
			CopyInformationSystem(file1, file2, SavFileInformations.All);
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="file1"></param>
		/// <param name="file2"></param>
		/// <param name="informations"></param>
		public static void CopyInformationSystem(FileInfo file1, FileInfo file2, SavFileInformations informations) {
			// None copies nothing and leaves the read-only flag untouched.
			if(informations == SavFileInformations.None)
				return;

			var wasReadOnly = file2.IsReadOnly;
			// The flag is cleared while timestamps are written and restored afterwards, so a
			// read-only target keeps that state.
			file2.IsReadOnly = false;
			file2.Refresh();

			// Each flag is tested on its own, so any combination of the three times can be copied.
			if((informations & SavFileInformations.CreationTime) == SavFileInformations.CreationTime) {
				file2.CreationTime = file1.CreationTime;
			}
			if((informations & SavFileInformations.LastAccessTime) == SavFileInformations.LastAccessTime) {
				file2.LastAccessTime = file1.LastAccessTime;
			}
			if((informations & SavFileInformations.LastWriteTime) == SavFileInformations.LastWriteTime) {
				file2.LastWriteTime = file1.LastWriteTime;
			}

			file2.IsReadOnly = wasReadOnly;
			file2.Refresh();
		}

		public static void CopyInformationSystem(string fileNamePath1, string fileNamePath2) {
			CopyInformationSystem(fileNamePath1, fileNamePath2, SavFileInformations.All);
		}

		public static void CopyInformationSystem(string fileNamePath1, string fileNamePath2, SavFileInformations informations) {
			var file1 = new FileInfo(fileNamePath1);
			var file2 = new FileInfo(fileNamePath2);
			CopyInformationSystem(file1, file2, informations);
		}
		#endregion

		#region DeleteFiles
		public static void EmptyDirectory(DirectoryInfo directory) {
			// Removes each subfolder with its content, then the files of the top folder.
			DeleteFiles(directory, null, true, null);
		}

		public static void DeleteFiles(DirectoryInfo directory, bool deleteChildDirectory) {
			DeleteFiles(directory, null, deleteChildDirectory, null);
		}

		/// <summary>
		/// Read-only files are made writable first so Delete does not refuse them; any other
		/// failure stops the loop and propagates.
		/// </summary>
		private static void innerDeleteFiles(FileInfo[] files) {
			foreach(var file in files) {
				if(file.IsReadOnly)
					file.IsReadOnly = false;
				file.Delete();
			}
		}

		/// <summary>
		/// Unlike CleanDirectory, this throws for a null or missing directory and lets deletion
		/// errors through. Subfolders go first when asked for: all top-level ones, or those
		/// matching searchPatternDirectory, each removed with its content. Without
		/// searchPatternFile only the top folder's files are deleted; with it, matches across the
		/// whole subtree are deleted via InnerGetFiles.
		/// </summary>
		public static void DeleteFiles(DirectoryInfo directory, string searchPatternFile, bool deleteChildDirectory, string searchPatternDirectory) {
			if(directory == null)
				throw new ITCArgNullException(DirUtils.STR_Directory);

			if(!directory.Exists)
				throw new ITCArgumentException(string.Format("{0}{1}", DirUtils.STR_DirectoryNotExist, directory.FullName));
			if(deleteChildDirectory) {
				var directories = STRUtils.IsNullOrEmpty(searchPatternDirectory) ? directory.GetDirectories() : directory.GetDirectories(searchPatternDirectory);
				foreach(var dir in directories) {
					dir.Delete(true);
				}
			}
			var files = STRUtils.IsNullOrEmpty(searchPatternFile) ? directory.GetFiles() : DirUtils.InnerGetFiles(directory, searchPatternFile, SearchOption.AllDirectories);
			innerDeleteFiles(files);
		}
		#endregion

		public static bool FileIncludeDirectory(string refDirectory, string fullName) {
			// Tests the folder that FilesUtils.ExtractDirFileName takes from fullName against
			// refDirectory.
			return DirUtils.IncludeDirectory(refDirectory, FilesUtils.ExtractDirFileName(fullName));
		}

		public static bool IncludeDirectory(string refDirectory, string directory) {
			// Both paths get a trailing separator before the case-insensitive search, and the
			// match must sit at position 0, so C:\data does not match the start of C:\database.
			var rep = DirUtils.CompleteDirName(refDirectory);
			return STRUtils.PosIgnoreCase(DirUtils.CompleteDirName(directory), rep) == 0;
		}
	}
}
