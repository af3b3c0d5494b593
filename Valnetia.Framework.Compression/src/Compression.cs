/*
 * Packs a folder into a zip archive with SharpZipLib's FastZip, can leave out paths containing
 * "TaskClient" and picture files, and can unpack an archive into a folder. After packing, the
 * archive is reopened and tested, and the outcome becomes an IResult. Percent progress goes out
 * through FileProgress, and Cancel is read inside the FastZip callbacks. ZipTestResultHandler
 * fills the same instance fields that CompressDirectory reads, and those fields keep their text
 * across calls on one instance.
 */
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Valnetia.Framework.Compression.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Valnetia.Framework.Compression
{
    public class Compression
    {
        #region Fields

        private const int _bufferSize = 4194304;
        private const int _maxSize = 531314176;
        /// <summary>
        /// IsNotPicture tests the whole path against this. A path counts as a picture only when it
        /// ends in one of the five extensions, in any letter case.
        /// </summary>
        private Regex extensions = new Regex(@"^[\\:.\w-() ]*.(?:jpg|jpeg|gif|png|bmp)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Set by the archive test when an entry name is rejected. CompressDirectory then keeps the
        /// archive even if the test failed.
        /// </summary>
        private bool InvalidFileName;
        private string InvalidFilesName;
        private string Errors;

        #endregion Fields

        #region Properties

        public bool ExcludePicturesFromArchive { get; set; }

        public bool ExcludeTasksLogs { get; set; }

        #endregion Properties

        #region Methods

        private bool IsNotPicture(string file)
        {
            return !extensions.IsMatch(file);
        }
        #endregion Methods

        #region Zip

        #region Delegates

        public delegate void ProgressEventHandler(long percent);

        public event ProgressEventHandler FileProgress;

        #endregion Delegates

        #region Methods

        public IResult CompressDirectory(string sInDir, string sOutFile)
        {
            var _Evts = new FastZipEvents();
            string[] _Files = Directory.GetFiles(sInDir, "*.*", SearchOption.AllDirectories);
            if (ExcludeTasksLogs)
                _Files = Array.FindAll(_Files, s => s.IndexOf("TaskClient") < 0);
            if (ExcludePicturesFromArchive)
                _Files = Array.FindAll(_Files, s => IsNotPicture(s));

            int _TotalCount = _Files.Length;
            int _Count = 0;

            _Evts.ProcessFile = (s, e) =>
            {
                _Count++;
                // Integer percent of files handled, e.g. 3 of 4 files gives 75. The count can pass
                // the total when FastZip takes files that were left out of _Files (the archive
                // itself, written in the folder), so Progress caps the value at 100; a total of
                // zero is taken as one.
                Progress(_Count * 100 / Math.Max(_TotalCount, 1));
                // Setting Cancel stops FastZip after the file in hand.
                e.ContinueRunning = !Cancel;
            };
            _Evts.Progress = (s, e) =>
            {
                // Only values strictly between 0 and 100 pass, so the file count alone reports the
                // ends.
                if (e.PercentComplete > 0 && e.PercentComplete < 100)
                {
                    Progress(Convert.ToInt64(e.PercentComplete));
                }
            };
            _Evts.FileFailure = (s, e) =>
            {
                // A file that fails is skipped and packing goes on, unless Cancel is set.
                e.ContinueRunning = !Cancel;
            };
            var _Zip = new FastZip(_Evts);
            ZipFile _ZipFile = null;

            try
            {
                // FastZip applies this filter to the archive itself. The _Files list above only
                // sets the total used for progress, so the two filters must stay in step or the
                // percentages drift.
                _Zip.CreateZip(sOutFile, sInDir, true, (ExcludeTasksLogs ? "-TaskClient;" : string.Empty)
                                                       + (ExcludePicturesFromArchive ? @"-\.(?:jpg|jpeg|gif|png|bmp)$" : string.Empty));

                _ZipFile = new ZipFile(sOutFile);
            }
            catch (Exception ex)
            {
                // Packing or opening that fails is reported: the output is deleted below.
                Errors += ex.Message;
            }

            // Progress leaves -1 unchanged, so handlers get -1 as the signal that packing has
            // ended.
            Progress(-1);
            // The archive is kept when packing was not cancelled, it opened, and it either passed
            // the test or has a rejected entry name. Otherwise it is closed and deleted.
            if (!Cancel && _ZipFile != null && (_ZipFile.TestArchive(true, TestStrategy.FindAllErrors, ZipTestResultHandler) || InvalidFileName))
            {
                _ZipFile.Close();
            }
            else
            {
                try
                {
                    if (_ZipFile != null)
                    {
                        _ZipFile.Close();
                    }

                    _ZipFile = null;
                    File.Delete(sOutFile);
                }
                catch { }
                finally
                {
                    if (_ZipFile != null)
                    {
                        _ZipFile.Close();
                    }
                }
            }

            // Error text wins over warnings. For example, one corrupt entry plus one bad name
            // returns an error, and the result is OK only when both texts are empty.
            return ((!Errors.IsNullOrEmptyOrWhiteSpace()) ?
                   ResultServiceHelper.FormatNewError(Errors) : (InvalidFilesName.IsNullOrEmptyOrWhiteSpace()) ?
                   ResultServiceHelper.NewResultOK() : ResultServiceHelper.FormatNewWarning(InvalidFilesName));
        }

        public bool FileExistsInArchive(string sCompressedFile, string sFile)
        {
            var _ZipFile = new ZipFile(sCompressedFile);
            ZipEntry _ZipEntry = _ZipFile.GetEntry(sFile);
            // An entry of size zero, such as an empty file, is reported as absent.
            bool _Result = _ZipEntry != null && _ZipEntry.Size > 0;
            _ZipFile.Close();

            return _Result;
        }

        public void DecompressToDirectory(string sCompressedFile, string sDir)
        {
            int _TotalFilesCount = 0;
            int _Count = 0;
            var _ZipFile = new ZipFile(sCompressedFile);

            // The archive is opened only to count its entries, and that count includes folder
            // entries.
            _TotalFilesCount = Convert.ToInt32(_ZipFile.Count);

            _ZipFile.Close();

            var _Evts = new FastZipEvents();
            _Evts.ProcessFile = (s, e) =>
            {
                _Count++;
                // With 10 entries, the fourth file handled gives 40.
                Progress(_Count * 100 / _TotalFilesCount);
                e.ContinueRunning = !Cancel;
            };

            _Evts.Progress = (s, e) =>
            {
                if (e.PercentComplete > 0 && e.PercentComplete < 100)
                {
                    Progress(Convert.ToInt64(e.PercentComplete));
                }
            };

            // An empty filter extracts every entry. File attributes and timestamps are restored
            // from the archive.
            new FastZip(_Evts)
            {
                RestoreAttributesOnExtract = true,
                RestoreDateTimeOnExtract = true
            }.ExtractZip(sCompressedFile, sDir, "");
        }

        /// <summary>
        /// Only the upper bound is clamped at 100. Negative values reach the handlers unchanged.
        /// </summary>
        private void Progress(long progress)
        {
            if (FileProgress != null)
            {
                FileProgress(Math.Min(100, progress));
            }
        }

        public bool Cancel { get; set; }

        /// <summary>
        /// Records only entries that failed with a non-blank message. Name errors become warning
        /// lines, and all other failures are added to Errors.
        /// </summary>
        public void ZipTestResultHandler(TestStatus status, string message)
        {
            if (!status.EntryValid && status.ErrorCount > 0 && !message.IsNullOrEmptyOrWhiteSpace())
            {
                if (message.Contains("Name is invalid"))
                {
                    InvalidFileName = true;
                    // The header line is added once, before the first bad name.
                    if (InvalidFilesName.IsNullOrEmptyOrWhiteSpace())
                    {
                        InvalidFilesName += SR.InvalidFileName + "\n";
                    }

                    InvalidFilesName += status.Entry.ToString().ExtractFileName() + "\n";
                }
                else
                {
                    // Separates each failure from the one before with a newline.
                    if (!Errors.IsNullOrEmptyOrWhiteSpace())
                    {
                        Errors += "\n";
                    }

                    Errors += message + " " + status.Entry.ToString();
                }
            }
        }

        #endregion Methods

        #endregion Zip
    }
}
