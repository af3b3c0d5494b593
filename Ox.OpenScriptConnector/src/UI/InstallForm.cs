/*
 * Lets the user pick a .zip package of scripts and installs it. The package is unpacked into a
 * temporary folder. Each top-level folder that holds exactly one XML configuration file and does
 * not clash with an installed script is copied into the destination folder. The outcome is
 * reported through InstallFinishEvent and message boxes. ExecuteDecompression gathers warnings and
 * errors in two string builders, and bt_install_Click then shows them and deletes the temporary
 * folder.
 */
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using IxdeNia.Sys.Utils;
using Ox.OpenScript.Resources;
using Valnetia.Framework.Compression;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ox.OpenScript.UI
{
    public partial class InstallForm : Form
    {
        #region Declarations
        /// <summary>
        /// Package path, set by the file picker or by typed text; cleared once ExecuteDecompression
        /// finishes without an exception.
        /// </summary>
        string _fileZipNamePath;

        string _repDestination;
        /// <summary>
        /// Folder the package is unpacked into; set by ExecuteDecompression and deleted at the end
        /// of bt_install_Click.
        /// </summary>
        string _repTempDestination;
        public event InstallFinish InstallFinishEvent;

        public delegate void InstallFinish(bool installedsucceed);

        Dictionary<String, Script> _installedScripts;

        DirectoryInfo[] _dirList;

        /// <summary>
        /// Fresh builders are made on each install click. Warnings record skipped folders, while
        /// any error text marks the install as failed.
        /// </summary>
        StringBuilder _logBuilderWarning;
        StringBuilder _logBuilderError;
        #endregion

        #region Construct

        public InstallForm(Dictionary<string, Script> installedScripts, String repDestination)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;

            _installedScripts = installedScripts;

            _repDestination = repDestination;

            InstallZipFile.TextChanged += new EventHandler(InstallZipFile_TextChanged);
        }

        #endregion

        #region Event

        /// <summary>
        /// Shows the install button and progress bar only for an existing file whose extension is
        /// exactly ".zip". The comparison is case-sensitive, so "pack.ZIP" leaves only the close
        /// button.
        /// </summary>
        void InstallZipFile_TextChanged(object sender, EventArgs e)
        {
            _fileZipNamePath = InstallZipFile.Text;

            if (!STRUtils.IsNullOrEmpty(_fileZipNamePath) && File.Exists(_fileZipNamePath))
            {
                if (Path.GetExtension(_fileZipNamePath) != ".zip")
                {
                    bt_install.Visible = progressBar.Visible = false;
                    bt_close.Visible = true;
                }
                else
                {
                    bt_install.Visible = progressBar.Visible = true;
                    bt_close.Visible = false;
                }
            }
            else
            {
                bt_install.Visible = progressBar.Visible = false;
                bt_close.Visible = true;
            }
        }

        // Return initial directory for fileZipopenning
        private string InitialZipDirectory()
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(System.Windows.Forms.Application.StartupPath) + "OpenScript") + "Resources");
        }

        /// <summary>
        /// Install a package '.zip'.
        /// </summary>
        private void InstallZipFile_Click(object sender, EventArgs e)
        {
            // Opens on the desktop when the destination already holds script folders; otherwise it
            // opens on OpenScript\Resources under the application startup folder.
            if (Directory.Exists(_repDestination))
            {
                if (Directory.GetDirectories(_repDestination).Length != 0)
                {
                    fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }
                else
                {
                    fileDialog.InitialDirectory = InitialZipDirectory();
                }
            }
            else
            {
                fileDialog.InitialDirectory = InitialZipDirectory();
            }

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Assigning Text raises InstallZipFile_TextChanged first, then the lines below
                // show the install controls for any non-empty name.
                InstallZipFile.Text = _fileZipNamePath = fileDialog.FileName;

                if (!STRUtils.IsNullOrEmpty(_fileZipNamePath))
                {
                    bt_install.Visible = progressBar.Visible = true;
                    bt_close.Visible = false;
                }
            }
        }

        private void bt_install_Click(object sender, EventArgs e)
        {
            _logBuilderWarning = new StringBuilder();

            _logBuilderError = new StringBuilder();

            try
            {
                // The path field stays disabled while ExecuteDecompression runs on this thread.
                InstallZipFile.Enabled = false;

                ExecuteDecompression();
                
                InstallZipFile.Enabled = true;

                // The completion box appears whenever no error was logged, and a warning box may
                // follow it; when an error was logged, only the error box is shown.
                if (STRUtils.IsNullOrEmpty(_logBuilderError.ToString()))
                {
                    MessageBox.Show(SR.InstallationScriptCompleted, SR.InstallationScriptCompleted, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (!STRUtils.IsNullOrEmpty(_logBuilderError.ToString()))
                {
                    MessageBox.Show(_logBuilderError.ToString(), SR.ErrorScriptInstallation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!STRUtils.IsNullOrEmpty(_logBuilderWarning.ToString()))
                {
                    MessageBox.Show(_logBuilderWarning.ToString(), SR.WarningScriptInstallation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SR.ErrorScriptInstallation, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs after both success and failure, removing the unpacked copy from the temp
                // folder before the form closes.
                if (Directory.Exists(_repTempDestination))
                {
                    Directory.Delete(_repTempDestination, true);
                }
            }

            Close();
        }

        public void ExecuteDecompression()
        {
            try
            {
                var compression = new Compression();

                // For "C:\pkg\scripts.zip" this is the system temp folder plus "scripts".
                _repTempDestination = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_fileZipNamePath));

                Directory.CreateDirectory(_repTempDestination);

                compression.FileProgress += new Compression.ProgressEventHandler(c_FileProgress);

                compression.DecompressToDirectory(_fileZipNamePath, _repTempDestination);

                var folder = new DirectoryInfo(_repTempDestination);

                // Only top-level folders are treated as scripts; files at the archive root are
                // ignored.
                _dirList = folder.GetDirectories("*.*", SearchOption.TopDirectoryOnly);

                if (_dirList.Length != 0)
                {
                    int countInstalledScript = 0;
                    
                    foreach (DirectoryInfo directory in _dirList)
                    {
                        // A folder whose name matches an installed script is skipped with a
                        // warning.
                        if (checkCommandDirectoryNotExist(directory))
                        {
                            FileInfo[] fiConfigurationFile = directory.GetFiles("*.xml", SearchOption.TopDirectoryOnly);

                            if (fiConfigurationFile.Length == 1)
                            {
                                // The folder is copied to the destination under the same name and
                                // counted only when the configuration file is accepted.
                                if (ScriptHelper.EditConfigurationFile(fiConfigurationFile[0], directory, _repDestination, false))
                                {
                                    ScriptHelper.DirectoryCopy(directory.FullName, Path.Combine(_repDestination, directory.Name));
                                    countInstalledScript++;
                                }
                                else
                                {
                                    _logBuilderWarning.AppendLine(string.Format(SR.XMLConfigurationFileNotCorrectFormat, fiConfigurationFile[0].Name));
                                }
                            }
                            else if (fiConfigurationFile.Length == 0)
                            {
                                _logBuilderWarning.AppendLine(string.Format(SR.XMLConfigurationNotExist, directory.Name));

                            }
                            else
                            {
                                _logBuilderWarning.AppendLine(string.Format(SR.XMLConfigurationMoreThenOneNumber, directory.Name));
                            }
                        }
                    }

                    if (countInstalledScript > 0)
                    {
                        InstallFinishEvent(true);
                    }
                    else
                    {
                        // When nothing was installed, the warnings are copied into the error log
                        // so the error box lists why.
                        _logBuilderError.AppendLine(SR.NoScriptInstalled);

                        _logBuilderError.AppendLine(_logBuilderWarning.ToString());

                        InstallFinishEvent(false);
                    }
                }
                else
                {
                    _logBuilderError.AppendLine(SR.ZipFolderIsEmpty);

                    InstallFinishEvent(false);
                }

                // Reached only when no exception occurred. Clearing Text fires TextChanged, which
                // also hides the install controls.
                InstallZipFile.Text = _fileZipNamePath = "";

                progressBar.Visible = bt_install.Visible = false;

                bt_close.Visible = true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so bt_install_Click reports them in
                // its error box.
                _logBuilderError.AppendLine(String.Format(SR.ErrorMsg, ex.Message));
            }
        }

        private void c_FileProgress(long percent)
        {
            // The bar keeps the default 0 to 100 range, since the designer sets no Maximum.
            progressBar.Value = (int)percent;
        }

        private bool checkCommandDirectoryNotExist(DirectoryInfo directoryInfo)
        {
            // Compares the folder name with the last segment of each installed script's working
            // directory, so "Export" clashes with a script in "...\Scripts\Export".
            var oldScript = new List<Script>(ScriptHelper.InstalledScripts.Values).Find(script => directoryInfo.Name == new DirectoryInfo(script.WorkingDirectory).Name);
            if (oldScript != null)
            {
                _logBuilderWarning.AppendLine(string.Format(SR.ScriptAlreadyExisting, new DirectoryInfo(oldScript.WorkingDirectory).Name));
                return false;
            }

            return true;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            // Closes with DialogResult.OK, while the install path closes without setting a result.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
