/*
 * Tries to create an index on IMAGEGALLERY over ACCOUNTSID and IMAGESOURCE. The class keeps no
 * state between Init and Execute. Execute sends the CREATE INDEX each time it is called, with no
 * existence check beforehand.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region USING

    using System;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    #endregion

    internal sealed class _9_92_DataImageGalleryUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_92_DataImageGalleryUpdate()
        {

        }
        #endregion
        #region SQL Command

        /// <summary>
        /// Create index SQL Command
        /// </summary>
        private const String cst_CreateNewIndex =
            "CREATE INDEX IDX_IMAGEGALLERY_ACCOUNTSID_IMAGESOURCE ON IMAGEGALLERY(ACCOUNTSID,IMAGESOURCE)";

        #endregion
        #region Methods Implementation of IOxDbVersXCallBack

        /// <summary>
        /// Init.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing is queried or prepared here, so Execute does not depend on this call.
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Try create index, errors are ignored.
            try
            {
                // The command is disposed when the using block ends, including when the driver
                // throws.
                using (var cmd = new ITCSQLCommande(cst_CreateNewIndex, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                {
                    // The value from ExecuteScalar is ignored. Only an exception would signal
                    // failure, and the empty catch swallows every one.
                    ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd);
                }
            }
            catch { }

            // This line is reached on success and after any swallowed exception, so this step
            // always reports OK to its caller.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
