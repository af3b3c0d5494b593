using System.Data;
using System.Data.SqlServerCe;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;

namespace ZalteRix
{
    ///<summary>
    ///Driver to connect to Microsoft SQL Server CE
    ///</summary>
    public sealed class ZalteRixDriver : ITCDriver
    {
        ///<summary>
        ///Flag to the moteur database driver
        ///</summary>
        public override bool DataBaseEngineIsAvailable
        {
            get
            {
                // Always true, so callers may rely on NewDataBaseEngine for maintenance
                // operations.
                return true;
            }
        }

        ///<summary>
        ///Create an new DataBaseEngine
        ///</summary>
        ///<returns>IDataBaseEngine if DataBaseEngineIsAvailable return true</returns>
        public override IDataBaseEngine NewDataBaseEngine()
        {
            // Each call returns a new engine with no Manager set; the caller owns and disposes it
            // and must set Manager before using the parameterless overloads.
            return new SqlCeDataBaseEngine();
        }

        ///<summary>
        ///Create a new connection
        ///</summary>
        ///<returns>New connection DataBase</returns>
        public override IDbConnection NewConnection()
        {
            return new SqlCeConnection();
        }

        ///<summary>
        ///Clone of this driver (a ZalteRixDriver, with its database engine)
        ///</summary>
        public override object Clone()
        {
            return new ZalteRixDriver();
        }

        ///<summary>
        ///Constructor DefaultConstructor
        ///</summary>
        public ZalteRixDriver()
        {
            // Registers the SQL Server Compact ADO.NET types and the dialect; the base driver
            // presumably creates instances from these types, so each must match the provider.
            InitialisationDriver(typeof(SqlCeDataAdapter), typeof(SqlCeCommand), typeof(SqlCeConnection), typeof(SqlCeParameter), typeof(SqlCeTransaction), typeof(SqlCeDataReader), typeof(DBDialecteSQLCeServer));
        }
    }
}
