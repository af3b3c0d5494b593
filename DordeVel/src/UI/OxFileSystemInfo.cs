/*
 * Wraps a path as an identifiable entry whose Id is the full path passed to the base, compared
 * through one shared string comparer. The constructor classifies the path as directory or file
 * once and extracts its name, and both stay read-only afterwards. The Extend overrides let the
 * base also compare and equate an entry with System.IO.FileSystemInfo objects by their FullName.
 */
using System;
using System.IO;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;

namespace DordeVel.UI
{
    [Serializable]
    sealed class OxFileSystemInfo : ITCIdentifInstanceComparer<String,IOxFileSystemInfo>, IOxFileSystemInfo
    {

        #region Variables

        private OxFileSystemType _FileSystemType;
        /// <summary>
        /// Static, so every instance and both Extend overrides use the same comparer for Id and
        /// FullName.
        /// </summary>
        private static ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();
    
        private String name;
        

        #endregion
    
        #region Constructeurs
        public OxFileSystemInfo(String fullPath) : base(fullPath, comparer, false)
        {
            // Classified once at construction and not refreshed; any path PathIsDirectory rejects
            // is recorded as File.
            if (PathUtils.PathIsDirectory(fullPath))
                _FileSystemType = OxFileSystemType.Directory;
            else
                _FileSystemType = OxFileSystemType.File;


            this.name = FilesUtils.ExtractFileName(fullPath);
        }
        #endregion

        
        #region UTILITIES METHODS
        protected override bool ExtendSupportedType(object obj)
        {
            // The casts in ExtendCompareTo and ExtendEquals assume obj is a FileSystemInfo, the
            // type this check reports.
            return (obj is FileSystemInfo);
        }

        protected override int ExtendCompareTo(object obj)
        {
            // Orders this entry's Id against the other object's FullName.
            return comparer.Compare(this.Id, ((FileSystemInfo)obj).FullName);
        }

        protected override bool ExtendEquals(object obj)
        {
            return comparer.Equals(((FileSystemInfo)obj).FullName, this.Id);
        }
        #endregion

        #region Properties
        public OxFileSystemType FileSystemType { get { return _FileSystemType; } }

        public String Name { get { return name; } }


        #endregion
    }
}
