using System;
using System.Data.SqlServerCe;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;


namespace ZalteRix
{
    /// <summary>
    /// Maintenance wrapper around SqlCeEngine; every operation first points the engine at the
    /// manager's connection string, so one instance can serve several databases in turn.
    /// </summary>
    internal sealed class SqlCeDataBaseEngine : ITCObject, IDataBaseEngine, IDisposable
    {
        /// <summary>
        /// Key matched case-insensitively, as a substring, against each connection-string segment
        /// to find the database file path.
        /// </summary>
        private const string cst_NameParamFileDB = "data source";

        private SqlCeEngine _Engine;
        private ITCManagerDriver _Manager;

        #region Constructeur
        ///<summary>
        ///Constructeur par defauts
        ///</summary>
        public SqlCeDataBaseEngine()
        {
            _Engine = new SqlCeEngine();
        }
        #endregion

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            // After disposal _Engine is null, so any later maintenance call throws
            // NullReferenceException.
            _Engine.Dispose();
            _Engine = null;
        }


        public ITCManagerDriver Manager
        {
            get { return _Manager; }
            set { _Manager = value; }
        }

        ///<summary>
        ///Methode permetant de compacter la base
        ///</summary>
        public void Shrink()
        {
            // Uses the stored Manager; if it was never set, the overload throws
            // ITCArgNullException.
            Shrink(_Manager);
        }

        ///<summary>
        ///Methode permetant de compacter la base
        ///</summary>
        ///<param name="manager">Manager a utilisé pour la méthode</param>
        public void Shrink(ITCManagerDriver manager)
        {
            if (manager == null) throw new ITCArgNullException("manager");

            _Engine.LocalConnectionString = manager.StrConnectionString;
            // Compacting needs exclusive access to the file, so open connections to it can make
            // this throw.
            _Engine.Shrink();
        }

        ///<summary>
        ///Methode pour réparer la base
        ///</summary>
        public void Repair()
        {
            Repair(_Manager);
        }

        ///<summary>
        ///Methode pour verifié si la base est indemne 
        ///</summary>
        ///<returns>True si la base est intact</returns>
        public bool Verify()
        {
            return Verify(_Manager);
        }

        ///<summary>
        ///Methode pour réparer la base
        ///</summary>
        ///<param name="manager">Manager a utilisé pour la méthode</param>
        public void Repair(ITCManagerDriver manager)
        {
            if (manager == null) throw new ITCArgNullException("manager");
            _Engine.LocalConnectionString = manager.StrConnectionString;
            // Rows found corrupted are kept as far as possible rather than dropped; the same
            // connection string is passed again as the repair target.
            _Engine.Repair(manager.StrConnectionString, RepairOption.RecoverCorruptedRows);
        }

        ///<summary>
        ///Methode pour verifié si la base est indemne 
        ///</summary>
        ///<param name="manager">Manager a utilisé pour la méthode</param>
        ///<returns>True si la base est intact</returns>
        public bool Verify(ITCManagerDriver manager)
        {
            if (manager == null) throw new ITCArgNullException("manager");
            _Engine.LocalConnectionString = manager.StrConnectionString;
            // Returns false for a damaged file rather than throwing; Repair can then be called.
            return _Engine.Verify(VerifyOption.Default);
        }


