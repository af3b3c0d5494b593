using System.Data;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    internal sealed partial class SqlDataBaseEngine
    {
        ///<summary>
        ///Sauvegarde la base dans le fichier destination (BACKUP DATABASE sur le serveur)
        ///</summary>
        ///<param name="manager">Manager a utilisé pour la méthode</param>
        ///<param name="destination">Chemin du fichier de sauvegarde, vu du serveur</param>
        ///<returns>True la sauvegarde a fonctionnée</returns>
        public bool Backup(ITCManagerDriver manager, object destination)
        {
            if (manager == null)
            {
                throw new ITCArgNullException("manager");
            }
            if (destination == null)
            {
                throw new ITCArgNullException("destination");
            }
            string strDestination = (string)destination;
            if (STRUtils.IsNullOrEmpty(strDestination))
            {
                throw new ITCArgumentException("destination is empty");
            }

            using (IDbConnection adoCon = manager.Driver.NewConnection())
            {
                adoCon.ConnectionString = manager.StrConnectionString;

                IDbCommand myCMD = adoCon.CreateCommand();

                adoCon.Open();

                // INIT replaces any backup already in the file, as the file copy of the Compact
                // driver does.
                myCMD.CommandText = "BACKUP DATABASE @dbName TO DISK = @destination WITH INIT";
                IDbDataParameter param = myCMD.CreateParameter();
                param.ParameterName = "@dbName";
                param.DbType = DbType.String;
                param.Value = adoCon.Database;
                myCMD.Parameters.Add(param);
                param = myCMD.CreateParameter();
                param.ParameterName = "@destination";
                param.DbType = DbType.String;
                param.Value = strDestination;
                myCMD.Parameters.Add(param);
                myCMD.ExecuteNonQuery();

                adoCon.Close();
            }
            return true;
        }
    }
}
