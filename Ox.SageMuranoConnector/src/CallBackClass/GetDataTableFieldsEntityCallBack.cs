using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.SageConnector.CallBackClass;
using Ox.SageConnector.SCConverter;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using OxConnectorEntity.CallBack;
using Ox.WinApplicationServices.WinEntity;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.CallBackClass
{
    /// <summary>
    /// Callback method.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("TableName = {TableName};" +
        "PrimaryKeyName = {PrimaryKeyName};" +
        "Predicate = {Predicate}")]
    public sealed class GetDataTableFieldsEntityCallBack
        : AbstractMapEntityCallBack, ISageCallBack
    {                   
        /// <summary>
        /// Represents a template string for selecting specific fields from a
        /// table, where '{0}' is replaced with the primary key name, '{1}'
        /// with a list of field names and '{2}' with the name of the table.
        /// </summary>
        private const string cst_SelectCommand = "SELECT {0},{1} FROM {2}";
        /// <summary>
        /// stores constant string that defines a format expression for filtering data.
        /// </summary>
        private const string cst_FormatFilter = "{0} = {1}";   

        /// <summary>
        /// Definition fields indexed by their upper-cased member name.
        /// </summary>
        private Dictionary<string, SageDefinitionField> definitionFields;

        /// <summary>
        /// Name of the table associated with the callback.
        /// </summary>
        private string _TableName;

        /// <summary>
        /// Name of the primary key.
        /// </summary>
        private string _PrimaryKeyName;

        /// <summary>
        /// Predicate that determines the content of this object data value.
        /// </summary>
        private IITCCritere predicate;

        /// <summary>
        /// Connection applied to this callback.
        /// </summary>
        [NonSerialized]
        private IOxdbProviderConnection connection;
 
        #region HashTable Definitions

        /// <summary>
        /// Represents a cache for storing data tables, providing thread-safe access.
        /// </summary>
        private static Hashtable _DataTableCache = Hashtable.Synchronized(new Hashtable());
                       
        /// <summary>
        /// Stores a data table in a cache using the provided callback as the key.
        /// </summary>
        /// <param name="callBack"> object identifies which data table to be cached.</param>
        /// <param name="table">stores the data table information to be cached.</param>
        private static void SetCache(
            GetDataTableFieldsEntityCallBack callBack, DataTable table)
        {
            // Hashtable.Add throws if the key is already present. A begin callback on the same
            // instance that is not matched by an end callback therefore fails on the next begin.
            _DataTableCache.Add(callBack, table);
        }

        /// <summary>
        /// Retrieves a DataTable from the cache using a callback as the key.
        /// </summary>
        /// <param name="callBack"> identifies the specific DataTable to retrieve.</param>
        /// <returns>DataTable</returns>
        private static DataTable GetCache(
            GetDataTableFieldsEntityCallBack callBack)
        {
            return
                (DataTable)_DataTableCache[callBack];
        }

        /// <summary>
        /// Frees the memory associated with a specific DataTable cache entry based on the provided callback.
        /// </summary>
        /// <param name="callBack">identifies the cache entry to be removed and disposed.</param>
        private static void FreeCache(
            GetDataTableFieldsEntityCallBack callBack)
        {
            // GetCache returns null when nothing was cached. In that case table.Dispose throws
            // NullReferenceException after the key has already been removed.
            DataTable table =
                GetCache(callBack);
            _DataTableCache.Remove(callBack);
            table.Dispose();
        }
        #endregion

        /// <summary>
        /// Gets or sets the predicate that determine the final 
        /// content of this object data value.
        /// </summary>    
        /// <remarks>Leave Predicate empty for not serializable.</remarks>  
        public IITCCritere Predicate
        {
            get
            {
                return predicate;
            }
            set
            {
                predicate = value;
            }
        }

        /// <summary>
        /// Get the count of all <see cref="SageDefinitionField"/>.
        /// </summary>
        public int Count
        {
            get
            {
                return
                    definitionFields.Count;
            }
        }

        /// <summary>
        /// Get all <see cref="SageDefinitionField"/>
        /// </summary>
        public SageDefinitionField[] DefinitionFields
        {
            get
            {
                return
                    CollectionUtils.CreateArray(definitionFields.Values);
            }
        }

        /// <summary>
        /// Get the Primary key name.
        /// </summary>
        public string PrimaryKeyName
        {
            get
            {
                return
                    this._PrimaryKeyName;
            }
        }

        /// <summary>
        /// Get a definition field with his memberName.
        /// </summary>
        /// <param name="memberName"><see cref="SageDefinitionField"/>
        /// that define the key.</param>
        /// <returns>Definition field to search.</returns>
        public SageDefinitionField this[string memberName]
        {
            get
            {
                if (!Contains(memberName))
                {
                    throw new OxArgumentException(
                        "memberName not exist : " + memberName);
                }

                // The lookup key is trimmed and upper-cased, so member names match regardless of
                // case or surrounding spaces. For example, " price " and "PRICE" address the same
                // entry.
                return
                    definitionFields[STRUtils.
                        TrimUpperCase(memberName)];
            }
        }

        /// <summary>
        /// Remove a field definition.
        /// </summary>
        /// <param name="memberName"><see cref="SageDefinitionField"/>
        /// to remove.</param>
        public void Remove(string memberName)
        {
            this.Remove(
                memberName,
                true);
        }

        /// <summary>
        /// Remove a field definition.
        /// </summary>
        /// <param name="memberName"><see cref="SageDefinitionField"/>
        /// to remove.</param>
        /// <param name="dispose"><see langword="true"/> to dispose or 
        /// <see langword="false"/> to return it.</param>
        public SageDefinitionField Remove(string memberName, bool dispose)
        {
            // The indexer throws OxArgumentException for an unknown name, so Remove never silently
            // ignores a missing member.
            SageDefinitionField item =
                this[memberName];
            if (dispose)
            {
                item.Dispose();
                // When dispose is true the caller receives null, because the disposed item must
                // not be used again.
                item = null;
            }
            definitionFields.Remove(STRUtils.
                        TrimUpperCase(memberName));

            return item;
        }

        /// <summary>
        /// Check if a definition field exist.
        /// </summary>
        /// <param name="memberName">Fields name to check for.
        /// </param>
        /// <returns><see langword="true"/> if it exist, or 
        /// <see langword="false"/> if not.
        /// </returns>
        public bool Contains(string memberName)
        {
            if (STRUtils.IsNullOrEmpty(memberName))
            {
                throw new OxArgumentNullException("memberName");
            }

            return
                definitionFields.ContainsKey(
                    STRUtils.TrimUpperCase(memberName));
        }

        /// <summary>
        /// Add a definition field.
        /// </summary>
        /// <param name="definitionField"><see cref="SageDefinitionField"/>
        /// to add.</param>
        public void AddDefinitionField(SageDefinitionField definitionField)
        {
            if (definitionField is null)
            {
                throw new OxArgumentNullException("definitionField");
            }
            // Dictionary.Add throws on a duplicate normalized name, so two definitions differing
            // only in case or padding cannot both be added.
            definitionFields.Add(STRUtils.TrimUpperCase(
                definitionField.MemberName),
                definitionField);
        }

        /// <summary>
        /// Add a definition field.
        /// </summary>
        /// <param name="memberName">Image name.</param>
        /// <param name="fields">Fields to add.</param>
        /// <returns>Definition field.</returns>
        public SageDefinitionField AddDefinitionField(
            string memberName, params string[] fields)
        {
            return
                AddDefinitionField(memberName, (IEnumerable<string>)fields);
        }

        /// <summary>
        /// Add a definition field.
        /// </summary>
        /// <param name="memberName">Image name.</param>
        /// <param name="fields">Fields to add.</param>
        /// <returns>Definition field.</returns>
        public SageDefinitionField AddDefinitionField(
            string memberName, IEnumerable<string> fields)
        {
            SageDefinitionField definitionField =
               new SageDefinitionField(memberName, fields);
            definitionFields.Add(STRUtils.
                        TrimUpperCase(memberName),
                        definitionField);

            return
                definitionField;
        }

        /// <summary>
        /// Get the name of the table associated 
        /// with the callback.
        /// </summary>
        public string TableName
        {
            get
            {
                return
                    this._TableName;
            }
        }

        /// <summary>
        /// Do On Begin CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IBeginMapEntityCallBackArgs"/>.</param>
        /// <returns><see cref="IResult"/></returns>
        protected override IResult DoOnBeginCallBack(
            object sender,
            IBeginMapEntityCallBackArgs args)
        {
            // The predicate always restricts the read to the configured company's CodigoEmpresa.
            // The same object is also stored in the field, and the finally block disposes it,
            // leaving the field pointing at a disposed predicate.
            IITCCritere predicate =
                this.predicate =
                    new ITCEqualExpressionBuilder(
                        TableName, "CodigoEmpresa", 
                        InnerServicesHelper.DataSageMuranoSettings.CompanyNo);

            try
            {
                // This check runs before any SQL is built, because an empty list would produce a
                // SELECT with a dangling comma after the key.
                if (definitionFields.Count == 0)
                {
                    throw new OxArgumentException(
                            "definitionFields not defined");
                }

                // A null connection throws NullReferenceException here rather than the cast
                // exception below. The ISageCallBack.Connection setter must be called before
                // mapping begins.
                IDbConnection dbConnection =
                    this.connection.ReadConnection.DbConnection;

                if (dbConnection != null)
                {
                    // The connection is opened and closed only when it arrived closed. An already
                    // open connection is left as the caller's to manage.
                    bool needOpenClose =
                        (dbConnection.State == ConnectionState.Closed);

                    List<string> lstFields =
                        new List<string>();
                    foreach (
                        KeyValuePair<string, SageDefinitionField> item in
                            definitionFields)
                    {
                        // Fields from every definition are concatenated into one column list
                        // without removing duplicates. For example, definitions {A,B} and {B}
                        // select "key,A,B,B".
                        lstFields.AddRange(item.Value.Fields);
                    }

                    string fields =
                        STRUtils.ArrayStringToString(lstFields.ToArray(), ",");

                    using (ITCSQLCommande commande =
                        new ITCSQLCommande(
                            STRUtils.Format(
                                cst_SelectCommand,
                                this._PrimaryKeyName,
                                fields,
                                this.TableName),
                            CommandType.Text,
                            ITCTypeRequete.RequeteOptimiseeLecture))
                    {
                        commande.SetTableName(this.TableName);

                        commande.Predicate = predicate;
                        try
                        {
                            if (needOpenClose)
                            {
                                dbConnection.Open();
                            }
                            using (IDbCommand dbCommand =
                                dbConnection.CreateCommand())
                            {
                                dbCommand.CommandType =
                                    CommandType.Text;
                                // Only the SQL text of the ITC command is copied onto the provider
                                // command. The command is expected to render the company predicate
                                // into CommandText, and no parameters are carried across.
                                dbCommand.CommandText =
                                    commande.CommandText;

                                DataTable table =
                                    new DataTable(TableName);
                                // The whole filtered table is loaded once per mapping run. Each
                                // later row lookup in DoOnCallBack is then an in-memory Select
                                // instead of a database call.
                                table.Load(dbCommand.ExecuteReader());

                                SetCache(
                                    this,
                                    table);
                            }
                        }
                        finally
                        {
                            if (needOpenClose)
                            {
                                dbConnection.Close();
                            }
                        }
                    }
                }
                else
                {
                    throw new OxInvalidCastException(
                        "GetDataTableFieldsEntityCallBack.Tag " +
                            "not IDbConnection");
                }
                // This returns null rather than an OK result, so callers of the begin callback
                // must tolerate a null result.
                return null;
            }
            finally
            {
                predicate?.Dispose();
            }
        }

        /// <summary>
        /// Do On End CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IEndMapEntityCallBackArgs"/>.</param>
        protected override void DoOnEndCallBack(
            object sender,
            IEndMapEntityCallBackArgs args)
        {
            FreeCache(this);
        }

        /// <summary>
        /// Retrieves data rows based on a filter matching the primary key.
        /// </summary>
        /// <param name="value">The value used to filter the data rows.</param>
        /// <returns>An <see cref="IDataResult{T}"/> containing the selected 
        /// data rows, possibly indicating an error if the primary key value is not unique.</returns>
        private IDataResult<DataRow> GetFilter(object value)
        {
            // The filter is built by formatting the raw value, for example "CodigoArticulo = 123".
            // String keys are not quoted by this format, so such a key depends on how
            // DBUtils.ToString renders it.
            DataRow[] rows =
                GetCache(this).Select(
                    STRUtils.Format(
                        cst_FormatFilter, 
                        this._PrimaryKeyName, 
                        DBUtils.ToString(value)));
            if (CollectionUtils.IsElementArray(rows))
            {
                // rows.Length is at least 1 inside this branch, so 1 returns the row and anything
                // above 1 is reported as a non-unique key with code 500.
                return
                    (rows.Length<=1)?
                    new DataResultService<DataRow>(
                        rows[0]):
                    new DataResultService<DataRow>(
                        null,
                        500,
                        this._PrimaryKeyName + " " + 
                            STRUtils.ObjectToString(value) + 
                       " not unic");            
            }               
                
            return
                new DataResultService<DataRow>(
                    null, 500,
                    "No lines for " + this._PrimaryKeyName + " " +
                        STRUtils.ObjectToString(value));
        }

        /// <summary>
        /// Do On CallBack method
        /// </summary>
        /// <param name="sender">Represent the Ox Connector object 
        ///  that call the callback method.</param>
        /// <param name="args">Represent the Ox Connector object 
        ///  <see cref="IMapEntityCallBackArgs"/>.</param>
        /// <returns><see cref="IResult"/></returns>
        protected override IResult DoOnCallBack(
            object sender, IMapEntityCallBackArgs args)
        {
            object value =
                args.CurrentRow[this._PrimaryKeyName];
            // A null or DBNull key is rejected before filtering, because it could not produce a
            // valid filter expression.
            if ((DBNull.Value.Equals(value))||(value == null))
            {
                return
                    ResultServiceHelper.NewError(
                        this._PrimaryKeyName + " not defined");
            }
            IDataResult<DataRow> rowResult =
                this.GetFilter(value);
            if (!rowResult.IsError)
            {
                foreach (
                    KeyValuePair<string,
                        SageDefinitionField> item in definitionFields)
                {
                    // Each definition's value is set on the entity in dictionary order. The first
                    // failure returns at once, leaving earlier members already written.
                    using (IDataResult<object> objResult =
                        item.Value.GetValue(
                            rowResult.Data, args))
                    {
                        if (objResult.IsError)
                        {
                            ResultService result =
                                new ResultService();
                            result.SetResult(objResult);
                            return
                                result;
                        }
                        else
                        {                           
                            IResult func =
                                this.SetValue(
                                    args,
                                    args.SchemaEntity.GetMapDescriptionEntity(
                                        item.Value.MemberName),                                                                              
                                        objResult.Data);

                            if (func.IsError)
                            {
                                return
                                    func;
                            }
                            func.Dispose();
                        }
                    }
                }
                // rowResult is disposed only on the success path. An early return inside the loop
                // leaves it undisposed.
                rowResult.Dispose();

                return
                    ResultServiceHelper.NewResultOK();
            }
            // The error from the lookup is returned as the result, so the caller sees the "not
            // unic" or "No lines" message.
            return
                rowResult;
        }

        /// <summary>
        /// Gets a value indicating whether this callback is serialized.
        /// </summary>
        /// <seealso cref="P:OxConnectorEntity.CallBack.AbstractCallBack.IsSerializable"/>
        /// <remarks>If <see langword="false"/>, item is "custom" parameter is
        /// not serialized.</remarks>
        public override bool IsSerializable
        {
            get
            {
                return
                    true;
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="GetDataTableFieldsEntityCallBack"/>.
        /// </summary>
        internal GetDataTableFieldsEntityCallBack()
            : base() 
        { }

        /// <summary>
        /// Initializes a new instance of <see cref="GetDataTableFieldsEntityCallBack"/>.
        /// </summary>
        /// <param name="tableName">Represent the table name.</param>
        /// <param name="primaryKeyName">Represent the primary key name.</param>
        /// <exception cref="OxArgumentNullException">This exception is triggered when
        /// primaryKeyName is null</exception>
        public GetDataTableFieldsEntityCallBack(             
            string tableName, 
            string primaryKeyName)
            : base()
        {
            // Both names are required because they are formatted directly into the SELECT and the
            // row filter.
            if (STRUtils.IsNullOrEmpty(primaryKeyName))
            {
                throw new OxArgumentNullException("primaryKeyName");
            }
            if (STRUtils.IsNullOrEmpty(tableName))
            {
                throw new OxArgumentNullException("tableName");
            }
            this._TableName = tableName;
            this._PrimaryKeyName = primaryKeyName;

            definitionFields =
                new Dictionary<string, SageDefinitionField>();
        }

        /// <summary>
        /// Sets a value indicating the connection to apply for this callback.
        /// </summary>        
        IOxdbProviderConnection ISageCallBack.Connection
        {
            set
            {
                connection = value;
            }
        }
    }

    /// <summary>
    /// Defines field that compose the Format parameter.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("MemberName = {MemberName};" +
        "Format = {Format}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class SageDefinitionField
        : OxObject
    {
        /// <summary>
        /// This is the string used to format fields.
        /// </summary>
        private const string cst_FormatField = "#{0}#";

        /// <summary>
        /// Converter applied to the current field.
        /// </summary>
        private FieldSageConverterHandler sageConverter;

        /// <summary>
        /// Fields that form this definition field.
        /// </summary>
        private List<string> _Fields;

        /// <summary>
        /// Format used to generate this definition field.
        /// </summary>
        private string _Format;

        /// <summary>
        /// Member name of this definition field.
        /// </summary>
        private string _MemberName;

        /// <summary>
        /// Initializes a new instance of <see cref="SageDefinitionField"/>.
        /// </summary>
        internal SageDefinitionField()
            : base()
        { }

        /// <summary>
        /// Identifies the method that defines the converter to apply
        /// to the current field.
        /// </summary>
        public FieldSageConverterHandler SageConverter
        {
            get
            {
                return
                    sageConverter;
            }
            set
            {
                sageConverter = value;
            }
        }

        /// <summary>
        /// Get the field member name
        /// </summary>
        public string MemberName
        {
            get
            {
                return
                    _MemberName;
            }
        }

        /// <summary>
        /// Get or set a format to generate
        /// this definition field.
        /// </summary>
        public string Format
        {
            get
            {
                return
                    _Format;
            }
            set
            {
                _Format = value;
            }
        }

        /// <summary>
        /// Get the fields name.
        /// </summary>
        public string[] Fields
        {
            get
            {
                return
                    _Fields.ToArray();
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SageDefinitionField"/>.
        /// </summary>
        /// <param name="memberName">Represents the name
        /// of this definition field.</param>
        /// <param name="fields">Represent the fields list which
        /// will form this definition field.</param>               
        public SageDefinitionField(
            string memberName,
            IEnumerable<string> fields)
            : base()
        {
            if (STRUtils.IsNullOrEmpty(memberName))
            {
                throw new OxArgumentException(
                    "Null or Empty memberName");
            }
            if (fields is null)
            {
                throw new OxArgumentNullException(
                    "fields");
            }

            _MemberName = memberName;
            // The field names are copied into a new list, so later changes to the caller's
            // sequence do not affect this definition.
            _Fields = new List<string>(fields);            

            _Format = null;

            // The empty-list check comes after the assignments. It still throws, so no instance is
            // ever created without at least one field.
            if (_Fields.Count == 0)
            {
                throw new OxArgumentException(
                        "fields is empty");
            }
        }


        /// <summary>
        /// Initializes a new instance of <see cref="SageDefinitionField"/>.
        /// </summary>
        /// <param name="memberName">Represents the name
        /// of this definition field.</param>
        /// <param name="fields">Represent the fields list which
        /// will form this definition field.</param>
        public SageDefinitionField(string memberName, params string[] fields)
            : this(memberName, (IEnumerable<string>)fields)
        { }

        /// <summary>
        /// Applies a conversion method to the given value if a converter
        /// is available.
        /// </summary>
        /// <param name="value">value to be converted.</param>
        /// <returns>Converted value of type IDataResult<object>.</returns>
        private IDataResult<object> DoConverter(object value)
        {                    
            object res = value;

            if (this.sageConverter != null)
            {
                using (IDataResult<object> toConvert =
                        this.sageConverter(this, res))
                {
                    if (toConvert.IsError)
                    {
                        return
                            ResultServiceHelper.NewDataResultEmpty<object>(
                                toConvert);
                    }
                    else
                    {
                        res = toConvert.ExtractData();
                    }
                }
            }                       

            return
                new DataResultService<object>(res);
        }

        /// <summary>
        /// Retrieves a specific value from a data row after processing and converting it.
        /// </summary>
        /// <param name="field">Specifies the field name from which the value is to be retrieved.</param>
        /// <param name="row">Represents the data row from which the value is to be fetched.</param>
        /// <param name="isToString">Determines whether to convert the value to a string.</param>
        /// <returns>
        /// Returns an instance of <see cref="IDataResult{object}"/> containing 
        /// the processed and converted value.
        /// </returns>
        private IDataResult<object> GetValue(
            string field, DataRow row, bool isToString)
        {
            // The name is passed through InnerServicesHelper.GetField before the column lookup, so
            // it must match the mapped column name rather than the raw input.
            field =
                InnerServicesHelper.GetField(
                    field);

            if (row.Table.Columns.Contains(field))
            {
                object value =
                    row[field];
                // DBNull is normalized to null before conversion, so converters never receive
                // DBNull.
                if ((value == DBNull.Value) || (value == null))
                {
                    value = null;
                }
                else if (isToString)
                {
                    value = value.ToString();
                }

                if (isToString)
                {
                    return
                        new DataResultService<object>(value);
                }

                return
                    DoConverter(value);
            }
            return
                new DataResultService<object>(
                    null,
                    500,"Field " + field + " not found");
        }

        /// <summary>
        /// Retrieves a value from the provided data row based on the specified field format,
        /// applying the appropriate formatting and parameter substitution as needed.
        /// </summary>
        /// <param name="row">The data row to retrieve the value from.</param>
        /// <param name="args">
        /// The arguments containing parameter values that may need to be substituted into the format string.
        /// </param>
        /// <returns>
        /// An <see cref="IDataResult{object}"/> containing the retrieved and formatted value.
        /// </returns>
        internal IDataResult<object> GetValue(
            DataRow row, IMapEntityCallBackArgs args)
        {
            // Without a format, a single field keeps its native type, while several fields are
            // joined as strings with no separator. For example, "AB" and "12" give "AB12", which
            // is then converted.
            if (STRUtils.IsNullOrEmpty(_Format))
            {
                if (_Fields.Count > 1)
                {
                    StringBuilder sb =
                        new StringBuilder();
                    DataResultService<object> result =
                        new DataResultService<object>();

                    foreach (string item in _Fields)
                    {
                        using (IDataResult<object> objResult =
                            GetValue(item, row, true))
                        {
                            // Errors do not stop the loop. Every field is still read, and the last
                            // error recorded is the one returned.
                            if (objResult.IsError)
                            {
                                result.SetResult(
                                    objResult);
                            }
                            else
                            {
                                // A null field value becomes nothing in the output, because
                                // StringBuilder.Append(null) appends nothing.
                                sb.Append((string)objResult.Data);
                            }
                        }
                    }

                    if (!result.IsError)
                    {
                        using (IDataResult<object> toConvert = DoConverter(sb.ToString()))
                        {
                            if (toConvert.IsError)
                            {
                                result.SetResult(
                                    toConvert);
                            }
                            else
                            {
                                result.Data = toConvert.ExtractData();
                            }
                        }
                    }
            
                    return
                        result;
                }
                else
                {
                    return
                        GetValue(_Fields[0], row, false);
                }
            }
            else
            {
                // With a format, each "#Field#" token is replaced by that field's string value.
                // For example, "#A#-#B#" with A=1 and B=2 gives "1-2".
                StringBuilder sb =
                    new StringBuilder(_Format);

                {
                    DataResultService<object> result =
                        new DataResultService<object>();

                    foreach (
                        string item in _Fields)
                    {
                        using (IDataResult<object> objResult =
                            GetValue(item, row, true))
                        {
                            if (objResult.IsError)
                            {
                                result.SetResult(
                                    objResult);
                            }
                            else
                            {
                                // The token is built from the raw field name before GetField
                                // remapping, so the format must use the names exactly as they were
                                // added.
                                sb.Replace(
                                    STRUtils.Format(
                                        cst_FormatField, item),                                    
                                        (string)objResult.Data);                                    
                            }
                        }
                    }
                    // The format path returns the string without running the converter on the
                    // combined result, unlike the joined path above.
                    if (!result.IsError)
                    {
                        result.Data = sb.ToString();
                    }

                    return
                        result;
                }
            }
        }
    }
}