        ///<summary>
        ///Methode pour sauvegarder la base
        ///</summary>
        ///<param name="manager">Manager a utilisé pour la méthode</param>
        ///<param name="destination">Objet indiquant la source de la base</param>
        ///<returns>True la sauvegarde a fonctionnée</returns>
        public bool Backup(ITCManagerDriver manager, object destination)
        {
            try
            {
                if (manager == null) throw new ITCArgNullException("manager");
                if (destination == null) throw new ITCArgNullException("destination");
                // A non-string destination raises InvalidCastException here, which the general
                // catch wraps as SqlCeDataBaseEngineException.
                string strDestination = (string)destination;
                if (STRUtils.IsNullOrEmpty(strDestination)) throw new ITCArgumentException("destination is empty");

                string[] cut = STRUtils.StringToArrayString(manager.StrConnectionString, ";", StringSplitOptions.RemoveEmptyEntries);
                string strSourcefilebase = null;
                foreach (string token in cut)
                {
                    // The first segment containing "data source" wins, e.g. "Data
                    // Source=C:\db.sdf;Password=x" gives "C:\db.sdf".
                    if (STRUtils.PosIgnoreCase(token, cst_NameParamFileDB) != -1)
                    {
                        // Splitting on '=' keeps only arr[1], so the path must not contain '=';
                        // any extra spaces around it are kept.
                        string[] arr = STRUtils.StringToArrayString(token, '=');
                        // If the segment has no value after '=' the loop stops, leaving the path
                        // null, and the missing-source exception follows.
                        if (!CollectionUtils.IsElementArray(arr)) break;
                        strSourcefilebase = arr[1];
                        break;
                    }
                }
                if (STRUtils.IsNullOrEmpty(strSourcefilebase))
                    throw new SqlCeDataBaseEngineBackupException(
                        "data source not defined(" + manager.StrConnectionString + ")");
                else
                    DirUtils.CopyFile(strSourcefilebase, strDestination, true);

                // Only ever returns true; every failure is reported by an exception instead.
                return true;
            }
            catch (SqlCeDataBaseEngineBackupException)
            {
                // Rethrown as is, so callers can tell a missing data source from other failures,
                // which are wrapped below.
                throw;
            }
            catch (Exception ex)
            {
                throw new SqlCeDataBaseEngineException("Backup error", ex);
            }
        }

        ///<summary>
        ///Methode pour sauvegarder la base
        ///</summary>
        ///<param name="destination">Objet indiquant la source de la base</param>
        ///<returns>True la sauvegarde a fonctionnée</returns>
        public bool Backup(object destination)
        {
            // Uses the stored Manager; a null Manager is raised as ITCArgNullException and then
            // wrapped as SqlCeDataBaseEngineException.
            return Backup(Manager, destination);
        }
    }

    ///<summary>
    ///Class represente les exception a propos du DataBase Engine
    ///</summary>
    [System.Serializable]
    public class SqlCeDataBaseEngineException : ITCException
    {
        ///<summary>
        ///Constructor by default
        ///</summary>
        public SqlCeDataBaseEngineException()
        {
        }

        ///<summary>
        ///Constructor with message in param
        ///</summary>
        ///<param name="message">The message of exception</param>
        public SqlCeDataBaseEngineException(string message)
            : base(message)
        {
        }

        ///<summary>
        ///Constructor with message in param and inner exception
        ///</summary>
        ///<param name="message">The message of exception</param>
        ///<param name="inner">The inner of exception</param>
        public SqlCeDataBaseEngineException(string message, Exception inner)
            : base(message, inner)
        {
        }


        ///<summary>
        ///Constuctor default
        ///</summary>
        ///<param name="info"></param>
        ///<param name="context"></param>
        protected SqlCeDataBaseEngineException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    ///<summary>
    ///Class represente les exception a propos du DataBase Engine
    ///</summary>
    [System.Serializable]
    public class SqlCeDataBaseEngineBackupException : SqlCeDataBaseEngineException
    {
        ///<summary>
        ///Constructor by default
        ///</summary>
        public SqlCeDataBaseEngineBackupException()
        {
        }

        ///<summary>
        ///Constructor with message in param
        ///</summary>
        ///<param name="message">The message of exception</param>
        public SqlCeDataBaseEngineBackupException(string message)
            : base(message)
        {
        }

        ///<summary>
        ///Constructor with message in param and inner exception
        ///</summary>
        ///<param name="message">The message of exception</param>
        ///<param name="inner">The inner of exception</param>
        public SqlCeDataBaseEngineBackupException(string message, Exception inner)
            : base(message, inner)
        {
        }


        ///<summary>
        ///Constuctor default
        ///</summary>
        ///<param name="info"></param>
        ///<param name="context"></param>
        protected SqlCeDataBaseEngineBackupException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
