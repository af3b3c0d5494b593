/*
 * Error arguments that add a mapping description to the base error-argument data. The override of
 * the base command check accepts only select, update, insert, delete and scalar commands. Stored
 * procedures and any other command type are rejected with MapErrProviderQArgsException.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    using System;

    using GMap.Interfaces;
    using ManagerDrivers;
    using ExpertSQL.Interfaces;
    using ExpertSQL;

    internal sealed class ITCMapErrProviderQArgs : ITCAbstractMapErrProviderArgs, IITCMappingErrorProviderQArgs
    {
        /// <summary>
        /// Set once by either constructor and only read afterwards.
        /// </summary>
        private IITCMapClasse mapInfos;

        public ITCMapErrProviderQArgs(IITCMapClasse map, IITCSQLCommande sqlCommand, ITCManagerDriver context, object dataObject, Exception error) : base(context, sqlCommand, dataObject, error, false)
        {
            #region Check
            // Only the public constructor checks the map. The internal one copies dbcontext.Map as
            // it is, which may be null.
            if (map == null)
                throw new ITCArgNullException("map");
            #endregion Check

            this.mapInfos = map;
        }

        internal ITCMapErrProviderQArgs(Exception error, IITCDBContext dbcontext) : base(error, dbcontext)
        {
            this.mapInfos = dbcontext.Map;
        }

        public IITCMapClasse MapInfos
        {
            get { return mapInfos; }
        }

        /// <exception cref="MapErrProviderQArgsException"></exception>
        protected override void CheckSQLCommand(IITCSQLCommande sqlCommand)
        {
            #region CheckSQLCommand
            switch (sqlCommand.TypeRequete)
            {
                // Stored procedures fall through with default, so they are rejected just like an
                // unknown type, and the message carries both the type and the command text.
                case ITCTypeRequete.tr_StoredProcedure:
                default:
                    throw new MapErrProviderQArgsException("Invalid command : " + sqlCommand.TypeRequete.ToString() + "-" + sqlCommand.ToString());

                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.tr_Scalar:
                    break;
            }
            #endregion
        }
    }
}
