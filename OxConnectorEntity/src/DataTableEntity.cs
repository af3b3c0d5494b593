/*
 * Maps between tabular data and entity objects in both directions, guided by an ISchemaEntity that
 * describes the entity type, its members and how source columns map onto them. DataTableEntity is
 * loaded from a reader, another DataTable or a schema, and RowsToEntities or RowToEntity turn each
 * row into an entity. Each member value goes through a fixed pipeline: read the column or a
 * default, run the converters, parse strings, check the type, validate and assign. Problems are
 * reported as result objects with status 500 for errors and 300 for warnings, and are also written
 * into the row and column error texts. The static EntityToDataTable methods go the other way,
 * flattening entities into string columns. The nested DataTableEntityMapEntityCallBack class runs
 * the schema's entity callbacks at the begin, per-row, error and end steps, and the table raises
 * events before each callback so observers can follow along.
 */
namespace OxConnectorEntity
{
    #region using
    using System;
    using Ox.Sys;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Contracts;
    using System.Data;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCData.Utils;
    using Ox.Sys.ModelException;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCData.Data.Query;
    using IxdeNia.Sys;
    using OxConnectorEntity.CallBack;
    using IxdeNia.Sys.Utils.Classes;
    using OxConnectorEntity.Ressources;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.ComponentModel;
    using OxConnectorEntity.Contracts;
    using OxConnectorEntity.Helpers;
    using System.Collections.Generic;
    using System.Text;
    using System.Security.Cryptography;
    using System.Xml.Serialization;
    using System.ComponentModel.Design.Serialization;
    using System.Globalization;
    using System.Linq;
    #endregion

    [Serializable()]
    public class DataTableEntity : DataTable
    {
        /// <summary>
        /// Write-once tag object exposed through Tag; it is released in Dispose.
        /// </summary>
        IITCTag tag;
		/// <summary>
		/// Releases the tag only on explicit disposal; the finally block makes sure base disposal
		/// still runs if releasing the tag throws.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			try 
			{
				if (disposing)
				{
                    ClassUtils.FreeAndNull( ref tag);
				}
			}
			finally
			{
				base.Dispose (disposing);
			}
		}

        /// <summary>
        /// Write-once property: the setter throws when given null and throws again on any second
        /// assignment, so the first non-null value stays until disposal.
        /// </summary>
        public IITCTag Tag
        {
            get
                    {
                return tag;
            }
            set
                    {
                if (value == null)
                    throw new OxReadOnlyPropertyException("Tag is null");

                if (tag != null)
                    throw new OxReadOnlyPropertyException("Tag is not null");

                tag = value;
            }
        }
		/// <summary>
		/// Raised just before each entity-level callback step (begin, main, error, end) runs,
		/// carrying the step and the callback about to run.
		/// </summary>
		public event CallEntityCallBackHandler CallEntityCallBack;
		/// <summary>
		/// Raised in GetValue just before a member callback computes a value for a row.
		/// </summary>
		public event CallMemberEntityCallBackHandler CallEntityMemberCallBack;

		/// <summary>
		/// Relays the CallBackInnerAction events of the schema's entity callbacks, wired up by
		/// InitObserverCallBack, with this table as sender.
		/// </summary>
		public event CallBackInnerActionHandler CallBackInnerAction;
		
		void DoObserverCallBack(object sender, CallCallBackArgs args)
		{
			if (CallBackInnerAction != null)
				CallBackInnerAction(this, args);
		}

        void DoCallEntityCallBack(CallEntityCallBackArgs args)
        {
            if (CallEntityCallBack != null)
                CallEntityCallBack(this, args);
        }

        void DoCallEntityMemberCallBack(CallMemberEntityCallBackArgs args)
        {
            if (CallEntityMemberCallBack != null)
                CallEntityMemberCallBack(this, args);
        }

		/// <summary>
		/// Row number of the first data row, 1 by default; it numbers rows in error messages and
		/// drives the row window in RowsToEntities.
		/// </summary>
		int _StartIndexRow = 1;
		/// <summary>
		/// When true, string cell values go through STRUtils.CleanString before being parsed in
		/// InnerRowToEntity.
		/// </summary>
		bool _CleanString = true;

        /// <summary>
        /// Creates a table with a name only; schemaEntity stays unset, so the mapping methods
        /// cannot be used on such an instance.
        /// </summary>
        internal DataTableEntity(string entityName)
            : base(entityName)
        { }

		/// <summary>
		/// Subscribes this table to every entity callback of the schema so their inner actions come
		/// back through CallBackInnerAction; runs once per constructor that takes an ISchemaEntity.
		/// </summary>
		void InitObserverCallBack()
		{
			if (CollectionUtils.IsElementArray(schemaEntity.MapEntityCallBacks))
			{
				foreach(IMapEntityCallBack callBack in schemaEntity.MapEntityCallBacks)
				{
					callBack.CallBackInnerAction+=new CallBackInnerActionHandler(DoObserverCallBack);
				}
			}
		}

        /// <summary>
        /// Reader-based construction loads the rows first and then lets the schema build its
        /// mapping from this loaded table; with a null reader the table stays empty and no mapping
        /// is loaded.
        /// </summary>
        internal DataTableEntity(ISchemaEntity schema, IDataReader reader, LoadMappingOption option)
        {
            if (schema == null)
                throw new OxArgumentNullException("schema");

            schemaEntity = schema;

            if (reader != null)
            {
                Load(reader, LoadOption.OverwriteChanges);
                schemaEntity.LoadMapping(this, option);
            }
			InitObserverCallBack();
        }
		/// <summary>
		/// DataTable-based construction maps from the source table before loading its rows, which
		/// is the reverse of the reader constructor's order; the table is named after the entity's
		/// value type.
		/// </summary>
		internal DataTableEntity(ISchemaEntity schema, DataTable source, LoadMappingOption option)
			: base(schema.DescriptionEntity.Infos.TypeOfValue.Name, string.Empty)
        {
            if (schema == null)
                throw new OxArgumentNullException("schema");

            schemaEntity = schema;
            if (source != null)
            {
                schemaEntity.LoadMapping(source, option);
                Load(source.CreateDataReader(), LoadOption.OverwriteChanges);
            }

			InitObserverCallBack();
        }

