using System.IO;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// An image file to import, with the reference folder it was found under (the root from
    /// which its gallery category is worked out).
    /// </summary>
    public class ImageFileList
    {
        private readonly FileInfo fileInfo;
        private readonly string sourceRefFilePath;

        public ImageFileList(FileInfo fileInfo, string sourceRefPath, string sourcePath)
        {
            this.fileInfo = fileInfo;
            this.sourceRefFilePath = sourceRefPath;
        }

        public FileInfo FileInfo { get { return fileInfo; } }

        public string SourceRefFilePath { get { return sourceRefFilePath; } }

        /// <summary>
        /// Full path of the file.
        /// </summary>
        public string FileName { get { return fileInfo.FullName; } }
    }
}
