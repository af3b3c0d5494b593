/*
 * Rebuilds the OrderProgressStatesHistory table as one database version step. Init uses the
 * presence of its AccountsID column, read from information_schema.columns, to set _Exists. Execute
 * acts on that flag, so Init must come first. Execute drops the table when the flag is set and
 * then always issues the CREATE TABLE, so any rows in an existing table are discarded every time
 * the step runs. A zero result from the DROP or the CREATE yields SR.ErrorUpdatingDatabase, and a
 * failed DROP means the CREATE is never sent.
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
    internal sealed class _7_00_DataOrderProgressStatesHistoryCreate : AbstractDbVerXCallBack
    {
        #region Variables locales

        // Pour vérifier si l'Exist
        private bool _Exists;
        #endregion
        #region Constantes
        // Pour vérifier si la colonne AccountsID existe
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'OrderProgressStatesHistory' and Column_Name='AccountsID'";
		
        // Création de la table OrderProgressStatesHistory
        private const string cst_Create_OrderProgressStatesHistory = @"CREATE TABLE OrderProgressStatesHistory (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
															[ValnetiaID] [int] NOT NULL,                                                           
															[ProgressStateID] [int] NOT NULL,
                                                            [ProgressStateCode] [nvarchar](16) NULL,
															[Date] [datetime] NOT NULL,
                                                            [Publish] [bit] NULL,
	                                                        [SendEmail] [bit] NULL,
	                                                        [UpdateOrder] [bit] NULL,
                                                            [LockOrder] [bit] NULL,
                                                            [ReplaceFieldName1] [nText] NULL,
                                                            [ReplaceFieldName2] [nText] NULL,
                                                            [ReplaceFieldName3] [nText] NULL,
	                                                        [ReplaceFieldName4] [nText] NULL,
	                                                        [ReplaceFieldName5] [nText] NULL,
	                                                        [ReplaceFieldValue1] [nText] NULL,
                                                            [ReplaceFieldValue2] [nText] NULL,
                                                            [ReplaceFieldValue3] [nText] NULL,
                                                            [ReplaceFieldValue4] [nText] NULL,
                                                            [ReplaceFieldValue5] [nText] NULL,
                                                            [AttachedFileName] [nText] NULL,
															[OrderProgressStatesLogID] [int] NULL,
                                                            [AppID] [nvarchar](50) NULL,
                                                            [Created] [datetime] NOT NULL,
		                                                    [Modified] [datetime] NOT NULL,
		                                                    [SentToValnetia] [datetime] NULL)";
		
        // Suppression de la table existante
        private const string cst_Drop_SageFRProgressStateSettings = @"DROP TABLE OrderProgressStatesHistory";
        #endregion 

        #region Constructeurs

        public _7_00_DataOrderProgressStatesHistoryCreate()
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
            using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Select))
            { 
				// A scalar that is not a boxed int becomes null here and leaves _Exists false.
				int? liExits = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, lITCSQLCommande) as int?;	
				// A count of exactly 1 is read as the table being there; 0 means only the CREATE
				// will run.
				if (liExits != null && (int)liExits == 1)
				{
					_Exists = true;
				}
			}
            
            // Init always reports OK; a lookup result other than 1 only leaves the flag false.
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

			// Unlike the other steps, a present table does not end the step. It is removed so the
			// CREATE below can build it again with this exact column list.
			if (_Exists)
			{ 
				// Si la table existe, il faut la supprimer
				using (ITCSQLCommande lITCSQLCommande3 = new ITCSQLCommande(cst_Drop_SageFRProgressStateSettings, CommandType.Text, ITCTypeRequete.tr_Select))
				{
					int liExits3 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande3);
					                    
					// Any nonzero count lets the rebuild go on; 0 stops the step before the
					// CREATE.
					if (liExits3 == 0)
					{
						return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
					}
				}
			}
            // Reached either when no table was found or after a successful DROP. ID is an identity
            // key seeded at 1. AccountsID, ValnetiaID, ProgressStateID, Date, Created and Modified
            // are NOT NULL, so inserts must supply them, while the ReplaceField and
            // AttachedFileName columns are nullable nText.
            using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_Create_OrderProgressStatesHistory, CommandType.Text, ITCTypeRequete.tr_Select))
            {
                int liExits = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande);
                 
                // A nonzero count, negative ones included, counts as success.
                if (liExits != 0)
                { 
                    return ResultServiceHelper.NewResultOK();		
                }
            }

            // Only a zero from the CREATE reaches this line, since a zero from the DROP has
            // already returned.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }
    }
}
