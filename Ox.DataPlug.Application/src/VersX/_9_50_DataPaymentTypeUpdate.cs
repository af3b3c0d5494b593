/*
 * Adds the DoNotGenerateDownPayment bit column to PaymentType when it is absent. Init asks the
 * column catalog whether the column exists and keeps the answer in _Exists. Execute issues the
 * ALTER only while the flag is false, so Init must be called before Execute.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_50_DataPaymentTypeUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        /// <summary>
        /// The CASE WHEN EXISTS form always returns a single 1 or 0, so Init compares the result
        /// against 1.
        /// </summary>
        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'PaymentType' and column_name = 'DoNotGenerateDownPayment')) then 1 else 0 end";

        /// <summary>
        /// No NULL or NOT NULL is given, so the column's nullability is left to the database
        /// default.
        /// </summary>
        private const string cst_AlterAddDoNotGenerateDownPayment = "ALTER TABLE PaymentType ADD DoNotGenerateDownPayment bit";

        #endregion Sql
        #region Private member

        private bool _Exists = false;

        #endregion Private member

        #region Constructor

        public _9_50_DataPaymentTypeUpdate()
        {

        }

        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                object result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                int? count = result as int?;
                // A result that is not a boxed int, such as null, leaves _Exists false and lets
                // Execute add the column.
                if (count.HasValue && count == 1)
                    _Exists = true;
            }

            return ResultServiceHelper.NewResultOK();
        }
    
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (var command = new ITCSQLCommande(cst_AlterAddDoNotGenerateDownPayment, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // Zero from the driver is reported as the error resource, and any other value
                    // as success.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else 
                return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack      
    }
}
