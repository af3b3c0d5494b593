/*
 * Static helpers for the current user's identity, shell folders and administrator check. Most
 * folder methods pass Environment.GetFolderPath through DirUtils.CompleteDirName. GetFolderPath
 * returns an empty string for a folder absent on the system (always for MyComputer), and that
 * empty value is what gets passed on. Dir_UserTemp derives its path from the History folder and
 * creates the directory on disk as a side effect.
 */
using System;
using System.Security.Principal;
using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Utils
{
    public static class UserCourant
    {
        public const string DefTempUserLocal = "TEMP";

        /// <summary>
        /// Public and mutable: changing it changes the subfolder name used by later Dir_UserTemp
        /// calls; it starts as DefTempUserLocal.
        /// </summary>
        public static string ITCTempUserLocal = DefTempUserLocal;

        public static string UserName()
        {
            return Environment.UserName;
        }

        public static string UserDomainName()
        {
            return Environment.UserDomainName;
        }

        public static string Dir_Cookies()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Cookies)); ;
        }

        public static string Dir_Favorites()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Favorites)); ;
        }

        public static string Dir_UserTemp()
        {
            // Trailing separators are trimmed first because Directory.GetParent on a path ending
            // in a separator returns that same folder. For example, "D:\Profile\History\" becomes
            // "D:\Profile\History", whose parent is "D:\Profile".
            string dir = DirUtils.CompleteDirName(System.IO.Directory.GetParent(Dir_History().TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar)).FullName);
            // Continuing the example, with the default name this yields the completed form of
            // "D:\Profile" followed by "TEMP".
            dir = DirUtils.CompleteDirName(dir + ITCTempUserLocal);
            // Created only when missing, so repeated calls reuse the same directory.
            if (!System.IO.Directory.Exists(dir))
                System.IO.Directory.CreateDirectory(dir);
            return dir;
        }


        public static string Dir_History()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.History));
        }

        public static string Dir_ApplicationData()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        public static string Dir_InternetCache()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
        }

        public static string Dir_MyDocuments()
        {
            // Uses SpecialFolder.Personal, the same value as Dir_Personal, so both return the same
            // path.
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        public static string Dir_LocalApplicationData()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        }

        public static string Dir_MyComputer()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.MyComputer));
        }

        public static string Dir_MyMusic()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
        }

        public static string Dir_MyPictures()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)); ;
        }

        public static string Dir_Personal()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        public static string Dir_Programs()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
        }

        public static string Dir_Recent()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Recent));
        }

        public static string Dir_SendTo()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
        }

        public static string Dir_StartMenu()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
        }

        public static string Dir_Templates()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Templates)); ;
        }

        public static string Dir_DesktopDirectory()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        public static string Dir_Desktop()
        {
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>
        /// Checks the current Windows token for the built-in Administrators role; under UAC a
        /// non-elevated process of an administrator gets false.
        /// </summary>
        public static bool IsAdmin()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }
    }
}