		/// <summary>
		/// Builds a new SchemaEntity from the connector type, entity type, optional source and
		/// number format, then copies the source rows. This path does not wire observer callbacks.
		/// </summary>
		DataTableEntity(Type connectorType, Type typeofEntity, DataTable source, NumberFormatInfo numberFormatInfo)
			: base(typeofEntity.Name, string.Empty)
        {
			schemaEntity = new SchemaEntity(connectorType, typeofEntity, source, numberFormatInfo);
            if (source != null)
                Load(source.CreateDataReader(), LoadOption.OverwriteChanges);
        }

        DataTableEntity(Type connectorType, Type typeofEntity, NumberFormatInfo numberFormatInfo)
			: this(connectorType, typeofEntity, null, numberFormatInfo)
        {
        }

		/// <summary>
		/// Serialization constructor; restores the schema stored by GetObjectData under
		/// cst_SchemaEntity.
		/// </summary>
		protected DataTableEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			schemaEntity = (SchemaEntity)info.GetValue (cst_SchemaEntity, typeof(SchemaEntity));
		}

        /// <summary>
        /// Creates an empty table for the given connector and entity types.
        /// </summary>
        public static DataTableEntity NewDataTableEntity<Connector, Entity>(NumberFormatInfo numberFormatInfo)
            where Connector : IValnetiaConnector
            where Entity : IEntity
        {
            return NewDataTableEntity<Connector, Entity>(null, numberFormatInfo);
        }

		public static DataTableEntity NewDataTableEntity<Connector, Entity>(DataTable source, NumberFormatInfo numberFormatInfo, LoadMappingOption option)
            where Connector : IValnetiaConnector
			where Entity : IEntity
        {
			return new DataTableEntity(typeof(Connector), typeof(Entity), source, numberFormatInfo);
        }		


        public static DataTableEntity NewDataTableEntity<Connector, Entity>(DataTable source, NumberFormatInfo numberFormatInfo)
            where Connector : IValnetiaConnector
            where Entity : IEntity
        {
            return NewDataTableEntity(typeof(Connector), typeof(Entity), source, numberFormatInfo);
        }

        /// <summary>
        /// Rejects a schema whose connector type differs from Connector, so a table is never built
        /// over a schema for another connector.
        /// </summary>
        public static DataTableEntity NewDataTableEntity<Connector>(ISchemaEntity schema, DataTable source, LoadMappingOption option)
            where Connector : IValnetiaConnector
        {
            if (schema == null)
                throw new OxArgumentNullException("schema");

            if (schema.InformationsConnector.TypeOfConnector != typeof(Connector))
                throw new DataTableEntityInvalidTypeException(STRUtils.Format(SR.SettingConnectorInfos_InvalidTypeOfSettingConnector, schema.InformationsConnector.TypeOfConnector.FullName, typeof(Connector).FullName));

            return new DataTableEntity(schema, source, option);
        }

        /// <summary>
        /// Same check as the overload above, then maps with LoadMappingOption.Update.
        /// </summary>
        public static DataTableEntity NewDataTableEntity<Connector>(ISchemaEntity schema, DataTable source)
            where Connector : IValnetiaConnector
        {
            if (schema == null)
                throw new OxArgumentNullException("schema");

            if (schema.InformationsConnector.TypeOfConnector != typeof(Connector))
                throw new DataTableEntityInvalidTypeException(STRUtils.Format(SR.SettingConnectorInfos_InvalidTypeOfSettingConnector, schema.InformationsConnector.TypeOfConnector.FullName, typeof(Connector).FullName));

            return new DataTableEntity(schema, source, LoadMappingOption.Update);
        }

		public static DataTableEntity NewDataTableEntity(Type connectorType, Type typeofEntity, NumberFormatInfo numberFormatInfo)
        {
            return NewDataTableEntity(connectorType, typeofEntity, null, numberFormatInfo);
        }

		public static DataTableEntity NewDataTableEntity(Type connectorType, Type typeofEntity, DataTable source, NumberFormatInfo numberFormatInfo)
        {
            return new DataTableEntity(connectorType, typeofEntity, source, numberFormatInfo);
        }

        /// <summary>
        /// Adds one column per member, named after the member and always typed as string, since
        /// SetValues writes every value as text.
        /// </summary>
        static void BuildSchemaDataTable(DataTable table, IDescriptionMemberEntity[] membersEntity)
        {
            if (CollectionUtils.IsElementArray(membersEntity))
            {
                foreach (IDescriptionMemberEntity memberEntity in membersEntity)
                    table.Columns.Add(memberEntity.Infos.Name, defTypeString.Type);
            }
        }

        /// <summary>
        /// Writes an instance's scalar members into the row as strings, recursing into nested
        /// entity members so their fields land in the same flat row. Array members are skipped
        /// here. Null becomes DBNull, and booleans become the SR.True or SR.False texts. Other
        /// values are formatted with the current culture. Members without a matching column are
        /// ignored.
        /// </summary>
        static void SetValues(object instance, DataRow row, IDescriptionEntity descritionEntity)
        {
            foreach (IDescriptionMemberEntity memberEntity in descritionEntity)
            {
                if (!memberEntity.DescriptionType.IsArray)
                {
                    if (memberEntity.DescriptionType.IsEntity)
                    {
                        object value = ReflexionUtils.GetValue(instance, memberEntity.MemberInfos);
                        if(value!=null)
                            SetValues(value, row, memberEntity.DescriptionType as IDescriptionEntity);
                    }
                    else
                    {
                        object value = ReflexionUtils.GetValue(instance, memberEntity.MemberInfos);
                        if (value == null)
                            value = DBNull.Value;
                        else if (TypeUtils.CompareType(ITCTypeDotNet.tdn_Bool, value.GetType()))
                        {
                            if ((bool)value)
                                value = SR.True;
                            else
                                value = SR.False;
                        }
                        if (row.Table.Columns.Contains(memberEntity.Infos.Name))
                            row[memberEntity.Infos.Name] = System.Convert.ToString(value, CultureInfo.CurrentCulture);
                        
					}
                }
            }
        }

        /// <summary>
        /// Copies every column value by index into a new row of the same table; the copy is not yet
        /// added to the table's rows.
        /// </summary>
        static DataRow DupliCateRow(DataRow row)
        {
            DataRow newRow = row.Table.NewRow();
            int countColumns = row.Table.Columns.Count;
            for (int i = 0; i < countColumns; i++)
            {
                newRow[i] = row[i];
            }
            return newRow;
        }

        /// <summary>
        /// Returns count detached copies of the row; with count 0 the array is empty.
        /// </summary>
        static DataRow[] DuplicateRow(DataRow row, int count)
        {
            List<DataRow> rows = new List<DataRow>(count);
            for (int i = 0; i < count; i++)
            {
                rows.Add(DupliCateRow(row));
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Collects the members that are arrays of entities; an array of any other element type
        /// throws OxNotImplementedException.
        /// </summary>
        static IDescriptionMemberEntity[] GetArrayDescriptionEntityItems(IDescriptionEntity descritionEntity)
        {
            List<IDescriptionMemberEntity> members = new List<IDescriptionMemberEntity>();
            foreach (IDescriptionMemberEntity member in descritionEntity)
            {
                if (member.DescriptionType.IsArray)
                {
                    if (member.DescriptionType.ElementDescriptionType.IsEntity)
                        members.Add(member);
                    else
                        throw new OxNotImplementedException("GetArrayDescriptionEntityItems Typeof Array Const");
                }
            }
            return members.ToArray();
        }

		/// <summary>
		/// Builds an empty string-typed table named after the entity, with one column per member
		/// that SchemaEntityHelper's filter returns.
		/// </summary>
		static DataTable GetSchemaDataTable(ISchemaEntity schemaEntity)
		{
			IDescriptionEntity descritionEntity = schemaEntity.DescriptionEntity;
			DataTable schema = new DataTable(descritionEntity.Infos.Name);
			IDescriptionMemberEntity[] membersEntity = SchemaEntityHelper.GetFilterAllMembersEntity(schemaEntity, descritionEntity);
			
			BuildSchemaDataTable(schema, membersEntity);
			return schema;
		}

        /// <summary>
        /// Flattens entities into rows. When the entity has one array-of-entities member, each
        /// instance expands to one row per array element: the parent fields are written first, then
        /// copies are made, and each element fills its own row. With more than one such member it
        /// throws.
        /// </summary>
        public static DataTable EntityToDataTable<T>(ISchemaEntity schemaEntity, T[] entityArray) where T : IEntity 
        {
			DataTable schema = GetSchemaDataTable(schemaEntity);
            IDescriptionEntity descritionEntity = schemaEntity.DescriptionEntity;
            IDescriptionMemberEntity[] membersEntity_small = GetArrayDescriptionEntityItems(descritionEntity);
            List<DataRow> rows = new List<DataRow>();
            // Worked example: an instance whose array holds 3 elements gets 2 copies plus the
            // original row; elements 0 and 1 fill the copies, element 2 fills the original, giving
            // 3 rows that share the parent fields.
            bool isDuplate = CollectionUtils.IsElementArray(membersEntity_small);
            if (isDuplate && membersEntity_small.Length > 1)
                throw new OxNotImplementedException("Multi Arrays");
            foreach (T instance in entityArray)
            {
                DataRow row = schema.NewRow();
                SetValues(instance, row, descritionEntity);
                if (isDuplate)
                {
                    IDescriptionMemberEntity member = membersEntity_small[0];
                    Array values = (Array)ReflexionUtils.GetValue(instance, member.MemberInfos);
                    // A null or empty array still yields a single row holding only the parent
                    // fields.
                    if (CollectionUtils.IsElementArray(values))
                    {
                        List<DataRow> duplicateRows = new List<DataRow>(DuplicateRow(row, values.Length - 1));
                        duplicateRows.Add(row);
                        for (int valueIndex = 0; valueIndex < values.Length; valueIndex++)
                        {
                            SetValues(values.GetValue(valueIndex), duplicateRows[valueIndex], member.DescriptionType.ElementDescriptionType  as IDescriptionEntity);
                        }
                        rows.AddRange(duplicateRows);
                    }
                    else
                        rows.Add(row);
                }
                else
                    rows.Add(row);
            }
            // Rows are attached only after all instances are processed, so an exception partway
            // leaves the returned table unfilled.
            foreach (DataRow rowdocument in rows)
            {
                schema.Rows.Add(rowdocument);
            }
            return schema;
        }

        /// <summary>
        /// Wraps a single entity into an array and reuses the array overload.
        /// </summary>
        public static DataTable EntityToDataTable<T>(ISchemaEntity schemaEntity, T entity) where T : IEntity 
        {
            return EntityToDataTable<T>(schemaEntity, CollectionUtils.NewArray<T>(entity));
        }

		/// <summary>
		/// Resolves a member's fallback value. A string DefaultValue on the map is first parsed as
		/// if read from the cell, then converted to the member's type; a conversion error is
		/// returned as is. When the map has no default, or the parsed value is null, the member's
		/// own declared default is used.
		/// </summary>
		internal static IDataResult<object> GetDefaultValue (DataTableEntity sender, IMapMemberEntity mapMemberEntity, DataRow row, int idxRow)
		{
			IDataResult<object> dataResult = null;
			if (mapMemberEntity.DefaultValue != null)
			{
				object value = mapMemberEntity.DefaultValue;
				Type typeOf = mapMemberEntity.DefaultValue.GetType ();
				if (TypeUtils.CompareType (ITCTypeDotNet.tdn_String, typeOf))
				{
					dataResult = ConvertValue (sender, row, idxRow, mapMemberEntity, (string)value);
					if (dataResult.IsError)
						return dataResult;
					value = dataResult.Data;
					if (value != null)
						typeOf = value.GetType ();
					dataResult.Dispose ();
					dataResult = null;
				}
				if (value != null)
					dataResult = new DataResultService<object>(ReflexionUtils.Converter(value, mapMemberEntity.MemberEntity.DescriptionType.TypeOf));
				else
					dataResult = new DataResultService<object>(mapMemberEntity.MemberEntity.Infos.DefaultValue);
			}
			else
			{
				dataResult = new DataResultService<object>(mapMemberEntity.MemberEntity.Infos.DefaultValue);
			}
			return dataResult;
		}
        /// <summary>
        /// Parses a cell string into the member's type. Empty strings give null. Booleans accept
        /// either the SR.True/SR.False or the SR.Yes/SR.No pair. Other non-string types go through
        /// ConverterUtils with the invariant culture and the schema's number format. Strings pass
        /// through unchanged. A member that cannot convert throws instead of returning a result.
        /// </summary>
        internal static IDataResult<object> ConvertValue(DataTableEntity sender, DataRow row, int idxRow, IMapMemberEntity mapMemberEntity, string value)
        {
            object returnValue = null;



            if (mapMemberEntity.MemberEntity.CanConvert)
            {
                try
                {
                    if (!STRUtils.IsNullOrEmpty(value))
                    {
                        if (TypeUtils.CompareType(ITCTypeDotNet.tdn_Bool, mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType))
                        {
                            bool result = false;
                            StringTrueFalse tf1 = new StringTrueFalse(SR.True, SR.False);
                            StringTrueFalse tf2 = new StringTrueFalse(SR.Yes, SR.No);
                            if (STRUtils.BooleanTryParse(value, false, out result, tf1, tf2))
                                returnValue = result;
                            else
                            {
                                // An unparseable boolean returns status 500; the message names the
                                // source column only when the member is mapped.
                                if (mapMemberEntity.IsMap)
                                    return new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringTo, value, mapMemberEntity.MapColumn.ColumnNameSource));
                                return new DataResultService<object>(null, 500, STRUtils.Format(SR.MapColConvertException_ConverterStringToNotMapped, value));
                            }
                        }
                        else if (!TypeUtils.CompareType(ITCTypeDotNet.tdn_String, mapMemberEntity.MemberEntity.Infos.TypeOfValue))
                        {
                            if (!STRUtils.IsNullOrEmpty(value))
                                returnValue = ConverterUtils.ConvertStringTo(value,
                                                                            mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType,
                                                                            mapMemberEntity.MemberEntity.Converter,
                                                                            CultureInfo.InvariantCulture,
                    
                                                                             mapMemberEntity.SchemaEntity.NumberFormat);
                            else
                                returnValue = null;
                        }
                        else
                            returnValue = value;
                    }
                    else
                        returnValue = null;
                    return new DataResultService<object>(returnValue);
                }
                catch (Exception ex)
                {
                    int statusCode = 0;
                    if (mapMemberEntity.MemberEntity.Infos.Options != ServicePropertyOptions.IsRequired
                        && mapMemberEntity.IsMap && mapMemberEntity.MapColumn.IgnoreIdleError && !mapMemberEntity.IsKey)
                        statusCode = 300;
                    else
                        statusCode = 500;

                    Exception org = null;
                    string columnName;
                    if (mapMemberEntity.IsMap)
                        columnName = mapMemberEntity.MapColumn.ColumnNameSource;
                    else
                        columnName = mapMemberEntity.MemberEntity.Infos.Name;
                    if (statusCode == 500)
                        org = new DataTableEntityConvertException(RowNumber(idxRow, row) + STRUtils.Format(SR.DataTableEntityConvertException_ConverterStringTo, STRUtils.ObjectToString(value), columnName) + " : " + ex.Message, ex);
                    DataResultService<object> dataResult = new DataResultService<object>(null, statusCode, RowNumber(idxRow, row) + STRUtils.Format(SR.DataTableEntityConvertException_ConverterStringTo, value, columnName), org);

                    string error = dataResult.ErrorDetails;
                    // On error the column error is recorded and null returned. On a warning the
                    // value is replaced by the callback or default value from GetValue, whose own
                    // error, if any, overrides the warning.
                    if (dataResult.IsError)
                    {
                        if (mapMemberEntity.IsMap)
						{
							row.SetColumnError (mapMemberEntity.MapColumn.ColumnNameSource, error);
						}
                    }
                    else
                    {
                        IDataResult<object> result = GetValue(sender, mapMemberEntity, row, idxRow);
                        if (result.IsError)
                            dataResult.SetResult(result);

                        dataResult.Data = result.Data;
                        if (mapMemberEntity.IsMap)
                            row.SetColumnError(mapMemberEntity.MapColumn.ColumnNameSource, error);
                    }
					return dataResult;
                }
            }
            else
                throw new DataTableEntityConvertException(STRUtils.Format(SR.DataTableEntityImportException_ConverterNotDefined, mapMemberEntity.MemberEntity.Infos.Name));

        }

        /// <summary>
        /// Builds the row-number prefix for messages; for file connectors it is empty, so file
        /// errors carry no row number.
        /// </summary>
        internal static string RowNumber(int idxRow, DataRow row)
        {
            DataTableEntity dt = row.Table as DataTableEntity;
            if ((dt != null) && (dt.SchemaEntity != null) && ClassUtils.ClassIs(dt.SchemaEntity.InformationsConnector.TypeOfConnector , typeof(IFileConnector)))
                return string.Empty;
            return STRUtils.Format(SR.DataTableEntity_RowNumber, idxRow);
        }
        
        /// <summary>
        /// Fails with status 500 when a non-null value's type is not compatible with the member's
        /// underlying type, and marks the mapped column; null always passes.
        /// </summary>
        internal static IResult IsCompatibleType(DataRow row, int idxRow, IMapMemberEntity mapMemberEntity, object value)
        {
            if (value != null && !TypeUtils.IsCompatibleType(mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType, value.GetType())) {
				ResultService result = null;
				result = new ResultService(500);
                result.Append(RowNumber(idxRow, row) + InvalidColumnValue(mapMemberEntity.MapColumn, STRUtils.ObjectToString(value)));
                if (mapMemberEntity.IsMap && result.IsError)
                    row.SetColumnError(mapMemberEntity.MapColumn.ColumnNameSource, result.ErrorDetails);
                return result;
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Runs the member validator when one is defined. A failure yields an error that combines
        /// the row prefix, the column and value text and the validator's details, and it is copied
        /// into the mapped column's error.
        /// </summary>
        internal static IResult ValidateValue(DataRow row, int idxRow, IMapMemberEntity mapMemberEntity, object value)
        {
            ResultService result = null;
            if (mapMemberEntity.MemberEntity.CanValidate)
            {
                using (IResult validationResult = mapMemberEntity.MemberEntity.Validator.Validate(mapMemberEntity.MemberEntity.Infos, value))
                {
                    result = new ResultService();
                    if (validationResult.IsError)
                    {
						result.IsError = true;
						result.Append(RowNumber(idxRow, row) + InvalidColumnValue(mapMemberEntity.MapColumn, STRUtils.ObjectToString(value)));
						result.SetResult(validationResult);
                    }
                }
            }
            else
                result = new ResultService();

            if (mapMemberEntity.IsMap && result.IsError)
                row.SetColumnError(mapMemberEntity.MapColumn.ColumnNameSource, result.ErrorDetails);

            return result;
        }

        /// <summary>
        /// Converts the value to the member's declared type and assigns it by reflection; any
        /// exception from conversion or assignment becomes an error result naming the member and
        /// value.
        /// </summary>
        internal static IResult SetValueEntity(object entity, IMapMemberEntity mapMemberEntity, DataRow row, int idxRow, object value)
        {
            try
            {
                ReflexionUtils.SetValue(entity, mapMemberEntity.MemberEntity.MemberInfos, ReflexionUtils.Converter(value, mapMemberEntity.MemberEntity.DescriptionType.TypeOf));
            }
            catch
            {
                return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.DataTableEntitySetValueException_SetValue, mapMemberEntity.MemberEntity.Infos.Name, STRUtils.ObjectToString(value)));
            }
            return ResultServiceHelper.FormatNewResultOK();
        }

		static DataTableEntity InnerToDataTableEntity(DataTableEntity dt, string filter, bool distinct)
		{
			return InnerToDataTableEntity (dt, filter, distinct, ITCDataTableUtils.EmptyColumnNames);
		}
		/// <summary>
		/// Builds a new table from this one's rows filtered by the filter expression, optionally
		/// distinct and limited to the given columns; the new table shares this table's schema and
		/// is mapped with Update.
		/// </summary>
		static DataTableEntity InnerToDataTableEntity(DataTableEntity source, string filter, bool distinct, params string[] columnNames)
        {
            using (IDataReader reader = ITCDataTableUtils.ToDataReader(source, filter, distinct, columnNames))
            {
                return new DataTableEntity(source.schemaEntity, reader, LoadMappingOption.Update);
            }
        }

        /// <summary>
        /// Message naming the source column, plus the value text when it is not empty.
        /// </summary>
        static string InvalidColumnValue(IMapColumn mapCol, string value)
        {
            StringBuilder msg = new StringBuilder(STRUtils.Format(SR.DataTableEntity_InvalidColumnValue, mapCol.ColumnNameSource));
            if (!STRUtils.IsNullOrEmpty(value))
                msg.Append(STRUtils.Format(SR.DataTableEntity_ColumnValue, value));
            return msg.ToString();
        }



		/// <summary>
		/// Produces a value for a member without a usable cell. With a member callback, the member
		/// event is raised, the callback is asked for a value, and a non-error, non-null result
		/// must be of the member's underlying type or an OxTechnicalException is thrown; a null
		/// result also throws. Without a callback it falls back to GetDefaultValue.
		/// </summary>
		static IDataResult<object> GetValue(DataTableEntity sender, IMapMemberEntity mapMemberEntity, DataRow row, int idxRow)
		{
			IDataResult<object> dataResult = null;
            if (mapMemberEntity.CallBack != null)
            {
				using (MapMemberEntityCallBackArgs args = new MapMemberEntityCallBackArgs (mapMemberEntity, sender.schemaEntity, row, idxRow))
				{
					CallMemberEntityCallBackArgs margs = new CallMemberEntityCallBackArgs(null, args);
					margs.Callback = mapMemberEntity.CallBack;

					sender.DoCallEntityMemberCallBack(margs);
					dataResult = mapMemberEntity.CallBack.GetValue(sender, args);
					if (dataResult != null)
					{
						if (!dataResult.IsError && dataResult.Data != null && 
							!ClassUtils.ClassIs(dataResult.Data.GetType(), mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType))
						{
							throw new OxTechnicalException(STRUtils.Format(SR.DataTableEntity_InvalidDefaultValue, mapMemberEntity.MapColumn.ColumnNameSource, mapMemberEntity.MemberEntity.Infos.Name, mapMemberEntity.MemberEntity.DeclaringDescriptionType.Infos.Name, mapMemberEntity.MemberEntity.Infos.Name));
						}
					}
					else
						throw new OxArgumentNullException("IDataResult<Object> : CallBack.GetValue");
				}
            }
            else
            {
                return GetDefaultValue(sender, mapMemberEntity, row, idxRow);
            }
            return dataResult;
        }

		/// <summary>
		/// Per-member pipeline for one row. It reads the mapped cell, or asks GetValue when the
		/// member is unmapped or the column is absent, and treats DBNull as null. It then applies
		/// the connector's data converter and the column's converter. Mapped strings are cleaned,
		/// required-checked and parsed. Finally it checks the type, substitutes a default for null,
		/// validates and assigns. The first error stops the member.
		/// </summary>
		static IResult InnerRowToEntity (DataTableEntity sender, IMapMemberEntity mapMemberEntity, DataRow row, object entity, int idxRow)
		{
			object value = null;
			IResult result = null;
			IDataResult<object> datas = null;
			if (mapMemberEntity.IsMap && 
				row.Table.Columns.Contains (mapMemberEntity.MapColumn.ColumnNameSource))
				value = row[mapMemberEntity.MapColumn.ColumnNameSource];
			else
			{
				datas = GetValue (sender, mapMemberEntity, row, idxRow);
				if (!datas.IsError)
					value = datas.Data;
				else
					return datas;
			}

			if (DBUtils.IsDBNull (value))
				value = null;

			// The connector converter runs before the column converter, so a column converter sees
			// the connector's output.
			if (mapMemberEntity.SchemaEntity.ConnectorDataConverter.CanConvertTo (sender, mapMemberEntity, value))
			{
				IDataResult<object> cresult =  mapMemberEntity.SchemaEntity.ConnectorDataConverter.ConvertTo(sender, mapMemberEntity, value);
				if (cresult.IsError)
                    return ResultServiceHelper.NewDataResultEmptyError_InvalidData<object>(RowNumber(idxRow, row) + cresult.ErrorDetails);

				try	{
					value = cresult.ExtractData ();

				}finally
				{
					ClassUtils.FreeAndNull (ref cresult);
				}
			}

			if (mapMemberEntity.IsMap && mapMemberEntity.MapColumn.CanConvert && mapMemberEntity.MapColumn.Converter.CanConvertTo (sender, mapMemberEntity, value))
			{
				IDataResult<object> cresult = mapMemberEntity.MapColumn.Converter.ConvertTo(sender, mapMemberEntity, value);
				try	{
					value = cresult.ExtractData ();
				}
				finally{
					ClassUtils.FreeAndNull (ref cresult);
				}
			}

			// Only string values from mapped members are parsed; values already typed by a
			// converter skip ConvertValue.
			if (value != null && TypeUtils.CompareType (ITCTypeDotNet.tdn_String, value.GetType ()) && mapMemberEntity.IsMap) 
			{
				string svalue = sender.CleanString ? (STRUtils.CleanString (value.ToString ())) : (value.ToString ());
				// A required member whose cleaned text is empty fails here, before any default
				// could replace it.
				if (STRUtils.IsNullOrEmpty (svalue) && 
					mapMemberEntity.MemberEntity.Infos.Options == ServicePropertyOptions.IsRequired) {
					string errorMessage = RowNumber (idxRow, row) + STRUtils.Format (SR.DataTableEntity_ValueIsRequired, mapMemberEntity.MemberEntity.Infos.Name, mapMemberEntity.MapColumn.ColumnNameSource);

					if (mapMemberEntity.IsMap)
						row.SetColumnError (mapMemberEntity.MapColumn.ColumnNameSource, errorMessage);

					return ResultServiceHelper.NewError (errorMessage);
				}

				IDataResult<object> cresult = ConvertValue (sender, row, idxRow, mapMemberEntity, svalue);
				try {
					if (cresult.IsError)
						return cresult;
					value = cresult.ExtractData ();
				}
				finally{
					ClassUtils.FreeAndNull (ref cresult);
				}
			}
			// On success the compatibility result is freed, which leaves result null for the
			// null-value check below.
			result = IsCompatibleType (row, idxRow, mapMemberEntity, value);
			if (ResultServiceHelper.IsError(result))
				return result;
			else
				ClassUtils.FreeAndNull (ref result);

			// A null value is replaced by the callback or default value, so a default applies to
			// cells that are empty, null or parsed to null, not only to unmapped members.
			if ((value == null) && (result == null)) {
				datas = GetValue (sender, mapMemberEntity, row, idxRow);
				if (!datas.IsError)
					value = datas.Data;
				else {
					if (mapMemberEntity.IsMap)
						row.SetColumnError (mapMemberEntity.MapColumn.ColumnNameSource, datas.ErrorDetails);
					return datas;
				}
			}
			result = ValidateValue (row, idxRow, mapMemberEntity, value);
			// Assignment happens only when validation did not fail; a validation error is returned
			// without touching the entity.
			if ((result == null) || (!result.IsError)) {
				result = SetValueEntity (entity, mapMemberEntity, row, idxRow, value);
				if (!result.IsOk)
					return result;
			}

			return (result != null) ? result : (ResultServiceHelper.NewResultOK ());
		}

		/// <summary>
		/// Creates an entity instance. BeforeNewEntity handlers may supply one through args.Entity;
		/// otherwise a default constructor, public or not, is used, and its failure, or its
		/// absence, raises DataTableEntityNewEntityException. NewEntity is raised with whichever
		/// instance is returned.
		/// </summary>
		internal object _NewEntity (IDescriptionEntity descriptionEntity)
		{
			DataTableBeforeNewEntityArgs args = new DataTableBeforeNewEntityArgs (descriptionEntity, schemaEntity);

			if (BeforeNewEntity != null)
				BeforeNewEntity (this, args);

			if (args.Entity == null)
			{
				if (ReflexionUtils.HasDefaultConstructor(descriptionEntity.TypeOf, true))
				{
					try
					{
						args.Entity = ClassUtils.NewInstance(descriptionEntity.Infos.TypeOfValue, true);
					}
					catch (Exception e)
					{
						throw new DataTableEntityNewEntityException(STRUtils.Format(SR.DataTableEntityNewEntityException_ErrorConstructor, descriptionEntity.TypeOf.FullName), e);
					}
				}
				else
					throw new DataTableEntityNewEntityException(STRUtils.Format(SR.DataTableEntityNewEntityException_NotContructor, descriptionEntity.TypeOf.FullName));
			}

			if (NewEntity != null)
				NewEntity(this, new DataTableNewEntityArgs(args.Entity, descriptionEntity, schemaEntity));

			return args.Entity;
		}

		/// <summary>
		/// Fills one entity from the row. Nested entity members get a fresh instance that is
		/// assigned first and then filled recursively from the same row. Browsable scalar members
		/// run the static pipeline. A status 500 clears Data and sets RowError. A 300 appends a
		/// warning line. An exception is caught per member, so the remaining members are still
		/// processed.
		/// </summary>
		void InnerRowToEntity<T>(DataResultService<T> out_Result, object instanceEntity, IDescriptionEntity entity, DataRow row, int idxRow)
        {
            foreach (IDescriptionMemberEntity member in entity.Members)
            {
				try
				{
					if (member.DescriptionType.IsEntity)
					{
						object mentity = _NewEntity(member.DescriptionType as IDescriptionEntity);
						ReflexionUtils.SetValue(instanceEntity, member.MemberInfos, mentity);
						InnerRowToEntity(out_Result, mentity, member.DescriptionType as IDescriptionEntity, row, idxRow);
					}
					else
					{
						if (this.schemaEntity.IsBrowsable(member))
						{
							IResult result = InnerRowToEntity (this, schemaEntity.GetMapDescriptionEntity (member), row, instanceEntity, idxRow);
							if (result.StatusCode == 500)
							{
								out_Result.SetResult(result);
								out_Result.Data = default(T);
								row.RowError = out_Result.ErrorDetails;
							}
							else if (result.StatusCode == 300)
							{
								out_Result.StatusCode = 300;
								out_Result.AppendLine(result.ErrorDetails);
								row.RowError = out_Result.ErrorDetails;
							}
						}
					}
				}
				catch (Exception ex)
				{
					out_Result.SetResult(new DataResultService<T>(500, 1002, ex.Message));
					out_Result.Data = default(T);
					row.RowError = out_Result.ErrorDetails;
				}
            }
        }

		/// <summary>
		/// Converts one row. It creates the root entity, fills it, then runs the error callbacks if
		/// filling failed, or else the main callbacks, whose non-OK result is merged into the row's
		/// result.
		/// </summary>
		IDataResult<T> InnerRowToEntity<T>(DataRow row, int idxRow, DataTableEntityMapEntityCallBack callBack, bool doNotAddRowNumberInErrorMessage = false)
		{
			object entity = _NewEntity(DescriptionEntity);
            DataResultService<T> result = new DataResultService<T>((T)entity);
            InnerRowToEntity<T>(result, entity, schemaEntity.DescriptionEntity, row, idxRow);
			if (result.IsError)
				callBack.DoErrorCallBack(this, entity, row, result, idxRow);
			else
			{
				IResult cbresult = callBack.DoCallBack(this, entity, row, result, idxRow);
				try
				{
					if (!cbresult.IsOk)
						result.SetResult(cbresult);
				}
				finally
				{
					cbresult.Dispose();
				}
			}
			// Entity-level validation runs only when the row has no error so far; its error marks
			// the row, and a warning from the callbacks stays when it passes.
			if (!result.IsError && DescriptionEntity.CanValidate && DescriptionEntity.Validator.CanValidate(DescriptionEntity.Infos))
			{
				IResult validResult = DescriptionEntity.Validator.Validate(DescriptionEntity.Infos, entity);
				if (doNotAddRowNumberInErrorMessage)
					result.AppendLine(validResult.ErrorDetails);
				else
					result.AppendLine(RowNumber(idxRow, row) + validResult.ErrorDetails);
				if (validResult.IsError)
					result.IsError = true;
				if (result.IsError)
					row.RowError = result.ErrorDetails;
			}
			return result;
		}

        public event DataTableBeforeNewEntityHandler BeforeNewEntity;
        public event DataTableNewEntityHandler NewEntity;




        [Browsable(false)]
		public bool CleanString
		{
			get{ return _CleanString; }
			set{ _CleanString = value; }
		}

        public int StartIndexRow
        {
			get{ return _StartIndexRow; }
			set{ _StartIndexRow = value; }
        }






        /// <summary>
        /// Converts rows to entities, one result per processed row. It returns a single error when
        /// nothing is mapped and throws when the schema is in error; an empty table gives an empty
        /// array. A failing begin callback stops everything and yields one 500 result after the
        /// begin-error callbacks run.
        /// </summary>
        public IDataResult<T>[] RowsToEntities<T>(bool doNotAddRowNumberInErrorMessage = false, int startRows = 0, int maxRows = 0, IOxBackgroundWorker backgroundWorker = null)
        {
            if (schemaEntity.CountMapped <= 0)
                return CollectionUtils.NewArray(ResultServiceHelper.NewDataResultEmptyError<T>(SR.RowsToEntities_NoMapping));

            if (schemaEntity.IsError)
                throw new DataTableEntityImportException(SR.DataTableEntityImportException_ImportImpossible);

            if (this.Rows.Count > 0){
                using (DataTableEntityMapEntityCallBack callBack = new DataTableEntityMapEntityCallBack(schemaEntity))
                {
                    IResult beginEntityResult = callBack.DoBeginCallBack(this);
                    if (beginEntityResult != null && ResultServiceHelper.IsError(beginEntityResult))
                    {
                        DataResultService<T> resultserror = new DataResultService<T>(default(T), 500);
                        resultserror.SetResult(beginEntityResult);
                        try
                        {
                            callBack.DoBeginErrorCallBack(this, resultserror);
                        }
                        finally
                        {
                            beginEntityResult.Dispose();
                            beginEntityResult = null;
                        }
                        return new IDataResult<T>[] { resultserror };
                    }

                    ClassUtils.FreeObject(beginEntityResult);

                    
                    // Zero means no limit or window: maxRows 0 takes all rows and startRows 0
                    // starts at StartIndexRow. Example: StartIndexRow 1, startRows 3, maxRows 2
                    // and 10 rows number them 1 to 10 and process rows 3 and 4, then stop at 5.
                    maxRows = (maxRows == 0) ? this.Rows.Count : maxRows;
                    startRows = (startRows == 0) ? StartIndexRow : startRows;

                    List<IDataResult<T>> results = new List<IDataResult<T>>(maxRows);
                    int i = StartIndexRow;
                    foreach (DataRow row in this.Rows)
                    {
                        if (i >= startRows)
                        {
                            if (i >= startRows + maxRows)
                                break;

                            // Cancellation returns the results gathered so far without running the
                            // end callbacks.
                            if (backgroundWorker != null && backgroundWorker.CancellationPending)
						        return results.ToArray();

                            // An exception on one row becomes a 500 result with code 1002, and the
                            // loop goes on with the next row.
                            try
                            {
                                results.Add(InnerRowToEntity<T>(row, i, callBack, doNotAddRowNumberInErrorMessage));
                            }
                            catch (Exception ex)
                            {
                                results.Add(new DataResultService<T>(500, 1002, ex.Message));
                            }

                        }
                        i++;
                    }

                    callBack.DoEndCallBack(this, results.ListCast<IDataResult<T>, IResult>());
                    return results.ToArray();
                }
            }
            else
                return CollectionUtils.EmptyArray<IDataResult<T>>();
        }

        /// <summary>
        /// Converts one row by zero-based index, numbering it index + StartIndexRow for messages.
        /// It returns an error when nothing is mapped and throws when the index is too large or the
        /// schema is in error; the begin callback's result is not checked here.
        /// </summary>
        public IDataResult<T> RowToEntity<T>(int index) where T : IEntity 
        {
            if (schemaEntity.CountMapped <= 0)
                return ResultServiceHelper.NewDataResultEmptyError<T>(SR.RowsToEntities_NoMapping);

            if (index >= this.Rows.Count)
                throw new OxIndexOutOfRangeException("index >= this.Rows.Count");

            if (!schemaEntity.IsError)
            {
                DataRow row = this.Rows[index];
                using (DataTableEntityMapEntityCallBack callBack = new DataTableEntityMapEntityCallBack(schemaEntity))
                {
                    callBack.DoBeginCallBack(this);
                    IDataResult<T> result = InnerRowToEntity<T>(row, index + StartIndexRow, callBack, false);
                    callBack.DoEndCallBack(this, new IResult[] { result });
					return result;
                }
            }
            else
                throw new DataTableEntityImportException(SR.DataTableEntityImportException_ImportImpossible);

        }




        public IDescriptionEntity DescriptionEntity
        {
            get { return schemaEntity.DescriptionEntity; }
        }

		public ISchemaEntity SchemaEntity
		{
			get { return schemaEntity; }
		}

		/// <summary>
		/// Tables created through this override (for example by Clone or Copy) get the name but no
		/// schema.
		/// </summary>
		protected override DataTable CreateInstance()
		{
			return new DataTableEntity(TableName);
		}

		public DataTableEntity ToDataTableEntity(string filter, bool distinct)
		{
			return InnerToDataTableEntity(this, filter, distinct);
		}
		public DataTableEntity ToDataTableEntity(string filter, bool distinct, params string[] columnNames)
		{
			return InnerToDataTableEntity(this, filter, distinct, columnNames);
		}

        internal DataTableEntity()
        {
        }

		/// <summary>
		/// True while the schema reports no error; conversion methods throw when it is false.
		/// </summary>
		public bool IsConvertible
		{
			get { return !this.schemaEntity.IsError; }
		}


		protected override void OnColumnChanged(DataColumnChangeEventArgs e)
		{
			base.OnColumnChanged(e);
		}

		/// <summary>
		/// Stores the schema next to the base table data under cst_SchemaEntity, for the
		/// serialization constructor to restore.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue (cst_SchemaEntity, schemaEntity, typeof(SchemaEntity));
		}

		const string cst_SchemaEntity = "SchemaEntity";
		ISchemaEntity schemaEntity;


        #region DataTableEntityMapEntityCallBack

		/// <summary>
		/// Runs the schema's entity callbacks at each step of a conversion. It holds the callback
		/// array, ordered by the sorter named in a CallbackSorterHandlerAttribute on the connector
		/// type when there is one, and raises the table's CallEntityCallBack before invoking each
		/// callback.
		/// </summary>
		public sealed class DataTableEntityMapEntityCallBack : OxObject
        {
            ISchemaEntity schemaEntity;
            IMapEntityCallBack[] callBackArray;

			public IMapEntityCallBack[] CallBackArray
			{
				get { return callBackArray; }
			}

			/// <summary>
			/// Calls each callback's begin step; the first error result is returned at once and the
			/// later callbacks are skipped. Non-error results are freed, and null means every
			/// callback succeeded or none exist.
			/// </summary>
			public IResult DoBeginCallBack (DataTableEntity sender)
            {
                if (CollectionUtils.IsElementArray(callBackArray))
                {
					BeginMapEntityCallBackArgs args = new BeginMapEntityCallBackArgs(schemaEntity);
					try
					{
						CallEntityCallBackArgs margs = new CallEntityCallBackArgs(EntityCallBackMethodStep.Begin, null, args);
                        foreach (IMapEntityCallBack callBack in callBackArray)
                        {
							margs.Callback = callBack;
							sender.DoCallEntityCallBack(margs);
                            IResult result = callBack.DoBeginCallBack(sender, args);
                            if (result != null && result.IsError)
                                return result;

                            ClassUtils.FreeObject(result);
                        }
					}
					finally
					{
						args.Dispose ();
					}
                }
                return null;
            }

            /// <summary>
            /// Calls every callback's end step with all row results; the end step has no return
            /// value and cannot stop the sequence.
            /// </summary>
            public void DoEndCallBack(DataTableEntity sender, IEnumerable<IResult> results)
            {
                if (CollectionUtils.IsElementArray(callBackArray))
                {
					EndMapEntityCallBackArgs args = new EndMapEntityCallBackArgs (schemaEntity, results);

					try
					{
						CallEntityCallBackArgs margs = new CallEntityCallBackArgs(EntityCallBackMethodStep.End, null, args);

						foreach (IMapEntityCallBack callBack in callBackArray)
						{
							margs.Callback = callBack;
							sender.DoCallEntityCallBack(margs);
							callBack.DoEndCallBack(sender, args);
						}
					}finally
					{
						args.Dispose ();
					}
                }
            }

			/// <summary>
			/// Calls each callback for a converted row; the first result that is not OK is returned
			/// and stops the chain, and OK results are disposed.
			/// </summary>
			public IResult DoCallBack(DataTableEntity sender, object entity, DataRow row, IResult result, int idxRow)
            {
                if (CollectionUtils.IsElementArray(callBackArray))
                {
                    MapEntityCallBackArgs args = new MapEntityCallBackArgs(schemaEntity, row, result, entity, idxRow);
					try
					{
						CallEntityCallBackArgs margs = new CallEntityCallBackArgs(EntityCallBackMethodStep.Main, null, args);
						foreach (IMapEntityCallBack callBack in callBackArray)
						{
							margs.Callback = callBack;
							sender.DoCallEntityCallBack(margs);
							IResult callbackResult = callBack.DoCallBack(this, args);
							if (!callbackResult.IsOk)
								return callbackResult;
							callbackResult.Dispose ();
						}
					}
					finally
					{
						args.Dispose ();
					}
                }
                return new ResultService();
            }

			/// <summary>
			/// Reports a failed begin to every callback, with no row, no entity and row index -1.
			/// </summary>
			public void DoBeginErrorCallBack(DataTableEntity sender, IResult result)
            {
                if (CollectionUtils.IsElementArray(callBackArray))
                {
                    MapEntityCallBackArgs args = new MapEntityCallBackArgs(schemaEntity, null, result, null, -1);
					try
					{
						CallEntityCallBackArgs margs = new CallEntityCallBackArgs(EntityCallBackMethodStep.Begin, null, args);
						foreach (IMapEntityCallBack callBack in callBackArray)
						{
							margs.Callback = callBack;
							sender.DoCallEntityCallBack(margs);
							callBack.DoErrorCallBack(this, args);
						}
					}finally
					{
						args.Dispose ();
					}
                }
            }

			/// <summary>
			/// Reports a row that failed to convert to every callback, with the partly filled
			/// entity.
			/// </summary>
			public void DoErrorCallBack(DataTableEntity sender, object entity, DataRow row, IResult result, int idxRow)
            {
                if (CollectionUtils.IsElementArray(callBackArray))
                {
					MapEntityCallBackArgs args = new MapEntityCallBackArgs(schemaEntity, row, result, entity, idxRow);
					try
					{
						CallEntityCallBackArgs margs = new CallEntityCallBackArgs(EntityCallBackMethodStep.Main, null, args);
						foreach (IMapEntityCallBack callBack in callBackArray)
						{
							margs.Callback = callBack;
							sender.DoCallEntityCallBack(margs);
							callBack.DoErrorCallBack(this, args);
						}
					}finally
					{
						args.Dispose();
					}
                }
            }
            /// <summary>
            /// The sorter, when present, returns the callback order; without the attribute the
            /// schema's order is used.
            /// </summary>
            public DataTableEntityMapEntityCallBack(ISchemaEntity schemaEntity)
            {
                this.schemaEntity = schemaEntity;
                CallbackSorterHandlerAttribute csha = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<CallbackSorterHandlerAttribute, Type>(this.schemaEntity.InformationsConnector.TypeOfConnector);
                if (csha != null)
                {
                    ICallbackSorterHandler sorter = csha.NewSorter();
                    callBackArray = sorter.Sorter(schemaEntity.MapEntityCallBacks);
                }
                else
                    callBackArray = schemaEntity.MapEntityCallBacks;
            }
        }
        #endregion

        /// <summary>
        /// Type definition for string, used as the column type in BuildSchemaDataTable.
        /// </summary>
        private static IDefinitionType defTypeString = TypeUtils.Get_DefinitionType(ITCTypeDotNet.tdn_String);
    }
}
