/*
 * Adds thirteen nullable columns to the Orders table as one database version step. They are the
 * export document type and status, each as an ID and a name, two uniqueidentifier columns, and
 * four text, two float and one date custom field. Init looks up CustomFieldDate in
 * information_schema.columns and leaves the answer in _Exists for Execute. When that column is
 * missing, Execute walks the ALTER statements in a fixed order that differs from their declaration
 * order. It checks each column through ColumnExists before sending its statement and stops at the
 * first step that reports a zero count. Every path through Execute that does not throw ends in an
 * OK result.
 */
using System.Data;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Cette classe permet de mettre à jour la BD
    /// </summary>
    internal sealed class _6_60_DataOrdersUpdate : AbstractDbVerXCallBack
    {
        #region Constantes
        // Pour vérifier si le champs exists 
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='CustomFieldDate'";
        // Pour vérifier si un champ ajouté par l'étape existe déjà

        private const string cst_AlterAddInternalGUID = @"ALTER TABLE Orders ADD InternalGUID [uniqueidentifier] NULL";
        /// <summary>
        /// InternalGUID and ProcessGUID are declared first but added fifth and sixth, after the
        /// four export document columns.
        /// </summary>
        private const string cst_AlterAddProcessGUID = @"ALTER TABLE Orders ADD ProcessGUID [uniqueidentifier] NULL";
        /// <summary>
        /// ExportDocumentTypeID is added first. Init tests CustomFieldDate, the last column added,
        /// so its presence is what marks this whole step as applied.
        /// </summary>
        private const string cst_AlterAddExportDocumentTypeID = @"ALTER TABLE Orders ADD ExportDocumentTypeID [int] NULL";
        /// <summary>
        /// The two name columns hold at most 30 characters, while the IDs beside them are plain
        /// nullable ints.
        /// </summary>
        private const string cst_AlterAddExportDocumentTypeName = @"ALTER TABLE Orders ADD ExportDocumentTypeName [nvarchar](30)  NULL";
        private const string cst_AlterAddExportDocumentStatusID = @"ALTER TABLE Orders ADD ExportDocumentStatusID [int] NULL";
        private const string cst_AlterAddExportDocumentStatusName = @"ALTER TABLE Orders ADD ExportDocumentStatusName [nvarchar](30)  NULL";
        /// <summary>
        /// The four text custom fields take up to 100 characters each and are added seventh to
        /// tenth.
        /// </summary>
        private const string cst_AlterAddCustomFieldText1 = @"ALTER TABLE [Orders] ADD CustomFieldText1 nvarchar(100) NULL";
        private const string cst_AlterAddCustomFieldText2 = @"ALTER TABLE [Orders] ADD CustomFieldText2 nvarchar(100) NULL";
        private const string cst_AlterAddCustomFieldText3 = @"ALTER TABLE [Orders] ADD CustomFieldText3 nvarchar(100) NULL";
        private const string cst_AlterAddCustomFieldText4 = @"ALTER TABLE [Orders] ADD CustomFieldText4 nvarchar(100) NULL";
        /// <summary>
        /// The constants named Float create columns called CustomFieldNumeric1 and
        /// CustomFieldNumeric2. The ColumnExists calls in Execute use those column names, not the
        /// constant names.
        /// </summary>
        private const string cst_AlterAddCustomFieldFloat1 = @"ALTER TABLE [Orders] ADD CustomFieldNumeric1 float NULL";
        private const string cst_AlterAddCustomFieldFloat2 = @"ALTER TABLE [Orders] ADD CustomFieldNumeric2 float NULL";
        /// <summary>
        /// CustomFieldDate is added last and, unlike the others, is sent without a ColumnExists
        /// check, since Execute only gets there after Init found it absent.
        /// </summary>
        private const string cst_AlterAddCustomFieldDate = @"ALTER TABLE [Orders] ADD CustomFieldDate datetime NULL";

        #endregion 

        #region Variables locales

        /// <summary>
        /// This flag is set in Init when the Orders table already has CustomFieldDate, and it
        /// makes Execute skip every ALTER.
        /// </summary>
        private bool _Exists;
		
		// Pour vérifier si le CustomFieldDate existe déjà  
        #endregion
         
        #region Constructeurs

        public _6_60_DataOrdersUpdate()
        { 

        }
        #endregion
   
        #region Methodes

        /// <summary>
        /// Permet de faire les opérations de vérification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {

            // COUNT(1) returns 1 only when Orders has a CustomFieldDate column, the last one this
            // step adds.
            using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Select))
			{ 
				// The as cast turns any scalar that is not a boxed int into null, which leaves
				// _Exists false.
				int? liExits = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, lITCSQLCommande) as int?;	
				// Only a count of exactly 1 marks the step as applied; 0 means Execute will run
				// the chain.
				if (liExits != null && (int)liExits == 1)
				{
					// The flag is never set back to false, so a later Init on the same instance
					// cannot clear it.
					_Exists = true;
				}
			}
            // Init reports OK whether or not the column was found; its only effect is the flag.
            return ResultServiceHelper.NewResultOK(); 
        }
        #endregion

        /// <summary>
        /// Permet d'execute la création 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Every ALTER runs only when CustomFieldDate was absent at Init time, so Init
            // must be called first.
            if (!_Exists)
            { 
                // This is the first step of the chain. The order is ExportDocumentTypeID, then its
                // name, then the status ID and name, the two GUIDs, the four text fields, the two
                // numeric fields and CustomFieldDate.
                using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_AlterAddExportDocumentTypeID, CommandType.Text, ITCTypeRequete.tr_Select))
                {
                    // Each ALTER TABLE ADD is skipped when its column already exists, so a
                    // partly applied chain can be run again; a skipped one counts as done.
                    int liExits = ColumnExists(args, "Orders", "ExportDocumentTypeID") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande);
                    // A present column yields -1, which passes this test just as a nonzero count
                    // from the ALTER does. Only a 0 from ExecuteNonQuery stops the chain here.
                    if (liExits != 0)
                    {
                        using (ITCSQLCommande lITCSQLCommande2 = new ITCSQLCommande(cst_AlterAddExportDocumentTypeName, CommandType.Text, ITCTypeRequete.tr_Select))
                        {
                            // Each column name given to ColumnExists is a separate literal from
                            // the one inside the matching ALTER string, so renaming a column means
                            // changing both.
                            int liExits2 = ColumnExists(args, "Orders", "ExportDocumentTypeName") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande2);
                            if (liExits2 != 0)
                            {
                                using (ITCSQLCommande lITCSQLCommande3 = new ITCSQLCommande(cst_AlterAddExportDocumentStatusID, CommandType.Text, ITCTypeRequete.tr_Select))
                                {
                                    // Example: if the first two columns already exist, liExits and
                                    // liExits2 are both -1 and this StatusID step is the first
                                    // whose ALTER is sent. A 0 from it ends the chain.
                                    int liExits3 = ColumnExists(args, "Orders", "ExportDocumentStatusID") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande3);
                                    if (liExits3 != 0)
                                    {
                                        using (ITCSQLCommande lITCSQLCommande4 = new ITCSQLCommande(cst_AlterAddExportDocumentStatusName, CommandType.Text, ITCTypeRequete.tr_Select))
                                        {
                                            int liExits4 = ColumnExists(args, "Orders", "ExportDocumentStatusName") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande4);
                                            if (liExits4 != 0)
                                            {
                                                using (ITCSQLCommande lITCSQLCommande5 = new ITCSQLCommande(cst_AlterAddInternalGUID, CommandType.Text, ITCTypeRequete.tr_Select))
                                                {
                                                    // The GUID columns come right after the export
                                                    // document columns, so a zero from either export
                                                    // status step means neither GUID is added.
                                                    int liExits5 = ColumnExists(args, "Orders", "InternalGUID") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande5);
                                                    if (liExits5 != 0)
                                                    {
                                                        using (ITCSQLCommande lITCSQLCommande6 = new ITCSQLCommande(cst_AlterAddProcessGUID, CommandType.Text, ITCTypeRequete.tr_Select))
                                                        {
                                                            // ProcessGUID gets its own step after InternalGUID,
                                                            // and a zero here leaves every custom field unadded.
                                                            int liExits6 = ColumnExists(args, "Orders", "ProcessGUID") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande6);
                                                            if (liExits6 != 0)
                                                            {
                                                                using (ITCSQLCommande lITCSQLCommande7 = new ITCSQLCommande(cst_AlterAddCustomFieldText1, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                {
                                                                    // The custom text fields start here, once both GUID
                                                                    // columns exist or were added.
                                                                    int liExits7 = ColumnExists(args, "Orders", "CustomFieldText1") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande7);
                                                                    if (liExits7 != 0)
                                                                    {
                                                                        using (ITCSQLCommande lITCSQLCommande8 = new ITCSQLCommande(cst_AlterAddCustomFieldText2, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                        {
                                                                            int liExits8 = ColumnExists(args, "Orders", "CustomFieldText2") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande8);
                                                                            if (liExits8 != 0)
                                                                            {
                                                                                using (ITCSQLCommande lITCSQLCommande9 = new ITCSQLCommande(cst_AlterAddCustomFieldText3, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                                {
                                                                                    int liExits9 = ColumnExists(args, "Orders", "CustomFieldText3") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande9);
                                                                                    if (liExits9 != 0)
                                                                                    {
                                                                                        using (ITCSQLCommande lITCSQLCommande10 = new ITCSQLCommande(cst_AlterAddCustomFieldText4, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                                        {
                                                                                            // CustomFieldText4 is the last text field; the
                                                                                            // numeric fields follow only if it passed.
                                                                                            int liExits10 = ColumnExists(args, "Orders", "CustomFieldText4") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande10);
                                                                                            if (liExits10 != 0)
                                                                                            {
                                                                                                using (ITCSQLCommande lITCSQLCommande11 = new ITCSQLCommande(cst_AlterAddCustomFieldFloat1, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                                                {
                                                                                                    int liExits11 = ColumnExists(args, "Orders", "CustomFieldNumeric1") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande11);
                                                                                                    if (liExits11 != 0)
                                                                                                    {
                                                                                                        using (ITCSQLCommande lITCSQLCommande12 = new ITCSQLCommande(cst_AlterAddCustomFieldFloat2, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                                                        {
                                                                                                            // CustomFieldNumeric2 is the last column guarded by
                                                                                                            // ColumnExists, and everything before it may already
                                                                                                            // be present from an earlier partial run.
                                                                                                            int liExits12 = ColumnExists(args, "Orders", "CustomFieldNumeric2") ? -1 : ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande12);
                                                                                                            if (liExits12 != 0)
                                                                                                            {
                                                                                                                // When Init found CustomFieldDate absent but every
                                                                                                                // other column present, the twelve checks before
                                                                                                                // this all yield -1 and only this ALTER is sent.
                                                                                                                using (ITCSQLCommande lITCSQLCommande13 = new ITCSQLCommande(cst_AlterAddCustomFieldDate, CommandType.Text, ITCTypeRequete.tr_Select))
                                                                                                                {
                                                                                                                    // Unlike the earlier steps, this count is used as
                                                                                                                    // returned, so a 0 here is the one way the final
                                                                                                                    // column can stop the chain.
                                                                                                                    int liExits13 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande13);
                                                                                                                    if (liExits13 != 0)
                                                                                                                    {
                                                                                                                        // This is the only return inside the chain, reached
                                                                                                                        // after all thirteen steps passed their nonzero
                                                                                                                        // test. Each using block disposes its command on the
                                                                                                                        // way out.
                                                                                                                        return ResultServiceHelper.NewResultOK();

                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }

                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // Reached both when CustomFieldDate already existed and when a step returned 0 and
            // stopped the chain, so the result is OK in either case.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
