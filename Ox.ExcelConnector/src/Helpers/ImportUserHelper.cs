/*
 * Imports user rows from an Excel sheet and creates or updates each user through
 * UserApplicationService.Update, counting imported and updated users. ImportOpenScriptScheduler
 * checks the input file and loads a schema, then calls the schema-based Import. That Import opens
 * a connector, picks the worksheet and calls the connector-based Import. The connector-based
 * Import reads every row, removes some identity mappings, converts the rows to entities in
 * batches, validates each one and searches for the user with the key chosen in the setting. It
 * reports progress through a background worker or the view events service and stops on
 * cancellation. The counters live on the instance, are reset when an import finds rows, and are
 * read by FormatResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ox.CallBackLibrary;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Helper;
using Ox.ExcelConnector.Classes;
using Ox.ExcelConnector.Resources;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using IxdeNia.Sys.ITCData.Data.Expression;
using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Helpers;
using InnerSR = Ox.InternalConstants.Resources.SR;

namespace Ox.ExcelConnector.Helpers
{
	/// <summary>
	/// Classe qui prend en charge la mise à jour des utilisateurs mais aussi la création des utilisateurs.
	/// </summary>
	public sealed class ImportUserHelper : OxObject
	{
		#region Delegates & Events Handlers

		/// <summary>
		/// Délégué pour le rapport d'avancement du traitement des utilisateurs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="itemName"></param>
		public delegate void UserProcessedHandler(object sender, string itemName);

		/// <summary>
		/// gestionnaire d'évènement pour le délégué UserProcessedHandler
		/// </summary>
		public event UserProcessedHandler NewUserProcessed;

		/// <summary>
		/// gestionnaire d'évènement pour CallBack associé à SchemaEntity.
		/// </summary>
		public event CallBackInnerActionHandler CallBackInnerAction;
		#endregion

        #region Fields
        /// <summary>
        /// Rows for which Update returned a nonzero value other than int.MaxValue.
        /// </summary>
        private int _importedUsersCount;
        /// <summary>
        /// Rows for which Update returned int.MaxValue.
        /// </summary>
        private int _updatedUsersCount;
        /// <summary>
        /// Number of rows read from the sheet; used as the total in the progress text and in
        /// FormatResult.
        /// </summary>
        private int _dataCount;
		/// <summary>
		/// Set to the row's email just before each Update call.
		/// </summary>
		private String _userLabelText;
		//On cherche les Oxid en base pour les clients qui sont reliés à un ERP. 
		private DataTable _customerLinkedToERPExistInDB = null;
        #endregion

        #region Properties
        /// <summary>
		/// Libellé de l'utilisateur courant.
		/// </summary>
		public String UserLabelText
		{
            get
            {
                return _userLabelText;
            }
            set
            {
                _userLabelText = value;
            }
		}

        /// <summary>
        /// The public setter can overwrite the count, but Import sets it back to 0 whenever the
        /// sheet has rows.
        /// </summary>
        public int UpdatedUsersCount
        {
            get
            {
                return _updatedUsersCount;
            }
            set
            {
                _updatedUsersCount = value;
            }
        }

        public int ImportedUsersCount
        {
            get
            {
                return _importedUsersCount;
            }
        }
        #endregion

        #region Constructors
        public ImportUserHelper()
		{
		}
		#endregion

		#region Private methods
		/// <summary>
		/// At the End step this handler reads the background worker that Import stored in
		/// SchemaEntity.Tag and reports progress -1 with the callback caption.
		/// </summary>
		void DataUsers_CallEntityCallBack(object sender, CallEntityCallBackArgs args)
		{
			if (args.MethodStep == EntityCallBackMethodStep.End)
			{
				// The as cast gives null when Tag holds no worker, so nothing is reported.
				IOxBackgroundWorker backgroundWorker = ((DataTableEntity)sender).SchemaEntity.Tag as IOxBackgroundWorker;
				if (backgroundWorker != null)
					backgroundWorker.ReportProgress(-1, args.Caption);
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Méthode d'import des utilisateurs (Scheduler)
		/// </summary>
		/// <param name="backgroundWorker"></param>
		/// <param name="schemaFileName"></param>
		/// <param name="inputFileName"></param>
		/// <param name="worksheetName"></param>
		/// <returns></returns>
		public IList<IResult> ImportOpenScriptScheduler(IOxBackgroundWorker backgroundWorker, String schemaFileName, String inputFileName, String worksheetName)
		{
			List<IResult> ret = new List<IResult>();
			// A missing input file returns a warning, not an error, and loads nothing.
			if (!FilesUtils.Exists(inputFileName))
			{
				ret.Add(ResultServiceHelper.FormatNewWarning(STRUtils.Format(SR.FileNotExist, inputFileName)));
				return ret;
			}

			// The schema path is resolved for the current account before loading.
			String schemaFileNameIn = Ox.WinCRUDServices.Helpers.Misc.OpenScriptUserImportSchemaFileName(schemaFileName, InnerServicesHelper.Identity.AccountId);
#pragma warning disable 618
			using (ISchemaEntity schema = ConnectorHelper.LoadSchema<IExcelConnector>(schemaFileNameIn))
			{
				// If the schema fails to load, a single error is returned and no import runs.
				if (schema.IsError)
				{
					ret.Add(ResultServiceHelper.NewError(SR.ExecuteImportUsersProcedure));
					return ret;
				}
#pragma warning restore 618

				ret.AddRange(this.Import(backgroundWorker, schema, inputFileName, worksheetName, true));
			}
			return ret;
		}


		/// <summary>
		/// Import des Users pour OxImporterFree (et Scheduler?).
		/// </summary>
		/// <param name="backgroundWorker"></param>
		/// <param name="schema"></param>
		/// <param name="inputFileName"></param>
		/// <param name="worksheetName"></param>
		/// <returns></returns>
		public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, ISchemaEntity schema, String inputFileName, String worksheetName, bool scheduler)
		{
			List<IResult> results = new List<IResult>();
			// This is a direct cast, so a schema whose Setting is not a SettingConnectorExcel
			// throws here. MinimumRows is then changed on the schema's own setting object before
			// the connector is created from it.
			SettingConnectorExcel setting = (SettingConnectorExcel)schema.Setting;
			setting.MinimumRows = 0;

			IExcelConnector connector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, inputFileName, String.Empty);
			if (connector.Result.IsError)
			{
				results.Add(connector.Result);
				return results;
			}

            // A scheduler run uses the worksheet saved in the setting, but only if the workbook
            // has a sheet of that name. Otherwise the caller's worksheetName is used when it is
            // given. If neither applies, the connector keeps its current sheet.
            if (scheduler && setting != null && !String.IsNullOrEmpty(setting.WorkSheetName) && new List<String>(connector.WorkSheetNameCollection).Contains(setting.WorkSheetName))
                connector.WorkSheetName = setting.WorkSheetName;
            else if (!String.IsNullOrEmpty(worksheetName))
                connector.WorkSheetName = worksheetName;

            results.AddRange(this.Import(backgroundWorker, connector, schema, scheduler));

            // Closes the connector after its rows have been read and processed.
            connector.Dispose();
            return results;
		}



		/// <summary>
		/// On supprime les mappages du schémama en fonction du mode de l'import
		/// </summary>
		/// <param name="schema"></param>
		public void SchemaRemoveMapping(ISchemaEntity schema)
		{
			// Queries the database again on each call and keeps the table in the field.
			_customerLinkedToERPExistInDB = InnerProductHelper.CustomerLinkedToERPExistInDB(InnerServicesHelper.Identity);
			foreach (IDescriptionMemberEntity descriptionMember in schema.MembersIdentity)
			{
				MappingEntityMember memberVirtualEntity = new MappingEntityMember(descriptionMember.Infos.Name, descriptionMember.Infos.IdentifName);
				// The CustomerCode mapping is removed only when at least one ERP-linked customer
				// exists; a table with 3 rows removes it, while a null or empty table keeps it.
				// The ExternalID mapping is removed unconditionally.
				if (memberVirtualEntity.IdentifName == "CustomerCode")
				{
					if (_customerLinkedToERPExistInDB!=null && _customerLinkedToERPExistInDB.Rows.Count >0)
					{
						schema.RemoveMap(descriptionMember);
					}
				}
				else if (memberVirtualEntity.IdentifName == "ExternalID")
				{
					schema.RemoveMap(descriptionMember);
				}
			}
		}

		/// <summary>
		/// Import des Users pour OxImporterFree (et Scheduler?).
		/// </summary>
		/// <param name="backgroundWorker"></param>
		/// <param name="connector"></param>
		/// <param name="Schema"></param>
		/// <returns></returns>
		public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, IExcelConnector connector, ISchemaEntity Schema, bool scheduler)
		{
			IList<IResult> results = new List<IResult>();
			IDataResult<DataPlugUserEntity>[] dataResultUsers = null;
			DataTableEntity dataUsers = null;
			// Read once, so the progress display choice stays the same for the whole run.
			bool displayRunningTask = DataApplicationHelper.IsDisplayRunningTasks();
			try
			{
				SettingConnectorExcel settingExcelConnector = (SettingConnectorExcel)Schema.Setting;

				// Constitution de la liste d'objets users à partir du fichier d'import
				dataUsers = connector.GetDataTableEntity<DataPlugUserEntity>(Schema, 1, connector.Count, LoadMappingOption.Update);
				// Rows 1 through connector.Count are loaded. An empty sheet skips all processing
				// and returns an empty list, plus the summary in scheduler mode.
				this._dataCount = dataUsers.Rows.Count;

				if (this._dataCount > 0)
				{
                    #region Remove Mapping

					// Mappings are removed before any row is converted to an entity, so the
					// removed members take no part in conversion.
					SchemaRemoveMapping(Schema);
					
					#endregion

					// Instance du délégué,
					dataUsers.CallBackInnerAction += this.CallBackInnerAction;

					// Pour prise en compte du délégué et du bkw dans le callback interne de l'entité
					dataUsers.SchemaEntity.Tag = backgroundWorker;

					// Mode natif ?
					dataUsers.StartIndexRow = settingExcelConnector.GetColumnName ? 2 : 1;

					// Le nombre maximum d'utilisateurs mappés à récupérer pour l'importation est par défaut 10000;
					int recordsToProcess = 10000;
					// recordsrange is the batch size passed to RowsToEntities. recordsToProcess
					// only decides whether rows are batched; it does not limit how many rows are
					// processed.
					int recordsrange = 1000;
					// Tech mode replaces both defaults with values from application settings.
					if (DataApplicationHelper.IsTechMode())
					{
						recordsToProcess = DataApplicationHelper.GetRecordsToProcess();
						recordsrange = DataApplicationHelper.GetSplitForEach();
					}

					this._updatedUsersCount = this._importedUsersCount = 0;

					if (this._dataCount > 0) 
					{
						int incrPos = 1;
						int incrLoop = 1;

						// With fewer rows than recordsToProcess, one pass covers every row.
						// Otherwise the pass count is ceil(rows / recordsrange); for example,
						// 10,000 rows with a range of 1000 gives 10 passes at offsets 0, 1000,
						// 2000 and so on. A range of 0 leaves a single pass.
						if (this._dataCount < recordsToProcess)
							recordsrange = this._dataCount; // Toutes les lignes remontées
						else
							if (recordsrange != 0)
								incrLoop = Convert.ToInt32(Math.Ceiling((double)this._dataCount / recordsrange));

						// cpt is the pass index; each pass starts at row offset cpt *
						// recordsrange.
						int cpt = 0;
						while (cpt < incrLoop)
						{
							// Converts one batch of rows into entity results, passing the worker
							// on for progress.
							dataResultUsers = dataUsers.RowsToEntities<DataPlugUserEntity>(false, cpt * recordsrange, recordsrange, backgroundWorker);
							foreach (IDataResult<DataPlugUserEntity> dataResultUser in dataResultUsers)
							{
								// A row that failed conversion skips validation and update; it is
								// added to results at the end of the loop body.
								if (!dataResultUser.IsError) // pas les lignes en erreur
								{
									// A converted row is still reported when its status is not 200
									// or its ErrorDetails is longer than 20 characters (for
									// example 25 characters). It then goes on to validation.
									if (dataResultUser.StatusCode != 200 ||
										(!STRUtils.IsNullOrEmptyOrWhiteSpace(dataResultUser.ErrorDetails) && dataResultUser.ErrorDetails.Length > 20))
										results.Add(dataResultUser);

									//verification de l'integrite de la donnee
									IResult result = ServiceValidatorHelper.ValidateEntity(dataResultUser.Data);
									// A validation failure is recorded, and the row is not sent to
									// Update.
									if (result.IsError || result.StatusCode != 200)
									{
										results.Add(result);
									}
									else
									{
										// A row is skipped when the email is blank and ValnetiaID
										// is null or 0; with no key at all there is nothing to
										// match.
										if (!(STRUtils.IsNullOrEmptyOrWhiteSpace(dataResultUser.Data.Email) && (dataResultUser.Data.ValnetiaID == null || dataResultUser.Data.ValnetiaID == 0)))
										{
											// UserService
											using (UserApplicationService userService = new UserApplicationService())
											{
												//Conditions de recherche du user à mettre à jour

												List<IITCCritere> criteriaAnd = new List<IITCCritere>();

												// Only the first flag that is set counts: Email,
												// then OxId matched against the ValnetiaID column,
												// then first and last name. With no flag set, the
												// search falls back to Email.
												if (settingExcelConnector.UserEmailIsKey)
												{
													criteriaAnd.Add(new ITCEqualExpression("Email", dataResultUser.Data.Email));
												}
												else if (settingExcelConnector.UserOxIDIsKey)
												{
													criteriaAnd.Add(new ITCEqualExpression("ValnetiaID", dataResultUser.Data.OxId));
												}
												else if (settingExcelConnector.UserNameIsKey)
												{
													criteriaAnd.Add(new ITCEqualExpression("FirstName", dataResultUser.Data.FirstName));
													criteriaAnd.Add(new ITCEqualExpression("LastName", dataResultUser.Data.LastName));
												}
												else
												{
													criteriaAnd.Add(new ITCEqualExpression("Email", dataResultUser.Data.Email));
												}
												// The criteria are joined with AND, so the name key
												// matches only when both names match.
												IITCCritere userCritereSearch = new ITCAndJunction(criteriaAnd.ToArray());

												UserLabelText = dataResultUser.Data.Email;
												IDataResult<int> resultDataLocal = userService.Update(InnerServicesHelper.Identity, userCritereSearch, dataResultUser.Data, true);
												if (resultDataLocal.IsError || resultDataLocal.StatusCode != 200)
													results.Add(resultDataLocal);
												else if (resultDataLocal.StatusCode == 200)
												{
													// Update's integer result decides the count:
													// int.MaxValue counts as an update, any other
													// nonzero value as an import, and 0 as neither.
													if (resultDataLocal.Data == int.MaxValue)
														++_updatedUsersCount;
													else if (resultDataLocal.Data != 0)
														++_importedUsersCount;
												}
											}//using (userService...
										}
									}
								}

								// Raised for every row with non-null Data, whatever the outcome,
								// including rows skipped for having no key.
								if (NewUserProcessed != null && dataResultUser.Data != null)
									NewUserProcessed(this, dataResultUser.Data.Email);

								if (backgroundWorker != null)
								{
									// incrPos counts processed rows across all batches, starting
									// at 1.
									backgroundWorker.ReportProgress(incrPos++);
									// On cancellation the remaining rows are dropped. The finally
									// block still runs, so a scheduler run still receives the
									// summary.
									if (backgroundWorker.CancellationPending)
									{
										ResultService resultTaskCanceled = new ResultService(200, SR.TaskCanceled);
										results.Add(resultTaskCanceled);
										return results;
									}
								}
								else // progress bar
								{
									// Without a worker, progress is sent to the view events
									// service as "n/total", and only when the running-tasks
									// display is on.
									if (displayRunningTask && InnerServicesHelper.ViewEventsService != null)
										InnerServicesHelper.ViewEventsService.ImportUserProcessOnProgress(InnerSR.ConnectorOpenScript, STRUtils.Format("{0}/{1}", incrPos++, this._dataCount));
								}
								// Conversion errors are added here, after the event and the
								// progress report for that row.
								if (dataResultUser.IsError)
									results.Add(dataResultUser);
							}
							// Each batch is freed before the next one is converted.
							ClassUtils.FreeAndNull(ref dataResultUsers);
							++cpt;
						}
					}
				}
				return results;
			}

			catch (Exception ex)
			{
				// Any exception ends the import and becomes a single error result carrying the
				// exception message. Counts reached so far are kept.
				results.Add(ResultServiceHelper.NewError(OxErrorHelper.GetMessageException(ex, true)));
				return results;
			}
			finally
			{
				// results is the list object already returned, so entries added here still reach
				// the caller. In scheduler mode the FormatResult summary is appended even after an
				// error or cancellation, and the data table is freed.
				if (scheduler)
				{
					results.Add(ResultServiceHelper.NewResultOK(this.FormatResult()));
					ClassUtils.FreeAndNull(ref dataUsers);
				}

				// Disposes a batch that was not freed in the loop, for example after cancellation
				// or an exception.
				if (dataResultUsers != null)
					CollectionUtils.DisposeAll(dataResultUsers);
				// The user view is refreshed on every exit path.
				ViewEventsServiceHelper.RefreshUser();
			}
		}
		/// <summary>
		/// Calcule du libellé pour le résultat.
		/// </summary>
		/// <returns>Le libellé du résultat</returns>
		public String FormatResult()
		{
			// The imported line comes first, then a line break, then the updated line, each with
			// _dataCount as the total. For example, 3 imported and 2 updated out of 10 rows gives
			// two lines, and 0 and 0 gives the NoDataImported text.
			String result = String.Empty;
			if (this._importedUsersCount != 0 || this._updatedUsersCount != 0)
			{
				if (this._importedUsersCount != 0)
				{
					result = STRUtils.Format(Ox.ExcelConnector.Resources.SR.UsersImported, this._importedUsersCount, this._dataCount);
					if (this._updatedUsersCount != 0)
						result += "\r\n";
				}
				if (_updatedUsersCount != 0)
					result += STRUtils.Format(Ox.ExcelConnector.Resources.SR.UsersUpdated, this._updatedUsersCount, this._dataCount);
			}
			else
				result = STRUtils.Format(Ox.ExcelConnector.Resources.SR.NoDataImported);
			return result;
		}
		#endregion
	}
}
