using System;
using System.Collections.Generic;
using System.IO;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// A directory with the depth of its sub-directory tree, and file searches limited to a depth
    /// (the directory itself is depth 0; a negative depth means no limit). Search patterns are
    /// separated by DirUtils.SearchPatternSeparatorChar, e.g. "*.jpg;*.png".
    /// </summary>
    [Serializable]
    public sealed class DepthDirectoryInfo : ITCObject
    {
        private DirectoryInfo directory;
        private int depth = -1;

        public DepthDirectoryInfo(DirectoryInfo directory)
        {
            if (directory == null)
                throw new DepthDirectoryInfoException("directory not defined");
            this.directory = directory;
        }

        public DirectoryInfo Directory
        {
            get { return directory; }
        }

        /// <summary>
        /// Number of levels of sub-directories below the directory; 0 when it has none or does not
        /// exist. Computed on first read.
        /// </summary>
        public int Depth
        {
            get
            {
                if (depth < 0)
                    depth = directory.Exists ? InnerDepth(directory) : 0;
                return depth;
            }
        }

        private static int InnerDepth(DirectoryInfo dir)
        {
            int result = 0;
            foreach (DirectoryInfo sub in dir.GetDirectories())
            {
                int d = InnerDepth(sub) + 1;
                if (d > result)
                    result = d;
            }
            return result;
        }

        /// <summary>
        /// Files matching searchPattern in the directory and its sub-directories down to maxDepth,
        /// found as they are enumerated.
        /// </summary>
        public IEnumerable<FileInfo> GetOutFileInfo(int maxDepth, string searchPattern)
        {
            if (!directory.Exists)
                yield break;
            Queue<KeyValuePair<DirectoryInfo, int>> dirs = new Queue<KeyValuePair<DirectoryInfo, int>>();
            dirs.Enqueue(new KeyValuePair<DirectoryInfo, int>(directory, 0));
            while (dirs.Count > 0)
            {
                KeyValuePair<DirectoryInfo, int> current = dirs.Dequeue();
                foreach (FileInfo file in DirUtils.InnerGetFiles(current.Key, searchPattern, SearchOption.TopDirectoryOnly))
                    yield return file;
                if (maxDepth < 0 || current.Value < maxDepth)
                {
                    foreach (DirectoryInfo sub in current.Key.GetDirectories())
                        dirs.Enqueue(new KeyValuePair<DirectoryInfo, int>(sub, current.Value + 1));
                }
            }
        }

        public FileInfo[] GetFileInfo(int maxDepth, string searchPattern)
        {
            return new List<FileInfo>(GetOutFileInfo(maxDepth, searchPattern)).ToArray();
        }

        public int CountFile(int maxDepth, string searchPattern)
        {
            int count = 0;
            foreach (FileInfo file in GetOutFileInfo(maxDepth, searchPattern))
                count++;
            return count;
        }

        protected override void ExpliciteDispose()
        {
            try
            {
                directory = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
    }
}
