/*
 * Adds a nullable int column AffID to the Orders table when it is missing. Init runs a query that
 * yields 1 when information_schema lists that column, and records the answer in _Exists. Execute
 * then runs the single ALTER from CommandList only when that flag is false, so Init must be called
 * first on the same instance.
 */
namespace Ox.DataPlug.Application.VersX
{
    using Ox.DataPlug.Application.Resources;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _8_70_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Fields (3)

        #region Command

        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'Orders' and column_name = 'AffID')) then 1 else 0 end";

        /// <summary>
        /// Starts false and is set only to true, by Init; nothing resets it, so without Init,
        /// Execute always tries the ALTER.
        /// </summary>
        private bool _Exists;

        #region Alter Column

        private const string cst_AlterAddAffID = "ALTER TABLE Orders ADD AffID [int] NULL";

        #endregion Alter Column

        #endregion Command

        #endregion Fields

        #region Constructors (1)

        public _8_70_DataOrderUpdate()
        {
        }

        #endregion Constructors

        #region Methods (3)

        // Public Methods (2) 

        public override IResult Execute(
                object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    // A return of 0 is treated as failure and ends the step with the
                    // ErrorUpdatingDatabase result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Init(
                object sender, IOxDbVersXCallBackArgs args)
        {
            // Check whether column AffID exists in table Orders
            using (var command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // The as cast yields null for a result that is not a boxed int, which leaves
                // _Exists false just as a 0 does.
                int? nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;

                if (nb.HasValue && nb == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        // Private Methods (1) 

        private System.Collections.Generic.List<ITCSQLCommande> CommandList()
        {
            return new System.Collections.Generic.List<ITCSQLCommande>()
                    {
                        new ITCSQLCommande(cst_AlterAddAffID, System.Data.CommandType.Text,
                            ITCTypeRequete.tr_Update)
                    };
        }

        #endregion Methods
    }
}
