/*
 * Adds four nullable columns to SageFRSettingScheduleTask, a name and a priority for task 11 and
 * for task 12, as one database version step. Init checks information_schema.columns for Task11Name
 * alone and stores the answer in _Exists, which Execute reads afterwards, so Init must run first.
 * When Task11Name is absent, Execute sends the four ALTER TABLE statements in a fixed chain, each
 * one only after the previous returned a nonzero count. The first zero ends the chain with
 * SR.ErrorUpdatingDatabase.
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
    internal sealed class _6_60_DatSageFRSettingScheduleTaskUpdate : AbstractDbVerXCallBack
    {
        #region Constantes
        // Pour vérifier si la colonne Task11Name Exist 
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRSettingScheduleTask' and Column_Name='Task11Name' ";
        #endregion 
        
        #region Variables locales

		// Pour vérifier si la colonne Task11Name existe déjà  
        private bool _Exists;

        #endregion
        #region Constantes
        /// <summary>
        /// Task11Name is both the first column added and the only one Init tests. As soon as it
        /// exists, later Init calls set _Exists and Execute attempts none of the four statements.
        /// </summary>
        private const string cst_AlterAddTask11Name = @"ALTER TABLE SageFRSettingScheduleTask ADD [Task11Name] [nvarchar](255) NULL";
        private const string cst_AlterAddTask11Priority = @"ALTER TABLE SageFRSettingScheduleTask ADD [Task11Priority] [int] NULL";
        private const string cst_AlterAddTask12Name = @"ALTER TABLE SageFRSettingScheduleTask ADD [Task12Name] [nvarchar](255) NULL";
        private const string cst_AlterAddTask12Priority = @"ALTER TABLE SageFRSettingScheduleTask ADD [Task12Priority] [int] NULL";
        #endregion


        #region Constructeurs

        public _6_60_DatSageFRSettingScheduleTaskUpdate()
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
				// A scalar that is not a boxed int becomes null through the as cast and leaves
				// _Exists false.
				int? liExits = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, lITCSQLCommande) as int?;	
				// A count of exactly 1 means the column is present; 0 sends Execute down the ALTER
				// chain.
				if (liExits != null && (int)liExits == 1)
				{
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
                // The statements run in declaration order: Task11Name, Task11Priority, Task12Name,
                // Task12Priority.
                using (ITCSQLCommande lITCSQLCommande = new ITCSQLCommande(cst_AlterAddTask11Name, CommandType.Text, ITCTypeRequete.tr_Select))
                {
                    int liExits = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande);

                    // A nonzero count, negative ones included, lets the next ALTER run. For
                    // example, a 0 from the Task12Name statement means Task12Priority is never
                    // sent and control drops to the error return.
                    if (liExits != 0)
                    {
                        using (ITCSQLCommande lITCSQLCommande2 = new ITCSQLCommande(cst_AlterAddTask11Priority, CommandType.Text, ITCTypeRequete.tr_Select))
                        {
                            int liExits2 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande2);
                            if (liExits2 != 0)
                            {
                                using (ITCSQLCommande lITCSQLCommande3 = new ITCSQLCommande(cst_AlterAddTask12Name, CommandType.Text, ITCTypeRequete.tr_Select))
                                {
                                    int liExits3 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande3);
                                    if (liExits3 != 0)
                                    {
                                        using (ITCSQLCommande lITCSQLCommande4 = new ITCSQLCommande(cst_AlterAddTask12Priority, CommandType.Text, ITCTypeRequete.tr_Select))
                                        {
                                            int liExits4 = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lITCSQLCommande4);
                                            if (liExits4 != 0)
                                            {
                                                // Reached only after all four statements returned
                                                // nonzero counts.
                                                return ResultServiceHelper.NewResultOK();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } 
                }
                // Every zero along the chain falls through the nested blocks to this line.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            // With Task11Name already present, the step counts as applied and nothing is sent.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
