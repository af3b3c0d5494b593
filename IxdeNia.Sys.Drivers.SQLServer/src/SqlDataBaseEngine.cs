/*
 * Runs maintenance on the SQL Server database reached through a manager: it shrinks the files,
 * sets the database back to multi-user, and checks integrity and access mode. Each operation has
 * an overload taking a manager and a parameterless one that uses the Manager property, so Manager
 * must be set first or ITCArgNullException follows. Every call opens its own connection from the
 * manager's driver and connection string, runs its commands on one command object and closes.
 * Backup forwards to a two-argument overload using the same Manager.
 */
using System;
using System.Data;

using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    internal sealed partial class SqlDataBaseEngine : ITCObject, IDataBaseEngine
    {
        #region --------- Déclaration ---------

        private const string cst_NameParamFileDB = "data source";
        private ITCManagerDriver _Manager;


        #endregion //-Déclaration-

        /// <summary>
        /// constructeur
        /// </summary>
        public SqlDataBaseEngine()
            : base()
        {
        }

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
        }


        #region IDataBaseEngine Members


        public ITCManagerDriver Manager
        {
            get
            {
                return _Manager;
            }
            set
            {
                _Manager = value;
            }
        }
        public void Shrink()
        {
            // A null _Manager reaches the overload and raises ITCArgNullException there.
            Shrink(_Manager);
        }

        public void Shrink(ITCManagerDriver manager)
        {
            if (manager == null)
            {
                throw new ITCArgNullException("manager");
            }

            // The using block disposes the connection even if a command throws, in which case the
            // explicit Close below is skipped.
            using (IDbConnection adoCon = manager.Driver.NewConnection())
            {
                adoCon.ConnectionString = manager.StrConnectionString;

                IDbCommand myCMD = adoCon.CreateCommand();

                adoCon.Open();

                // File id 1 is the primary data file; NOTRUNCATE first moves pages toward the
                // start, so the TRUNCATEONLY step that follows can release the free space left at
                // the end.
                myCMD.CommandText = "DBCC SHRINKFILE (1, NOTRUNCATE); "; // réduit les utilisées
                myCMD.ExecuteNonQuery();

                myCMD.CommandText = "DBCC SHRINKFILE (1,TRUNCATEONLY); ";// reduit les plus à jour
                myCMD.ExecuteNonQuery();

                // pour les logs
                myCMD.CommandText = "DBCC SHRINKFILE (2, 1); ";
                // File id 2 is the log, shrunk toward a target size of 1 MB.
                myCMD.ExecuteNonQuery();

                adoCon.Close();
            }
        }

        public void Repair()
        {
            Repair(_Manager);
        }

        public bool Verify()
        {
            return Verify(_Manager);
        }

        public void Repair(ITCManagerDriver manager)
        {
            if (manager == null)
            {
                throw new ITCArgNullException("manager");
            }

            using (IDbConnection adoCon = manager.Driver.NewConnection())
            {
                adoCon.ConnectionString = manager.StrConnectionString;


                IDbCommand myCMD = adoCon.CreateCommand();

                adoCon.Open();

                // The name of the database the connection string points to is read only after
                // Open.
                string dBName = adoCon.Database;

                // Doubling "]" keeps the name a single bracketed identifier, for example a]b
                // becomes [a]]b].
                myCMD.CommandText = string.Format("ALTER DATABASE [{0}] \r\n SET MULTI_USER", dBName.Replace("]", "]]"));
                myCMD.ExecuteNonQuery();

                adoCon.Close();
            }
        }

        public bool Verify(ITCManagerDriver manager)
        {
            if (manager == null)
            {
                throw new ITCArgNullException("manager");
            }

            using (IDbConnection adoCon = manager.Driver.NewConnection())
            {
                adoCon.ConnectionString = manager.StrConnectionString;

                IDbCommand myCMD = adoCon.CreateCommand();

                adoCon.Open();

                myCMD.CommandText = string.Format("DBCC CHECKDB;");
                // The integrity check runs first; the boolean result of Verify comes only from the
                // access-mode query below.
                myCMD.ExecuteNonQuery();

                myCMD.CommandText = "SELECT user_access_desc FROM sys.databases WHERE name = @dbName";
                IDbDataParameter param = myCMD.CreateParameter();
                param.ParameterName = "@dbName";
                param.DbType = DbType.String;
                param.Value = adoCon.Database;
                myCMD.Parameters.Add(param);
                // The cast to string accepts a null result, which occurs when no row matches.
                string result = (string)myCMD.ExecuteScalar();

                adoCon.Close();

                // True for MULTI_USER, RESTRICTED_USER or a missing row (null); false only for
                // SINGLE_USER.
                return result != "SINGLE_USER";
            }
        }

        public bool Backup(object destination)
        {
            // Manager returns the same _Manager field used by the other parameterless methods.
            return Backup(Manager, destination);
        }
        #endregion
    }
}
