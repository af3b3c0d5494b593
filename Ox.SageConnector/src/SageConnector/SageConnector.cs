/*
 * Reads Sage data for an entity schema through a provider connection. The schema's entity type
 * selects a mapping whose SQL commands are run on the read connection and merged into one
 * DataTable, which becomes a DataTableEntity. Before each command, a per-table predicate from the
 * setting can filter it. Count and the column and table lookups use the same mapping or the
 * connection's database schema. Read and count failures are not thrown but stored in Result until
 * ClearError. Ad hoc queries, non-queries and the two Sage document calls return their errors
 * inside a data result instead.
 */
namespace Ox.SageConnector
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.IO;

	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
	using IxdeNia.Sys.ITCData.Utils;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.ModelException;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Data;
	using Ox.Sys.OxServices.Entity;

	using OxConnectorEntity;
	using OxConnectorEntity.CallBack;
	using OxConnectorEntity.Helpers;
	using OxConnectorEntity.Rules;
	using Ox.SageConnector.APISage;
	using Ox.SageConnector.CallBackClass;

	[SettingConnectorInfos(typeof(SettingConnectorSage))]
	[FilterMemberEntityProvider(typeof(SageSRFilterMemberEntityProvider))]
	internal sealed class SageConnector : AbstractValnetiaConector, ISageConnector
	{
		#region Plombe

		/// <summary>
		/// Strategy that turns an open reader into a table: GetDataTable loads every row, while
		/// GetPartialDataTable loads a window of nbRows rows after skipping startRow rows.
		/// </summary>
		private delegate DataTable BuildDataTableHandler(IDataReader reader, int startRow, int nbRows);

		private const string cst_FilterSchema_TableName = "TABLE_NAME='{0}'";

		private const string cst_Schema_TableName = "TABLE_NAME";

		private const string cst_Schema_ColumnName = "COLUMN_NAME";

		private const string cst_PatternReq = "SELECT * FROM {0}";

		/// <summary>
		/// Never null after construction: a null setting argument is replaced by a default
		/// SettingConnectorSage.
		/// </summary>
		private SettingConnectorSage setting;

		/// <summary>
		/// Last read or count error. Each new failure frees and replaces it, and ClearError frees
		/// it.
		/// </summary>
		private IResult result;

		/// <summary>
		/// Excluded from serialization. It is freed by ExpliciteDispose.
		/// </summary>
		[NonSerialized]
		private IOxdbProviderConnection providerConnection = null;
		public IOxdbProviderConnection ProviderConnection { get { return providerConnection; } }
		#endregion

		#region Outils

		/// <summary>
		/// Sets Connection on every entity callback and member map of the schema that implements
		/// ISageCallBack; Count passes null to detach them again. Other callbacks are left
		/// untouched.
		/// </summary>
		private static void InitContextCallBack(IOxdbProviderConnection providerConnection, ISchemaEntity schemaEntity)
		{
			foreach (IMapEntityCallBack cb in schemaEntity.MapEntityCallBacks)
			{
				ISageCallBack sagecb = cb as ISageCallBack;
				if (sagecb != null)
				{
					sagecb.Connection = providerConnection;
				}
			}// foreach

			foreach (IMapMemberEntity mcb in schemaEntity.GetMapMemberDescritonEntity(false))
			{
				ISageCallBack sagecb = mcb as ISageCallBack;
				if (sagecb != null)
				{
					sagecb.Connection = providerConnection;
				}
			}// foreach
		}

		private static DataTable GetDataTable(IDataReader reader, int startRow, int nbRows)
		{
			DataTable res = new DataTable();
			res.Load(reader);
			return res;
		}

		/// <summary>
		/// Exists only to expose the protected DataAdapter.Fill overload that reads from an already
		/// open IDataReader.
		/// </summary>
		internal sealed class OxLoadAdapter : DataAdapter
		{
			internal OxLoadAdapter() : base()
			{
			}

			internal int FillFromReader(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
			{
				return this.Fill(dataTables, dataReader, startRecord, maxRecords);
			}
		}

		/// <summary>
		/// Example: startRow 20 and nbRows 10 skip twenty records and load the next ten. AddWithKey
		/// also brings primary key information from the reader, which lets InnerGetDataTableEntity
		/// merge rows by key.
		/// </summary>
		private static DataTable GetPartialDataTable(IDataReader reader, int startRow, int nbRows)
		{
			DataTable res = new DataTable();
			OxLoadAdapter ld = new OxLoadAdapter();
			ld.FillLoadOption = LoadOption.PreserveChanges;
			ld.MissingSchemaAction = MissingSchemaAction.AddWithKey;
			ld.FillFromReader(new DataTable[] { res }, reader, startRow, nbRows);
			// NextResult moves past the current result set. The reader is closed here only if it
			// is still open and no further result set follows.
			if ((!reader.IsClosed) && (!reader.NextResult()))
			{
				reader.Close();
			}
			return res;
		}
		#endregion

		#region IDisposable Members

		protected override void ExpliciteDispose()
		{
			try
			{
				// The base dispose sits in finally, so it runs even if freeing the connection
				// throws.
				ClassUtils.FreeAndNull<IOxdbProviderConnection>(ref providerConnection);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		#endregion

		#region Constructors

		public SageConnector(IOxdbProviderConnection providerConnection)
			: this(providerConnection, null)
		{

		}

		public SageConnector(IOxdbProviderConnection providerConnection, ISettingConnector settingConnector)
			: base()
		{
			if (settingConnector == null)
			{
				setting = new SettingConnectorSage();
			}
			else
			{
				// A setting of any other type throws InvalidCastException here.
				setting = (SettingConnectorSage)settingConnector;
			}
			this.providerConnection = providerConnection;
		}
		#endregion

		#region IConnector Members

		public IResult TestConnection()
		{
			return providerConnection.ReadConnection.TestConnection();
		}

		public byte[] SaveAs(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}

			// Schemas built for another connector type are refused. The same check guards every
			// SaveAs overload.
			if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
			{
				throw new OxTechnicalException();
			}

			// The current setting, including its predicates, is attached before serializing so the
			// saved schema carries it.
			schemaEntity.Setting = setting;

			return schemaEntity.SaveAs();
		}

		public override void SaveAs(ISchemaEntity schemaEntity, Stream stream)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = setting;

			schemaEntity.SaveAs(stream);
		}

		public override void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = setting;

			schemaEntity.SaveAs(stream, leaveToOpen);
		}

		public override void SaveAs(ISchemaEntity schemaEntity, string fileName)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}

			if (schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
			{
				throw new OxTechnicalException();
			}

			schemaEntity.Setting = setting;

			schemaEntity.SaveAs(fileName);
		}

		public override IResult Result
		{
			get { return result; }
		}

		public override ISettingConnector Setting
		{
			get { return setting; }
			set { setting = (SettingConnectorSage)value; }
		}

		public override ISchemaEntity GetSchemaEntity<T>()
		{
			// The setting is attached only when the schema was built without error.
			ISchemaEntity result = ConnectorHelper.GetSchemaEntity<SageConnector>(typeof(T), null, setting.NumberFormat);
			if (!result.IsError)
			{
				result.Setting = setting;
			}

			return result;
		}

		public override ISchemaEntity LoadSchema(string fileName)
		{
			return ConnectorHelper.LoadSchema<SageConnector>(fileName);
		}

		public override ISchemaEntity LoadSchema(byte[] bytes)
		{
			return ConnectorHelper.LoadSchema<SageConnector>(bytes);
		}

		public override ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen)
		{
			return ConnectorHelper.LoadSchema<SageConnector>(stream, leaveToOpen);
		}

		public override ISettingConnector NewSetting()
		{
			return new SettingConnectorSage();
		}

		public DataTableEntity BuildSchemaEntity(ISchemaEntity schemaEntity)
		{
			// Reads just one row so the table gets its columns and keys, then drops the rows.
			// AcceptChanges leaves an empty table with no pending row changes.
			DataTableEntity result = InnerGetDataTableEntity(schemaEntity, GetPartialDataTable, 0, 1);
			if (result != null)
			{
				result.Rows.Clear();
				result.AcceptChanges();
			}

			return result;
		}

		public override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity)
		{
			return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable, 0, 10);
		}

		public int Count(ISchemaEntity schemaEntity)
		{
			// Sum of the scalar results of all count commands of the mapping. Example: counts 12
			// and 5 from two tables return 17.
			int result = 0;
			IDbEntityMapping dbEntityMapping = GetDbEntityMapping(schemaEntity);
			IDbCommand cmd = null;
			try
			{
				cmd = providerConnection.ReadConnection.CreateCommand();
				cmd.Connection = providerConnection.ReadConnection.DbConnection;
				providerConnection.ReadConnection.Open();

				foreach (IITCSQLCommande sql in dbEntityMapping.CountSQLCommand)
				{
					try
					{
						// The predicate is set before CommandText is read so the filter is part of
						// the SQL text.
						if (setting.ContainsPredicate(sql.TableName))
						{
							IPredicateSQLCommand predicate = setting.GetPredicate(sql.TableName);
							if (predicate.Predicate != null)
							{
								((IITCPredicateSQLCommande)sql).Predicate = predicate.Predicate;
							}
						}
						cmd.CommandText = sql.CommandText;
						// The scalar is cast to int with 0 passed as the default.
						result += DBUtils.Cast<int>(cmd.ExecuteScalar(), 0);
					}
					finally
					{
						((IITCPredicateSQLCommande)sql).Predicate = null;
					}
				}// foreach
			}
			catch (Exception e)
			{
				// On failure the error is stored in Result rather than thrown, and the total
				// reached so far is returned.
				String sqlText = null;
				if (cmd != null)
				{
					sqlText = cmd.CommandText;
				}

				ClassUtils.FreeObject(this.result);
				this.result = new ResultService(500, sqlText, e);
			}
			finally
			{
				// Runs on success and failure alike: the connection is closed, the command freed
				// and the callbacks detached.
				providerConnection.ReadConnection.Close();

				ClassUtils.FreeObject(cmd);
				InitContextCallBack(null, schemaEntity);
			}

			return result;
		}

		private DataTableEntity InnerGetDataTableEntity(ISchemaEntity schemaEntity, BuildDataTableHandler handler, int startRow, int nbRows)
		{
			return InnerGetDataTableEntity(schemaEntity, handler, startRow, nbRows, LoadMappingOption.Update);
		}

		/// <summary>
		/// Returns null on failure, with the error and the failing SQL text kept in Result. The
		/// option is passed through to DataTableEntity.NewDataTableEntity.
		/// </summary>
		private DataTableEntity InnerGetDataTableEntity(ISchemaEntity schemaEntity, BuildDataTableHandler handler, int startRow, int nbRows, LoadMappingOption option)
		{
			DataTableEntity result = null;

			IDbEntityMapping dbEntityMapping = GetDbEntityMapping(schemaEntity);

			IDbCommand cmd = null;
			DataTable dt = null;
			try
			{
				// Callbacks get the live connection before any command runs.
				InitContextCallBack(providerConnection, schemaEntity);
				try
				{
					// The target table is named after the entity type so every command's rows land
					// in one table.
					dt = new DataTable(schemaEntity.DescriptionEntity.TypeOf.Name);
					cmd = providerConnection.ReadConnection.CreateCommand();
					cmd.Connection = providerConnection.ReadConnection.DbConnection;
					providerConnection.ReadConnection.Open();

					foreach (IITCSQLCommande sql in dbEntityMapping.SQLCommand)
					{
						DataTable dtTmp = new DataTable();
						try
						{
							if (setting.ContainsPredicate(sql.TableName))
							{
								IPredicateSQLCommand predicate = setting.GetPredicate(sql.TableName);
								if (predicate.Predicate != null)
								{
									((IITCPredicateSQLCommande)sql).Predicate = predicate.Predicate;
								}
							}

							cmd.CommandText = sql.CommandText;

							dtTmp = handler(cmd.ExecuteReader(), startRow, nbRows);

							// Each command's rows are merged into dt with missing columns added.
							// Where the tables carry matching primary keys, rows with the same key
							// are combined into one row holding the columns of both commands.
							dt.Merge(dtTmp, true, MissingSchemaAction.Add);
						}
						finally
						{
							// Clearing the predicate in finally keeps the mapping's command object
							// from carrying this setting's filter into a later call.
							dtTmp.Dispose();
							((IITCPredicateSQLCommande)sql).Predicate = null;
						}
					}// foreach

					result = DataTableEntity.NewDataTableEntity<SageConnector>(schemaEntity, dt, option);
				}
				catch (Exception e)
				{
					String sqlText = null;
					if (cmd != null)
					{
						sqlText = cmd.CommandText;
					}

					ClassUtils.FreeObject(this.result);
					this.result = new ResultService(500, sqlText, e);
				}
			}
			finally
			{
				providerConnection.ReadConnection.Close();

				if (cmd != null)
				{
					cmd.Dispose();
				}
				if (dt != null)
				{
					dt.Dispose();
				}
			}

			return result;
		}

		public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity)
		{
			// The -1 arguments pair with GetDataTable, which loads the whole reader.
			return InnerGetDataTableEntity(schemaEntity, GetDataTable, -1, -1);
		}

		public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow)
		{
			// Reads a page of at most endRow - row rows starting at row.
			return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable, row, endRow - row);
		}

		public override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity)
		{
			// The argument and type checks run before any database access.
			CheckEntitySupported<T>(schemaEntity);
			return GetPartialDataTableEntity(schemaEntity);
		}

		public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow)
		{
			CheckEntitySupported<T>(schemaEntity);
			return GetDataTableEntity(schemaEntity, row, endRow);
		}

		public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option)
		{
			CheckEntitySupported<T>(schemaEntity);
			return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable, row, endRow - row, option);
		}

		/// <summary>
		/// The entity read is the schema's: a schema of another entity than T is refused.
		/// </summary>
		private static void CheckEntitySupported<T>(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}
			if (!schemaEntity.IsEntitySupported(typeof(T)))
			{
				throw new OxArgumentException(typeof(T).FullName + " not supported by the schema");
			}
		}

		/// <summary>
		/// Checks in order: null schema, no mapping for the entity type, then the connector's
		/// IsError flag. Each throws instead of returning null.
		/// </summary>
		private IDbEntityMapping GetDbEntityMapping(ISchemaEntity schemaEntity)
		{
			if (schemaEntity == null)
			{
				throw new OxArgumentNullException("schemaEntity");
			}

			IDbEntityMapping dbEntityMapping = DbEntityMappingController.GetConnectorEntityMapping<ISageConnector>(schemaEntity.DescriptionEntity.TypeOf);
			if (dbEntityMapping == null)
			{
				throw new OxTechnicalException("IDbEntityMapping not défined for : " + schemaEntity.DescriptionEntity.TypeOf);
			}

			if (this.IsError)
			{
				throw new OxTechnicalException("Connection is Failed");
			}
			return dbEntityMapping;
		}
		#endregion


		public IOxDbColumn[] GetColumns(string tableName)
		{
			return providerConnection.ReadConnection.DbSchema.GetTable(tableName).Columns;
		}

		/// <summary>
		/// Concatenates the columns of each mapped table in command order. Columns present in
		/// several tables appear once per table.
		/// </summary>
		private List<IOxDbColumn> innerColumns(ISchemaEntity schemaEntity)
		{
			IDbEntityMapping dbEntityMapping = GetDbEntityMapping(schemaEntity);

			List<IOxDbColumn> res = new List<IOxDbColumn>();

			foreach (IITCSQLCommande sql in dbEntityMapping.SQLCommand)
			{
				// Every mapped command must name its table, otherwise OxArgumentNullException is
				// thrown.
				if (STRUtils.IsNullOrEmpty(sql.TableName))
				{
					throw new OxArgumentNullException("(IITCSQLCommande)TableName");
				}
				IOxDbTable dbTable = providerConnection.ReadConnection.DbSchema.GetTable(sql.TableName);
				res.AddRange(dbTable.Columns);
			}

			return res;
		}

		/// <summary>
		/// Unlike GetColumns, keeps each table paired with its own columns, one pair per mapped
		/// command.
		/// </summary>
		public KeyValuePair<IOxDbTable, IOxDbColumn[]>[] GetTablesColumns(ISchemaEntity schemaEntity)
		{
			IDbEntityMapping dbEntityMapping = GetDbEntityMapping(schemaEntity);

			List<KeyValuePair<IOxDbTable, IOxDbColumn[]>> res = new List<KeyValuePair<IOxDbTable, IOxDbColumn[]>>();

			foreach (IITCSQLCommande sql in dbEntityMapping.SQLCommand)
			{
				if (STRUtils.IsNullOrEmpty(sql.TableName))
				{
					throw new OxArgumentNullException("(IITCSQLCommande)TableName");
				}
				IOxDbTable dbTable = providerConnection.ReadConnection.DbSchema.GetTable(sql.TableName);
				res.Add(new KeyValuePair<IOxDbTable, IOxDbColumn[]>(dbTable, dbTable.Columns));
			}

			return res.ToArray();
		}

		public IOxDbColumn[] GetColumns(ISchemaEntity schemaEntity)
		{
			return innerColumns(schemaEntity).ToArray();
		}

		public bool Contains(ISchemaEntity schemaEntity, string columnName)
		{
			if (STRUtils.IsNullOrEmpty(columnName))
			{
				throw new OxArgumentNullException("columnName");
			}

			IDbEntityMapping dbEntityMapping = GetDbEntityMapping(schemaEntity);
			foreach (IITCSQLCommande sql in dbEntityMapping.SQLCommand)
			{
				if (STRUtils.IsNullOrEmpty(sql.TableName))
				{
					throw new OxArgumentNullException("(IITCSQLCommande)TableName");
				}
				// Stops at the first mapped table that has the column.
				if (providerConnection.ReadConnection.DbSchema.GetTable(sql.TableName).Contains(columnName))
				{
					return true;
				}
			}

			return false;
		}

		public bool ContainsTable(string tableName)
		{
			return providerConnection.ReadConnection.DbSchema.Contains(tableName);
		}

		public IOxDbTable[] Tables
		{
			get { return providerConnection.ReadConnection.DbSchema.Tables; }
		}
		#region ISageConnector Members

		public void ClearError()
		{
			ClassUtils.FreeAndNull<IResult>(ref result);
		}

		public IITCSQLCommande GetSqlCommand(string tableName)
		{
			return GetSqlCommand(tableName, null);
		}

		public IITCSQLCommande GetSqlCommand(string tableName, IITCCritere predicate)
		{
			// An unknown table throws here, outside the try block of ExecuteReq, so it is never
			// turned into a data result.
			if (!ContainsTable(tableName))
			{
				throw new OxArgumentException(tableName + " not exist");
			}

			return providerConnection.ReadConnection.DbSchema.GetTable(tableName).GetSqlCommand(predicate);
		}

		public IDataResult<DataTable> ExecuteReq(string tableName)
		{
			return ExecuteReq(tableName, null);
		}

		public IDataResult<DataTable> ExecuteReq(string tableName, IITCCritere predicate)
		{
			IITCSQLCommande sqlCmd = GetSqlCommand(tableName, predicate);

			IDbCommand cmd = providerConnection.ReadConnection.CreateCommand();
			try
			{
				// The command type comes from the generated SQL command, not fixed to text.
				cmd.CommandType = sqlCmd.Commande;
				cmd.CommandText = sqlCmd.CommandText;
				cmd.Connection = providerConnection.ReadConnection.DbConnection;

				DataTable result = new DataTable();
				providerConnection.ReadConnection.Open();
				IDataReader reader = cmd.ExecuteReader();
				result.Load(reader);
				reader.Close();
				reader.Dispose();
				reader = null;

				return new DataResultService<DataTable>(result);
			}
			catch (Exception e)
			{
				// Errors are returned as a 500 data result with no table rather than thrown.
				return new DataResultService<DataTable>(null, 500, e.Message, e);
			}
			finally
			{
				sqlCmd.Dispose();
				cmd.Dispose();
				cmd = null;
				providerConnection.ReadConnection.Close();
			}
		}

		/// <summary>
		/// Example: sortBy "Name DESC" gives a new table, named like source, with the rows in that
		/// order. The view, intermediate table and reader are freed before returning.
		/// </summary>
		public DataTable CloneAndSort(DataTable source, string sortBy)
		{
			DataView dataView = new DataView(source);
			dataView.Sort = sortBy;
			DataTable dataTable = dataView.ToTable();
			IDataReader dataReader = dataTable.CreateDataReader();
			DataTable result = new DataTable(source.TableName);
			result.Load(dataReader);
			ClassUtils.FreeAndNull<DataTable>(ref dataTable);
			ClassUtils.FreeAndNull<IDataReader>(ref dataReader);
			ClassUtils.FreeAndNull<DataView>(ref dataView);
			return result;
		}

		public IDataResult<int> ExecuteNonQuery(string req)
		{
			if (STRUtils.IsNullOrEmpty(req))
			{
				throw new OxArgumentNullException("req");
			}

			IDbConnection cnn = null;
			// Si SELECT => Lecture sinon écriture
			if (req.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
			{
				cnn = providerConnection.ReadConnection.DbConnection;
			}
			else
			{
				if (providerConnection.IsReadOnly)
				{
					throw new OxTechnicalException("Read Only");
				}
				cnn = providerConnection.WriteConnection.DbConnection;
			}

			IDbCommand cmd = cnn.CreateCommand();
			try
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = req;
				cmd.Connection = cnn;
				cnn.Open();

				return new DataResultService<int>(cmd.ExecuteNonQuery());
			}
			catch (Exception e)
			{
				// Execution errors give a result with 0 rows affected and status 500. A null or
				// empty request and a read-only provider still throw.
				return new DataResultService<int>(data: 0, statusCode: 500, errorDetails: e.Message, error: e);
			}
			finally
			{
				cmd.Dispose();
				cmd = null;
				cnn.Close();
			}
		}

		/// <summary>
		/// A read-only provider throws instead of returning a result. The write connection stays
		/// open only for the duration of the Sage call.
		/// </summary>
		public IDataResult<string> DocNouvPiece(short DO_Type, short DO_Souche)
		{
			if (providerConnection.IsReadOnly)
			{
				throw new OxTechnicalException("Read Only");
			}

			try
			{
				providerConnection.WriteConnection.Open();
				return APISAGE_ASD100.DocNouvPiece(DO_Type, DO_Souche);
			}
			catch (Exception e)
			{
				return new DataResultService<string>(null, 500, e.Message, e);
			}
			finally
			{
				providerConnection.WriteConnection.Close();
			}
		}

		/// <summary>
		/// Same pattern as DocNouvPiece, with 0 as the total when the call fails.
		/// </summary>
		public IDataResult<double> DocTotalTTC(short DO_Type, string DO_Piece)
		{
			if (providerConnection.IsReadOnly)
			{
				throw new OxTechnicalException("Read Only");
			}

			try
			{
				providerConnection.WriteConnection.Open();
				return APISAGE_ASD100.DocTotalTTC(DO_Type, DO_Piece);
			}
			catch (Exception e)
			{
				return new DataResultService<double>(0, 500, e.Message, e);
			}
			finally
			{
				providerConnection.WriteConnection.Close();
			}
		}

		public bool IsReadOnly
		{
			get { return providerConnection.IsReadOnly; }
		}

		public bool IsWriteOnly
		{
			get { return providerConnection.IsWriteOnly; }
		}

		public OxdbProviderMode Mode
		{
			get { return providerConnection.Mode; }
		}
		#region IOxdbProviderCommand Members

		public IDbTransaction BeginTransaction()
		{
			throw new OxNotImplementedException();
		}

		public void EndTransaction(IDbTransaction transaction, bool rollback)
		{
			throw new OxNotImplementedException();
		}

		public IDataResult<int> ExecuteNonQuery(IDbTransaction transaction, string req)
		{
			throw new OxNotImplementedException();
		}
		#endregion
		#endregion
	}
}
