using System;
using System.Globalization;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;

using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Utils;

using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;
using DBUtil = IxdeNia.Sys.ITCData.Utils.DBUtils;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// Helpers that emit the dynamic assembly, module, type, constructors and method signatures for
	/// the generated IITCSetData classes.
	/// </summary>
	internal static class ITCInternalBuilderCILUtils
	{
		/// <summary>
		/// Mode d'accés à l'assembly
		/// </summary>
		private const AssemblyBuilderAccess cst_AccessAssembly = AssemblyBuilderAccess.RunAndSave;        

		/// <summary>
		/// Attributs du type
		/// </summary>
		/// <remarks>
		/// -TypeAttributes.Class  : Le type est une class
		/// -TypeAttributes.Public : Le type est publique
		/// -TypeAttributes.Sealed : Le type n'est plus hérité(virtual)
		/// </remarks>
		private const TypeAttributes cst_AttributTypeBuilder = TypeAttributes.Public | TypeAttributes.Sealed;
	
        /// <summary>
        /// SetData, SetDataReader, SetDataRow
        /// </summary>
        /// <remarks>
        /// -MethodAttributes.Public : rend la méthode accéssible  à l'extérieur.
        /// -MethodAttributes.Virtual : La méthode peut etre redéfinie. Par défaut les méthodes de génération dynamique CIL ne sont pas redéfinissable
        /// 
        /// SetData définie par IITCSetData. doit être public
		/// SetDataReader - SetDataRow, sont redéfinie et peuvent etre protégé ou privée! mais doit nécessairement etre virtual
        /// </remarks>
        private const MethodAttributes cst_MethodAttributes = MethodAttributes.Family 
                                                            | MethodAttributes.FamANDAssem
                                                            | MethodAttributes.Virtual;

        /// <summary>
        /// Nom du champ
        /// </summary>
        private const string cst_Field_IITCSetData = "_IITCSetData";

		public static AssemblyBuilder BuildAssembly(ITCMapClasse in_MapClasse, string in_Dir)
		{                        
			// The assembly is defined in the current thread's domain, so it lives as long as that
			// domain does.
			AppDomain le_domain = Thread.GetDomain();
			AssemblyBuilder le_AssemblyBuilder = le_domain.DefineDynamicAssembly(GetAssemblyName(in_MapClasse),                                                                               
                                                                                 cst_AccessAssembly,
                                                                                 in_Dir);

			// The Win32 version resource reuses the mapped type's assembly version, so the
			// generated file matches the assembly that owns the business type.
			le_AssemblyBuilder.DefineVersionInfoResource("ITCData.CodeCIL", 
				                                          GetVersion(in_MapClasse), 
				                                         "© TELNEDEX", 
				                                         "© TELNEDEX Ingenierie", 
				                                         "TELNEDEX");           

			return le_AssemblyBuilder;
		}

		public static ModuleBuilder BuildModule(ITCMapClasse in_MapClasse, AssemblyBuilder in_AssemblyBuilder)
		{
			string le_NomAssembly = ITCCstNomsAssemblyBuilder.BuildNameModule(in_MapClasse.MapType);
			string le_NameFileAssembly = ITCCstNomsAssemblyBuilder.NameFileAssembly(in_AssemblyBuilder.GetName());

			// The last argument emits symbol information for the module.
			return in_AssemblyBuilder.DefineDynamicModule(le_NomAssembly + ".dll", le_NameFileAssembly, true);
		}        

		public static string GetVersion(ITCMapClasse in_MapClasse)
		{            
			return StandardAttributeUtils.GetAssemblyVersion(in_MapClasse.MapType.Assembly).ToString();
		}

		public static AssemblyName GetAssemblyName(ITCMapClasse in_MapClasse)
		{
			AssemblyName le_AssemblyName = new AssemblyName(ITCCstNomsAssemblyBuilder.BuildNameAssembly(in_MapClasse.MapType));

			le_AssemblyName.CultureInfo = CultureInfo.InvariantCulture;
			// An empty token marks the generated assembly as not strong-named.
			le_AssemblyName.SetPublicKeyToken(new byte[] { });
			// Parsing throws if the mapped assembly version string is not a valid Version.
			le_AssemblyName.Version = new Version(GetVersion(in_MapClasse));

			return le_AssemblyName;
		}

		public static TypeBuilder Build_TypeOfClassSetData(ITCMapClasse in_MapClasse, ModuleBuilder in_Module)
		{
			string le_NameTypeBuilder = ITCCstNomsAssemblyBuilder.BuildNameTypeBuilder(in_MapClasse.MapType);		

			// Public and sealed: the generated class is not meant to be derived from.
			return in_Module.DefineType(le_NameTypeBuilder, cst_AttributTypeBuilder);
        }

        #region Signature du paramètres pour les méthodes SetData, SetDataReader, SetDataRow

        /// <summary>
        /// Paramètres formel pour la méthode SetData
        /// </summary>        
        /// <returns>Tableau contenant la liste des paramètres</returns>
        /// <remarks>Method SetData(om as Object, idr as IDataRecord)</remarks>
        private static System.Type[] ParamsSetDataReader()
        {
            // Typed as IDataRecord, which IDataReader extends, so a data reader can be passed
            // straight to the generated method.
            return new System.Type[] { typeof(object), typeof(IDataRecord) };
        }
                       
        private static System.Type[] ParamsSetDataRow()
        {
            return new System.Type[] { typeof(object), typeof(DataRow) };       
        }                

        #endregion
              
        #region Build définition de méthodes pour SetData, SetDataReader, SetDataRow

        /// <summary>
        /// Defini une méthode pour la lecture des instances DataReader
        /// </summary>
        /// <param name="in_TypeBuilder">Dynamique Type</param>
        /// <param name="in_NameMethode">Nom de la méthode définie</param>
        /// <returns>Dynamique méthode définie</returns>
		private static MethodBuilder BuildMethodeSetDataReader(TypeBuilder in_TypeBuilder, string in_NameMethode)
		{            
            return in_TypeBuilder.DefineMethod(in_NameMethode, cst_MethodAttributes, typeof(void), ParamsSetDataReader());
		}        

        /// <summary>
        /// Defini une méthode pour la lecture des instances DataRow
        /// </summary>
        /// <param name="in_TypeBuilder">Dynamique Type</param>
        /// <param name="in_NameMethode">Nom de la méthode définie</param>
        /// <returns>Dynamique méthode définie</returns>
        private static MethodBuilder BuildMethodeSetDataRow(TypeBuilder in_TypeBuilder, string in_NameMethode)
		{
            return in_TypeBuilder.DefineMethod(in_NameMethode, cst_MethodAttributes, typeof(void), ParamsSetDataRow());
		}                

        public static MethodBuilder BuildMethodeSetDataReader(TypeBuilder in_TypeBuilder)
        {
            return BuildMethodeSetDataReader(in_TypeBuilder, ITCReflexionInfoCIL.cst_IITCSetData_SetDataReader);
        }

        public static MethodBuilder BuildMethodeSetFetchDataReader(TypeBuilder in_TypeBuilder)
        {
            return BuildMethodeSetDataReader(in_TypeBuilder, ITCReflexionInfoCIL.cst_IITCSetData_SetFetchDataReader);
        }

        public static MethodBuilder BuildMethodeSetDataRow(TypeBuilder in_TypeBuilder)
        {
            return BuildMethodeSetDataRow(in_TypeBuilder, ITCReflexionInfoCIL.cst_IITCSetData_SetDataRow);
        }

        public static MethodBuilder BuildMethodeSetFetchDataRow(TypeBuilder in_TypeBuilder)
        {
            return BuildMethodeSetDataRow(in_TypeBuilder, ITCReflexionInfoCIL.cst_IITCSetData_SetFetchDataRow);
        }

        #endregion

        /// <summary>
        /// Implémente l'interface IITCSetData sur le Dynamique Type
        /// </summary>
        /// <param name="in_BuilderDynamiqueType">Dynamique Type</param>        
		public static void ImplementeIITCSetData(TypeBuilder in_BuilderDynamiqueType)
		{
			in_BuilderDynamiqueType.AddInterfaceImplementation(ITCReflexionInfoCIL.TypeOfIITCSetData);
		}
        /// <summary>
        /// Redéfini une méthode d'un type implémenté
        /// </summary>
        /// <param name="in_BuilderDynamiqueType">Dynamique Type</param>
        /// <param name="in_MethodeIITCSetData">Méthode a redéfinir</param>
        /// <param name="in_BuilderDynamiqueMethode">Méthode dynamique du type que l'on substitue</param>
		public static void OverrideMethode_SetData(TypeBuilder in_BuilderDynamiqueType, MethodInfo in_MethodeIITCSetData, MethodBuilder in_BuilderDynamiqueMethode)
		{
            // Binds the generated method to the interface slot; this is what allows the generated
            // method to keep a name or access level that differs from the interface.
            in_BuilderDynamiqueType.DefineMethodOverride(in_BuilderDynamiqueMethode, in_MethodeIITCSetData);                       
		}        

		#region Definition des Fields
        
        public static FieldBuilder BuildFields(TypeBuilder in_DynamiqueType)
        {
            // Private field that holds an IITCSetData reference inside the generated type.
            return in_DynamiqueType.DefineField(cst_Field_IITCSetData, ITCReflexionInfoCIL.TypeOfIITCSetData, FieldAttributes.Private);            
        }

        #endregion

        #region Definition des constructeurs

        /// <summary>
        /// Constructeur (ITCTypeInfoContratCIL in_TypeInfoContratCIL)
        /// </summary>
        /// <param name="in_DynamiqueType">Dynamique Type</param>
        /// <returns>ConstructorBuilder</returns>
        public static ConstructorBuilder BuildCtor_ITCTypeInfoContratCIL(TypeBuilder in_DynamiqueType)
		{
            ConstructorBuilder le_Constructeur;

            le_Constructeur = in_DynamiqueType.DefineConstructor(MethodAttributes.Public,
                                                                 CallingConventions.Standard,
                                                                 new Type[] { typeof(ITCTypeInfoContratCIL) });
                
            return le_Constructeur;
		}

		/// <summary>
		/// A private default constructor keeps outside code from calling new on the generated type.
		/// </summary>
		public static ConstructorBuilder BuildCtor_Defaut(TypeBuilder in_DynamiqueType, bool in_IsPublic)
		{
			ConstructorBuilder le_Constructeur;

            if (in_IsPublic)
            {
                le_Constructeur = in_DynamiqueType.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, null);                
            }
            else
            {
                le_Constructeur = in_DynamiqueType.DefineConstructor(MethodAttributes.Private, CallingConventions.Standard, null);
            }

            return le_Constructeur;            
		}

		#endregion

		#region On the Stack

		/// <summary>
		/// Expects the target object and the value already on the evaluation stack, in that order.
		/// </summary>
		internal static void EmitSetValue_Field(ILGenerator in_ILGenerateur, FieldInfo in_FieldInfo)
		{
			in_ILGenerateur.Emit(OpCodes.Stfld, in_FieldInfo);
		}

		internal static void EmitSetValue_Methode(ILGenerator in_ILGenerateur, MethodInfo in_MethodInfo)
		{
			in_ILGenerateur.Emit(OpCodes.Callvirt, in_MethodInfo);
		}

		internal static void EmitSetValue_Property(ILGenerator in_ILGenerateur, PropertyInfo in_PropertyInfo)
		{
			// GetSetMethod returns only a public setter; for a read-only or non-public setter it
			// returns null and Emit throws.
			in_ILGenerateur.Emit(OpCodes.Callvirt, in_PropertyInfo.GetSetMethod());
		}

		internal static void EmitGetValue_Property(ILGenerator in_ILGenerateur, PropertyInfo in_PropertyInfo)
		{
			// GetGetMethod returns only a public getter; for a write-only or non-public getter it
			// returns null and Emit throws.
			in_ILGenerateur.Emit(OpCodes.Callvirt, in_PropertyInfo.GetGetMethod());
		}

		#endregion
	}
}
