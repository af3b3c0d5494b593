using System;
using IxdeNia.Sys.Utils;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace DordeVel.Helpers {
	public static class WFEnvironnementHelper {
		/// <summary>
		/// Set Image to Clipboard
		/// </summary>
		/// <param name="bmp">bmp</param>
		/// <returns>true if image is Ok</returns>
		public static bool SetBMPDataToPressPapier(Bitmap bmp) {
			// Returns false without touching the clipboard when no bitmap is given.
			if (ClassUtils.Assigned(bmp))	{
				Clipboard.SetDataObject(bmp);
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Get Image from Clipboard
		/// </summary>
		/// <returns>0k : Bitmap | nil : (nul object)</returns>
		public static Bitmap GetBitMapDataPressPapier() {
			IDataObject data = Clipboard.GetDataObject();
			if (data.GetDataPresent(DataFormats.Bitmap))	{
				// The cast assumes the clipboard bitmap data comes back as a Bitmap.
				return (Bitmap) data.GetData(DataFormats.Bitmap);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Get String from Clipboard
		/// </summary>
		/// <returns>String : is Empty if not supported</returns>
		public static string GetTextDataPressPapier() {
			IDataObject data = Clipboard.GetDataObject();
			if (data.GetDataPresent(DataFormats.Text))	{
				return data.GetData(DataFormats.Text).ToString();
			} else {
				return string.Empty;
			}
		}

		/// <summary>
		/// Set String to ClipBoard.
		/// </summary>
		/// <param name="aText">String to save</param>
		/// <returns>OK : True.No return false.</returns>
		public static bool SetTextDataToPressPapier(string aText) {
			// Null or empty text leaves the clipboard as it was and returns false.
			if(!STRUtils.IsNullOrEmpty(aText)) {
				Clipboard.SetDataObject(aText);
				return(true);
			} else {
				return(false);
			}
		}

		public static string GetCurrentProcessName {
			get {
				return Process.GetCurrentProcess().ProcessName;
			}
		}

		/// <summary>
		/// The true flag makes any call a compile error.
		/// </summary>
		[Obsolete("Use LockAppDomain", true)]
		public static bool AppliIsActif() {
			Process cp = Process.GetCurrentProcess();
			Process[] p = Process.GetProcesses();
			foreach (Process px in p) {
				if ((cp.Id != px.Id) && (cp.ProcessName == px.ProcessName)) {
					return true;
				}
			}
			return false;
		}

		public static string DirApplication() {
			// Takes the startup folder and passes it through DirUtils.CompleteDirName.
			return DirUtils.CompleteDirName(Application.StartupPath);
		}

		public static string DirFileApplication() {
			return Application.ExecutablePath;
		}

		public static string NameFileApplication() {
			return Path.GetFileName(DirFileApplication());
		}

		public static string NameApplication() {
			// Gives the executable's file name without its extension.
			return (Path.ChangeExtension(NameFileApplication(), null));
		}

		public static void ApplicationProcessMessage() {
			Application.DoEvents();
		}
	}
}
