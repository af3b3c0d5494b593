/*
 * Builds double-quoted file paths for command lines and launches processes. Launch methods report
 * failure by returning a ShellCmdException rather than throwing, and null means success. Execute
 * and ExecuteOpenFile share NewProcess and ExecuteProcess; Execute redirects standard error and
 * treats any output there as a failure.
 */
namespace IxdeNia.Sys.Utils
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using System.Resources;
	
	public static class ShellCmdUtils
	{
		private const string cst_Message = "Erreur lors de l'exécution de la commande : {0} {1}.\rMessage : {2}";
		/// <summary>
		/// Wraps a path in double quotes so paths with spaces stay one argument: C:\a b\x.txt
		/// becomes "C:\a b\x.txt".
		/// </summary>
		public const string TemplateFullNameFile = "\"{0}\"";
		private const string STR_FileName = "fileName";
		private const string STR_Dir = "dir";
		private const string STR_File = "file";
		private const string STR_Sr = "sr";
		private const string STR_Name = "name";
		
		static ShellCmdUtils()
		{
		}

		public static string ToFullNameFile(DirectoryInfo dir, string fileName)
		{
			if (dir == null) throw new ITCArgNullException(STR_Dir);
			if (STRUtils.IsNullOrEmpty(fileName)) throw new ITCArgNullException(STR_FileName);
			string fileFullName = DirUtils.CompleteDirName(dir.FullName) + FilesUtils.ExtractFileName(fileName);
			return STRUtils.Format(TemplateFullNameFile, fileFullName);
		}

		public static string ToFullNameFile(FileInfo file)
		{
			if (file == null) throw new ITCArgNullException(STR_File);
			return STRUtils.Format(TemplateFullNameFile, file.FullName);
		}

		public static string ToFullNameFile(DirectoryInfo dir, FileInfo file)
		{
			if (dir == null) throw new ITCArgNullException(STR_Dir);
			if (file == null) throw new ITCArgNullException(STR_File);
			string fileFullName = DirUtils.CompleteDirName(dir.FullName) + FilesUtils.ExtractFileName(file.FullName);
			return STRUtils.Format(TemplateFullNameFile, fileFullName);
		}

		public static string ToFullNameFile(string fileName)
		{
			if (STRUtils.IsNullOrEmpty(fileName)) throw new ITCArgNullException(STR_FileName);
			return STRUtils.Format(TemplateFullNameFile, fileName);
		}

		public static string ToFullNameFile(ResourceManager sr, string name)
		{
			if (sr == null) throw new ITCArgNullException(STR_Sr);
			if (STRUtils.IsNullOrEmpty(name)) throw new ITCArgNullException(STR_Name);
			// The file name comes from the resource manager, and a missing or empty entry throws
			// ITCArgNullException with the name.
			string fileName = sr.GetString(name);
			if (STRUtils.IsNullOrEmpty(fileName)) throw new ITCArgNullException("name not found : " + name);
			return STRUtils.Format(TemplateFullNameFile, fileName);
		}

		public static string ToFullNameFile(ResourceManager sr, string name,DirectoryInfo dir)
		{
			if (dir == null) throw new ITCArgNullException(STR_Dir);
			if (sr == null) throw new ITCArgNullException(STR_Sr);
			if (STRUtils.IsNullOrEmpty(name)) throw new ITCArgNullException(STR_Name);
			string fileName = sr.GetString(name);
			if (STRUtils.IsNullOrEmpty(fileName)) throw new ITCArgNullException("name not found : " + name);
			string fileFullName = DirUtils.CompleteDirName(dir.FullName) + FilesUtils.ExtractFileName(fileName);
			return STRUtils.Format(TemplateFullNameFile, fileFullName);
		}

		#region Functions Private 2 (1) 

		private static Process NewProcess(string in_ExeFile, bool in_SetErreur, string in_Arguments)
		{
			Process proc = new Process 
			{
				StartInfo = { 
					FileName = in_ExeFile
					,UseShellExecute = !in_SetErreur
					,RedirectStandardError = in_SetErreur
					,CreateNoWindow = true
					, WindowStyle = ProcessWindowStyle.Hidden
					, Arguments = in_Arguments
				}
			};
			return proc;
		}

		#endregion Functions 

		private static ShellCmdException ExecuteProcess(Process process)
		{
			bool setErreur = process.StartInfo.RedirectStandardError;
			try
			{
				process.Start();
			}
			catch (Exception exception)
			{
				// A start failure is returned, not thrown, and its message includes the file, the
				// arguments and the cause.
				return new ShellCmdException(STRUtils.Format(cst_Message, process.StartInfo.FileName, process.StartInfo.Arguments, exception.Message), exception);
			}
			if (setErreur)
			{
				StreamReader sr = process.StandardError;
				if (sr != null)
				{
					// ReadToEnd blocks until the process closes standard error, so Execute waits
					// for the command. Any text there counts as failure whatever the exit code.
					string message = sr.ReadToEnd();
					if (!STRUtils.IsNullOrEmpty(message))
					{
						return new ShellCmdException(STRUtils.Format(cst_Message, process.StartInfo.FileName, process.StartInfo.Arguments, message));
					}
				}
			}
			// Null means the process started and, when standard error was redirected, wrote
			// nothing to it.
			return null;
		}

		public static ShellCmdException ShellOpenContainingFolder(string file)
		{
			try
			{
				// The /select switch makes explorer open the folder with the file highlighted.
				Process.Start("explorer.exe", string.Format("/select, \"{0}\"", file));
				return null;
			}
			catch (Exception ex)
			{
				return new ShellCmdException(ex.Message, ex);
			}
		}

		public static ShellCmdException ShellOpenFile(this string file)
		{
			try
			{
				Process.Start(file);
				return null;
			}
			catch (Exception ex)
			{
				return new ShellCmdException(ex.Message, ex);
			}
		}

		public static ShellCmdException ExecuteOpenFile(string fileOrCmd, string in_Arguments)
		{
			// Uses shell execute without redirection, so this returns as soon as the process
			// starts. The using block disposes only the Process object, not the launched program.
			using (Process proc = NewProcess(fileOrCmd, false, in_Arguments))
			{
				return ExecuteProcess(proc);
			}
		}
		
		public static ShellCmdException Execute(string fileOrCmd, string in_Arguments)
		{
			using (Process proc = NewProcess(fileOrCmd, true, in_Arguments))
			{
				return ExecuteProcess(proc);
			}
		}

		public static ShellCmdException RunAsAdministrator(string fileOrCmd, string in_Arguments)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.UseShellExecute = true;
			startInfo.WorkingDirectory = Environment.CurrentDirectory;
			startInfo.FileName = fileOrCmd;
			// With shell execute, the "runas" verb asks for elevation. If the user declines the
			// prompt, Start throws, and that comes back as a ShellCmdException.
			startInfo.Verb = "runas";
			startInfo.Arguments = in_Arguments;
			Process process = new Process();
			process.StartInfo = startInfo;
			try
			{
				return ExecuteProcess(process);
			}
			finally
			{
				// Close and Dispose free the handle only, and the elevated process keeps running.
				process.Close();
				process.Dispose();
			}
		}
	}
}
