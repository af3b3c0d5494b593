using System;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Class AllUsers
    /// </summary>
    public static class AllUsersUtils
    {
        /// <summary>
        /// Nom de la machine
        /// </summary>
        /// <returns>retourne le nom de la machine</returns>
        public static string MachineName()
        {
            // This is the NetBIOS name of the local computer, not a fully qualified DNS name.
            return Environment.MachineName;
        }

        /// <summary>
        /// Récupère les Lecteurs logiques d'un ordinateur
        /// </summary>
        /// <returns>liste des lecteurs logiques d'un ordinateur</returns>
        public static string[] Get_Lecteurs()
        {
            // Drive roots come back in the form "C:\", including drives with no media present.
            return Environment.GetLogicalDrives();
        }

        /// <summary>
        /// Récupère le Répertoire des CommonProgramFiles
        /// </summary>
        /// <returns>retourne le chemin du répertoire des CommonProgramFiles</returns>
        public static string Dir_CommonProgramFiles()
        {
            // CompleteDirName is applied so that the returned folder paths share one trailing form
            // and can be concatenated with a file name directly.
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles));
        }

        /// <summary>
        /// Récupère le Répertoire des ProgramFiles
        /// </summary>
        /// <returns>retourne le chemin du répertoire des ProgramFiles</returns>
        public static string Dir_ProgramFiles()
        {
            // On a 64-bit OS, a 32-bit process receives the x86 Program Files folder here.
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
        }

        /// <summary>
        /// Récupère le Répertoire des CommonApplicationData
        /// </summary>
        /// <returns>retourne le chemin du répertoire des CommonApplicationData</returns>
        public static string Dir_CommonApplicationData()
        {
            // This is the machine-wide data folder shared by all users, not the per-user roaming
            // folder.
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
        }

        /// <summary>
        /// Récupère le Répertoire du System Directory
        /// </summary>
        /// <returns>retourne le chemin du système</returns>
        public static string SystemDirectory()
        {
            // The system directory is returned as is, without passing through CompleteDirName,
            // unlike the folder helpers above.
            return Environment.SystemDirectory;
        }

        /// <summary>
        /// Récupère le Répertoire de Startup
        /// </summary>
        /// <returns>retourne le chemin du Startup</returns>
        public static string Dir_Startup()
        {
            // This is the current user's Startup folder. GetFolderPath returns an empty string
            // when the folder does not exist.
            return DirUtils.CompleteDirName(Environment.GetFolderPath(Environment.SpecialFolder.Startup));
        }

        /// <summary>
        /// Récupère le chemin vers le répertoire temp
        /// </summary>
        /// <returns></returns>
        public static string Dir_Temp()
        {
            // GetTempPath already ends with a separator; CompleteDirName keeps the result
            // consistent with the other helpers.
            return DirUtils.CompleteDirName(System.IO.Path.GetTempPath());
        }
    }
}
