/*
 * Adds the nullable MapShippingAddressState column to SageFRExportOrdersSettings during an
 * upgrade. Init checks information_schema.columns for that column and sets _Exists. Execute runs
 * the ALTER TABLE only when the flag is still false, so Init has to run first on the same
 * instance.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Addon for using Sage for French.
    /// Updates SageFRExportOrdersSettings mapping table to add MapShippingAddressState filed
    /// </summary>
    internal sealed class _6_30_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Membres privés
        /// <summary>
        /// Counts 1 when the column is present and 0 when the column, or the whole table, is
        /// missing.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapShippingAddressState'";
        #endregion

        #region Membres privés
        private bool _Exists;
        #endregion

        #region Constantes
        /// <summary>
        /// Adding a NULL column leaves existing rows valid without needing a default value.
        /// </summary>
        private const string cst_AlterAddColMapShippingAddressState = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapShippingAddressState nvarchar(35) NULL";
        #endregion

        #region Constructeurs
        public _6_30_DataSageFRExportOrdersSettingsUpdate(){}
        #endregion
         
        #region AbstractDbVerXCallBack Members
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.BatchCommand))
            {
                // Exécution
                int? i_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmnd) as int?;
                if (i_Result.HasValue == true)
                {
                    // Only a count of exactly 1 marks the column as present. A null or non-int
                    // scalar leaves the flag false and the ALTER will run.
                    if (i_Result == 1)
                        _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_AlterAddColMapShippingAddressState, CommandType.Text, ITCTypeRequete.BatchCommand))
                {   // Exécution
                    // A nonzero return leads to OK. A return of 0 falls out of the using block to
                    // the error below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                }
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
            // The column is already there, so nothing is altered and the step succeeds.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
