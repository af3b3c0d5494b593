/*
 * Keeps a registry that maps each supported .NET type to a definition record holding its
 * ITCTypeDotNet code, DbType, default value, simple-type flag and DB-acceptance flag. The registry
 * is filled once during type initialization. Three synchronized hashtables index these definitions
 * by Type, by ITCTypeDotNet and by DbType. The lookup, default-value, DbType-mapping and
 * simple-type queries all read them, either directly or through generic helpers that take a finder
 * delegate and a flag deciding whether a missing entry throws. Conversion from Type to code falls
 * back to ITCObject, ITCBaseObject or Object for unregistered types, and the compatibility tables
 * switch on that code; type-name comparison and type loading through AssemblyUtils sit alongside.
 */
using System;
using System.Reflection;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Every member is static; the tables are built by the _InitTypeUtils field initializer before
	/// any member runs.
	/// </summary>
	public static class TypeUtils
	{
		/// <summary>
		/// One registry record. A type registered with a single DbType has one instance shared by
		/// all three tables. For string and DateTime, ht_DBType holds a separate instance per
		/// listed DbType, so a flag changed on the Type or code entry does not reach those DbType
		/// entries.
		/// </summary>
		private sealed class DefinitionType : IDefinitionType
		{
			private Type _Type;
			private bool _IsSimpleType;
			private bool _IsDBType;
			/// <summary>
			/// Only field changed after registration, through the internal setter that
			/// SetDbTypeAccepted uses; DefineDbType refuses a definition whose flag is false.
			/// </summary>
			private bool _IsDbTypeGere;
			/// <summary>
			/// Boxed default(T) of the registered type, set by New_DefinitionType: 0 for Int32,
			/// DateTime.MinValue for DateTime, null for string or Object.
			/// </summary>
			private object _ValeurDefaut;
			private ITCTypeDotNet _TypeDotNet;
			private DbType _DBType;
			private bool _IsNullable;
			private string _DotNetName;
			private TypeCode _Code;

			#region Propriétés

			public TypeCode Code
			{
				get
				{
					return _Code;
				}
			}

			public string DotNetName
			{
				get
				{
					return _DotNetName;
				}
			}

			public bool IsDBType
			{
				get
				{
					return _IsDBType;
				}
			}

			public bool IsDbTypeGere
			{
				get
				{
					return _IsDbTypeGere;
				}
				internal set
				{
					_IsDbTypeGere = value;
				}
			}

			public DbType DBType
			{
				get
				{
					return _DBType;
				}
			}

			public ITCTypeDotNet TypeDotNet
			{
				get
				{
					return _TypeDotNet;
				}
			}

			public Type Type
			{
				get
				{
					return _Type;
				}
			}

			public bool IsSimpleType
			{
				get
				{
					return _IsSimpleType;
				}
				// Public setter because the constructor does not take this flag;
				// New_DefinitionType sets it through an object initializer.
				set
				{
					_IsSimpleType = value;
				}
			}

			public object ValeurDefaut
			{
				get
				{
					return _ValeurDefaut;
				}
				set
				{
					_ValeurDefaut = value;
				}
			}

			public bool IsNullable
			{
				get
				{
					return _IsNullable;
				}
			}

			#endregion

			/// <summary>
			/// Derives the remaining fields itself: _IsDBType from whether EnumUtils recognizes
			/// in_DBType as a DbType member, _IsNullable from ReflexionUtils, and _Code from
			/// Type.GetTypeCode, e.g. TypeCode.Int32 for Int32 and TypeCode.Object for the
			/// object-like types.
			/// </summary>
			public DefinitionType(Type in_Type, ITCTypeDotNet in_TypeDotNet, DbType in_DBType, bool in_IsDbTypeGere, string dotNetName)
			{
				_Type = in_Type;
				_TypeDotNet = in_TypeDotNet;
				_DBType = in_DBType;
				_IsDBType = EnumUtils.IsEnumDefinie(CachedTypeUtils.TypeDbType, in_DBType);
				_IsDbTypeGere = in_IsDbTypeGere;
				_IsNullable = ReflexionUtils.IsNullable(_Type);
				_DotNetName = dotNetName;
				_Code = Type.GetTypeCode(_Type);
			}
		}

		/// <summary>
		/// Source and argument names passed to the exceptions thrown below.
		/// </summary>
		private const string STR_CompareType = "CompareType";
		private const string STR_Source = "source";
		private const string STR_Type = "type";
		private const string STR_DefautT = "Defaut<T>";
		private const string STR_UnknowType = "Unknow type : ";

		/// <summary>
		/// Marker the runtime appends to by-ref type names (Int32 becomes Int32&amp;);
		/// SupRefNameType strips it. It is declared above _InitTypeUtils, so its initializer has
		/// run before the registry is built.
		/// </summary>
		private static string _AndRefNameType = "&";
		/// <summary>
		/// The three indexes: by ITCTypeDotNet code, by Type (using the FindTypeRefeference
		/// comparer), and by DbType.
		/// </summary>
		private static Hashtable ht_TypeDotNet;
		private static Hashtable ht_TypeOf;
		private static Hashtable ht_DBType;
		/// <summary>
		/// Bound in InitTypeUtils to the public Get_DefinitionType overloads so the generic helpers
		/// can take any key kind.
		/// </summary>
		private static FindDefinitionType<Type> FindDefinitionTypeByType;
		private static FindDefinitionType<DbType> FindDefinitionTypeByDbType;
		private static FindDefinitionType<ITCTypeDotNet> FindDefinitionTypeByTypeDotNet;
		/// <summary>
		/// Capacity matches the 20 definitions registered; ht_DBType receives 21 entries, and
		/// Hashtable grows past its initial size as needed.
		/// </summary>
		private const int Capacity = 20;
		private const int DbTypeCapacity = 26;
		/// <summary>
		/// Sentinel for a type that has no DbType; Add_ReferenceType keeps such types out of
		/// ht_DBType and DefineDbType rejects them.
		/// </summary>
		private const DbType NoDbType = (DbType)956193273;
		/// <summary>
		/// Running the registration from a static initializer means the tables are full before any
		/// public member is reached.
		/// </summary>
		private static bool _InitTypeUtils = InitTypeUtils();

		#region Methodes static privées

		#region Initialisation des valeurs par défaut pour les types

		/// <summary>
		/// Builds a record for T with ValeurDefaut = default(T), so the default comes from the
		/// compiler rather than a hand-written value.
		/// </summary>
		private static DefinitionType New_DefinitionType<T>(ITCTypeDotNet in_TypeDotNet, DbType in_DBType, bool in_IsSimpleType, bool in_IsDbTypeGere, string dotNetName)
		{
			return new DefinitionType(typeof(T), in_TypeDotNet, in_DBType, in_IsDbTypeGere, dotNetName){ IsSimpleType = in_IsSimpleType, ValeurDefaut = default(T) };
		}

		/// <summary>
		/// Wraps the single DbType in an array so both overloads share one registration path.
		/// </summary>
		private static void Add_ReferenceType<T>(ITCTypeDotNet in_TypeDotNet, DbType in_DBType, bool in_IsSimpleType, bool in_IsDbTypeGere, string dotNetName)
		{
			Add_ReferenceType<T>(in_TypeDotNet, new DbType[] { in_DBType }, in_IsSimpleType, in_IsDbTypeGere, dotNetName);
		}

		/// <summary>
		/// Hashtable.Add throws on a duplicate key, so registering the same Type, code or DbType
		/// twice fails type initialization.
		/// </summary>
		private static void Add_ReferenceType<T>(ITCTypeDotNet in_TypeDotNet, DbType[] in_DBType, bool in_IsSimpleType, bool in_IsDbTypeGere, string dotNetName)
		{
			// The first array element becomes the DbType seen through the Type and code lookups,
			// so DefineDbType gives DbType.String for string and DbType.DateTime for DateTime.
			DefinitionType definition = New_DefinitionType<T>(in_TypeDotNet, in_DBType[0], in_IsSimpleType, in_IsDbTypeGere, dotNetName);
			ht_TypeDotNet.Add(definition.TypeDotNet, definition);
			ht_TypeOf.Add(definition.Type, definition);

			// A type is indexed by DbType unless it has NoDbType while accepted: Char, ITCObject
			// and ITCBaseObject are skipped, and Object, accepted as false, is still added under
			// DbType.Object.
			if (definition.DBType != NoDbType || in_IsDbTypeGere == false)
			{
				if (in_DBType.Length > 1)
				{
					// With several DbTypes, each one gets its own fresh record whose DBType is
					// that value, so looking up DbType.Date returns a record with DBType Date, not
					// DateTime. The index i walks the array in step with the foreach.
					int i = 0;

					foreach (DbType each in in_DBType)
					{
						definition = New_DefinitionType<T>(in_TypeDotNet, in_DBType[i], in_IsSimpleType, in_IsDbTypeGere, dotNetName);
						ht_DBType.Add(definition.DBType, definition);
						++i;
					}
				}
				else
				{
					ht_DBType.Add(definition.DBType, definition);
				}
			}
		}

		/// <summary>
		/// Registers 20 types in the three indexes; the returned true only serves to trigger the
		/// call from the field initializer.
		/// </summary>
		private static bool InitTypeUtils()
		{
			// Synchronized wrappers make individual table operations thread-safe for the later
			// lookups.
			ht_TypeDotNet = Hashtable.Synchronized(new Hashtable(Capacity));
			// The comparer makes a by-ref Type find the entry of its element type, e.g. Int32&
			// resolves to the Int32 record.
			ht_TypeOf = Hashtable.Synchronized(new Hashtable(Capacity, new FindTypeRefeference()));
			ht_DBType = Hashtable.Synchronized(new Hashtable(DbTypeCapacity));

			// Overload resolution picks the public Get_DefinitionType whose parameter matches each
			// delegate's key type.
			FindDefinitionTypeByType = Get_DefinitionType;
			FindDefinitionTypeByDbType = Get_DefinitionType;
			FindDefinitionTypeByTypeDotNet = Get_DefinitionType;

			Add_ReferenceType<Int16>(ITCTypeDotNet.tdn_I16, DbType.Int16, true, true, "Short");
			Add_ReferenceType<Int32>(ITCTypeDotNet.tdn_I32, DbType.Int32, true, true, "Int");
			Add_ReferenceType<Int64>(ITCTypeDotNet.tdn_I64, DbType.Int64, true, true, "Long");
			Add_ReferenceType<UInt16>(ITCTypeDotNet.tdn_U16, DbType.UInt16, true, true, "UnsignedShort");
			Add_ReferenceType<UInt32>(ITCTypeDotNet.tdn_U32, DbType.UInt32, true, true, "UnsignedInt");
			Add_ReferenceType<UInt64>(ITCTypeDotNet.tdn_U64, DbType.UInt64, true, true, "UnsignedLong");
			Add_ReferenceType<Byte>(ITCTypeDotNet.tdn_Byte, DbType.Byte, true, true, "UnsignedByte");
			Add_ReferenceType<Char>(ITCTypeDotNet.tdn_Char, NoDbType, true, true, "Char");
			Add_ReferenceType<Single>(ITCTypeDotNet.tdn_Single, DbType.Single, true, true, "Float");
			Add_ReferenceType<Double>(ITCTypeDotNet.tdn_Double, DbType.Double, true, true, "Double");
			Add_ReferenceType<Boolean>(ITCTypeDotNet.tdn_Bool, DbType.Boolean, true, true, "Boolean");
			Add_ReferenceType<SByte>(ITCTypeDotNet.tdn_SByte, DbType.SByte, true, true, "Byte");
			// string is reachable from four DbTypes, but DbType.String is its own DbType.
			Add_ReferenceType<string>(ITCTypeDotNet.tdn_String, new DbType[] { DbType.String, DbType.AnsiString, DbType.AnsiStringFixedLength, DbType.StringFixedLength }, false, true, "string");
			Add_ReferenceType<DateTime>(ITCTypeDotNet.tdn_DateTime, new DbType[] { DbType.DateTime, DbType.Date }, false, true, "DateTime");
			Add_ReferenceType<TimeSpan>(ITCTypeDotNet.tdn_TimeStamp, DbType.Time, false, true, "TimeSpan");
			Add_ReferenceType<Guid>(ITCTypeDotNet.tdn_GUID, DbType.Guid, false, true, "Guid");
			Add_ReferenceType<Decimal>(ITCTypeDotNet.tdn_Decimal, DbType.Decimal, true, true, "Decimal");

			// Object keeps DbType.Object but is marked not accepted, so DefineDbType throws for it
			// and for any class that falls back to tdn_Object.
			Add_ReferenceType<Object>(ITCTypeDotNet.tdn_Object, DbType.Object, false, false, "anyType");

			Add_ReferenceType<ITCObject>(ITCTypeDotNet.tdn_ITCObject, NoDbType, false, true, "anyType");
			Add_ReferenceType<ITCBaseObject>(ITCTypeDotNet.tdn_ITCBaseObject, NoDbType, false, true, "anyType");

			return true;
		}

		#endregion

		/// <summary>
		/// Casts to DefinitionType to reach the internal setter, and changes only the record
		/// reached by code and Type; separate DbType records for string and DateTime keep their
		/// flag. An unregistered code throws.
		/// </summary>
		public static void SetDbTypeAccepted(ITCTypeDotNet defType, bool accepted)
		{
			IDefinitionType definition = FindDefinitionTypeByTypeDotNet(defType);

			if(definition == null)
				throw new TypeUtilsException("Get_DefinitionType<T>", "Type inconnu : " + defType.ToString());
			else
				((DefinitionType)definition).IsDbTypeGere = accepted;
		}

		/// <summary>
		/// Because of the comparer, a by-ref form of a registered type also counts as contained.
		/// </summary>
		public static bool ContainsDefinitionType(Type in_Type)
		{
			if (in_Type == null)
				throw new TypeUtilsException("ContainsDefinitionType(Type in_Type)", "Type à null");

			return ht_TypeOf.ContainsKey(in_Type);
		}

		/// <summary>
		/// Rejects values EnumUtils does not recognize as DbType members before the lookup; a
		/// defined but unregistered value such as DbType.Binary returns false.
		/// </summary>
		public static bool ContainsDefinitionType(DbType in_DbType)
		{
			if (EnumUtils.IsEnumDefinie(CachedTypeUtils.TypeDbType, in_DbType) == false)
				throw new TypeUtilsException("ContainsDefinitionType(DbType in_DbType)", "La valeur de in_DbType n'est pas définie par DbType : " + in_DbType.ToString());

			return ht_DBType.ContainsKey(in_DbType);
		}

		public static bool ContainsDefinitionType(ITCTypeDotNet in_TypeDotNet)
		{
			if (EnumUtils.IsEnumDefinie(CachedTypeUtils.TypeITCTypeDotNet, in_TypeDotNet) == false)
				throw new TypeUtilsException("ContainsDefinitionType(ITCTypeDotNet in_TypeDotNet)", "La valeur de in_TypeDotNet n'est pas définie par ITCTypeDotNet : " + in_TypeDotNet.ToString());

			return ht_TypeDotNet.ContainsKey(in_TypeDotNet);
		}

		/// <summary>
		/// Returns null for an unregistered type; a null in_Type makes the Hashtable throw
		/// ArgumentNullException, which TypeToEnumType relies on.
		/// </summary>
		public static IDefinitionType Get_DefinitionType(Type in_Type)
		{
			return (DefinitionType)ht_TypeOf[in_Type];
		}

		public static IDefinitionType Get_DefinitionType(DbType in_DbType)
		{
			return (DefinitionType)ht_DBType[in_DbType];
		}

		public static IDefinitionType Get_DefinitionType(ITCTypeDotNet in_TypeDotNet)
		{
			return (DefinitionType)ht_TypeDotNet[in_TypeDotNet];
		}

		private delegate IDefinitionType FindDefinitionType<T>(T in_Key);
		/// <summary>
		/// Shared by the generic queries: a miss returns null unless in_ThrowErreur asks for a
		/// TypeUtilsException naming the key.
		/// </summary>
		private static IDefinitionType Get_DefinitionType<T>(T in_Key, FindDefinitionType<T> in_FindMethode, bool in_ThrowErreur)
		{
			IDefinitionType definition = in_FindMethode(in_Key);

			if (definition == null)
			{
				if (in_ThrowErreur)
					throw new TypeUtilsException("Get_DefinitionType<T>", "Type inconnu : " + in_Key.ToString());
			}

			return definition;
		}

		/// <summary>
		/// A missing definition yields false when no exception is requested.
		/// </summary>
		private static bool IsSimpleType<T>(T in_Key, FindDefinitionType<T> in_FindMethode, bool in_ThrowErreur)
		{
			IDefinitionType definition = Get_DefinitionType(in_Key, in_FindMethode, in_ThrowErreur);

			if (definition == null)
				return false;

			return definition.IsSimpleType;
		}

		/// <summary>
		/// Never throws on an unknown DbType. DbType.Decimal gives true, and DbType.Date gives
		/// false because DateTime is registered as not simple.
		/// </summary>
		public static bool IsSimpleType(DbType in_DbType)
		{
			return IsSimpleType<DbType>(in_DbType, FindDefinitionTypeByDbType, false);
		}

		public static bool IsSimpleType(Type in_Type)
		{
			return IsSimpleType<Type>(in_Type, FindDefinitionTypeByType, false);
		}

		/// <summary>
		/// Unlike the Type and DbType overloads, an unregistered code throws instead of returning
		/// false.
		/// </summary>
		public static bool IsSimpleType(ITCTypeDotNet in_TypeDotNet)
		{
			return IsSimpleType<ITCTypeDotNet>(in_TypeDotNet, FindDefinitionTypeByTypeDotNet, true);
		}

		/// <summary>
		/// Registered types map directly. Any other type is tested against ITCObject first, then
		/// ITCBaseObject, and otherwise becomes tdn_Object, so a List&lt;int&gt; yields tdn_Object.
		/// </summary>
		public static ITCTypeDotNet TypeToEnumType(Type in_Type)
		{
			try
			{
				IDefinitionType definition = Get_DefinitionType(in_Type);

				if (definition != null)
					return definition.TypeDotNet;
				else
				{
					if (ClassUtils.ClassIs<ITCObject>(in_Type))
						return ITCTypeDotNet.tdn_ITCObject;
					else if (ClassUtils.ClassIs<ITCBaseObject>(in_Type))
						return ITCTypeDotNet.tdn_ITCBaseObject;
					else
						return ITCTypeDotNet.tdn_Object;
				}
			}
			catch (ArgumentNullException e2)
			{
				// A null in_Type ends here because the Hashtable lookup rejects null keys.
				throw new StrUtilsException("TypeToEnumType", "Le type doit être assigné!", e2);
			}
			catch (Exception e1)
			{
				// Any other failure, including one from ClassUtils, is rewrapped with its message
				// kept.
				throw new StrUtilsException(e1.Message, e1);
			}
		}

		public static string DefinitionTypeDotNet(ITCTypeDotNet enumType)
		{
			return EnumUtils.EnumToString(CachedTypeUtils.TypeITCTypeDotNet, enumType, FormatStringEnum.F, true);
		}

		/// <summary>
		/// Throws on any failure: unknown code, unaccepted type, or a type with no DbType.
		/// </summary>
		public static DbType DefineDbType(Type type)
		{
			return DefineDbType(type, true);
		}

		/// <summary>
		/// Types that are not registered map through TypeToEnumType, so ordinary classes become
		/// tdn_Object and are then rejected.
		/// </summary>
		public static DbType DefineDbType(Type type, bool in_ThrowErreur)
		{
			return DefineDbType(TypeToEnumType(type), in_ThrowErreur);
		}

		public static DbType DefineDbType(ITCTypeDotNet in_EnumType)
		{
			return DefineDbType(in_EnumType, true);
		}

		/// <summary>
		/// Examples: Int64 gives DbType.Int64; Char throws because it has NoDbType; Object throws
		/// because it is not accepted. The check runs on the definition, so it assumes a definition
		/// was found.
		/// </summary>
		public static DbType DefineDbType(ITCTypeDotNet in_EnumType, bool in_ThrowErreur)
		{
			IDefinitionType definition = Get_DefinitionType(in_EnumType, Get_DefinitionType, in_ThrowErreur);

			if (definition.IsDbTypeGere == false || definition.DBType == NoDbType)
				throw new TypeUtilsException("DefineDbType", "DbType non géré : " + EnumUtils.EnumToString(CachedTypeUtils.TypeDbType, definition.DBType, FormatStringEnum.F, false));

			return definition.DBType;
		}

		public static ITCTypeDotNet DBTypeToEnumType(DbType in_DataType)
		{
			return DBTypeToEnumType(in_DataType, true);
		}

		/// <summary>
		/// The default DbType overload throws on a miss. With in_ThrowErreur false, an unregistered
		/// DbType such as DbType.Binary falls back to tdn_Object. DbType.AnsiString gives
		/// tdn_String.
		/// </summary>
		public static ITCTypeDotNet DBTypeToEnumType(DbType in_DataType, bool in_ThrowErreur)
		{
			IDefinitionType definition = Get_DefinitionType(in_DataType, FindDefinitionTypeByDbType, in_ThrowErreur);

			return definition != null ? definition.TypeDotNet : ITCTypeDotNet.tdn_Object;
		}

		/// <summary>
		/// Strips every "&amp;" through STRUtils.StringReplace, turning a by-ref name into its
		/// element type's name.
		/// </summary>
		private static string SupRefNameType(string in_NameType)
		{
			return STRUtils.StringReplace(in_NameType, _AndRefNameType, string.Empty, TTypeReplace.tr_None);
		}

		private static bool CompareNameType(string in_NameType1, string in_NameType2, bool in_IgnoreCase)
		{
			if (in_IgnoreCase)
				return STRUtils.IdemTEXT(in_NameType1, in_NameType2);
			else
				return STRUtils.IdemString(in_NameType1, in_NameType2);
		}

		#endregion

		#region Methodes static publiques

		/// <summary>
		/// A by-ref in_Type is a distinct Type instance from the registered one. Switching to name
		/// comparison, where the "&amp;" is stripped, lets Int32&amp; match tdn_I32. Case is
		/// ignored.
		/// </summary>
		public static bool CompareType(ITCTypeDotNet in_TypeDotNet, Type in_Type)
		{
			Type type1 = Get_DefinitionType(in_TypeDotNet).Type;
			CompareTypeBy compareType = CompareTypeBy.Instance;

			if (in_Type.IsByRef)
				compareType = CompareTypeBy.AssemblyQualifiedName;
			else
				compareType = CompareTypeBy.Instance;

			return CompareType(type1, in_Type, compareType, true);
		}

		/// <summary>
		/// Instance compares references. The other modes compare the chosen name with STRUtils,
		/// case-insensitive when in_IgnoreCase is true.
		/// </summary>
		public static bool CompareType(Type in_Type1, Type in_Type2, CompareTypeBy in_CompareType, bool in_IgnoreCase)
		{
			string typename1 = null;
			string typename2 = null;

			try
			{
				switch (in_CompareType)
				{
					case CompareTypeBy.Instance:
						// Never throws, so two null types compare equal here.
						return in_Type1 == in_Type2;

					case CompareTypeBy.Name:
						typename1 = in_Type1.Name;
						typename2 = in_Type2.Name;
						break;

					case CompareTypeBy.FullName:
						typename1 = in_Type1.FullName;
						typename2 = in_Type2.FullName;
						break;

					case CompareTypeBy.AssemblyQualifiedName:
						typename1 = in_Type1.AssemblyQualifiedName;
						typename2 = in_Type2.AssemblyQualifiedName;
						break;

					// This exception is itself caught below and rewrapped as a generic comparison
					// error, with it as the inner exception.
					default:
						throw new TypeUtilsException(STR_CompareType, "Valeur CompareTypeBy inconnu!");
				}

				// The "&" is removed only when exactly one side is by-ref. Two by-ref types keep
				// it on both names, and Int32& against Int32 compares "Int32" with "Int32".
				if ((in_Type1.IsByRef && in_Type2.IsByRef) == false)
				{
					if (in_Type1.IsByRef)
						typename1 = SupRefNameType(typename1);

					if(in_Type2.IsByRef)
						typename2 = SupRefNameType(typename2);
				}

				return CompareNameType(typename1, typename2, in_IgnoreCase);
			}
			catch (Exception e)
			{
				// A null type surfaces as a NullReferenceException on the name property. The
				// checks only choose which message names the null argument.
				if (in_Type1 == null)
					throw new TypeUtilsException(STR_CompareType, "in_Type1 à null", e);
				else if (in_Type2 == null)
					throw new TypeUtilsException(STR_CompareType, "in_Type2 à null", e);
				else
					throw new TypeUtilsException(STR_CompareType, "Erreur lors de la comparaison!", e);
			}
		}

		/// <summary>
		/// Throws on null, like ContainsDefinitionType.
		/// </summary>
		public static bool IsDotNetType(Type type)
		{
			return ContainsDefinitionType(type);
		}

		/// <summary>
		/// Looks among loaded types first, then asks AssemblyUtils.GetType. Only TypeUtilsException
		/// is translated; any other exception propagates unchanged.
		/// </summary>
		public static Type FindType(string fullNameTypeAndAssembly, bool throwOnError, bool ignoreCase)
		{
			try
			{
				Type type = GetTypeCharge(fullNameTypeAndAssembly, throwOnError, ignoreCase);

				if (type == null)
					type = GetType(fullNameTypeAndAssembly, throwOnError, ignoreCase);

				return type;
			}
			catch (TypeUtilsException e)
			{
				if (e.InnerException != null)
				{
					// Exact type test: an ArgumentNullException or other subclass goes to the
					// not-found branch instead of the invalid-name messages.
					if (e.InnerException.GetType() == typeof(ArgumentException))
					{
						if (STRUtils.IsNullOrEmpty(fullNameTypeAndAssembly) == false)
							throw new TypeUtilsException(STRUtils.Format(IxdeNia.Sys.Ressources.SR.TypeUtils_InvalidTypeName, fullNameTypeAndAssembly), e.InnerException);
						else
							throw new TypeUtilsException(IxdeNia.Sys.Ressources.SR.TypeUtils_TypeNameIsNull, e.InnerException);
					}
					else
						throw TypeNotFoundError(e.InnerException, fullNameTypeAndAssembly);
				}
				else
					throw TypeNotFoundError(e, fullNameTypeAndAssembly);
			}
		}

		public static Type GetType(string fullNameTypeAndAssembly, bool throwOnError, bool ignoreCase)
		{
			return AssemblyUtils.GetType(fullNameTypeAndAssembly, throwOnError, ignoreCase);
		}

		/// <summary>
		/// Defaults to no exception and a case-insensitive name match.
		/// </summary>
		public static Type GetTypeCharge(string typeName)
		{
			return GetTypeCharge(typeName, false, true);
		}

		public static Type GetTypeCharge(string typeName, bool throwOnError)
		{
			return GetTypeCharge(typeName, throwOnError, true);
		}

		/// <summary>
		/// Builds, but does not throw, the not-found exception from the formatted resource text;
		/// callers throw the returned value.
		/// </summary>
		private static Exception TypeNotFoundError(Exception innerException, string typeName)
		{
			return new TypeUtilsException(STRUtils.Format(IxdeNia.Sys.Ressources.SR.TypeUtils_TypeNotFound, typeName));
		}

		public static Type FindTypeInAssembly(Assembly assembly, string typeName, bool throwOnError, bool ignoreCase)
		{
			return AssemblyUtils.FindTypeInAssembly(assembly, typeName, throwOnError, ignoreCase);
		}

		public static Type GetTypeCharge(string typeName, bool throwOnError, bool ignoreCase)
		{
			return AssemblyUtils.Provider.GetTypeCharge(typeName, throwOnError, ignoreCase);
		}

		/// <summary>
		/// A miss gives null unless in_ThrowErreur is set. Null is also the genuine default for
		/// string and Object, so null alone does not show whether the type was known.
		/// </summary>
		private static object Defaut<T>(T in_Key, FindDefinitionType<T> in_MethodeFind, bool in_ThrowErreur)
		{
			IDefinitionType definition = in_MethodeFind(in_Key);
			object value = null;

			if (definition != null)
				value = definition.ValeurDefaut;
			else
			{
				if (in_ThrowErreur)
					throw new TypeUtilsException(STR_DefautT, "Type non référencé! Impossible de trouver la valeur par défaut pour le type : " + typeof(T).FullName);
			}

			return value;
		}

		/// <summary>
		/// Compares by full name rather than by Type reference.
		/// </summary>
		public static bool IsVoid(Type in_Type)
		{
			return in_Type.FullName == CachedTypeUtils.TypeVoid.FullName;
		}

		/// <summary>
		/// Examples: DbType.Int32 gives boxed 0, DbType.Date gives DateTime.MinValue,
		/// DbType.AnsiString gives null, and an unregistered DbType gives null without an
		/// exception.
		/// </summary>
		public static object Defaut(DbType in_DbType)
		{
			return Defaut(in_DbType, false);
		}

		public static object Defaut(DbType in_DbType, bool in_ThrowErreur)
		{
			return Defaut<DbType>(in_DbType, FindDefinitionTypeByDbType, in_ThrowErreur);
		}

		public static object Defaut(Type in_Type)
		{
			return Defaut(in_Type, false);
		}

		public static object Defaut(Type in_Type, bool in_ThrowErreur)
		{
			return Defaut<Type>(in_Type, FindDefinitionTypeByType, in_ThrowErreur);
		}

		/// <summary>
		/// Always asks for an exception when the code is unregistered.
		/// </summary>
		public static object Defaut(ITCTypeDotNet in_TypeDotNet)
		{
			return Defaut<ITCTypeDotNet>(in_TypeDotNet, FindDefinitionTypeByTypeDotNet, true);
		}

		/// <summary>
		/// Boxes default(T); for a reference T the result is null.
		/// </summary>
		public static object DefautToObject<T>()
		{
			return default(T);
		}

		public static T Defaut<T>()
		{
			return default(T);
		}

		/// <summary>
		/// Passes true for nonPublic, so a type whose parameterless constructor is not public can
		/// still be created. The attribute asserts member-access reflection permission under code
		/// access security.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static object CreateInstanceWithReflectionPermission(this Type type)
		{
			return Activator.CreateInstance(type, true);
		}

		public static bool IsCompatibleTypeGetValue<T>(System.Data.DbType dbType)
		{
			return TypeUtils.IsCompatibleTypeGetValue(typeof(T), dbType);
		}

		/// <summary>
		/// Linear search of the list for the type's code. Example: long with DbType.Int32 gives
		/// true, and with DbType.Decimal gives false. Char, Object and unregistered classes have
		/// empty lists, so they always give false.
		/// </summary>
		public static bool IsCompatibleTypeGetValue(Type type, System.Data.DbType dbType)
		{
			foreach (System.Data.DbType dbTypesCompatible in CompatibleDBTypeGetValue(type))
			{
				if (dbType == dbTypesCompatible)
					return true;
			}

			return false;
		}

		public static System.Data.DbType[] CompatibleDBTypeGetValue<T>()
		{
			return TypeUtils.CompatibleDBTypeGetValue(typeof(T));
		}

		public static Type[] CompatibleTypes<T>()
		{
			return TypeUtils.CompatibleTypes(typeof(T));
		}

		public static bool IsCompatibleType<T>(Type source)
		{
			return TypeUtils.IsCompatibleType(typeof(T), source);
		}

		/// <summary>
		/// Exact Type equality against the destination's list. Example: int accepts short but not
		/// long. Object destinations have an empty list and accept nothing. A null destination
		/// throws from CompatibleTypes.
		/// </summary>
		public static bool IsCompatibleType(Type typeDestination, Type source)
		{
			if (source == null)
				throw new ITCArgNullException(STR_Source);

			foreach (Type t in TypeUtils.CompatibleTypes(typeDestination))
			{
				if (t == source)
					return true;
			}

			return false;
		}

		/// <summary>
		/// True when value is a T, or when value is null and T is a reference type. Example:
		/// &lt;string&gt;(null) is true, &lt;int&gt;(null) is false, and &lt;int&gt;(5L) is false
		/// because a boxed long is not an int.
		/// </summary>
		public static bool IsCompatibleObject<T>(object value)
		{
			if ((value is T) == false)
			{
				if (value != null || typeof(T).IsValueType)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Lists the source types whose values this type's code accepts. Each case adds its
		/// members, then jumps to the shared empty terminal case. Object-like codes return an empty
		/// array.
		/// </summary>
		public static Type[] CompatibleTypes(Type type)
		{
			if (type == null)
				throw new ITCArgNullException(STR_Type);

			ITCTypeDotNet enumType = TypeToEnumType(type);
			List<Type> types = new List<Type>();

			switch (enumType)
			{
				case ITCTypeDotNet.tdn_Byte:
					types.Add(typeof(Byte));
					// The goto only ends the case; tdn_Object adds nothing.
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_SByte:
					types.Add(typeof(SByte));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_I16:
					types.Add(typeof(Int16));
					types.Add(typeof(SByte));
					types.Add(typeof(Byte));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_I32:
					types.Add(typeof(Int16));
					types.Add(typeof(SByte));
					types.Add(typeof(Byte));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_I64:
					types.Add(typeof(Byte));
					types.Add(typeof(SByte));
					types.Add(typeof(Int16));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt32));
					types.Add(typeof(Int64));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Bool:
					types.Add(typeof(Boolean));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_String:
					types.Add(typeof(string));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_DateTime:
					types.Add(typeof(TimeSpan));
					types.Add(typeof(DateTime));
					types.Add(typeof(string));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_TimeStamp:
					types.Add(typeof(DateTime));
					types.Add(typeof(TimeSpan));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_U16:
					types.Add(typeof(Byte));
					types.Add(typeof(UInt16));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_U32:
					types.Add(typeof(Byte));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt32));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_U64:
					types.Add(typeof(Byte));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt64));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_GUID:
					types.Add(typeof(Guid));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Decimal:
					types.Add(typeof(Byte));
					types.Add(typeof(SByte));
					types.Add(typeof(Int16));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt32));
					types.Add(typeof(UInt64));
					types.Add(typeof(Int64));
					types.Add(typeof(Single));
					types.Add(typeof(Decimal));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Single:
					types.Add(typeof(Byte));
					types.Add(typeof(SByte));
					types.Add(typeof(Int16));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt32));
					types.Add(typeof(UInt64));
					types.Add(typeof(Int64));
					types.Add(typeof(Single));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Double:
					types.Add(typeof(Byte));
					types.Add(typeof(SByte));
					types.Add(typeof(Int16));
					types.Add(typeof(UInt16));
					types.Add(typeof(Int32));
					types.Add(typeof(UInt32));
					types.Add(typeof(UInt64));
					types.Add(typeof(Int64));
					types.Add(typeof(Single));
					types.Add(typeof(Decimal));
					types.Add(typeof(Double));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Char:
					types.Add(typeof(Char));
					goto case ITCTypeDotNet.tdn_Object;

				case ITCTypeDotNet.tdn_Object:
				case ITCTypeDotNet.tdn_ITCObject:
				case ITCTypeDotNet.tdn_ITCBaseObject:
					break;
				// Reached only by an ITCTypeDotNet value without a case here; every code
				// registered in InitTypeUtils has one.
				default:
					throw new ITCArgumentException(TypeUtils.STR_UnknowType + type.Name);
			}

			return types.ToArray();
		}

		/// <summary>
		/// Same layout as CompatibleTypes, but lists DbTypes. Char has no entries here, and
		/// DateTime also accepts DateTime2 and DateTimeOffset, which have no registry entry of
		/// their own.
		/// </summary>
		public static DbType[] CompatibleDBTypeGetValue(Type type)
		{
			if (type == null)
				throw new ITCArgNullException(STR_Type);

			ITCTypeDotNet enumType = TypeToEnumType(type);
			List<DbType> Types = new List<DbType>();

			switch (enumType)
			{
				case ITCTypeDotNet.tdn_Byte:
					Types.Add(DbType.Byte);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_SByte:
					Types.Add(DbType.SByte);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_I16:
					Types.Add(DbType.Int16);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Byte);
					goto case ITCTypeDotNet.tdn_Char;
                    
				case ITCTypeDotNet.tdn_I32:
					Types.Add(DbType.Byte);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Int16);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_I64:
					Types.Add(DbType.Byte);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Int16);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt32);
					Types.Add(DbType.Int64);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_Bool:
					Types.Add(DbType.Boolean);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_String:
					Types.Add(DbType.String);
					Types.Add(DbType.StringFixedLength);
					Types.Add(DbType.AnsiString);
					Types.Add(DbType.AnsiStringFixedLength);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_DateTime:
					Types.Add(DbType.Date);
					Types.Add(DbType.DateTime);
					Types.Add(DbType.DateTime2);
					Types.Add(DbType.DateTimeOffset);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_TimeStamp:
					Types.Add(DbType.Time);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_U16:
					Types.Add(DbType.Byte);
					Types.Add(DbType.UInt16);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_U32:
					Types.Add(DbType.Byte);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt32);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_U64:
					Types.Add(DbType.Byte);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt64);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_GUID:
					Types.Add(DbType.Guid);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_Decimal:
					Types.Add(DbType.Byte);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Int16);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt32);
					Types.Add(DbType.UInt64);
					Types.Add(DbType.Int64);
					Types.Add(DbType.Single);
					Types.Add(DbType.Decimal);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_Single:
					Types.Add(DbType.Byte);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Int16);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt32);
					Types.Add(DbType.UInt64);
					Types.Add(DbType.Int64);
					Types.Add(DbType.Single);
					goto case ITCTypeDotNet.tdn_Char;

				case ITCTypeDotNet.tdn_Double:
					Types.Add(DbType.Byte);
					Types.Add(DbType.SByte);
					Types.Add(DbType.Int16);
					Types.Add(DbType.UInt16);
					Types.Add(DbType.Int32);
					Types.Add(DbType.UInt32);
					Types.Add(DbType.UInt64);
					Types.Add(DbType.Int64);
					Types.Add(DbType.Single);
					Types.Add(DbType.Decimal);
					Types.Add(DbType.Double);
					goto case ITCTypeDotNet.tdn_Char;

				// Terminal case; Char joins the object-like codes, so its list stays empty.
				case ITCTypeDotNet.tdn_Char:
				case ITCTypeDotNet.tdn_Object:
				case ITCTypeDotNet.tdn_ITCObject:
				case ITCTypeDotNet.tdn_ITCBaseObject:
					break;

				default:
					throw new ITCArgumentException(TypeUtils.STR_UnknowType + type.Name);
			}

			return Types.ToArray();
		}

		/// <summary>
		/// Unwraps through ReflexionUtils.GetUnderlyingType, then gives true for the 17 registered
		/// non-object codes. Object, ITCObject and ITCBaseObject give false, and so does any class
		/// that falls back to them.
		/// </summary>
		public static bool IsStandardType(this Type destinationType)
		{
			Type conv = ReflexionUtils.GetUnderlyingType(destinationType);
			ITCTypeDotNet enumType = TypeToEnumType(conv);

			switch (enumType)
			{
				case ITCTypeDotNet.tdn_I16:
				case ITCTypeDotNet.tdn_I32:
				case ITCTypeDotNet.tdn_I64:
				case ITCTypeDotNet.tdn_Bool:
				case ITCTypeDotNet.tdn_String:
				case ITCTypeDotNet.tdn_DateTime:
				case ITCTypeDotNet.tdn_TimeStamp:
				case ITCTypeDotNet.tdn_U16:
				case ITCTypeDotNet.tdn_U32:
				case ITCTypeDotNet.tdn_U64:
				case ITCTypeDotNet.tdn_GUID:
				case ITCTypeDotNet.tdn_Byte:
				case ITCTypeDotNet.tdn_Char:
				case ITCTypeDotNet.tdn_Decimal:
				case ITCTypeDotNet.tdn_Single:
				case ITCTypeDotNet.tdn_Double:
				case ITCTypeDotNet.tdn_SByte:
					return true;

				case ITCTypeDotNet.tdn_Object:
				case ITCTypeDotNet.tdn_ITCBaseObject:
				default:
					return false;
			}			
		}
		#endregion

		/// <summary>
		/// Key comparer for ht_TypeOf: types are equal when their assembly-qualified names match
		/// case-insensitively, after the by-ref stripping in CompareType.
		/// </summary>
		private sealed class FindTypeRefeference : IEqualityComparer
		{
			bool IEqualityComparer.Equals(object x, object y)
			{
				return CompareType((Type)x, (Type)y, CompareTypeBy.AssemblyQualifiedName, true);
			}

			/// <summary>
			/// Strips "&amp;" from by-ref names so that Int32&amp; hashes like Int32 and lands in
			/// the same bucket that Equals then accepts.
			/// </summary>
			int IEqualityComparer.GetHashCode(object obj)
			{
				Type type = (Type)obj;

				if (type.IsByRef)
					return SupRefNameType(type.AssemblyQualifiedName).GetHashCode();
				else
					return type.AssemblyQualifiedName.GetHashCode();
			}
		}
	}
}
