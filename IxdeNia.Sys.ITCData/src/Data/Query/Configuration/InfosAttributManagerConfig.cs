/*
 * Describes one configuration query attribute type: the Type, whether it is looked up with
 * inheritance, and the manager name it belongs to. Each usable constructor validates the type with
 * CheckAttribute before storing it, so every instance holds an attribute type that passed those
 * checks. ManagerConfigQuery builds one for the default manager and one per named manager, then
 * calls GetConfigQueryAttribute to read that attribute from a data class.
 */
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.Utils;
using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region InfosAttributManagerConfig
	internal sealed class InfosAttributManagerConfig : ITCObject
	{
		// Méthode basiques statiques.
		internal static string InterfaceImplementation = typeof (IConfigurationQueryAttribute).Name;
		
		/// <summary>
		/// Checks run in order and stop at the first failure: null type, missing
		/// IConfigurationQueryAttribute (matched by its short Name), missing AttributeUsage,
		/// ValidOn not exactly AttributeTargets.Class, then AllowMultiple set.
		/// FileConfigQueryAttribute, declared for Class with AllowMultiple false, passes the usage
		/// checks.
		/// </summary>
		private static void CheckAttribute (Type in_type)
		{
			// Vérification de base.
			if (in_type == null)
			{
				throw new ConfigurationQueryNullAttributeException ("Aucun type n'est définie pour la récupération de la configuration!");
			}

			
			if ( ! ClassUtils.CheckInterface (in_type,InterfaceImplementation,false) )
			{
				throw new ConfigQueryAttributeInterfaceInvalideAttributeException (string.Format("Le type {0} doit implémenter l'interface {1}",in_type.FullName,InterfaceImplementation));
			}
			
			// Vérification de l'attribut.
			AttributeUsageAttribute usge = StandardAttributeUtils.DefinitionAttribute (in_type);
			
			
			if (usge == null)
			{
				throw new ConfigQueryAttributeTargetsInvalideAttributeException (string.Format("L'attribut {0} ne possède pas de : AttributeUsage.\nExemple :\n[AttributeUsage(AttributeTargets.Class,AllowMultiple = false,Inherited = true)]",in_type.FullName));
			}
			if (usge.ValidOn != AttributeTargets.Class)
			{
				throw new ConfigQueryAttributeTargetsInvalideAttributeException (string.Format("L'attribut {0} ne doit s'appliquer que sur des classes",in_type.FullName));
			}
			if (usge.AllowMultiple)
			{
				throw new ConfigQueryUsageInvalideAttributeException (string.Format("L'attribut {0} ne doit pas être Multi-Usage (AllowMultiple = false)",in_type.FullName));
			}
		}
		
		
		/// <summary>
		/// Set only in the constructors and read-only afterwards.
		/// </summary>
		private readonly Type attributType;
		private readonly bool isHerited;
		private readonly string nameAttribute;
		
		public Type AttributType
		{
			get
			{
				return attributType;
			}
		}
		
		public bool IsHerited
		{
			get
			{
				return isHerited;
			}
		}
		
		public string NameAttribute
		{
			get
			{
				return nameAttribute;
			}
		}
		
		
		public IConfigurationQueryAttribute GetConfigQueryAttribute (Type type)
		{
			// Vérification de base.
			if (type == null)
			{
				throw new ArgumentNullException ("Impossible de récupérer un attribut sur un type à null!");
			}
				
			// Reads attributes of AttributType from the class, honouring IsHerited; only the first
			// result is used, and null comes back when none is found or the first does not
			// implement IConfigurationQueryAttribute.
			object[] attributes = StandardAttributeUtils.GetCustomAttributes (AttributType,type,IsHerited);
			if ( CollectionUtils.IsElementArray ( attributes ) )
			{
				return attributes[0] as IConfigurationQueryAttribute;
			}
			
			return null;
		}
		
		public InfosAttributManagerConfig (string name,Type in_ConfQueryAttribute)
		{
			CheckAttribute(in_ConfQueryAttribute);
			this.attributType = in_ConfQueryAttribute;
			// Taken from the attribute type itself and later passed as the inherit flag when
			// reading attributes.
			this.isHerited = StandardAttributeUtils.IsHerited_Attribute (attributType);
			this.nameAttribute = name;
		}
		/// <summary>
		/// Builds from configuration: null settings or IsService set are rejected, the class is
		/// loaded by ClassFullName with IgnoreCaseClassFullName, and a null Type from that load is
		/// caught by CheckAttribute's first check.
		/// </summary>
		public InfosAttributManagerConfig(IITCInfosManagerConfigQuery in_InfosManager)
		{
			// Vérification de base.
			if (in_InfosManager == null)
			{
				throw new ConfigurationQueryNullAttributeException ("in_InfosManager est à null!");
			}
			if (in_InfosManager.IsService)
			{
				throw new ConfigurationQueryNullAttributeException ("IsService n'est plus supporté. A ne pas utiliser");
			}
				
			// On court-circuite en vérifiant directement le type.			
			Type type = TypeUtils.GetTypeCharge(in_InfosManager.ClassFullName,false,in_InfosManager.IgnoreCaseClassFullName);
						 
			CheckAttribute(type);
			
			this.attributType = type;
			this.isHerited = StandardAttributeUtils.IsHerited_Attribute (attributType);
			this.nameAttribute = in_InfosManager.Name;
		}
		/// <summary>
		/// Obsolete with error set, so any call to this constructor fails to compile.
		/// </summary>
		[Obsolete("N'implémente pas la notion de service",true)]
		public InfosAttributManagerConfig (string name,string in_ClassFullNameConfQueryAttribute,bool in_IgnoreCaseClassFullName)
		{
			Type type = TypeUtils.GetTypeCharge (in_ClassFullNameConfQueryAttribute,false,in_IgnoreCaseClassFullName);
			 
			CheckAttribute(type);
			
			this.attributType = type;
			this.isHerited = StandardAttributeUtils.IsHerited_Attribute (attributType);
			this.nameAttribute = name;
		}
	}
	#endregion InfosAttributManagerConfig
}
