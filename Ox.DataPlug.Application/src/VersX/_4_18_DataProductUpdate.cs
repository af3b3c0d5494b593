/*
 * Adds five columns to the Products table as an AbstractDbVerXCallBack step: a Duplicate bit flag,
 * a Language code, and three LinkedItem columns for an id, a language and a SKU. Execute sends the
 * ALTER TABLE statements one at a time through the driver from args. Each one sits inside the
 * success branch of the one before, so the order is fixed and the first zero return ends the run
 * with the error result. Init does no work.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Contracts;
    
    using Ox.Sys.OxServices.Helpers;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

 
    internal sealed class _4_18_DataProductUpdate : AbstractDbVerXCallBack
    {
        #region Champs et Const

        /// <summary>
        /// Unlike the other four columns, this one states neither NULL nor NOT NULL, so its
        /// nullability is left to the database default.
        /// </summary>
        private const string cst_AlterAddDuplicate = "ALTER TABLE Products ADD Duplicate [bit]";
        private const string cst_AlterAddLanguage = "ALTER TABLE Products ADD Language [nvarchar](10) NULL";
        private const string cst_AlterAddLinkedItemID = "ALTER TABLE Products ADD LinkedItemID [int] NULL";
        private const string cst_AlterAddLinkedItemLanguage = "ALTER TABLE Products ADD LinkedItemLanguage [nvarchar](10) NULL";
        private const string cst_AlterAddLinkedItemSKU = "ALTER TABLE Products ADD LinkedItemSKU [nvarchar](20) NULL";

        #endregion

        #region Constructeurs

        public _4_18_DataProductUpdate() 
            : base()
        { }

        #endregion

        #region Méthodes

        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Reaching OK needs five non-zero returns in a row. If the third ALTER (LinkedItemID)
            // returns 0, Duplicate and Language remain on the table, the last two statements are
            // never sent, and the error result comes back. On every path the commands already
            // built are disposed innermost first as each using block is left.
            using (var cmd = new ITCSQLCommande(cst_AlterAddDuplicate, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    using (var cmd2 = new ITCSQLCommande(cst_AlterAddLanguage, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                        {
                            using (var cmd3 = new ITCSQLCommande(cst_AlterAddLinkedItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                {
                                    using (var cmd4 = new ITCSQLCommande(cst_AlterAddLinkedItemLanguage, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd4) != 0)
                                        {

                                            using (var cmd5 = new ITCSQLCommande(cst_AlterAddLinkedItemSKU, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd5) != 0)
                                                    return ResultServiceHelper.NewResultOK();
                                        }
                                }
                        }

                }
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
