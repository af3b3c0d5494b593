/*
 * Binds the columns of a tabular data source to the members of an entity description, for a single
 * connector type. The columns live in mappingList and each member's mapping state lives in
 * mapMembersEntity, and the two are kept in step by CheckMappingDescriptionEntity. That check runs
 * after construction, after LoadMapping and after deserialization, and it may auto-map members by
 * name or by alias. The ConvertTo overloads read a value for a mapped column and pass the schema
 * itself to the column's converter as an IFormatProvider. The whole state round-trips through
 * ISerializable, and the static LoadSchema overloads reload a saved schema and replace it with an
 * error schema when its connector does not match the requested one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using OxConnectorEntity.Contracts;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Ressources;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using OxConnectorEntity.Rules;
using Ox.Sys;
using OxConnectorEntity.Helpers;
using IxdeNia.Sys.Module;


namespace OxConnectorEntity
{
	/// <summary>
	/// This class manages a schema.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("IsError = {IsError};")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	internal sealed class SchemaEntity : OxObject, IFormatProvider, ISchemaEntityMapColumnConverter, IDisposable, ISerializable, ISchemaEntity	{

		/// <summary>
		/// Shared assembly information for this class; InternalVersion reads its FileVersion, and
		/// GetObjectData writes that version into every saved schema.
		/// </summary>
		internal static ITCInfosAssembly InternalVers
		{
			get
			{
				return SchemaEntity._InternalVers;
			}
		}

		#region Var

		/// <summary>
		/// Built once, when the type is first used, from the assembly that contains SchemaEntity
		/// itself.
		/// </summary>
		private static ITCInfosAssembly _InternalVers = new ITCInfosAssembly(typeof(SchemaEntity).Assembly);

		/// <summary>
		/// Not serialized; the deserialization constructor rebuilds it from the connector type name
		/// stored under cst_InfosConnector.
		/// </summary>
		[NonSerialized]
		private IInformationConnector informationsConnector;

		/// <summary>
		/// Filled lazily by the ConnectorDataConverter getter the first time it is read.
		/// </summary>
		private IConnectorDataConverter connectorDataConverter;

		/// <summary>
		/// Version of the entity definition; when it is still null after construction or loading,
		/// it takes descriptionEntity.Vers.
		/// </summary>
		private Version vers;

		/// <summary>
		/// Not serialized; rebuilt from the stored type name, so a saved schema can be reloaded
		/// only while that entity type can still be resolved.
		/// </summary>
		[NonSerialized]
		private IDescriptionEntity descriptionEntity;

		/// <summary>
		/// Source columns known to the schema, in the order they were added; they are looked up by
		/// ColumnNameSource through GetMapColumn(string).
		/// </summary>
		private List<IMapColumn> mappingList;

		/// <summary>
		/// One entry per filtered member of the description, keyed by the member. It is not
		/// serialized: GetObjectData flattens it into a ColMapMember list, and the deserialization
		/// constructor replays that list.
		/// </summary>
		[NonSerialized]
		private Dictionary<IDescriptionMemberEntity, MapMemberEntity> mapMembersEntity;

		/// <summary>
		/// Schema-level result; null means no error, so IsError is false until a load or connector
		/// check stores an error here.
		/// </summary>
		[NonSerialized]
		private IResult result;

		/// <summary>
		/// Setting type declared for the connector; when null, BackupSettings is false and the
		/// Setting setter throws.
		/// </summary>
		private Type typeOfSettingConnector;

		private ISettingConnector setting;

		/// <summary>
		/// Format used by IFormatProvider.GetFormat, and so by every converter that receives this
		/// schema as the provider.
		/// </summary>
		private NumberFormatInfo numberFormat;
		
		#endregion

		#region CallBack

		/// <summary>
		/// Callbacks keyed by their Name, so two callbacks with the same name cannot both be
		/// registered.
		/// </summary>
		Hashtable mapEntityCallBackList = new Hashtable();

		/// <summary>
		/// Runs from ExpliciteDispose: it disposes every callback, empties the table, then drops
		/// the table itself.
		/// </summary>
		void DisposeCallBack()
		{
			CollectionUtils.DisposeAll(mapEntityCallBackList.Values);
			mapEntityCallBackList.Clear();
			mapEntityCallBackList = null;
		}

		void InnerRemove(IMapEntityCallBack mapEntityCallBack)
		{
			mapEntityCallBackList.Remove(mapEntityCallBack.Name);
		}

		void InnerAdd(IMapEntityCallBack mapEntityCallBack)
		{
			mapEntityCallBackList.Add(mapEntityCallBack.Name, mapEntityCallBack);
		}

		/// <summary>
		/// Throws on a null callback; the removal goes by Name, so any callback with that name is
		/// removed, and dispose also frees the instance that was passed in.
		/// </summary>
		public void Remove(IMapEntityCallBack mapEntityCallBack, bool dispose)
		{
			if (mapEntityCallBack == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapEntityCallBack");
			}
			InnerRemove(mapEntityCallBack);
			if (dispose)
			{
				IxdeNia.Sys.Utils.ClassUtils.FreeObject(mapEntityCallBack);
			}
		}

		[Category("CallBack")]
		public int CountCallBack
		{
			get
			{
				return mapEntityCallBackList.Count;
			}
		}

		/// <summary>
		/// The loop walks MapEntityCallBacks, a fresh array, so removing entries from the Hashtable
		/// during the loop does not disturb the enumeration.
		/// </summary>
		public void RemoveAll(bool dispose)
		{
			if (CountCallBack > 0)
			{
				foreach (IMapEntityCallBack mapEntityCallBack in this.MapEntityCallBacks)
				{
					Remove(mapEntityCallBack, dispose);
				}
			}
		}
		
		/// <summary>
		/// When the name is already registered by another instance, the Remove flag drops that
		/// instance and the Dispose flag frees it. When the same instance is re-added, it is
		/// removed first so that InnerAdd succeeds. Hashtable.Add throws if the name is still
		/// present, so a different callback under an existing name is accepted only with the Remove
		/// flag.
		/// </summary>
		public void Add(IMapEntityCallBack mapEntityCallBack, CallBackAction action)
		{
			if (mapEntityCallBack == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapEntityCallBack");
			}
			if (mapEntityCallBackList.ContainsKey(mapEntityCallBack.Name))
			{
				IMapEntityCallBack actual = (IMapEntityCallBack)mapEntityCallBackList[mapEntityCallBack.Name];
				if (actual != mapEntityCallBack)
				{
					if ((action & CallBackAction.Remove) == CallBackAction.Remove)
					{
						InnerRemove(actual);
					}
					if ((action & CallBackAction.Dispose) == CallBackAction.Dispose)
					{
						ClassUtils.FreeObject(actual);
					}
				}
				else
				{
					InnerRemove(actual);
				}
			}
			InnerAdd(mapEntityCallBack);
		}

		/// <summary>
		/// Adds without any conflict handling; Hashtable.Add throws ArgumentException when a
		/// callback with the same Name is already registered.
		/// </summary>
		public void Add(IMapEntityCallBack mapEntityCallBack)
		{
			if (mapEntityCallBack == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapEntityCallBack");
			}
			InnerAdd(mapEntityCallBack);
		}

		/// <summary>
		/// Returns a new array on every read, so callers can change the registrations while holding
		/// it.
		/// </summary>
		[Category("CallBack")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IMapEntityCallBack[] MapEntityCallBacks
		{
			get
			{
				return CollectionUtils.CreateList<IMapEntityCallBack>(mapEntityCallBackList.Values).ToArray();
			}
		}
		#endregion

		#region IFormatProvider Membres

		
		/// <summary>
		/// Lets the ConvertTo overloads pass `this` to converters as the format provider; every
		/// request is answered by the schema's NumberFormatInfo.
		/// </summary>
		object IFormatProvider.GetFormat(Type formatType)
		{
			return numberFormat.GetFormat(formatType);
		}

		#endregion

		#region Map

		/// <summary>
		/// Always false when no alias is set; otherwise the alias decides whether the member
		/// corresponds to the column's source name.
		/// </summary>
		private bool IsMapByAlias(IDescriptionMemberEntity memBerEntity, IMapColumn mapCol)
		{
			return _Alias != null && _Alias.Equal(memBerEntity, mapCol.ColumnNameSource);
		}

		/// <summary>
		/// Applies the alias to members that are not yet mapped; mapped members are left alone. For
		/// each column in turn, an unmapped member gets that column and IsAutoMap when the alias
		/// matches, and a null column otherwise.
		/// </summary>
		private void MajMapByAlias()
		{
			if (_Alias != null)
			{
				foreach (IMapColumn mapCol in mappingList)
				{
					foreach (var mapMembers in mapMembersEntity)
					{
						if (!mapMembers.Value.IsMap)
						{
							if (IsMapByAlias(mapMembers.Key, mapCol))
							{
								mapMembers.Value.MapColumn = mapCol;
								mapMembers.Value.IsAutoMap = true;

							}
							else
							{
								mapMembers.Value.MapColumn = null;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A member matches a column either when its Equals accepts the column's source name
		/// directly or when the alias maps them.
		/// </summary>
		private bool IsIdem(IDescriptionMemberEntity memBerEntity, IMapColumn mapCol)
		{
			return memBerEntity.Equals(mapCol.ColumnNameSource) || IsMapByAlias(memBerEntity, mapCol);
		}

		/// <summary>
		/// For every column against every member, an unmapped member gets the column when autoMap
		/// is on and the names match, and gets null otherwise. A mapped member keeps its column
		/// only while a column with that source name is still in mappingList. Each member's Result
		/// is then recomputed. Example: with autoMap false, no member gains a mapping, and stale
		/// columns are only removed.
		/// </summary>
		private void CheckMappingDescriptionEntity(bool autoMap)
		{
			foreach (IMapColumn mapCol in mappingList)
			{
				foreach (var mapMembers in mapMembersEntity)
				{
					if (!mapMembers.Value.IsMap)
					{
						// The non-short-circuit & still evaluates IsIdem, but when autoMap is
						// false the test always fails, so every unmapped member is set to null.
						if (IsIdem(mapMembers.Key, mapCol) & autoMap)
						{
							mapMembers.Value.MapColumn = mapCol;
							mapMembers.Value.IsAutoMap = true;
						}
						else
						{
							mapMembers.Value.MapColumn = null;
						}
					}
					else
					{
						// Drops a mapping whose source column has disappeared from mappingList,
						// for instance after LoadMapping with the Update option.
						if (GetMapColumn(mapMembers.Value.MapColumn.ColumnNameSource) == null)
						{
							mapMembers.Value.MapColumn = null;
						}
					}
					// Runs for every member on each pass over the columns, so each Result reflects
					// the member's final state.
					ValidateDefinitionMapAndMemberEntity(mapMembers.Value);
				}
			}
		}

		/// <summary>
		/// Returns if entity is supported
		/// </summary>
		/// <param name="typeOfEntity">The type of the entity.</param>
		/// <returns></returns>
		public bool IsEntitySupported(Type typeOfEntity)
		{
			// Exact type equality: a subclass of the described entity type is not reported as
			// supported.
			return typeOfEntity == descriptionEntity.TypeOf;
		}

		/// <summary>
		/// Returns if connector is supported
		/// </summary>
		/// <param name="typeOfConnector">Type of the connector.</param>
		/// <returns></returns>
		public bool IsConnectorSupported(Type typeOfConnector)
		{
			// An interface is accepted when the schema's connector implements it; a class must be
			// exactly the connector type.
			if (typeOfConnector.IsInterface)
			{
				return ClassUtils.CheckInterface(informationsConnector.TypeOfConnector, typeOfConnector, false);
			}
			else
			{
				return informationsConnector.TypeOfConnector == typeOfConnector;
			}
		}

		/// <summary>
		/// Wraps the change in BeginInit/EndInit on the column, and EndInit runs even if the member
		/// lookup throws.
		/// </summary>
		private void CheckIgnoreIdlError(IDescriptionMemberEntity member, IMapColumn mapCol)
		{
			try
			{
				((ISupportInitialize)mapCol).BeginInit();
				if (member != null)
				{
					// The &= can only clear IgnoreIdleError: a required member forces it to false,
					// and an optional member leaves it unchanged.
					mapCol.IgnoreIdleError &= !(member.Infos.Options == ServicePropertyOptions.IsRequired);
				}
			}
			finally
			{
				((ISupportInitialize)mapCol).EndInit();
			}
		}

		/// <summary>
		/// A member without a column gets an error Result when it is required, and a Result with
		/// StatusCode 300 but no IsError when it is optional. A mapped member gets a fresh empty
		/// ResultService.
		/// </summary>
		private void ValidateDefinitionMapAndMemberEntity(MapMemberEntity mapMember)
		{
			if (mapMember.MapColumn == null)
			{
				ResultService result = new ResultService();
				if (mapMember.MemberEntity.Infos.Options == ServicePropertyOptions.IsRequired)
				{
					result.IsError = true;
					result.AppendLine(STRUtils.Format(SR.SchemaEntity_RequiredField + SR.SchemaEntity_NotFoundCol, mapMember.MemberEntity.Infos.Name));
				}
				else
				{
					result.StatusCode = 300;
					result.AppendLine(STRUtils.Format(SR.SchemaEntity_OptionalField + SR.SchemaEntity_NotFoundCol, mapMember.MemberEntity.Infos.Name));
				}
				mapMember.Result = result;
			}
			else
			{
				mapMember.Result = new ResultService();
			}
		}

		private void AddMapSourceDestination(IMapColumn mapSourceDestination)
		{
			mappingList.Add(mapSourceDestination);
		}

		/// <summary>
		/// The order matters: connector info, setting type and description are resolved first; then
		/// columns come from the source table, or from an empty list when there is no table. The
		/// member dictionary is built next, and the mapping check runs last, auto-mapping only if
		/// the connector supports it.
		/// </summary>
		private void InitDescriptionEntity(Type typeOfConnector, Type entity, DataTable source)
		{
			informationsConnector = new InformationConnector(typeOfConnector);
			typeOfSettingConnector = SettingConnectorInfosAttribute.GetTypeOfSettingConnector(typeOfConnector);
			descriptionEntity = ServicePropertyInfosHelper.GetDescriptionMemberEntity(entity);
			// vers is always null here on the public constructor path, so the schema takes the
			// description's version.
			if (vers == null)
			{
				vers = descriptionEntity.Vers;
			}
			List<IMapColumn> defMap = null;
			if (source != null)
			{
				defMap = SchemaEntityHelper.GetDefMapSourceDestination(source);
			}
			else
			{
				// With no source table the schema starts with no columns; the capacity is only a
				// size hint taken from the member count.
				defMap = new List<IMapColumn>(descriptionEntity.Members.Count);
			}
			foreach (IMapColumn mapCol in defMap)
			{
				AddMapSourceDestination(mapCol);
			}
			mapMembersEntity = NewMapMembersEntity(descriptionEntity, this);
			CheckMappingDescriptionEntity(informationsConnector.IsAutoMapSupported);
		}

		/// <summary>
		/// A null numberFormatInfo is replaced by a clone of the current culture's format, so
		/// changes made through NumberFormat do not touch the thread's culture.
		/// </summary>
		private SchemaEntity(NumberFormatInfo numberFormatInfo)
		{
			mappingList = new List<IMapColumn>();
			if (numberFormatInfo == null)
			{ //Current Lang
				numberFormat = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
			}
			else
			{
				numberFormat = numberFormatInfo;
			}
		}

		/// <summary>
		/// Builds an error-only schema: mappingList, mapMembersEntity and the connector stay null,
		/// so only Result and IsError are meaningful on it.
		/// </summary>
		private SchemaEntity(ResultService error)
		{
			result = error;
		}

		/// <summary>
		/// Copies version, connector and description from a schema rejected by CheckConnector, but
		/// starts with no columns, no member dictionary and the current culture's number format.
		/// </summary>
		private SchemaEntity(SchemaEntity schemaError)
			: this((NumberFormatInfo)null)
		{
			vers = schemaError.vers;
			informationsConnector = schemaError.informationsConnector;
			descriptionEntity = schemaError.descriptionEntity;
		}

		/// <summary>
		///
		/// Initializes a new instance of the <see cref="SchemaEntity"/> class.
		/// 
		/// </summary>
		/// <param name="typeOfConnector">Type of the connector.</param>
		/// <param name="entity">The entity.</param>
		/// <param name="numberFormat">The number format.</param>
		public SchemaEntity(Type typeOfConnector, Type entity, NumberFormatInfo numberFormat)
			: this(typeOfConnector, entity, null, numberFormat)
		{
		}

		/// <summary>
		/// Both public constructors end here; the number format is set before InitDescriptionEntity
		/// runs.
		/// </summary>
		public SchemaEntity(Type typeOfConnector, Type entity, DataTable source, NumberFormatInfo numberformat)
			: this(numberformat)
		{
			InitDescriptionEntity(typeOfConnector, entity, source);
		}
		#endregion

		#region Synchronization

		/// <summary>
		/// Carries the searched name into FindColumnByName, because List.Find only accepts a
		/// one-argument predicate.
		/// </summary>
		[NonSerialized]
		private string _FindNameColumn;

		private bool FindColumnByName(IMapColumn obj)
		{
			return STRUtils.IdemTEXT(_FindNameColumn, obj.ColumnNameSource);
		}

		///<summary>
		///Recherche une colonne.
		///</summary>
		///<returns>IMapColumn</returns>
		///<param name="nameColumn">nameColumn</param>
		public IMapColumn GetMapColumn(string nameColumn)
		{
			// Null or empty names return null without searching; otherwise it returns the first
			// column whose source name matches through IdemTEXT, and the finally block clears the
			// search field even if the predicate throws.
			IMapColumn result;
			if (!STRUtils.IsNullOrEmpty(nameColumn))
			{
				_FindNameColumn = nameColumn;
				try
				{
					result = mappingList.Find(FindColumnByName);
				}
				finally
				{
					_FindNameColumn = null;
				}
			}
			else
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// True once the schema has been written by GetObjectData or read by the deserialization
		/// constructor; LoadMapping then stops auto-mapping.
		/// </summary>
		bool _IsSchemaSAV;
		///<summary>
		///Est ce que le schema est un schema sauvegardé?
		///</summary>
		[Category("Schema")]
		public bool IsSchemaSAV
		{
			get
			{
				return _IsSchemaSAV;
			}
		}
		#endregion

		/// <summary>
		/// Constructeur de SchemaEntity pour la serialization.
		/// 
		/// </summary>
		/// <param name="info">Informations de serialization.</param>
		/// <param name="context">Contexte de la sérialisation.</param>
		internal SchemaEntity(SerializationInfo info, StreamingContext context)
			: this((NumberFormatInfo)null)
		{
			// Rebuilds the schema from stored values: entity and connector types are resolved by
			// name, the columns are restored, and the member mappings are replayed from the
			// ColMapMember list. Callbacks, setting and number format follow. Any failure inside
			// the main block is rethrown as LoadSchemaEntityException.
			string nameDescriptionEntity;
			try
			{
				nameDescriptionEntity = info.GetString(cst_QualifieNameEntity);
			}
			catch
			{
				// SerializationInfo.GetString throws when the key is missing, so streams without
				// the qualified name fall through to the compatibility path below.
				nameDescriptionEntity = null;
			}

			#region Backward compatibility

			if (STRUtils.IsNullOrEmpty(nameDescriptionEntity))
			{
				WrapSerializable serializableAlias = (WrapSerializable)info.GetValue(cst_IDescriptionEntityAlias, typeof(WrapSerializable));
				_Alias = serializableAlias.DescriptionEntityAlias;
#pragma warning disable 0618
				// Builds a type-and-assembly string from the full name. Example: "A.B.C.D" splits
				// into A,B,C,D; the loop appends "A." and "B."; inserting "A.B.C.D," gives
				// "A.B.C.D,A.B."; dropping the final dot gives "A.B.C.D,A.B".
				string typeOfValue = info.GetString(cst_NameDescriptionEntity);
				string[] v = STRUtils.StringToArrayString(typeOfValue, ".", StringSplitOptions.RemoveEmptyEntries);
				StringBuilder name = new StringBuilder();
				for (int i = 0; i < v.Length - 2; i++)
				{
					name.Append(v[i]);
					name.Append('.');
				}
				name.Insert(0, typeOfValue + ",");
				name.Remove(name.Length - 1, 1);
				nameDescriptionEntity = name.ToString();
#pragma warning restore 0618
			}

			#endregion

			if (!STRUtils.IsNullOrEmpty(nameDescriptionEntity))
			{
				// Every exception from here to the end of the block is wrapped into
				// LoadSchemaEntityException by the catch below.
				try
				{
					var defMap = (MapColumn)info.GetValue(cst_Activ, typeof(MapColumn));
					_Alias = ((WrapSerializable)info.GetValue(cst_IDescriptionEntityAlias, typeof(WrapSerializable))).DescriptionEntityAlias;

					string nameInfosConnector = info.GetString(cst_InfosConnector);
					vers = (Version)info.GetValue(cst_Version, typeof(Version));
					if (STRUtils.IsNullOrEmpty(nameInfosConnector))
					{
						throw new LoadSchemaEntityException(SR.LoadSchemaEntityException_ConnectorNotDefined);
					}
					// An empty connector name throws; a name that no longer resolves to a type
					// becomes an error Result instead.
					Type typeOfConnector = TypeUtils.FindType(nameInfosConnector, false, true);
					if (typeOfConnector != null)
					{
						informationsConnector = new InformationConnector(typeOfConnector);
					}
					else
					{
						// Returns early with descriptionEntity and mapMembersEntity left null, so
						// the object can only report its error.
						result = ResultServiceHelper.NewError(STRUtils.Format(SR.SchemaEntity_ConnectorError, nameInfosConnector));
						return;
					}
					// This local shadows the field; AddMapSourceDestination still appends each
					// restored column to the field.
					List<MapColumn> mappingList = (List<MapColumn>)info.GetValue(cst_mappingList, typeof(List<MapColumn>));
					Type type = TypeUtils.FindType(nameDescriptionEntity, false, true);
					if (type != null)
					{
						descriptionEntity = ServicePropertyInfosHelper.GetDescriptionMemberEntity(type);
						foreach (IMapColumn mapp in mappingList)
						{
							AddMapSourceDestination(mapp);
						}
						// The member dictionary has to exist before the replay below, because
						// GetDescriptionMemberEntityByIdentifName and SetMapColumn both read it.
						mapMembersEntity = NewMapMembersEntity(descriptionEntity, this);
						List<ColMapMember> m = (List<ColMapMember>)info.GetValue(cst_KeyValue_NameSourceNameDestination, typeof(List<ColMapMember>));
						foreach (var info2 in m)
						{
							// Members are matched by IdentifName; a stored member that no longer
							// exists is skipped.
							IMapColumn mayCol = GetMapColumn(info2.ColName);
							IDescriptionMemberEntity mem = GetDescriptionMemberEntityByIdentifName(info2.MemberName);
							if (mem != null)
							{
								if (mayCol != null)
								{
									// Restores the column and the raw stored default, with no
									// conversion of the default.
									SetMapColumn(mayCol, mem, info2.DefaultValue);
								}
								else
								{
									// The stored column is gone, so only the default value is kept
									// and the member stays unmapped.
									mapMembersEntity[mem].DefaultValue = info2.DefaultValue;
								}
								mapMembersEntity[mem].CallBack = info2.CallBack;
								mapMembersEntity[mem].IsAutoMap = info2.IsAutoMap;
							}
						}
						List<IMapEntityCallBack> mapEntityCallBackArray = new List<IMapEntityCallBack>();
						mapEntityCallBackArray.AddRange((IMapEntityCallBack[])info.GetValue(cst_MapEntityCallBackArray, typeof(IMapEntityCallBack[])));
						foreach (IMapEntityCallBack callBack in mapEntityCallBackArray)
						{
							// Goes straight to the Hashtable, so a duplicate Name in the stored
							// array makes Add throw, and the catch wraps that into a load failure.
							mapEntityCallBackList.Add(callBack.Name, callBack);
						}
						if (vers == null)
						{
							vers = this.descriptionEntity.Vers;
						}
						// No auto-mapping on a loaded schema; the pass only drops mappings whose
						// columns are missing and recomputes every member's Result.
						CheckMappingDescriptionEntity(false);
						_IsSchemaSAV = true;
					}
					else
					{
						// The entity type no longer resolves, so the schema is marked in error,
						// yet the setting and number format are still read below.
						this.result = ResultServiceHelper.NewError(STRUtils.Format(SR.ShemaEntity_ObsolseteEntity, nameDescriptionEntity));
					}
					// The setting type recorded at save time is compared with the connector's
					// current one; when they are incompatible, the stored setting is skipped, the
					// Result gets StatusCode 300 and a message, and setting stays null.
					Type typeOfSettingConnectorLoad = (Type)info.GetValue(cst_TypeOfSettingConnector, typeof(Type));
					typeOfSettingConnector = SettingConnectorInfosAttribute.GetTypeOfSettingConnector(typeOfConnector);
					//Première passe
					if (typeOfSettingConnector != null && !ClassUtils.ClassIs(typeOfSettingConnector, typeOfSettingConnectorLoad))
					{
						if (result == null)
						{
							result = new ResultService();
						}
						((ResultService)result).StatusCode = 300;
						((ResultService)result).AppendLine(SR.SchemaEntity_TypeOfSettingConnectorNotCompatible);
						setting = null;
					}
					else
					{
						//Deuxieme passe
						setting = (ISettingConnector)info.GetValue(cst_Setting, typeOfSettingConnector ?? typeof(ISettingConnector));
					}
					// The stored format replaces the current-culture clone made by the chained
					// constructor.
					numberFormat = (NumberFormatInfo)info.GetValue(cst_NumberFormat, typeof(NumberFormatInfo));
				}
				catch (Exception e)
				{
					// Reports the innermost framework exception found in the chain, and keeps it
					// as the inner exception.
					Exception inner = e.FindInnerException(typeof(Ox.Sys.ModelException.OxException), typeof(IxdeNia.Sys.ITCException));
					throw new LoadSchemaEntityException(STRUtils.Format(SR.LoadSchemaEntityException_UnhandledException, inner.Message), inner);
				}
			}
			else
			{
				// Neither the qualified name nor the compatibility path produced an entity name.
				throw new LoadSchemaEntityException(SR.LoadSchemaEntityException_EntityNotDefined);
			}
		}

		/// <summary>
		/// Flat, serializable record of one member's mapping: the column name (null when unmapped),
		/// the member's IdentifName, its default, its callback and its auto-map flag.
		/// </summary>
		[Serializable]
		internal sealed class ColMapMember
		{
			public string ColName;
			public string MemberName;
			public object DefaultValue;
			public IMapMemberEntityCallBack CallBack;
			public bool IsAutoMap;
		}

		/// <summary>
		/// Holds the alias in a serializable wrapper, so a wrapper object is written and read back
		/// even when the alias is null.
		/// </summary>
		[Serializable]
		internal sealed class WrapSerializable
		{
			public IDescriptionEntityAlias DescriptionEntityAlias { get; set; }
		}

		private static bool PredicateIsSerializable(IMapEntityCallBack mapEntityCallBack)
		{
			return mapEntityCallBack.IsSerializable;
		}

		/// <summary>
		/// Writes every member, mapped or not, plus columns, connector name, versions, setting,
		/// number format, serializable callbacks and alias. Non-serializable member callbacks are
		/// left out, and so are callbacks without IsSerializable. After writing, the schema is
		/// flagged as saved, which turns off auto-mapping in later LoadMapping calls.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			IMapMemberEntity[] mapMembers = GetMapMemberDescritonEntity(false);
			var lst = new List<ColMapMember>(mapMembers.Length);
			foreach (MapMemberEntity mapMember in mapMembers)
			{
				ColMapMember m = new ColMapMember();
				// ColName is set only for a mapped member; on load a null name finds no column, so
				// only the default is restored.
				if (mapMember.IsMap)
				{
					m.ColName = mapMember.MapColumn.ColumnNameSource;
				}
				m.MemberName = mapMember.MemberEntity.Infos.IdentifName;
				m.IsAutoMap = mapMember.IsAutoMap;
				m.DefaultValue = mapMember.DefaultValue;
				if ((mapMember.CallBack != null) && (mapMember.CallBack.IsSerializable))
				{
					m.CallBack = mapMember.CallBack;
				}
				lst.Add(m);
			}
			info.AddValue(cst_KeyValue_NameSourceNameDestination, lst, typeof(List<ColMapMember>));
			// The plain full name feeds the compatibility path on load, while the
			// assembly-qualified name is the one read first.
			info.AddValue(cst_NameDescriptionEntity, descriptionEntity.Infos.TypeOfValue.FullName);
			info.AddValue(cst_QualifieNameEntity, descriptionEntity.Infos.TypeOfValue.AssemblyQualifiedName);
			info.AddValue(cst_Version, vers);
			info.AddValue(cst_mappingList, CollectionUtils.ListInnerCast<IMapColumn, MapColumn>(mappingList), typeof(List<MapColumn>));
			info.AddValue(cst_Activ, new MapColumn(), typeof(MapColumn));
			info.AddValue(cst_InfosConnector, informationsConnector.TypeOfConnector.FullName);
			info.AddValue(cst_InternalVersion, InternalVersion);
			info.AddValue(cst_TypeOfSettingConnector, typeOfSettingConnector, typeof(Type));
			info.AddValue(cst_Setting, setting, typeOfSettingConnector ?? typeof(ISettingConnector));
			info.AddValue(cst_NumberFormat, numberFormat, typeof(NumberFormatInfo));
			var list = CollectionUtils.CreateList<IMapEntityCallBack>(mapEntityCallBackList.Values);
			list = list.FindAll(PredicateIsSerializable);
			info.AddValue(cst_MapEntityCallBackArray, list.ToArray(), typeof(IMapEntityCallBack[]));
			info.AddValue(cst_IDescriptionEntityAlias, new WrapSerializable { DescriptionEntityAlias = _Alias }, typeof(WrapSerializable));
			//Schema serialize puis deserialize
			_IsSchemaSAV = true;
		}

		#region IDataConverter Membres

		/// <summary>
		/// Returns null both for an unknown column name and for a column without a converter.
		/// </summary>
		public IConnectorDataConverter GetDataConverter(string nameColumn)
		{
			IMapColumn mapCol = GetMapColumn(nameColumn);
			if (mapCol == null)
			{
				return null;
			}
			return mapCol.Converter;
		}

		/// <summary>
		/// Returns converter for the given member.
		/// </summary>
		/// <param name="descriptionMemberEntity">The description member entity.</param>
		/// <returns></returns>
		public IConnectorDataConverter GetDataConverter(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// GetMapColumn throws for a member that is not in the schema, and returns null for a
			// known member that is unmapped.
			IMapColumn mapCol = GetMapColumn(descriptionMemberEntity);
			if (mapCol == null)
			{
				return null;
			}
			return mapCol.Converter;
		}

		/// <summary>
		/// Throws when the name matches no column; the converter is stored on the concrete
		/// MapColumn.
		/// </summary>
		public void SetDataConverter(string nameColumn, IConnectorDataConverter converter)
		{
			IMapColumn mapCol = GetMapColumn(nameColumn);
			if (mapCol == null)
			{
				throw new Ox.Sys.ModelException.OxTechnicalException(nameColumn + " not found");
			}
			((MapColumn)mapCol).Converter = converter;
		}

		/// <summary>
		/// Resolves the column through the member's current mapping and stores the converter on it.
		/// </summary>
		public void SetDataConverter(IDescriptionMemberEntity descriptionMemberEntity, IConnectorDataConverter converter)
		{
			IMapColumn mapCol = GetMapColumn(descriptionMemberEntity);
			((MapColumn)mapCol).Converter = converter;
		}

		/// <summary>
		/// Sets converter for the given column.
		/// </summary>
		/// <param name="mapColumn">The mapColumn to set the converter.</param>
		/// <param name="converter">The converter.</param>
		public void SetDataConverter(IMapColumn mapColumn, IConnectorDataConverter converter)
		{
			// Null columns are rejected; passing a null converter clears it, which the
			// RemoveDataConverter overloads rely on.
			if (mapColumn == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapColumn");
			}
			((MapColumn)mapColumn).Converter = converter;
		}

		/// <summary>
		/// Clears the converter by setting it to null through the matching SetDataConverter
		/// overload, which holds for all three Remove overloads.
		/// </summary>
		public void RemoveDataConverter(IDescriptionMemberEntity descriptionMemberEntity)
		{
			SetDataConverter(descriptionMemberEntity, null);
		}

		public void RemoveDataConverter(string nameColumn)
		{
			SetDataConverter(nameColumn, null);
		}

		public void RemoveDataConverter(IMapColumn mapColumn)
		{
			SetDataConverter(mapColumn, null);
		}

		/// <summary>
		/// Reads the raw value from the row by the column's source name and converts it only when
		/// the column allows it and its converter accepts the value; otherwise the raw value comes
		/// back as a success result.
		/// </summary>
		public IDataResult<Object> ConvertTo(DataRow row, IMapColumn mapColumn)
		{
			if (row == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("row");
			}
			if (mapColumn == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapColumn");
			}
			// The DataRow indexer throws ArgumentException when the row's table has no column with
			// this name.
			Object value = row[mapColumn.ColumnNameSource];
			// CanConvert is tested first, so the Converter is not touched on a column that cannot
			// convert.
			if (mapColumn.CanConvert && mapColumn.Converter.CanConvertTo(this, mapColumn, value))
			{
				return mapColumn.Converter.ConvertTo(this, mapColumn, value);
			}
			else
			{
				return ResultServiceHelper.NewDataResultOk<Object>(value);
			}
		}

		/// <summary>
		/// An unknown name gives a null column, so the call ends in the null check above and
		/// throws.
		/// </summary>
		public IDataResult<Object> ConvertTo(DataRow row, string nameColumn)
		{
			return ConvertTo(row, GetMapColumn(nameColumn));
		}

		public IDataResult<object> ConvertTo(DataRow row, IDescriptionMemberEntity descriptionMemberEntity)
		{
			return ConvertTo(row, GetMapColumn(descriptionMemberEntity));
		}

		/// <summary>
		/// Same rule as the row overload, but the value is supplied by the caller instead of being
		/// read from a row.
		/// </summary>
		public IDataResult<object> ConvertTo(object value, IMapColumn mapColumn)
		{
			if (mapColumn == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("mapColumn");
			}
			if (mapColumn.CanConvert && mapColumn.Converter.CanConvertTo(this, mapColumn, value))
			{
				return mapColumn.Converter.ConvertTo(this, mapColumn, value);
			}
			else
			{
				return ResultServiceHelper.NewDataResultOk<Object>(value);
			}
		}

		/// <summary>
		/// Unlike the row overload, an unknown name is not an error: the value is treated as a
		/// constant and returned unchanged.
		/// </summary>
		public IDataResult<Object> ConvertTo(Object value, string nameColumn)
		{
			IMapColumn mapCol = GetMapColumn(nameColumn);
			if (mapCol != null)
			{
				return ConvertTo(value, mapCol);
			}
			else
			{
				//Constante
				return ResultServiceHelper.NewDataResultOk<Object>(value);
			}
		}

		public IDataResult<Object> ConvertTo(Object value, IDescriptionMemberEntity descriptionMemberEntity)
		{
			return ConvertTo(value, GetMapColumn(descriptionMemberEntity));
		}

		/// <summary>
		/// False for an unknown column; otherwise the column's own CanConvert flag.
		/// </summary>
		public bool ConverterAvailable(string nameColumn)
		{
			IMapColumn mapCol = GetMapColumn(nameColumn);
			if (mapCol == null)
			{
				return false;
			}
			else
			{
				return mapCol.CanConvert;
			}
		}

		/// <summary>
		/// Same test by member; a member outside the schema makes GetMapColumn throw instead of
		/// returning false.
		/// </summary>
		public bool ConverterAvailable(IDescriptionMemberEntity descriptionMemberEntity)
		{
			IMapColumn mapCol = GetMapColumn(descriptionMemberEntity);
			if (mapCol == null)
			{
				return false;
			}
			else
			{
				return mapCol.CanConvert;
			}
		}

		#endregion

		#region XmlAlias

		/// <summary>
		/// Null means not looked up yet; once set, it also caches a negative answer, so the
		/// attribute lookup runs at most once.
		/// </summary>
		[NonSerialized]
		private bool? _CallBackDataRowProxyDefined;

		[NonSerialized]
		private ICallBackDataRowProxy _CallBackDataRowProxy;

		[Category("CallBack")]
		public bool CallBackDataRowProxyDefined
		{
			get
			{
				// Looks up the proxy declared on the connector type the first time any caller
				// asks.
				if (_CallBackDataRowProxyDefined == null)
				{
					_CallBackDataRowProxy = CallBackDataRowProxyAttribute.GetCallBackDataRowProxy(informationsConnector.TypeOfConnector);
					_CallBackDataRowProxyDefined = (_CallBackDataRowProxy != null);
				}
				return _CallBackDataRowProxyDefined.Value;
			}
		}

		[Category("CallBack")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		public ICallBackDataRowProxy CallBackDataRowProxy
		{
			// Null when the connector declares no proxy.
			get { return (this.CallBackDataRowProxyDefined) ? _CallBackDataRowProxy : null; }
		}

		/// <summary>
		/// Keys shared by GetObjectData and the deserialization constructor; renaming any of them
		/// stops existing saved schemas from loading.
		/// </summary>
		private const string cst_KeyValue_NameSourceNameDestination = "ColSourceMemberDestination";
		private const string cst_NameDescriptionEntity = "descriptionEntity";
		private const string cst_QualifieNameEntity = "QualifieNameEntity";
		private const string cst_Version = "vers";
		private const string cst_mappingList = "mappingList";
		private const string cst_Activ = "MapSourceDestination";
		private const string cst_InfosConnector = "informationsConnector";
		private const string cst_InternalVersion = "internalVersion";
		private const string cst_TypeOfSettingConnector = "typeOfSettingConnector";
		private const string cst_Setting = "setting";
		private const string cst_NumberFormat = "numberFormat";
		private const string cst_MapEntityCallBackArray = "mapEntityCallBackArray";
		private const string cst_IDescriptionEntityAlias = "IDescriptionEntityAlias";

		[Category("Connector")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public IConnectorDataConverter ConnectorDataConverter
		{
			get
			{
				// Fetched from the connector type on first read and then kept for later reads.
				if (connectorDataConverter == null)
				{
					connectorDataConverter = OxConnectorDataConverterAttribute.GetConnectorDataConverter(informationsConnector.TypeOfConnector, true);
				}
				return connectorDataConverter;
			}
		}

		#region Alias

		/// <summary>
		/// Alias consulted by auto-mapping; it is freed and replaced through the Alias setter.
		/// </summary>
		IDescriptionEntityAlias _Alias;

		///<summary>
		///Alias.
		///</summary>
		[Category("Alias")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		public IDescriptionEntityAlias Alias
		{
			get
			{
				return _Alias;
			}
			set
			{
				// Assigning the current alias again does nothing. Otherwise the old alias is freed
				// first, and a new one is kept only when its entity full name matches the
				// described type; any other value leaves the schema without an alias.
				if (_Alias != value)
				{
					ClassUtils.FreeAndNull(ref _Alias);
					if (value != null
						&& value.EntityFullName.IdemTEXT(descriptionEntity.TypeOf.FullName))
					{
						_Alias = value;
					}
					// Re-maps unmapped members against the new alias; with no alias, MajMapByAlias
					// does nothing.
					MajMapByAlias();
				}
			}
		}

		/// <summary>
		/// Refresh map by alias.
		/// </summary>
		public void RefreshMapAlias()
		{
			MajMapByAlias();
		}

		public void ClearAlias()
		{
			this.Alias = null;
		}

		public IDescriptionEntityAlias BuildAlias()
		{
			if (_Alias != null)
			{
				throw new Ox.Sys.ModelException.OxArgumentException("Alias is already defined");
			}
			return this.Alias;
		}
		#endregion

		#region Serialisation

		/// <summary>
		/// Goes through the Alias setter, so an alias loaded for another entity type is freed and
		/// dropped.
		/// </summary>
		public void LoadBinAlias(Stream stream, bool leaveToOpen)
		{
			if (stream == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("stream");
			}
			Alias = (IDescriptionEntityAlias)SerializationUtils.LoadObjectBinnary(stream, leaveToOpen);
		}

		public void LoadBinAlias(Stream stream)
		{
			LoadBinAlias(stream, false);
		}

		/// <summary>
		/// Throws when no alias is set; when the file cannot be opened, the file error comes back
		/// as the result and the alias is not written.
		/// </summary>
		public IResult SaveXmlAlias(string fileName)
		{
			if (_Alias == null)
			{
				throw new Ox.Sys.ModelException.OxTechnicalException("Alias not defined");
			}
			using (IDataResult<FileStream> resultStream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
			{
				if (resultStream.IsError)
				{
					return ResultServiceHelper.NewResult(resultStream);
				}
				_Alias.SaveAsToXML(resultStream.Data, true);
				resultStream.Data.Close();
				return ResultServiceHelper.NewResultOK();
			}
		}

		public IResult SaveBinAlias(string fileName)
		{
			if (_Alias == null)
			{
				throw new Ox.Sys.ModelException.OxTechnicalException("Alias not defined");
			}
			using (IDataResult<FileStream> resultStream = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
			{
				if (resultStream.IsError)
				{
					return ResultServiceHelper.NewResult(resultStream);
				}
				_Alias.SaveAs(resultStream.Data, true);
				resultStream.Data.Close();
				return ResultServiceHelper.NewResultOK();
			}

		}

		/// <summary>
		/// Blank or whitespace-only text is rejected before any parsing.
		/// </summary>
		public void LoadStrXmlAlias(String strXML)
		{
			if (STRUtils.IsNullOrWhiteSpace(strXML))
			{
				throw new Ox.Sys.ModelException.OxArgumentException("strXml not defined");
			}
			Alias = (IDescriptionEntityAlias)SerializationUtils.LoadStrObjectXML(strXML, typeof(DescriptionEntityAlias));
		}

		/// <summary>
		/// File errors are returned as a result; a parse failure is not caught here.
		/// </summary>
		public IResult LoadXmlAlias(string fileName)
		{
			using (IDataResult<FileStream> resultStream = OxFileUtils.GetFileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				if (resultStream.IsError)
				{
					return ResultServiceHelper.NewResult(resultStream);
				}
				Alias = (IDescriptionEntityAlias)SerializationUtils.LoadObjectXMLFromStream(resultStream.Data, typeof(DescriptionEntityAlias));
				resultStream.Data.Close();
				return ResultServiceHelper.NewResultOK();
			}
		}

		public IResult LoadBinAlias(string fileName)
		{
			using (IDataResult<FileStream> resultStream = OxFileUtils.GetFileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				if (resultStream.IsError)
				{
					return ResultServiceHelper.NewResult(resultStream);
				}
				// leaveToOpen is true so the inner load leaves the stream to this method, which
				// closes it and disposes the result.
				LoadBinAlias(resultStream.Data, true);
				resultStream.Data.Close();
				return ResultServiceHelper.NewResultOK();
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Binary serialization runs GetObjectData, so every SaveAs overload also flags the schema
		/// as saved.
		/// </summary>
		public byte[] SaveAs()
		{
			return SerializationUtils.SaveObjectBinnary(this);
		}

		public void SaveAs(Stream stream)
		{
			SaveAs(stream, false);
		}

		public void SaveAs(Stream stream, bool leaveToOpen)
		{
			SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
		}

		public void SaveAs(string fileName)
		{
			SerializationUtils.SaveObjectBinnary(fileName, this);
		}

		/// <summary>
		/// Callbacks, proxy and alias are released first; base cleanup runs in finally even if one
		/// of them throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				//CallBack
				this.DisposeCallBack();
				ClassUtils.FreeAndNull(ref _CallBackDataRowProxy);
				ClassUtils.FreeAndNull(ref _Alias);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		/// <summary>
		/// Caller-owned value that is never serialized, so it is lost on save and reload.
		/// </summary>
		[NonSerialized]
		object tag;

		///<summary>
		///Libelle du schéma.
		///</summary>
		[Browsable(false)]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		#region Lang

		[Category("Lang")]
		public NumberFormatInfo NumberFormat
		{
			get
			{
				return numberFormat;
			}
		}
		#endregion

		#region Mapping

		///<summary>
		///Denombre les definitions de mappages mappés.
		///</summary>
		[Category("Mapping")]
		public int CountMapped
		{
			// Counts members whose IsMap is true, walking the whole member dictionary on every
			// read.
			get
			{
				int result = 0;
				foreach (var m in this.mapMembersEntity)
				{
					if (m.Value.IsMap)
					{
						result++;
					}
				}
				return result;
			}
		}

		///<summary>
		///Renvoi true si le schéma sauvegarde les paramétres.
		///</summary>
		[Category("Setting")]
		public bool BackupSettings
		{
			// True only when the connector declares a setting type.
			get
			{
				return (typeOfSettingConnector != null);
			}
		}
		///<summary>
		///Parametres pour le schéma.
		///</summary>
		[Category("Setting")]
		public ISettingConnector Setting
		{
			get
			{
				return setting;
			}
			// Throws when the connector has no setting type or the value is of an unsupported
			// type. A supported value also replaces numberFormat with the setting's own format.
			set
			{
				if (BackupSettings)
				{
					if (value != null)
					{
						if (IsSettingSupported(value))
						{
							setting = value;
							numberFormat = setting.NumberFormat;
						}
						else
						{
							throw new InvalidTypeSettingSchemaEntityException(STRUtils.Format(SR.InvalidTypeSettingSchemaEntity_InvalidType,
								value.GetType().FullName, typeOfSettingConnector.FullName)
								);
						}
					}
					else
					{
						// Null clears the setting but keeps whatever number format was last in
						// use.
						setting = value;
					}
				}
				else
				{
					throw new BackupSettingsSchemaEntityException(STRUtils.Format(SR.BackupSettingsSchemaEntity_NotAuthorized,
						informationsConnector.TypeOfConnector.FullName));
				}
			}
		}

		#endregion

		#region Property

		///<summary>
		///Informations sur le connector;
		///</summary>
		[Category("Connector")]
		public IInformationConnector InformationsConnector
		{
			get
			{
				return informationsConnector;
			}
		}

		///<summary>
		///Resultat validation.
		///</summary>
		[Category("Result")]
		public IResult Result
		{
			get
			{
				return result;
			}
		}
		///<summary>
		///Indique si le schéma en erreur.
		///</summary>
		[Browsable(false)]
		public bool IsError
		{
			// A schema with no Result is not in error.
			get { return result == null ? false : result.IsError; }
		}

		///<summary>
		///Indique la version interne.
		///</summary>
		[Category("Schema")]
		public Version InternalVersion
		{
			get
			{
				return InternalVers.FileVersion;
			}
		}

		///<summary>
		///Version de la definition de l'entité.
		///</summary>
		[Category("Entity")]
		public Version Vers
		{
			get
			{
				return vers;
			}
			set
			{
				vers = value;
			}
		}

		///<summary>
		///Retourne les mappages existants.
		///</summary>
		[Category("Mapping")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IMapColumn[] Mapping
		{
			get
			{
				// Returns a copy; the Update case of LoadMapping depends on this, because it
				// removes from mappingList while walking the array.
				return mappingList.ToArray();
			}
		}

		///<summary>
		///Information de la definition des membres de l'entité.
		///</summary>
		[Category("Entity")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		public IDescriptionEntity DescriptionEntity
		{
			get { return descriptionEntity; }
		}

		///<summary>
		///Retourne les membres de la definition de l'entité associée.
		///</summary>
		[Category("Entity")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IDescriptionMemberEntity[] MembersIdentity
		{
			get
			{
				return SchemaEntityHelper.AllMemnbersEntity(descriptionEntity);
			}
		}

		///<summary>
		///Retourne les membres non mappés de la definition de l'entité associée.
		///</summary>
		[Category("Mapping")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IDescriptionMemberEntity[] MembersNotMapped
		{
			get
			{
				return GetDescriptionMembersNotMapped();
			}
		}

		/// <summary>
		/// Keeps the members whose IsAutoMap equals the argument: true selects auto-mapped members,
		/// false selects all the others.
		/// </summary>
		private IDescriptionMemberEntity[] GetDescriptionMembersAutoMap(bool isAutoMap)
		{
			List<IDescriptionMemberEntity> members = new List<IDescriptionMemberEntity>(mapMembersEntity.Count);
			foreach (var m in mapMembersEntity)
			{
				if (m.Value.IsAutoMap & isAutoMap || (!m.Value.IsAutoMap && !isAutoMap))
				{
					members.Add(m.Key);
				}
			}
			return members.ToArray();
		}

		///<summary>
		///Retourne les membres automap de la definition de l'entité associée.
		///</summary>
		[Category("Mapping")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IDescriptionMemberEntity[] MembersAutoMap
		{
			get { return GetDescriptionMembersAutoMap(true); }
		}

		///<summary>
		///Retourne les membres non automap de la definition de l'entité associée.
		///</summary>
		[Category("Mapping")]
		[TypeConverter(typeof(ITCPolymorphArrayConverter))]
		public IDescriptionMemberEntity[] MembersNotAutoMap
		{
			get { return GetDescriptionMembersAutoMap(false); }
		}

		///<summary>
		///Retourne le nombre d'erreurs (propriétés obligatoires non mappées).
		///</summary>
		[Category("Result")]
		public int ErrorCount
		{
			get
			{
				// Counts required members that are unmapped; SchemaError is true whenever this
				// count is positive.
				return GetDescriptionMembersMandatoriesNotMapped().Length;
			}
		}

		///<summary>
		///Etat du schéma.
		///</summary>
		[Category("Result")]
		public bool SchemaError
		{
			get
			{
				return this.ErrorCount > 0;
			}
		}

		#endregion

		/// <summary>
		/// Filters member maps by their Result, according to the binding flags, through
		/// ResultServiceHelper.IsGetResult.
		/// </summary>
		public IMapMemberEntity[] GetMapMemberDescritonEntity(BindingFlagsResult bindingFlags)
		{
			List<MapMemberEntity> mapMembers = new List<MapMemberEntity>(mapMembersEntity.Count);
			foreach (var m in mapMembersEntity)
			{
				if (ResultServiceHelper.IsGetResult(m.Value.Result, bindingFlags))
				{
					mapMembers.Add(m.Value);
				}
			}
			return CollectionUtils.ArrayCast<MapMemberEntity, IMapMemberEntity>(mapMembers.ToArray());
		}

		public IDescriptionMemberEntity[] GetDescriptionMembersNotMapped()
		{
			List<IDescriptionMemberEntity> members = new List<IDescriptionMemberEntity>(mapMembersEntity.Count);
			foreach (var m in mapMembersEntity)
			{
				if (!m.Value.IsMap)
				{
					members.Add(m.Key);
				}
			}
			return members.ToArray();
		}

		/// <summary>
		/// Only members whose option is exactly IsRequired and that are unmapped are counted; this
		/// is the source of ErrorCount.
		/// </summary>
		public IDescriptionMemberEntity[] GetDescriptionMembersMandatoriesNotMapped()
		{
			List<IDescriptionMemberEntity> members = new List<IDescriptionMemberEntity>(mapMembersEntity.Count);
			foreach (var m in mapMembersEntity)
			{
				if (!m.Value.IsMap && m.Value.MemberEntity.Infos.Options == ServicePropertyOptions.IsRequired)
				{
					members.Add(m.Key);
				}
			}
			return members.ToArray();
		}

		///<summary>
		///Retourn le membre par son identifiant
		///</summary>
		///<returns>IDescriptionMemberEntity</returns>
		///<param name="identifName">Identifiant du membre.</param>
		public IDescriptionMemberEntity GetDescriptionMemberEntityByIdentifName(string identifName)
		{
			// Matches on IdentifName, the key used by GetObjectData, while
			// GetDescriptionMemberEntity and IsMapped(string) match on Infos.Name.
			foreach (var i in mapMembersEntity)
			{
				if (i.Key.Infos.IdentifName.IdemTEXT(identifName))
				{
					return i.Key;
				}
			}
			return null;
		}

		///<summary>
		///Retourne le membre de la définition associé à colonne de mappage.
		///</summary>
		///<returns>IDescriptionMemberEntity</returns>
		///<param name="destinationName">destinationName</param>
		public IDescriptionMemberEntity GetDescriptionMemberEntity(string destinationName)
		{
			foreach (var i in mapMembersEntity)
			{
				if (i.Key.Infos.Name.IdemTEXT(destinationName))
				{
					return i.Key;
				}
			}
			return null;
		}

		#region SetMapDefDesc

		/// <summary>
		/// Used by deserialization to restore a stored default as-is, without the conversion done
		/// by the public string overloads.
		/// </summary>
		private void SetMapColumn(IMapColumn definitionMap, IDescriptionMemberEntity descriptionMemberEntity, object defaultValue)
		{
			this.SetMapColumn(definitionMap, descriptionMemberEntity);
			mapMembersEntity[descriptionMemberEntity].DefaultValue = defaultValue;
		}

		///<summary>
		///Mapper definition de mappage du donnée source associé à la definition de membre désinée.
		///Retourne result de la conversion de la valeur par défaut en type de la colonne.
		///</summary>
		///<returns>IDataResult</returns>
		///<param name="definitionMap">defMapSourceDestination.</param>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		///<param name="defaultValue">defaultValue</param>
		public IDataResult<object> SetMapColumn(IMapColumn definitionMap, IDescriptionMemberEntity descriptionMemberEntity, string defaultValue)
		{
			// Maps first, then converts the textual default and returns the conversion result; a
			// member outside the schema throws before any conversion.
			this.SetMapColumn(definitionMap, descriptionMemberEntity);
			return mapMembersEntity[descriptionMemberEntity].ConvertDefaultValueTo(defaultValue);
		}

		///<summary>
		///Mapper colonne source associé au membre désinée de la definition
		///Retourne result de la conversion de la valeur par défaut en type de la colonne.
		///</summary>
		///<returns>IResult</returns>
		///<param name="nameColumn">nameColumn</param>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		///<param name="defaultValue">defaultValue</param>
		public IDataResult<object> SetMapColumn(string nameColumn, IDescriptionMemberEntity descriptionMemberEntity, string defaultValue)
		{
			this.SetMapColumn(nameColumn, descriptionMemberEntity);
			return mapMembersEntity[descriptionMemberEntity].ConvertDefaultValueTo(defaultValue);
		}

		///<summary>
		///Mapper colonne source associé au membre désinée de la definition
		///</summary>
		///<param name="nameColumn">nameColumn</param>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public void SetMapColumn(string nameColumn, IDescriptionMemberEntity descriptionMemberEntity)
		{
			// The name must already be in mappingList, or this throws.
			IMapColumn mapCol = GetMapColumn(nameColumn);
			if (mapCol != null)
			{
				this.SetMapColumn(mapCol, descriptionMemberEntity);
			}
			else
			{
				throw new Ox.Sys.ModelException.OxTechnicalException("nameColumn not found");
			}
		}
		///<summary>
		///Mapper colonne source du schema associé au membre désinée de la definition.
		///</summary>
		///<exception cref="Ox.Sys.ModelException.OxTechnicalException">Si le membre de la définition est n'est pas référencé.</exception>
		///<param name="definitionMap">Définition de mappage.</param>
		///<param name="descriptionMemberEntity">Membre de la definition de l'entité</param>
		public void SetMapColumn(IMapColumn definitionMap, IDescriptionMemberEntity descriptionMemberEntity)
		{
			// Both arguments must be non-null, and the member must be in the schema. The column's
			// IgnoreIdleError is forced to false for required members and to true for optional
			// ones, and a column not yet listed is appended to mappingList. The member's Result is
			// not recomputed here.
			if (descriptionMemberEntity == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("descriptionMemberEntity");
			}
			if (definitionMap == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("definitionMap");
			}
			if (mapMembersEntity.ContainsKey(descriptionMemberEntity))
			{
				MapMemberEntity curr = mapMembersEntity[descriptionMemberEntity];
				curr.MapColumn = definitionMap;
				if (descriptionMemberEntity.Infos.Options != ServicePropertyOptions.IsRequired)
				{
					curr.MapColumn.IgnoreIdleError = true;
				}
				else
				{
					curr.MapColumn.IgnoreIdleError = false;
				}
				if (!ContainsMapDefinitionBySourceName(definitionMap))
				{
					AddMapSourceDestination(definitionMap);
				}
			}
			else
			{
				throw new Ox.Sys.ModelException.OxTechnicalException("Not Found " + descriptionMemberEntity.Infos.Name);
			}
		}

		///<summary>
		///FR_MEMBRE_AFFICHABLE Verifier si le membre est afficheable
		///</summary>
		///<returns>bool</returns>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public bool IsBrowsable(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// A member is visible only if the schema's member filter kept it when the dictionary
			// was built.
			return mapMembersEntity.ContainsKey(descriptionMemberEntity);
		}

		///<summary>
		///Retourne le map associé à une définition d'entité.
		///</summary>
		///<returns>IMapMemberEntity</returns>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public IMapMemberEntity GetMapDescriptionEntity(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// The dictionary indexer throws KeyNotFoundException for a member that is not in the
			// schema.
			return mapMembersEntity[descriptionMemberEntity];
		}

		///<summary>
		///Retourne le map associé à une propriété d'entité.
		///</summary>
		///<returns>IMapMemberEntity</returns>
		///<param name="nameDescriptionMemberEntity">nameDescriptionMemberEntity</param>
		public IMapMemberEntity GetMapDescriptionEntity(string nameDescriptionMemberEntity)
		{
			// Looks the member up by IdentifName and throws an argument error when none matches.
			IDescriptionMemberEntity descriptionMemberEntity = GetDescriptionMemberEntityByIdentifName(nameDescriptionMemberEntity);
			if (descriptionMemberEntity == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentException(STRUtils.Format(SR.SchemaEntity_NotFoundMember, nameDescriptionMemberEntity));
			}
			return GetMapDescriptionEntity(descriptionMemberEntity);
		}

		/// <summary>
		/// True returns only mapped members, false returns all of them, in dictionary order.
		/// </summary>
		public IMapMemberEntity[] GetMapMemberDescritonEntity(bool onlyMap)
		{
			List<IMapMemberEntity> membersOnly = new List<IMapMemberEntity>();
			foreach (var map in mapMembersEntity)
			{
				if (onlyMap)
				{
					if (map.Value.IsMap)
					{
						membersOnly.Add(map.Value);
					}
				}
				else
				{
					membersOnly.Add(map.Value);
				}
			}
			return membersOnly.ToArray();
		}

		public IMapMemberEntity[] GetMapMemberDescritonEntity()
		{
			return GetMapMemberDescritonEntity(true);
		}

		///<summary>
		///Retourne la colonne de mapping associée à un membre d'entité.
		///</summary>
		///<returns>IMapColumn</returns>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public IMapColumn GetMapColumn(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// Throws for null and for a member not in the schema; a known unmapped member returns
			// null.
			if (descriptionMemberEntity == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("descriptionMemberEntity");
			}
			if (mapMembersEntity.ContainsKey(descriptionMemberEntity))
			{
				return mapMembersEntity[descriptionMemberEntity].MapColumn;
			}
			throw new Ox.Sys.ModelException.OxTechnicalException("Not Found " + descriptionMemberEntity.Infos.Name);
		}

		/// <summary>
		/// Matches on Infos.Name; an unknown name returns false, and a null or empty name throws.
		/// </summary>
		public bool IsMapped(string memberName)
		{
			if (STRUtils.IsNullOrEmpty(memberName))
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("memberName");
			}
			foreach (var m in mapMembersEntity)
			{
				if (m.Value.MemberEntity.Infos.Name.IdemTEXT(memberName))
				{
					return m.Value.IsMap;
				}
			}
			return false;
		}

		///<summary>
		///Supprime les critéres de mappage.
		///</summary>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public void RemoveMap(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// Clears both the column and the default; unknown members are ignored.
			if (mapMembersEntity.ContainsKey(descriptionMemberEntity))
			{
				MapMemberEntity curr = mapMembersEntity[descriptionMemberEntity];
				curr.MapColumn = null;
				curr.DefaultValue = null;
			}
		}

		///<summary>
		///Supprime les critéres de mappage.
		///</summary>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public void RemoveOnlyMap(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// Clears the column but keeps the default value, unlike RemoveMap.
			if (mapMembersEntity.ContainsKey(descriptionMemberEntity))
			{
				MapMemberEntity curr = mapMembersEntity[descriptionMemberEntity];
				curr.MapColumn = null;
			}
		}

		///<summary>
		///Retourne true si le membre est mappé.
		///</summary>
		///<returns>bool</returns>
		///<param name="descriptionMemberEntity">descriptionMemberEntity</param>
		public bool IsMapped(IDescriptionMemberEntity descriptionMemberEntity)
		{
			// An unknown member is reported as unmapped instead of throwing.
			return mapMembersEntity.ContainsKey(descriptionMemberEntity)
					&& mapMembersEntity[descriptionMemberEntity].IsMap;
		}

		///<summary>
		///Retourne true si le membre est mappé.
		///</summary>
		///<returns>bool</returns>
		///<param name="descriptionMember">descriptionMember</param>
		public bool ContainsMapDefinition(IDescriptionMemberEntity descriptionMember)
		{
			// Throws through GetMapColumn for a member that is not in the schema.
			return GetMapColumn(descriptionMember) != null;
		}
		#endregion

		public bool IsSettingSupported(ISettingConnector setting)
		{
			// Checks the setting against the setting type declared by the connector.
			return ClassUtils.ClassIs(typeOfSettingConnector, setting);
		}

		#region ClearDef

		/// <summary>
		/// Effacer les colonnes de mappage.
		/// </summary>
		public void ClearMap()
		{
			// Empties the column list and unmaps every member; Results are recomputed only by the
			// next CheckMappingDescriptionEntity call.
			mappingList.Clear();

			//Reset indicateur de mappage de définition
			foreach (var map in this.mapMembersEntity)
			{
				map.Value.MapColumn = null;
			}
		}
		#endregion

		///<summary>
		///Retourne true si la colonne est référencée dans les critére de mapage.
		///</summary>
		///<returns>bool</returns>
		///<param name="mapCol">mapCol</param>
		public bool ContainsMapDefinitionBySourceName(IMapColumn mapCol)
		{
			// Relies on the column's Equals, so an equal column built from another table counts as
			// already present.
			return mappingList.Contains(mapCol);
		}

		///<summary>
		///Charger la colonne de mappage.
		///</summary>
		///<param name="table">table</param>
		public void LoadMapping(DataTable table)
		{
			// The default replaces all existing columns with the table's columns.
			LoadMapping(table, LoadMappingOption.AddClear);
		}

		///<summary>
		///Charger la colonne de mappage.
		///</summary>
		///<param name="table">table</param>
		///<param name="option">option</param>
		public void LoadMapping(DataTable table, LoadMappingOption option)
		{
			// Auto-mapping runs only on a schema never saved or loaded, only when the connector
			// supports it, and never with NoChange.
			bool autoMap = !_IsSchemaSAV && informationsConnector.IsAutoMapSupported && option != LoadMappingOption.NoChange;
			if (table == null)
			{
				throw new Ox.Sys.ModelException.OxArgumentNullException("table");
			}
			//Chargement a partir d'un source de donnée de schema personalisé.
			List<IMapColumn> tmpMapCols = SchemaEntityHelper.GetDefMapSourceDestination(table);
			// Add, AddClear and Update each change mappingList and then jump to NoChange, so every
			// option ends with one mapping check.
			switch (option)
			{
				// Appends only columns not already present; existing columns and mappings stay.
				case LoadMappingOption.Add:
					//On ajoute
					foreach (IMapColumn mapCol1 in tmpMapCols)
					{
						if (!ContainsMapDefinitionBySourceName(mapCol1))
						{
							AddMapSourceDestination(mapCol1);
						}
					}
					goto case LoadMappingOption.NoChange;
				// Starts from an empty schema: all columns and member mappings are dropped before
				// the table's columns are added.
				case LoadMappingOption.AddClear:
					//On clear
					this.ClearMap();
					//Alimente les colonnes de mapping
					foreach (IMapColumn mapCol2 in tmpMapCols)
					{
						this.AddMapSourceDestination(mapCol2);
					}
					goto case LoadMappingOption.NoChange;
				// Removes old columns missing from the table, then adds the new ones. Example: old
				// {A,B} and table {B,C} give {B,C}; a member mapped to A loses its mapping in the
				// check.
				case LoadMappingOption.Update:
					//Update: Les nouvelles met a jour les anciennes.
					//Supprimer les anciennes absentes des nouvelles
					foreach (IMapColumn old in Mapping)
					{
						// The old column is kept when an equal column exists in the new table.
						if (!tmpMapCols.Contains(old))
						{
							this.mappingList.Remove(old);
						}
					}
					//Ajouter les inexistantes
					foreach (IMapColumn mapCol in tmpMapCols)
					{
						if (!ContainsMapDefinitionBySourceName(mapCol))
						{
							this.AddMapSourceDestination(mapCol);
						}
					}
					goto case LoadMappingOption.NoChange;
				case LoadMappingOption.NoChange:
					CheckMappingDescriptionEntity(autoMap);
					break;
				// An option outside the enumeration's known values throws an argument error.
				default:
					throw new Ox.Sys.ModelException.OxArgumentException(option.ToString());
			}
		}

		#region Check

		/// <summary>
		/// A schema without connector info, such as an error schema, passes through unchanged. A
		/// mismatch returns a new error schema that carries the message with both connector names.
		/// </summary>
		private static SchemaEntity CheckConnector(SchemaEntity schema, Type typeOfConnector)
		{
			if (schema.informationsConnector != null && !schema.IsConnectorSupported(typeOfConnector))
			{
				SchemaEntity schemaError = new SchemaEntity(schema);
				schemaError.result = ResultServiceHelper.NewError(STRUtils.Format(
					 SR.SchemaEntity_ConnectorError,
					 schema.informationsConnector.TypeOfConnector.Name, typeOfConnector.Name));
				return schemaError;
			}
			return schema;
		}
		#endregion

		#region Load

		/// <summary>
		/// The file, byte and stream overloads deserialize and check the connector; deserialization
		/// failures propagate to the caller.
		/// </summary>
		public static ISchemaEntity LoadSchema(Type connectorType, string fileName)
		{
			return CheckConnector((SchemaEntity)SerializationUtils.LoadObjectBinnary(fileName), connectorType);
		}

		public static ISchemaEntity LoadSchema(Type connectorType, byte[] bytes)
		{
			return CheckConnector(SerializationUtils.LoadObjectBinnary<SchemaEntity>(bytes), connectorType);
		}

		public static ISchemaEntity LoadSchema(Type connectorType, Stream stream, bool leaveToOpen)
		{
			return CheckConnector(SerializationUtils.LoadObjectBinnary<SchemaEntity>(stream, leaveToOpen), connectorType);
		}

		public static ISchemaEntity LoadSchema<Connector>(string fileName) where Connector : IValnetiaConnector
		{
			// Opens the file and returns error schemas for most failures instead of throwing.
			GetFileStream resultStream = FilesUtils.NewFileStream(fileName, FileMode.Open, FileAccess.Read);
			try
			{
				if (!resultStream.IsError)
				{
					try
					{
						SchemaEntity resultSchema = (SchemaEntity)SerializationUtils.LoadObjectBinnary(resultStream.FileStream, true);
						// A schema already in error is returned without the connector check.
						if (resultSchema.IsError)
						{
							return resultSchema;
						}
						else
						{
							return CheckConnector(resultSchema, typeof(Connector));
						}
					}
					catch (Exception e)
					{
						// Any deserialization failure becomes an error schema with status 500 that
						// carries the file name and the exception.
						return new SchemaEntity(new ResultService(500, STRUtils.Format(SR.SchemaEntity_LoadInvalidFormat, fileName), e));
					}
				}
				else
				{
					string message = null;
					switch (resultStream.ErrorType)
					{
						// Null and empty paths throw argument exceptions; the other known file
						// errors are turned into a message for an error schema.
						case ErrorFileMode.PathFileNull:
							throw new Ox.Sys.ModelException.OxArgumentNullException("fileName", resultStream.Error);
						case ErrorFileMode.PathFileEmpty:
							throw new Ox.Sys.ModelException.OxArgumentException("fileName", resultStream.Error);
						case ErrorFileMode.PathFileNotSupported:
							message = SR.PathFileNotSupported;
							break;
						case ErrorFileMode.FileNotFound:
							message = SR.FileNotFound;
							break;
						case ErrorFileMode.DirectoryNotFound:
							message = SR.DirectoryNotFound;
							break;
						case ErrorFileMode.UnauthorizedAccess:
							message = STRUtils.Format(SR.UnauthorizedAccess, fileName);
							break;
						case ErrorFileMode.SecurityError:
							message = SR.SecurityError;
							break;
						case ErrorFileMode.PathTooLong:
							message = SR.PathTooLong;
							break;
						case ErrorFileMode.IOError:
							message = STRUtils.Format(SR.IOError, fileName);
							break;

						// None, Unknow and any other unexpected value throw, because no message
						// exists for them.
						case ErrorFileMode.None:
						case ErrorFileMode.Unknow:
						default:
							throw new Ox.Sys.ModelException.OxTechnicalException(resultStream.ErrorType.ToString());
					}
					// The message is formatted with the file name again; for the entries already
					// formatted this has no further placeholder to fill.
					return new SchemaEntity(new ResultService(500, STRUtils.Format(message, fileName), resultStream.Error));
				}
			}
			finally
			{
				// Closes the file in every case, including when the load throws.
				if (resultStream != null && resultStream.FileStream != null)
				{
					resultStream.FileStream.Close();
				}
			}
		}

		public static ISchemaEntity LoadSchema<Connector>(byte[] bytes) where Connector : IValnetiaConnector
		{
			return CheckConnector(SerializationUtils.LoadObjectBinnary<SchemaEntity>(bytes), typeof(Connector));
		}

		public static ISchemaEntity LoadSchema<Connector>(Stream stream, bool leaveToOpen) where Connector : IValnetiaConnector
		{
			return CheckConnector(SerializationUtils.LoadObjectBinnary<SchemaEntity>(stream, leaveToOpen), typeof(Connector));
		}
		#endregion

		/// <summary>
		/// Creates one map entry per member kept by the schema's member filter, linked back to the
		/// schema. Index follows the filter's order: the first member gets 0, the second 1, and so
		/// on.
		/// </summary>
		static Dictionary<IDescriptionMemberEntity, MapMemberEntity> NewMapMembersEntity(IDescriptionEntity descriptionEntity, ISchemaEntity schemaEntity)
		{
			var members = SchemaEntityHelper.GetFilterAllMembersEntity(schemaEntity, descriptionEntity);
			Dictionary<IDescriptionMemberEntity, MapMemberEntity> result = new Dictionary<IDescriptionMemberEntity, MapMemberEntity>(members.Length);
			int index = 0;
			foreach (var member in members)
			{
				MapMemberEntity members2 = new MapMemberEntity();
				members2.SchemaEntity = schemaEntity;
				members2.MemberEntity = member;
				result.Add(member, members2);
				members2.Index = index;
				index++;
			}
			return result;
		}
	}
}
