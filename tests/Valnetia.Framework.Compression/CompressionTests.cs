/*
 * Runs the compression library's zip wrapper against a small folder that is built fresh for each
 * test: one file at the top, plus files in a sub folder and a TaskClient folder. Each test creates
 * its own compression object and hooks FileProgress where progress matters. It then checks the
 * returned result, the entries FileExistsInArchive finds, or the unpacked files. Cancel is set
 * from inside the progress handler, so the work is asked to stop at its first report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Valnetia.Framework.Compression;
using Xunit;

namespace Ox.Tests.Compression
{
    /// <summary>
    /// A folder is zipped, the archive tested and unzipped, with progress reported and a cancel
    /// that stops the work (the database backup and restore, the script installs).
    /// </summary>
    public class CompressionTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
        /// root folder and no two tests share files.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "oxzip" + Guid.NewGuid().ToString("N"));
        private readonly string _source;
        private readonly string _archive;

        public CompressionTests()
        {
            _source = Path.Combine(_root, "data");
            _archive = Path.Combine(_root, "backup.zip");
            // CreateDirectory also creates the missing data folder above these sub folders, so
            // that folder needs no call of its own.
            Directory.CreateDirectory(Path.Combine(_source, "sub"));
            Directory.CreateDirectory(Path.Combine(_source, "TaskClient"));
            File.WriteAllText(Path.Combine(_source, "base.mdf"), "database");
            File.WriteAllText(Path.Combine(_source, "sub", "notes.txt"), "notes");
            File.WriteAllText(Path.Combine(_source, "TaskClient", "task.log"), "log");
            // The picture's extension is upper case, so the exclusion test also covers an
            // extension written in that case.
            File.WriteAllText(Path.Combine(_source, "sub", "photo.JPG"), "picture");
        }

        public void Dispose()
        {
            // Errors are swallowed so that a file still held open cannot turn a passed test into a
            // failure during cleanup.
            try { Directory.Delete(_root, true); } catch { }
        }

        [Fact]
        public void CompressDirectory_ThenDecompress_GivesTheFilesBack_WithProgress()
        {
            var compression = new Valnetia.Framework.Compression.Compression();
            var progress = new List<long>();
            compression.FileProgress += p => progress.Add(p);

            Assert.True(compression.CompressDirectory(_source, _archive).IsOk);
            Assert.True(compression.FileExistsInArchive(_archive, "sub/notes.txt"));
            // Packing must report both -1 and 100; this test does not fix their order.
            Assert.Contains(-1L, progress);
            Assert.Contains(100L, progress);

            // Cleared so that the last value checked below comes from unpacking, not from packing.
            progress.Clear();
            string target = Path.Combine(_root, "restored");
            compression.DecompressToDirectory(_archive, target);

            Assert.Equal("database", File.ReadAllText(Path.Combine(target, "base.mdf")));
            Assert.Equal("notes", File.ReadAllText(Path.Combine(target, "sub", "notes.txt")));
            Assert.Equal(100L, progress[progress.Count - 1]);
        }

        [Fact]
        public void CompressDirectory_ThatSucceeds_LeavesTheArchiveFreeForTheNextBackup()
        {
            Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(_source, _archive).IsOk);

            // The second call writes over the archive the first one made, so it passes only if the
            // first left that file free to overwrite.
            Assert.True(new Valnetia.Framework.Compression.Compression().CompressDirectory(_source, _archive).IsOk);
        }

        [Fact]
        public void CompressDirectory_LeavesOutTaskLogsAndPicturesWhenAsked()
        {
            var compression = new Valnetia.Framework.Compression.Compression {ExcludeTasksLogs = true, ExcludePicturesFromArchive = true};

            Assert.True(compression.CompressDirectory(_source, _archive).IsOk);
            Assert.True(compression.FileExistsInArchive(_archive, "base.mdf"));
            Assert.False(compression.FileExistsInArchive(_archive, "TaskClient/task.log"));
            Assert.False(compression.FileExistsInArchive(_archive, "sub/photo.JPG"));
        }

        [Fact]
        public void CompressDirectory_IntoTheFolderItPacks_WithNoOtherFile_ReportsTheEndOfPacking()
        {
            // No file is counted before packing; the archive, written in the folder, is the one file met.
            string source = Path.Combine(_root, "empty");
            Directory.CreateDirectory(source);
            var compression = new Valnetia.Framework.Compression.Compression();
            var progress = new List<long>();
            compression.FileProgress += p => progress.Add(p);

            Assert.True(compression.CompressDirectory(source, Path.Combine(source, "backup.zip")).IsOk);
            // Exactly two reports, 100 then -1, are expected in that order; any extra report, such
            // as one per file, fails the comparison.
            Assert.Equal(new[] { 100L, -1L }, progress);
        }

        [Fact]
        public void CompressDirectory_ToAFolderThatDoesNotExist_ReportsAnError()
        {
            var compression = new Valnetia.Framework.Compression.Compression();

            // A missing target folder comes back as an error result instead of an exception.
            Assert.True(compression.CompressDirectory(_source, Path.Combine(_root, "missing", "backup.zip")).IsError);
        }

        [Fact]
        public void Cancel_StopsCompressionAndDeletesTheArchive()
        {
            var compression = new Valnetia.Framework.Compression.Compression();
            compression.FileProgress += p => compression.Cancel = true;

            compression.CompressDirectory(_source, _archive);

            Assert.False(File.Exists(_archive));
        }

        [Fact]
        public void Cancel_StopsDecompression()
        {
            new Valnetia.Framework.Compression.Compression().CompressDirectory(_source, _archive);
            var compression = new Valnetia.Framework.Compression.Compression();
            compression.FileProgress += p => compression.Cancel = true;
            string target = Path.Combine(_root, "restored");

            compression.DecompressToDirectory(_archive, target);

            // The source holds four files, so after a cancelled unpack the target must be absent
            // or hold three files or fewer.
            Assert.True(!Directory.Exists(target) || Directory.GetFiles(target, "*", SearchOption.AllDirectories).Length < 4);
        }

        [Fact]
        public void CorruptArchive_Throws()
        {
            File.WriteAllText(_archive, "this is no zip archive");
            var compression = new Valnetia.Framework.Compression.Compression();

            // Plain text is not a zip archive, so both the unpack and the entry lookup must throw
            // exactly SharpZipLib's ZipException.
            Assert.Throws<ZipException>(() => compression.DecompressToDirectory(_archive, Path.Combine(_root, "restored")));
            Assert.Throws<ZipException>(() => compression.FileExistsInArchive(_archive, "base.mdf"));
        }
    }
}
