using System;
using IxdeNia.Sys.Utils;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace DordeVel.Helpers {
	/// <summary>
	/// Static helpers only; the private constructor stops instances.
	/// </summary>
	public sealed class WFEnvironnementUtils {
		private WFEnvironnementUtils() {}
		/// <summary>
		/// Set Image to Clipboard
		/// </summary>
		/// <param name="bmp">bmp</param>
		/// <returns>0k : true | false</returns>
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
				return (Bitmap) data.GetData(DataFormats.Bitmap);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Get String from Clipboard
		/// </summary>
		/// <returns>String</returns>
		public static string GetTextDataPressPapier() {
			IDataObject data = Clipboard.GetDataObject();
			if (data.GetDataPresent(DataFormats.Text))	{
				// Returns the empty string, never null, when there is no text on the clipboard.
				return data.GetData(DataFormats.Text).ToString();
			} else {
				return "";
			}
		}

		/// <summary>
		/// Set String to ClipBoard.
		/// </summary>
		/// <param name="aText">String to save</param>
		/// <returns>OK : True.No return false.</returns>
		public static bool	SetTextDataToPressPapier(string aText) {
			// Null or empty text leaves the clipboard as it was and returns false.
			if(!STRUtils.IsNullOrEmpty(aText)) {
				Clipboard.SetDataObject(aText);
				return(true);
			} else {
				return(false);
			}
		}

		/// <summary>
		/// Return True si l'application est déja activée
		/// </summary>
		/// <returns></returns>

		public static bool AppliIsActif() {
			Process cp = Process.GetCurrentProcess();
			Process[] p = Process.GetProcesses();
			foreach (Process px in p) {
				if ((cp.Id != px.Id) && (cp.ProcessName == px.ProcessName)) {
					return true;}
			}
			return false;
		}

		public static string DirApplication() {
			return DirUtils.CompleteDirName(Application.StartupPath);
		}

		public static string DirFileApplication() {
			return Application.ExecutablePath;
		}

		public static string NameFileApplication() {
			return Path.GetFileName(DirFileApplication());
		}

		public static string NameApplication() {
			// Passing null removes the extension, so for example "App.exe" becomes "App".
			return (Path.ChangeExtension(NameFileApplication(),null));
		}

		public static void ApplicationProcessMessage() {
			Application.DoEvents();
		}
	}
}
