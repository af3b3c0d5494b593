/*
 * Downloads a remote XML manifest of versions and download locations, then uses it to check for
 * newer releases, fetch and run an installer, or pick a version-range alert message. Every public
 * entry point rebuilds the shared static dictionary first and returns early if that load fails.
 * The installer path downloads to a temp folder while a background task pings the host, waits on
 * an event until the download completes, then runs the file elevated and reports through IResult
 * values. The version check compares versions numerically with CompareVersionStrings and may start
 * msiexec and end the process.
 */
using Ox.CommonApplicationServices.Classes;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using DordeVel;
using DordeVel.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// Stateless helpers apart from the manifest dictionary, which is replaced on every load and
    /// read by each public method right after it.
    /// </summary>
    internal static class CheckUpdateHelpers
    {
        /// <summary>
        /// Keyed by each child element name of the manifest root, for example "version", "url",
        /// "urlEN" or "Alert"; lookups by a missing key throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<String, VersionPathConnectors> _xmlDictionary;

        /// <summary>
        /// Holds one manifest entry; initializeDictionary fills the fields by child position 0 to
        /// 11, not by element name, so the XML order decides which field gets which value.
        /// </summary>
        private struct VersionPathConnectors
        {
            public String PathUrl;
            public String Version;
            public String MinVersion;
            public String MaxVersion;
            public String TextFR;
            public String PathUrlFR;
            public String TextEN;
            public String PathUrlEN;
            public String TextIT;
            public String PathUrlIT;
            public String TextES;
            public String PathUrlES;
        }

        /// <summary>
        /// reads the DataplugVersion.xml file and fills the _xmlDictionary
        /// </summary>
        /// <returns>
        /// True if has been initialized, False in the other cass
        /// </returns>
        private static Boolean initializeDictionary()
        {
            // Any failure here, whether network, bad XML, an entry with no children, or a
            // duplicate element name rejected by Add, makes the method return false.
            try
            {
                // A new dictionary is built on each call, so the manifest is downloaded again
                // every time a public method runs.
                _xmlDictionary = new Dictionary<string, VersionPathConnectors>();
                var uri = "https://updates.example/release/DataPlugVersion.xml";

                // The sandbox manifest is used when either the application context has a SANDBOX
                // key or the data helper reports a sandbox.
                if (OxApplication.CurrentApplication.ContextApplication.ContainsKey("SANDBOX") || DataApplicationHelper.IsSandBox())
                {
                    uri = "https://updates.example/sandbox/DataPlugVersion.xml";
                }

                var resDoc = new XmlDocument();
                // With no resolver, the document loads without fetching any external resource it
                // refers to.
                resDoc.XmlResolver = null;
                resDoc.Load(uri);
                foreach (XmlNode node in resDoc.DocumentElement.ChildNodes)
                {
                    // Position 0 is read without a null check, so an element with no children
                    // throws and the whole load returns false; later positions that are missing
                    // come back null from the list and become empty strings.
                    XmlNodeList subNodeList = node.ChildNodes;
                    var versionConnector = new VersionPathConnectors()
                    {
                        PathUrl = subNodeList[0].InnerText,
                        Version = subNodeList[1] != null ? subNodeList[1].InnerText : string.Empty,
                        MinVersion = subNodeList[2] != null ? subNodeList[2].InnerText : string.Empty,
                        MaxVersion = subNodeList[3] != null ? subNodeList[3].InnerText : string.Empty,
                        TextFR = subNodeList[4] != null ? subNodeList[4].InnerText : string.Empty,
                        PathUrlFR = subNodeList[5] != null ? subNodeList[5].InnerText : string.Empty,
                        TextEN = subNodeList[6] != null ? subNodeList[6].InnerText : string.Empty,
                        PathUrlEN = subNodeList[7] != null ? subNodeList[7].InnerText : string.Empty,
                        TextIT = subNodeList[8] != null ? subNodeList[8].InnerText : string.Empty,
                        PathUrlIT = subNodeList[9] != null ? subNodeList[9].InnerText : string.Empty,
                        TextES = subNodeList[10] != null ? subNodeList[10].InnerText : string.Empty,
                        PathUrlES = subNodeList[11] != null ? subNodeList[11].InnerText : string.Empty,
                    };

                    // Add throws on a repeated element name, which ends the loop and fails the
                    // whole load through the catch.
                    _xmlDictionary.Add(node.Name, versionConnector);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the manifest cannot be loaded, an error result when the entry or its
        /// URL is missing or invalid or the download or install fails, and OK only when the
        /// installer exits with code 0.
        /// </summary>
        public static IResult CheckInstallSageOM(string ConnectorAppId, string checkDownloadName, string SageOMExecutable, string arguments, OxBackgroundWorker installSageOM100cBackgroundWorker)
        {
            if (!initializeDictionary())
            {
                return null;
            }

            string SageOMurl = string.Empty;

            if (_xmlDictionary.ContainsKey(checkDownloadName))
            {
                SageOMurl = _xmlDictionary[checkDownloadName].PathUrl;
                if (OxApplication.CurrentApplication.ContextApplication.ContainsKey("SANDBOX") && SageOMurl.Contains("release"))
                {
                    SageOMurl = SageOMurl.StringReplace("release", "sandbox", true);
                }
            }
            else
            {
                return ResultServiceHelper.FormatNewError(SR.SageOM100ExecutableNotExist);
            }

            Uri uri = null;
            if (!Uri.TryCreate(SageOMurl, UriKind.Absolute, out uri))
            {
                return ResultServiceHelper.FormatNewError(SR.SageOM100UrlNotValid);
            }

            // The download folder is a fixed subfolder of the shared temp directory; it is created
            // if absent and deleted with its contents after the installer runs.
            var downloadTmpDir = new DirectoryInfo(String.Concat(AllUsersUtils.Dir_Temp().CompleteDirName(), @"Valnetia\"));
            if (!downloadTmpDir.Exists)
            {
                downloadTmpDir.Create();
            }

            var downloadTmpFile = new FileInfo(downloadTmpDir.FullName + SageOMExecutable);

            // Downloading the file.
            IResult resultDownLoadFile = ResultServiceHelper.FormatNewResultOK();
            // Written by the progress handler and read by the ping task; if they are still equal
            // ten seconds later, the download is treated as stalled and the host is pinged.
            int downloadProgressOldValue = 0;
            int downloadProgressCurrentValue = 0;

            using (var client = new WebClient())
            {
                using (var ev = new ManualResetEvent(false))
                {
                    try
                    {
                        // This token is cancelled either by the ping task when the host stops
                        // answering or by the completion handler once the download ends, and it
                        // stops the ping loop in both cases.
                        CancellationTokenSource tokenPingServerFtpSource = new CancellationTokenSource();
                        CancellationToken cancellationTokenPingServer = tokenPingServerFtpSource.Token;

                        if (installSageOM100cBackgroundWorker != null)
                        {
                            // The progress handler is attached only with a worker, so without one
                            // the current value stays 0, every check sees no progress, and the
                            // host is pinged every cycle.
                            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler((s, e) =>
                            {
                                installSageOM100cBackgroundWorker.ReportProgress(e.ProgressPercentage, client);

                                downloadProgressCurrentValue = e.ProgressPercentage;

                                // A cancel requested on the worker cancels the download, and the
                                // completion handler then reports TaskCanceled as a warning.
                                if (installSageOM100cBackgroundWorker.CancellationPending)
                                {
                                    client.CancelAsync();
                                }
                            });
                        }

                        client.DownloadFileCompleted += new AsyncCompletedEventHandler((s, e) =>
                        {
                            // The network check comes first because a cancel caused by lost
                            // connectivity also arrives with e.Cancelled set.
                            if (tokenPingServerFtpSource.IsCancellationRequested)
                            {
                                resultDownLoadFile = ResultServiceHelper.FormatNewError(SR.NetworkConnectionFailure);
                                // Clearing the source keeps the cancel below from running a second
                                // time on a token the ping task has already cancelled.
                                tokenPingServerFtpSource = null;
                            }
                            else if (e.Cancelled)
                            {
                                resultDownLoadFile = ResultServiceHelper.FormatNewWarning(SR.TaskCanceled);
                            }
                            else if (e.Error != null)
                            {
                                resultDownLoadFile = ResultServiceHelper.FormatNewError(e.Error.Message);
                            }

                            if (tokenPingServerFtpSource != null)
                            {
                                tokenPingServerFtpSource.Cancel();
                            }
                            // Releases the wait below, so this must run on every completion path
                            // or the calling thread would block.
                            ev.Set();
                        });

                        // Watchdog: it waits 5 s, then every 10 s checks for progress; if none, it
                        // pings the host with a 10 s timeout and, after a failure, waits 5 s and
                        // tries once more before cancelling.
                        Task.Factory.StartNew(() =>
                        {
                            Thread.Sleep(5000);

                            while (!cancellationTokenPingServer.IsCancellationRequested)
                            {
                                try
                                {
                                    using (Ping p = new Ping())
                                    {
                                        if (downloadProgressOldValue == downloadProgressCurrentValue)
                                        {
                                            var ret = p.Send(uri.Host, 10000);
                                            if (ret.Status != IPStatus.Success)
                                            {
                                                Thread.Sleep(5000);

                                                ret = p.Send(uri.Host, 10000);
                                                if (ret.Status != IPStatus.Success)
                                                {
                                                    tokenPingServerFtpSource.Cancel();
                                                    // After the cancel, continue re-checks the loop
                                                    // condition, which is now true, so the loop ends and
                                                    // the download is cancelled below.
                                                    continue;
                                                }
                                            }
                                        }
                                    }

                                    downloadProgressOldValue = downloadProgressCurrentValue;

                                    Thread.Sleep(10000);
                                }
                                catch
                                {
                                    // A ping exception such as an unresolvable host counts as lost
                                    // connectivity as well.
                                    tokenPingServerFtpSource.Cancel();
                                }
                            }

                            // Cancelling a still-running download makes the completion handler
                            // fire with the token cancelled, so the result becomes
                            // NetworkConnectionFailure.
                            if (client.IsBusy)
                            {
                                client.CancelAsync();
                            }

                        }, cancellationTokenPingServer);

                        client.DownloadFileAsync(uri, downloadTmpFile.FullName);

                        // Blocks until the completion handler sets the event; the result variable
                        // is only final after this.
                        ev.WaitOne();

                        if (!resultDownLoadFile.IsOk)
                        {
                            return resultDownLoadFile;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Catches exceptions thrown while starting the download, such as an
                        // unusable target path.
                        return ResultServiceHelper.FormatNewError(exc.Message);
                    }
                }
            }

            var fileOutput = string.Empty;
            // A missing or empty download skips installation and falls through to the "not
            // installed" error at the end.
            if (File.Exists(downloadTmpFile.FullName) && downloadTmpFile.Length > 0)
            {
                fileOutput = Path.GetTempFileName();
                var startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = true;
                // The caller's arguments get 2> and the quoted temp file path appended; on a
                // nonzero exit code any text in that file is added to the error message.
                startInfo.Arguments = string.Format(@"{0} 2>""{1}""", arguments, fileOutput);
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = downloadTmpFile.FullName;
                // The runas verb asks Windows for elevation; if the user declines, Start throws
                // and the catch below returns the exception message as an error.
                startInfo.Verb = "runas";

                using (var proc = new Process())
                {
                    proc.StartInfo = startInfo;
                    try
                    {
                        if (installSageOM100cBackgroundWorker != null)
                        {
                            // Reports -1 instead of a percentage, passing the process as the user
                            // state.
                            installSageOM100cBackgroundWorker.ReportProgress(-1, proc);
                        }

                        proc.Start();
                        // Blocks until the installer ends; the exit code decides success.
                        proc.WaitForExit();

                        if (proc.ExitCode != 0)
                        {
                            var msg = SR.SageOM100InstallationCancelledOrFailed;
                            if (!fileOutput.IsNullOrEmpty() && new FileInfo(fileOutput).Length > 0)
                            {
                                msg += "\n";
                                msg += File.ReadAllText(fileOutput);
                            }
                            return ResultServiceHelper.FormatNewError(msg);
                        }
                        return ResultServiceHelper.FormatNewResultOK();
                    }
                    catch (Exception exc)
                    {
                        return ResultServiceHelper.FormatNewError(exc.Message);
                    }
                    finally
                    {
                        // Makes ten delete attempts of the file and folder; a failed attempt waits
                        // 150 ms before the next, for example while the installer still holds the
                        // file.
                        for (int i = 0; i < 10; i++)
                        {
                            try
                            {
                                File.Delete(downloadTmpFile.FullName);
                                downloadTmpDir.Delete(true);
                            }
                            catch
                            {
                                Thread.Sleep(150);
                            }
                        }
                        if (!fileOutput.IsNullOrEmpty() && File.Exists(fileOutput))
                        {
                            File.Delete(fileOutput);
                        }
                    }
                }
            }
            // Reached only when the downloaded file is missing or empty.
            return ResultServiceHelper.FormatNewError(string.Format(SR.SageOM100NotInstalled, InnerServicesHelperQuickConnect.ConnectorName(ConnectorAppId)));
        }

        /// <summary>
        /// Starts the download and returns at once; completion and errors surface only through the
        /// client's events.
        /// </summary>
        public static void DonwloadSageOMAsync(WebClient client, Uri uri, string fileName)
        {
            client.DownloadFileAsync(uri, fileName);
        }

        /// <summary>
        /// Check if a new release is available for the current plugin
        /// </summary>
        /// <param name="checkOnstart">Check automatic on the start of the connector</param>
        /// <param name="messageDownload">Show a popup to asking download the new release</param>
        /// <param name="downloadNewRelease">Top continue and download new release</param>
        /// <param name="checkDownloadName">Name of the connector</param>
        /// <param name="connectorName">Name of the connector's name</param>
        /// <param name="connectorVersion">Version of the plugin</param>
        /// <returns>return new version of connector</returns>
        public static String CheckVersion(Boolean checkOnstart, Boolean messageDownload, Boolean downloadNewRelease, String checkDownloadName, String connectorName, String connectorVersion)
        {
            // Unlike the installer path, the "version" lookup and the language parse below run
            // outside the try, so a missing key or an unknown language throws to the caller.
            if (!initializeDictionary())
                return null;

            // Despite the name, this starts as the text of the first child of the "version" entry,
            // which is treated as the latest application version.
            var UrlCheckVersion = _xmlDictionary["version"].PathUrl;
            String url = "";
            var newVersion = string.Empty;
            var ExistingVersion = System.Windows.Forms.Application.ProductVersion.ToString();

            if (!checkDownloadName.IsNullOrEmptyOrWhiteSpace())
            {
                if (_xmlDictionary.ContainsKey(checkDownloadName))
                {
                    url = _xmlDictionary[checkDownloadName].PathUrl;
                    if (OxApplication.CurrentApplication.ContextApplication.ContainsKey("SANDBOX") && url.Contains("release"))
                    {
                        url = url.StringReplace("release", "sandbox", true);
                    }
                    newVersion = _xmlDictionary[checkDownloadName].Version;
                    // A connector entry with a non-empty Version overrides the application version
                    // used in the comparisons below.
                    UrlCheckVersion = !newVersion.IsNullOrEmpty() ? newVersion : UrlCheckVersion;
                }
                else return null;
            }
            else
            {
                // Languages other than the four cases leave url empty; the msiexec command would
                // then get no package path.
                switch ((LanguageEnum)Enum.Parse(typeof(LanguageEnum), DataHelper.GetInstalledLanguage().ToLower()))
                {
                    case LanguageEnum.fr:
                        url = _xmlDictionary["url"].PathUrl;
                        break;
                    case LanguageEnum.es:
                        url = _xmlDictionary["urlES"].PathUrl;
                        break;
                    case LanguageEnum.it:
                        url = _xmlDictionary["urlIT"].PathUrl;
                        break;
                    case LanguageEnum.en:
                        url = _xmlDictionary["urlEN"].PathUrl;
                        break;
                }
            }
            try
            {
                if (!checkDownloadName.IsNullOrEmptyOrWhiteSpace() && url.IsNullOrEmptyOrWhiteSpace()) return null;
                var currentVersionCompare = string.Empty;
                var newVersionCompare = string.Empty;

                // Connector versions are compared on major.minor only, for example
                // connectorVersion "2.3.5" gives "2.3" and remote "2.4.0" gives "2.4", and 2.3 <
                // 2.4 means an update.
                if (!newVersion.IsNullOrEmptyOrWhiteSpace())
                {
                    var currentVersionArray = connectorVersion.StringToArrayString('.');
                    currentVersionCompare = (!string.IsNullOrEmpty(currentVersionArray[0]) ? currentVersionArray[0] : "0") + "." + (!string.IsNullOrEmpty(currentVersionArray[1]) ? currentVersionArray[1] : "0");

                    var newVersionArray = UrlCheckVersion.StringToArrayString('.');
                    newVersionCompare = (!string.IsNullOrEmpty(newVersionArray[0]) ? newVersionArray[0] : "0") + "." + (!string.IsNullOrEmpty(newVersionArray[1]) ? newVersionArray[1] : "0");
                }

                if ((newVersion.IsNullOrEmptyOrWhiteSpace() && ((CompareVersionStrings(UrlCheckVersion, ExistingVersion) > 0) ||
                                                                (!connectorVersion.IsNullOrEmptyOrWhiteSpace() && CompareVersionStrings(connectorVersion, UrlCheckVersion) < 0))) 
                    || ((!currentVersionCompare.IsNullOrEmptyOrWhiteSpace() && !newVersionCompare.IsNullOrEmptyOrWhiteSpace()) && CompareVersionStrings(currentVersionCompare, newVersionCompare) < 0))
                {
                    Program.HideSplashForm();
                    var newversionArray = UrlCheckVersion.StringToArrayString('.');
                    if (messageDownload && !newVersion.IsNullOrEmptyOrWhiteSpace())
                    {
                        // Records the new major.minor only when messages are shown and a
                        // connector-specific version exists.
                        InnerServicesHelper.UpdateOpenScriptFileLastVersion(connectorName, newVersionCompare);
                    }
                    // downloadNewRelease installs without asking; otherwise the Yes/No prompt is
                    // shown only when messageDownload is true.
                    if (downloadNewRelease || (messageDownload &&
                                               WFMessageBoxUtils.Show(SR.NewVersionDetected.Format(
                                                   !checkDownloadName.IsNullOrEmptyOrWhiteSpace() ? connectorName : SR.ValnetiaDataPlug,
                                                   newversionArray[0], newversionArray[1]),
                                                   Form.ActiveForm != null ? Form.ActiveForm.Text : SR.ApplicationIsActif_Caption,
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Question,
                                                   MessageBoxStyle.SimpleMessageBox) == DialogResult.Yes))
                    {
                        // Starts msiexec on the package URL and ends this process right away, so
                        // nothing after this runs on that path.
                        Process.Start("msiexec", " /i " + url);

                        Environment.Exit(0);
                    }
                    return UrlCheckVersion; // there is a new version
                }

                // The "no updates" box appears only for the application check, not for connectors
                // that have their own version entry.
                if (messageDownload && newVersion.IsNullOrEmpty())
                {
                    WFMessageBoxUtils.Show(SR.NoAvailableUpdates.Format(!checkDownloadName.IsNullOrEmptyOrWhiteSpace() ? connectorName : SR.ValnetiaDataPlug, SR.ApplicationIsActif_Caption),
                        Form.ActiveForm != null ? Form.ActiveForm.Text : SR.ApplicationIsActif_Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxStyle.SimpleMessageBox);
                }
            }
            catch (Exception exc)
            {
                if (messageDownload)
                {
                    WFMessageBoxUtils.Show(exc.Message, SR.ApplicationIsActif_Caption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxStyle.SimpleMessageBox);
                }
                // Any failure inside the try clears the update flag and the method returns null,
                // the same as when no update exists.
                DataHelper.SetUpdateFlag(false);
            }
            return null;
        }

        /// <summary>
        /// Compares dotted versions part by part as integers, treating missing parts as 0 and
        /// non-numeric parts as 0 via TryParse; "1.10" vs "1.9" gives 1, and "2.0" vs "2" gives 0.
        /// </summary>
        private static int CompareVersionStrings(string left, string right)
        {
            var leftParts = left.Split('.');
            var rightParts = right.Split('.');
            for (int i = 0; i < Math.Max(leftParts.Length, rightParts.Length); i++)
            {
                int l, r;
                int.TryParse(i < leftParts.Length ? leftParts[i] : "0", out l);
                int.TryParse(i < rightParts.Length ? rightParts[i] : "0", out r);
                if (l != r)
                    return l.CompareTo(r);
            }
            return 0;
        }

        /// <summary>
        /// Sets message and url to the localized Alert text only when the product version lies
        /// within the manifest's inclusive min–max range; otherwise the caller's values are left
        /// unchanged.
        /// </summary>
        public static void CheckAlert(ref string message, ref string url)
        {
            if (!initializeDictionary())
                return;

            // Every exception is swallowed here, including a missing "Alert" entry or an unknown
            // language, so the caller sees only unchanged ref values.
            try
            {
                var existingVersion = System.Windows.Forms.Application.ProductVersion.ToString();
                var minVersion = _xmlDictionary["Alert"].MinVersion;
                var maxVersion = _xmlDictionary["Alert"].MaxVersion;

                if (!minVersion.IsNullOrEmptyOrWhiteSpace() && !maxVersion.IsNullOrEmptyOrWhiteSpace())
                {
                    // The bounds are compared as strings with CompareTo, not through
                    // CompareVersionStrings.
                    if (existingVersion.CompareTo(maxVersion) <= 0 && existingVersion.CompareTo(minVersion) >= 0)
                    {
                        switch ((LanguageEnum)Enum.Parse(typeof(LanguageEnum), DataHelper.GetInstalledLanguage().ToLower()))
                        {
                            case LanguageEnum.fr:
                                message = _xmlDictionary["Alert"].TextFR;
                                url = _xmlDictionary["Alert"].PathUrlFR;
                                break;
                            case LanguageEnum.es:
                                message = _xmlDictionary["Alert"].TextES;
                                url = _xmlDictionary["Alert"].PathUrlES;
                                break;
                            case LanguageEnum.it:
                                message = _xmlDictionary["Alert"].TextIT;
                                url = _xmlDictionary["Alert"].PathUrlIT;
                                break;
                            case LanguageEnum.en:
                                message = _xmlDictionary["Alert"].TextEN;
                                url = _xmlDictionary["Alert"].PathUrlEN;
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
