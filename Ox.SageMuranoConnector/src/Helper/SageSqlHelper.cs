/*
 * Derives a SQL Server connection string from a Sage company file and tests it.
 * BuildConnectionString reads the file as lines and requires the [CBASE] header text. It takes the
 * server from the first ServeurSQL=value line and the database name from the file name without its
 * extension, and it always uses a trusted connection. TestConnection builds that string, then
 * tries to connect with the SQL Server driver and returns the string itself on success.
 */
using System;
using System.Text;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Drivers.SQLServer;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.SageMuranoConnector.Helper
{
    public static class SageSqlHelper
    {
        #region Constantes
        private const string Cst_Sage_Header_File       = "[CBASE]";
        private const string Cst_SageId_ServeurSQL      = "ServeurSQL";

        private const string Cst_Sql_Server             = "Server";
        private const string Cst_Sql_DataBase           = "Database";
        private const string Cst_Sql_Trusted_Connection = "Trusted_Connection";
        private const string Cst_Sql_Trusted_Connection_Value = "true";
        #endregion

        #region Constructeurs
        static SageSqlHelper()
        { }
        #endregion

        #region Methods
        public static IDataResult<string> BuildConnectionString(string fileName)
        {
            // A blank or null name throws instead of returning an error result, unlike the other
            // failures in this method.
            if (STRUtils.IsNullOrWhiteSpace(fileName)) throw new OxArgumentException("fileName not defined");
            using (ITCStrings strs = new ITCStrings())
            {
                using (GetFileStream fileStream = FilesUtils.NewFileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, false))
                {
                    if (!fileStream.IsOpen) return ResultServiceHelper.GetDataResultError<string>(fileStream.ErrorType.ToString(), fileStream.Error);
                    strs.LoadFromFile(fileStream, StringsOption.Add);
                }

                // The header check is case-insensitive and matches anywhere in the text, not only
                // on the first line.
                if (!STRUtils.ContainsIgnoreCase(strs.Text, Cst_Sage_Header_File)) return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string>("Type de fichier inconnu : " + fileName);
                //
                string serverName = null;
                // For example, a file named Demo.txt gives the database name Demo.
                string dataBaseName = FilesUtils.ExtractFileNameSansExt(fileName);
                //
                foreach (string item in strs.Strings)
                {
                    // Empty pieces are dropped, so a line "ServeurSQL=" yields one piece and is
                    // skipped; since only tab[1] is used, a value that contains '=' is cut at that
                    // sign.
                    var tab = STRUtils.StringToArrayString(item, "=", StringSplitOptions.RemoveEmptyEntries);
                    if (tab.Length > 1 && STRUtils.IdemTEXT(STRUtils.Trim(tab[0]), Cst_SageId_ServeurSQL))
                    {
                        // The value is used untrimmed, and the first matching line wins.
                        serverName = tab[1];
                        break;
                    }
                }

                if (serverName != null)
                {
                    // For example, server SRV\SAGE with file Demo gives
                    // "Server=SRV\SAGE;Database=Demo;Trusted_Connection=true".
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Cst_Sql_Server);
                    sb.Append("=");
                    sb.Append(serverName);
                    sb.Append(";");
                    sb.Append(Cst_Sql_DataBase);
                    sb.Append("=");
                    sb.Append(dataBaseName);
                    sb.Append(";");
                    sb.Append(Cst_Sql_Trusted_Connection);
                    sb.Append("=");
                    sb.Append(Cst_Sql_Trusted_Connection_Value);

                    return ResultServiceHelper.NewDataResultOk<string>(sb.ToString());
                }

                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string>("Paramêtre SQL non trouvé");
            }
        }

        public static IDataResult<string> TestConnection(string fileName)
        {
            IDataResult<string> dataResult = BuildConnectionString(fileName);
            if (dataResult.IsError) return dataResult;
            //
            string error = null;
            // On success the built result is returned as is; on failure that result is disposed
            // and replaced by an error carrying the string and the driver's message.
            if (DriversUtils.TestConnection(new ITCSQLServerDriver(), dataResult.Data, ref error)) return dataResult;
            //
            using (dataResult)
            {
                return ResultServiceHelper.NewDataResultEmptyError<string>(dataResult.Data + " : " + error);
            }
        }
        #endregion
    }
}
