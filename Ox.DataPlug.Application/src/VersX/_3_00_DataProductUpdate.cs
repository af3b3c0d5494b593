/*
 * Extends the Products table with eight nullable display and layout columns: product type, zoom
 * position, zoom height and width, main image height and width, thumbnail width and thumbnail
 * change mode. Init runs one ALTER TABLE per column, in a fixed order, each through the driver
 * taken from args.ManagerDriver. It stops at the first call that returns zero and returns an error
 * result from SR.ErrorUpdatingDatabase. Execute, Finish and RollBack do nothing but return
 * success.
 */
using System;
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
    /// Mise à jour de la [Table] Products
    /// </summary>
    internal sealed class _3_00_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Query

        /// <summary>
        /// SMALLINT holds -32768 to 32767. NULL lets the column be added to a table that already
        /// has rows, which then read as NULL.
        /// </summary>
        private const string cst_AlterColProductType = "ALTER TABLE Products ADD ProductType  [SMALLINT] NULL";
        private const string cst_AlterColZoomPosition = "ALTER TABLE Products ADD ZoomPosition  [SMALLINT] NULL"; // la position du zoom lorsqu'il est affiché.       
        /// <summary>
        /// ImgHeight is added third and ImgWidth last, so a failure in between leaves the height
        /// column without the width column.
        /// </summary>
        private const string cst_AlterColImgHeight = "ALTER TABLE Products ADD ImgHeight  [SMALLINT] NULL";
        /// <summary>
        /// The only TINYINT column here, so stored values must fit 0 to 255.
        /// </summary>
        private const string cst_AlterColThumbnailChangeMode = "ALTER TABLE Products ADD ThumbnailChangeMode  [TINYINT] NULL";
        private const string cst_AlterColThumbnailImgWidth = "ALTER TABLE Products ADD ThumbnailImgWidth  [SMALLINT] NULL";
        private const string cst_AlterColZoomHeight = "ALTER TABLE Products ADD ZoomHeight  [SMALLINT] NULL";
        private const string cst_AlterColZoomWidth = "ALTER TABLE Products ADD ZoomWidth  [SMALLINT] NULL";
        private const string cst_AlterColImgWidth = "ALTER TABLE Products ADD ImgWidth  [SMALLINT] NULL";
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // One variable is reused for every statement, and each step overwrites it with a new
            // command before running it.
            ITCSQLCommande _Command;

            #region Alter Product

            #region ProductType

            // Type de produit
            _Command = new ITCSQLCommande(cst_AlterColProductType, CommandType.Text, ITCTypeRequete.Other);
            // Zero from ExecuteNonQuery is the failure signal. Because this is the first
            // statement, returning here leaves Products without any of the eight columns.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ZoomPosition

            // La position du zoom.
            _Command = new ITCSQLCommande(cst_AlterColZoomPosition, CommandType.Text, ITCTypeRequete.Other);
            // From this point on, a failure returns after earlier columns are already in place,
            // and nothing in this class removes them.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ImgHeight

            // Hauteur image principale
            _Command = new ITCSQLCommande(cst_AlterColImgHeight, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ThumbnailChangeMode

            // Type de changement des miniatures
            _Command = new ITCSQLCommande(cst_AlterColThumbnailChangeMode, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ThumbnailImgWidth

            // Largeur des miniatures
            _Command = new ITCSQLCommande(cst_AlterColThumbnailImgWidth, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ZoomHeight

            // Hauteur image Zoom
            _Command = new ITCSQLCommande(cst_AlterColZoomHeight, CommandType.Text, ITCTypeRequete.Other);
            // ZoomHeight and ZoomWidth are added after ZoomPosition with the thumbnail steps in
            // between, so the zoom settings are not added as one group.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ZoomWidth

            // Largeur image Zoom
            _Command = new ITCSQLCommande(cst_AlterColZoomWidth, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ImgWidth

            // Largeur image principale
            _Command = new ITCSQLCommande(cst_AlterColImgWidth, CommandType.Text, ITCTypeRequete.Other);
            // This is the last statement. Init reaches the success result below only when all
            // eight calls return non-zero.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion
            #endregion


            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// There is nothing to do beyond Init for this table, so success is returned
        /// unconditionally.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Does not drop any of the added columns; it only reports success.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
}
