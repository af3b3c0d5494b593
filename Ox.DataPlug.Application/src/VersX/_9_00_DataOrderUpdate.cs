/*
 * Adds UserTypology, LegalForm and NAFCode columns to Orders, after first deleting duplicate
 * ValnetiaID orders and creating a unique index on that column. Init counts how many of the three
 * columns already exist and records in _Exists whether all three are there. Execute reads that
 * flag and, when it is false, runs the five statements of CommandList in order. Because the delete
 * and the index sit behind the same flag, they are skipped too once all three columns exist.
 * Execute reports success in every case.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _9_00_DataOrderUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Defaults to false and only Init sets it, so Execute on an instance whose Init never ran
        /// applies every statement.
        /// </summary>
        private bool _Exists;

        private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'Orders' 
													and ( Column_Name='UserTypology' 
													 or Column_Name='LegalForm' 
													 or Column_Name='NAFCode')";

        private const string cst_AlterAddUserTypology = "ALTER TABLE Orders ADD UserTypology [tinyint] NULL";
        private const string cst_AlterAddLegalForm = "ALTER TABLE Orders ADD LegalForm [nvarchar](40) NULL";
        private const string cst_AlterAddNAFCode = "ALTER TABLE Orders ADD NAFCode [nvarchar](20) NULL";
        /// <summary>
        /// For each group of orders sharing a ValnetiaID, every row except the one with the lowest
        /// id is deleted. Example: ids 4, 7 and 9 with the same ValnetiaID leave only 4.
        /// </summary>
        private const string cst_DeleteDuplicates = @"delete from orders where orders.id in 
                                                      (SELECT o1.id FROM orders o1, orders o2 WHERE o1.ValnetiaID = o2.ValnetiaID AND o1.id > o2.id)";
        /// <summary>
        /// A unique index cannot be built while duplicate ValnetiaID values remain, which is why
        /// CommandList puts the delete first. Rows whose ValnetiaID is NULL never satisfy the
        /// equality in the delete, so they are kept.
        /// </summary>
        private const string cst_CreateIndex = "CREATE UNIQUE INDEX IDX_VALNETIAID ON ORDERS (VALNETIAID)";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists))
            {
                int? nb;
                // If the scalar is null or not a boxed int, the as cast yields null and _Exists
                // stays false.
                if ((nb = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?) != null)
                {
                    // _Exists is set only when the count equals 3.
                    if (nb == 3)
                    { // Les colonnes existent déjà
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande command in CommandList())
                {
                    try
                    {
                        // An exception from one statement is swallowed and the loop moves on, so a
                        // failed index does not block the column additions. The returned row count
                        // is not checked.
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    { 
                         //On n'arrête pas pour une erreur à ce stade !! par exemple sur le create index
                    }
                }

            }
            return ResultServiceHelper.NewResultOK();
        }

        private List<ITCSQLCommande> CommandList()
        {
            List<ITCSQLCommande> result = new List<ITCSQLCommande>();
            result.Add(new ITCSQLCommande(cst_DeleteDuplicates));
            result.Add(new ITCSQLCommande(cst_CreateIndex));
            result.Add(new ITCSQLCommande(cst_AlterAddUserTypology));
            result.Add(new ITCSQLCommande(cst_AlterAddLegalForm));
            result.Add(new ITCSQLCommande(cst_AlterAddNAFCode));
            return result;
        }
    }
}
