using System.IO;
using System.Diagnostics;
using System.Text;
using Valnetia.Framework.Script.Ressources;
using Ox.WinCRUDServices.Helpers;
using Valnetia.Framework.Script.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using System;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using System.Management;

namespace Valnetia.Framework.Script
{
    /// <summary>
    /// Used to process the script execution or the data export through a script
    /// </summary>
    public class ScriptProcessor : IDisposable
    {
        /// <summary>
        /// Settings of the script to run; supplied by the caller.
        /// </summary>
        ScriptSettings _script;

        public ScriptProcessor(ScriptSettings script)
        {
            this._script = script;
        }

        private bool isDiposed = false;

        public void Dispose()
        {
            if (!this.isDiposed)
            {
            }
        }

        private void Dipose(bool disposing)
        {
            this._script = null;
            this.isDiposed = true;
        }

        /// <summary>
        /// This function is used to execute the current script
        /// </summary>
        /// <param name="BackgroundWorker">The background worker associated</param>
        /// <returns>A ResultService containing the result of the execution</returns>
        public IResult Execute(IOxBackgroundWorker BackgroundWorker)
        {
            ResultService result = null;
            
            string outputFileName = string.Empty;
            string errorFileName = string.Empty;

            try
            {
                if (!STRUtils.IsNullOrEmpty(this._script.ExecutableFileName))
                {
                    // Two random temp files in the per-identity temp folder receive the script's
                    // streams through the redirections in the arguments.
                    outputFileName = Path.Combine(Misc.DeskTopDataPathTempFileName(ScriptHelper.Identity, true), Path.GetRandomFileName() + ".tmp");
                    errorFileName = Path.Combine(Misc.DeskTopDataPathTempFileName(ScriptHelper.Identity, true), Path.GetRandomFileName() + ".tmp");

                    ProcessStartInfo procExecut = new ProcessStartInfo();

                    procExecut.WorkingDirectory = this._script.WorkingDirectory;
                    // The shell finds a script of the working directory there; Mono's looks only in the
                    // process's current directory and the PATH, so such a script is named by its path.
                    string inWorkingDirectory = Path.Combine(this._script.WorkingDirectory, this._script.ExecutableFileName);
                    procExecut.FileName = File.Exists(inWorkingDirectory) ? inWorkingDirectory : this._script.ExecutableFileName;
                    procExecut.UseShellExecute = true;
                    procExecut.WindowStyle = ProcessWindowStyle.Hidden;
                    procExecut.CreateNoWindow = false;
                    // Stream 1 is sent to errorFileName and stream 2 to outputFileName. On failure
                    // both files are appended to ErrorDetails, outputFileName first.
                    procExecut.Arguments = string.Format("{0} 1>\"{1}\" 2>\"{2}\"", this._script.ArgumentString(), errorFileName, outputFileName);
                    
                    // convert args to ANSI.
                    // On utilise donc iso encoding pour convertir unicode en iso
                    Encoding iso = Encoding.GetEncoding("iso-8859-1");
                    byte[] isoBytes = iso.GetBytes(procExecut.Arguments);
                    procExecut.Arguments = iso.GetString(isoBytes);
                    // Mono splits the line without a shell: /bin/sh reads it and its script, as cmd a .bat (no
                    // execute bit needed), with the system's separator in its paths, as MONO_IOMAP gives the
                    // program's own file calls (the data folder Valnetia\DATA\ is Valnetia/DATA/ on disk).
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        procExecut.Arguments = "-c 'exec sh \"" + (procExecut.FileName + "\"" + procExecut.Arguments).Replace('\\', '/') + "'";
                        procExecut.FileName = "/bin/sh";
                    }

                    using (Process proc = Process.Start(procExecut))
                    {
                        // Polls every 500 ms, so a cancellation is noticed within about half a
                        // second. The worker must implement IITCBackgroundWorker, or the cast
                        // throws and the catch below reports an error.
                        while (!proc.HasExited && !((IITCBackgroundWorker)BackgroundWorker).CancellationPending)
                        {
                            proc.WaitForExit(500);
                        }

                        // On cancellation the whole process tree is killed and Success is
                        // returned. Only a failure to kill is reported, as an error.
                        if (((IITCBackgroundWorker)BackgroundWorker).CancellationPending && !proc.HasExited)
                        {
                            try
                            {
                                if (!proc.HasExited)
                                {
                                    this.KillProcessAndChildren(proc.Id);
                                }
                                return new ResultService((int)IxdeNia.Sys.Utils.eICResultServiceTypes.Success);
                            }
                            catch (System.Exception ex)
                            {
                                return new ResultService((int)eICResultServiceTypes.Error, string.Format(SR.ScriptProcessusKill, ex.Message));
                            }
                        }

                        if (proc.HasExited)
                        {
                            // Exit code 1 is an error and 2 or above is a warning. Zero and
                            // negative codes count as success.
                            if (proc.ExitCode >= 1)
                            {
                                if (proc.ExitCode == 1)
                                {
                                    result = new ResultService((int)eICResultServiceTypes.Error, string.Format(SR.ExecutionScriptFailed, this._script.Name));
                                }
                                else
                                {
                                    // The warning's details are the script's streams, read below.
                                    result = new ResultService((int)eICResultServiceTypes.Warning, string.Empty);
                                }

                                if (!STRUtils.IsNullOrEmpty(outputFileName))
                                {
                                    result.ErrorDetails += "\n";
                                    if (File.Exists(outputFileName))
                                    {
                                        result.ErrorDetails += File.ReadAllText(outputFileName);
                                    }
                                }

                                if (!STRUtils.IsNullOrEmpty(errorFileName))
                                {
                                    result.ErrorDetails += "\n";
                                    if (File.Exists(errorFileName))
                                    {
                                        result.ErrorDetails += File.ReadAllText(errorFileName);
                                    }
                                }
                                if (proc.ExitCode > 1)
                                {
                                    result.ErrorDetails = string.Format(SR.ExecutionScriptWarning, result.ErrorDetails.Trim());
                                }
                                return result;
                            }
                            return new ResultService((int)eICResultServiceTypes.Success);
                        }
                        return new ResultService((int)eICResultServiceTypes.Success);
                    }
                }
                return new ResultService((int)eICResultServiceTypes.Success);
            }
            catch (System.Exception ex)
            {
                // Exceptions are reported as errors, together with whatever the script wrote
                // before failing.
                result = new ResultService((int)eICResultServiceTypes.Error, ex.Message);

                if (!STRUtils.IsNullOrEmpty(outputFileName))
                {
                    result.ErrorDetails += "\n";
                    if (File.Exists(outputFileName))
                    {
                        result.ErrorDetails += File.ReadAllText(outputFileName);
                    }
                }

                if (!STRUtils.IsNullOrEmpty(errorFileName))
                {
                    result.ErrorDetails += "\n";
                    if (File.Exists(errorFileName))
                    {
                        result.ErrorDetails += File.ReadAllText(errorFileName);
                    }
                }

                return result;
            }
            finally
            {
                // Supprime les fichiers temporaires de sortie et d'erreur crees lors de l'execution du script
                if (File.Exists(outputFileName))
                {
                    File.Delete(outputFileName);
                }

                if (File.Exists(errorFileName))
                {
                    File.Delete(errorFileName);
                }
            }
        }

