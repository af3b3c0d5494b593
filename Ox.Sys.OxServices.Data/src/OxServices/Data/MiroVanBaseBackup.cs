/*
 * Models database backup files whose names encode a timestamp and a four-part data version, and
 * collects such files under a directory. MiroVanBaseBackup parses the name once at construction
 * and bases its hash and ordering on the upper-cased full path. MiroVanBaseBackupList searches
 * from a root directory for "*.xgalet" files, wraps each one and stores it in a dictionary keyed
 * by that upper-cased path. Restore hands the stored path to DataHelper.RestoreDataBase.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices.Contracts;

    [Serializable]
    sealed class MiroVanBaseBackup : OxObject, IMiroVanBaseBackup
    {
        /// <summary>
        /// Throws OxArgumentNullException for null, and OxInvalidCastException naming the actual
        /// type for an object that doesn't implement the backup contract.
        /// </summary>
        static IMiroVanBaseBackup InnerCast(object obj)
        {
            if (obj is IMiroVanBaseBackup)
            {
                return (IMiroVanBaseBackup)obj;
            }
            else
            {
                if(obj == null)
                {
                    throw new OxArgumentNullException("obj");
                }
                throw new OxInvalidCastException("obj (" + obj.GetType().FullName + ") not implemented : " + contractMiroVanBaseBackup.FullName);
            }
        }
        private static Type contractMiroVanBaseBackup = typeof(IMiroVanBaseBackup);

        private Version dataVersion;
        private string pathFileName;        
        private DateTime date;
        private string fileName;
        private int hashCode;
        /// <summary>
        /// Serves as the hash source and as the list's dictionary key, so two paths differing only
        /// in case count as the same backup.
        /// </summary>
        private string pathFileNameUpper;

        public string PathFileNameUpper
        {
            get
            {
                return this.pathFileNameUpper;
            }
        }
        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }
        public Version DataVersion
        {
            get
            {
                return dataVersion;
            }
        }
        public string PathFileName
        {
            get
            {
                return pathFileName;
            }
        }
        public DateTime Date
        {
            get
            {
                return date;
            }
        }
        public IResult Restore()
        {
            
            return DataHelper.RestoreDataBase(this.pathFileName);
        }
        public MiroVanBaseBackup(FileInfo fileInfo) : this(fileInfo.FullName)
        {
        }
        /// <summary>
        /// The file name is split on underscores. The first segment is parsed as the date, and
        /// segments one to four are joined with dots into the version, so "2", "0", "15", "7" give
        /// 2.0.15.7. Fewer than five segments makes the indexing throw IndexOutOfRangeException,
        /// and a non-numeric segment makes the Version constructor throw.
        /// </summary>
        public MiroVanBaseBackup(string pathFileName)
        {
            this.pathFileName = pathFileName;
            this.fileName = FilesUtils.ExtractFileName(this.pathFileName);
            
            string[] split = STRUtils.StringToArrayString(fileName, "_");

            this.date = DateUtils.ParseTemplateDateTimeFileLong(split[0]);

            var builder = new StringBuilder();

            builder.Append(split[1]);
            builder.Append('.');

            builder.Append(split[2]);
            builder.Append('.');

            builder.Append(split[3]);
            builder.Append('.');

            builder.Append(split[4]);

            dataVersion = new Version(builder.ToString());

            this.pathFileNameUpper = pathFileName.ToUpper();
            // Computed once from the upper-cased path, so the hash agrees with the
            // case-insensitive key used by the list.
            this.hashCode = this.pathFileNameUpper.GetHashCode();
        }

        public override int GetHashCode()
        {
            return this.hashCode;
        }
        public override string ToString()
        {
            return pathFileName;
        }

        public int CompareTo(object obj)
        {
            return CompareTo(MiroVanBaseBackup.InnerCast(obj));
        }
        /// <summary>
        /// Compares the other path against this one rather than the reverse, so sorting with this
        /// comparison puts backups in descending order of upper-cased path.
        /// </summary>
        public int CompareTo(IMiroVanBaseBackup other)
        {                       
            return other.PathFileName.ToUpper().CompareTo(this.pathFileNameUpper);
        }
    }

    sealed class MiroVanBaseBackupList : OxObject, IMiroVanBaseBackupList
    {
        /// <summary>
        /// Keyed by each backup's upper-cased path, filled once by the constructor.
        /// </summary>
        Dictionary<string, IMiroVanBaseBackup> _DataBaseBackupFiles;

        protected override void ExpliciteDispose()
        {
            try
            {

            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        public int Count
        {
            get
            {
               return this._DataBaseBackupFiles.Count;
            }
        }
        public IMiroVanBaseBackup[] ToArray()
        {
            return CollectionUtils.ToArray<IMiroVanBaseBackup>(this._DataBaseBackupFiles.Values);
        }
        public MiroVanBaseBackupList(DirectoryInfo root)
        {
            if(root == null)
            {
                throw new OxArgumentNullException("root");
            }
            var tempFiles = DirUtils.GetFilesAllDirectories(root.FullName, "*.xgalet");
            
            // The capacity is preset to the number of files found.
            this._DataBaseBackupFiles = new Dictionary<string, IMiroVanBaseBackup>(tempFiles.Length);

            if (CollectionUtils.IsElementArray(tempFiles))
            {
                MiroVanBaseBackup temp;
                foreach (var item in tempFiles)
                {

                    // Dictionary.Add throws ArgumentException when two files share an upper-cased
                    // path, and one unparseable file name aborts the whole construction.
                    this._DataBaseBackupFiles.Add( (temp = new MiroVanBaseBackup(item)).PathFileNameUpper, temp);
                }
            }
        }
        /// <summary>
        /// Both enumerators yield the dictionary's values, which are in no defined order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this._DataBaseBackupFiles.Values.GetEnumerator();
        }

        System.Collections.Generic.IEnumerator<IMiroVanBaseBackup> System.Collections.Generic.IEnumerable<IMiroVanBaseBackup>.GetEnumerator()
        {
            return _DataBaseBackupFiles.Values.GetEnumerator();
        }
    }
}
