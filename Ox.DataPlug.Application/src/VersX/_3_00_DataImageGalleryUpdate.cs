/*
 * Adds a nullable ImageSource column to the ImageGallery table with a single ALTER TABLE statement
 * run in Init. The other three callbacks do not touch the database and only return success. Init
 * returns an error result built from SR.ErrorUpdatingDatabase when the driver returns zero for the
 * statement.
 */
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys;
namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la [Table] ImageGallery
    /// </summary>
    internal sealed class _3_00_DataImageGalleryUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Query

        /// <summary>
        /// nvarchar(256) NULL means rows already in ImageGallery read NULL in the new column, so no
        /// default value or data pass is needed.
        /// </summary>
        private const string cst_AlterColImageSource = "ALTER TABLE ImageGallery ADD ImageSource nvarchar(256) NULL";// Source de l'image
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande _Command;

            #region Alter ImageGallery

            #region ImageSource

            // Source de l'image
            _Command = new ITCSQLCommande(cst_AlterColImageSource, CommandType.Text, ITCTypeRequete.Other);
            // A result of exactly zero from ExecuteNonQuery is the only case treated as failure.
            // Any other value, negative included, lets Init go on to the success result.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #endregion


            return ResultServiceHelper.NewResultOK();
        }

        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns success without dropping the column Init added.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
}