        /// <summary>
        /// This function is used to kill a process of which the id is given in parameter and the associated children
        /// </summary>
        /// <param name="pid">The Id of the process to kill</param>
        private void KillProcessAndChildren(int pid)
        {
            // Children are found with a WMI query on ParentProcessID and killed depth-first,
            // before their parent; the process itself is killed even when its children cannot be
            // listed (no WMI under Mono). An ArgumentException from GetProcessById means the
            // process is already gone. Other exceptions reach Execute, which reports them with
            // the kill-failure message.
            try
            {
                try
                {
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ParentProcessID=" + pid);

                    foreach (ManagementObject mo in searcher.Get())
                    {
                        this.KillProcessAndChildren(Convert.ToInt32(mo["ProcessID"]));
                    }
                }
                finally
                {
                    Process proc = Process.GetProcessById(pid);
                    proc.Kill();
                    proc.WaitForExit();
                }
            }
            catch (ArgumentException)
            {
                // Process already exited.
            }
        }

        /// <summary>
        /// This function is used to prepare the script before the export (by checking if the input file exists)
        /// </summary>
        /// <returns>A Result containing the result</returns>
        public IResult prepareStartExcecutionScriptForExport()
        {
            // File.Exists returns false for a null path, so a script without a matching input
            // argument also yields the error.
            if (File.Exists(this._script.InputFile))
            {
                return new ResultService((int)eICResultServiceTypes.Success);
            }
            else
            {
                return new ResultService((int)eICResultServiceTypes.Error, string.Format(SR.FileCreatedByExport));
            }
        }

        /// <summary>
        /// This function is used to prepare the script after the export (by checking if the output file exists)
        /// </summary>
        /// <returns>A Result containing the result</returns>
        public IResult prepareEndExcecutionScript(bool openScriptIsActive)
        {
            // openScriptIsActive only chooses the message text; both branches return a warning
            // with code 1001.
            if (File.Exists(this._script.OutputFile))
            {
                return new ResultService((int)eICResultServiceTypes.Success);
            }
            else
            {
                if (openScriptIsActive)
                {
                    return new ResultService((int)eICResultServiceTypes.Warning, 1001, SR.FileNotCreated);
                }
                else
                {
                    return new ResultService((int)eICResultServiceTypes.Warning, 1001, SR.FileNotFound);
                }
            }
        }
    }
}
