/*
 * Creates the EBPMapCharacteristics table as one database version step driven through two calls on
 * the same instance. Init asks information_schema.columns whether that table has an AccountsID
 * column and keeps the answer in _Exists, and Execute reads that flag later. When the column is
 * found, Execute sends nothing and reports OK. Otherwise it runs the CREATE TABLE statement and
 * turns a zero result into the SR.ErrorUpdatingDatabase error. Because _Exists starts false, an
 * Execute without a prior Init always attempts the creation.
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
    internal sealed class _6_50_EBPMapCharacteristicsCreate : AbstractDbVerXCallBack
    {
        #region Constantes
        // Pour vérifier si le champs exists 
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'EBPMapCharacteristics' and Column_Name='AccountsID'";
        #endregion 

        #region Variables locales

		// Pour vérifier si la table EBPMapCharacteristics existe déjà  
        private bool _Exists;

        #endregion

        /// <summary>
        /// ID is an identity key seeded at 1 with a step of 1. Apart from it, only AccountsID,
        /// Created and Modified are NOT NULL, so every insert into the new table must supply those
        /// three.
        /// </summary>
        private const string cst_Create_EBPMapCharacteristics = @"CREATE TABLE EBPMapCharacteristics (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
                                                            [Language] [nvarchar](2) NULL,
	                                                        [CustomizedField] [nvarchar](35) NULL,
	                                                        [IsMapped] [bit] NULL,
	                                                        [SupportAllLanguages] [bit] NULL,
	                                                        [ToDelete] [bit] NULL,
                                                            [ToTranslate] [bit] NULL,
	                                                        Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";
         
        #region Constructeurs

        public _6_50_EBPMapCharacteristicsCreate()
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
				// The as cast gives null for any scalar that is not a boxed int, and null leaves
				// the flag false.
				int? liExits = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, lITCSQLCommande) as int?;	
				// Only a count of exactly 1 sets the flag. A count of 0 leaves it false, and so
				// would 2 if two schemas each held a table of this name with the column.
				if (liExits != null && (int)liExits == 1)
				{
					// Nothing resets the flag to false, so once it is set it holds for the rest of
					// this instance's life.
					_Exists = true;
				}
			}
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
            if (!_Exists)
            {
                using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_Create_EBPMapCharacteristics, CommandType.Text, ITCTypeRequete.tr_Select))
                {
                    // Any nonzero count, negative ones included, is taken as success; only 0 leads
                    // to the error below.
                    int liExits = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande);
                    if (liExits != 0)
                    { 
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
