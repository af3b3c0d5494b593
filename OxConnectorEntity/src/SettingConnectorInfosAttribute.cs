using System;
using System.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys;

namespace OxConnectorEntity
{
	/// <summary>
	/// Permet de spécifier le type du paramétrage du connector
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class SettingConnectorInfosAttribute : OxBaseAttribute
	{
		private static Type _TypeOfISeetingConnector = typeof(ISettingConnector);

		private Type typeOfSettingConnector;
		/// <summary>Type du paramétrage associé</summary>
		public Type TypeOfSettingConnector
		{
			get { return this.typeOfSettingConnector; }
		}

		/// <summary>Paramétrage du Connector</summary>
		/// <param name="typeOfSettingConnector">Type du paramétrage associé à la classe</param> 
		/// <exception cref="OxArgumentNullException">typeOfSettingConnector est null</exception> 
		public SettingConnectorInfosAttribute(Type typeOfSettingConnector)
		{
			if (typeOfSettingConnector == null)
			{ throw new OxArgumentNullException("typeOfSettingConnector"); }
			this.typeOfSettingConnector = typeOfSettingConnector;
			// Both constructors end in CheckTypeOf, so the attribute never holds a type that is
			// not an ISettingConnector.
			CheckTypeOf(this.typeOfSettingConnector);
		}
		/// <summary>Paramétrage du Connector</summary>
		/// <param name="typeOfSettingConnector">Nom complet du type du paramétrage associé à la classe</param> 
		/// <exception cref="OxArgumentNullException">typeOfSettingConnector est null</exception> 
		/// <exception cref="OxTechnicalException">typeOfSettingConnector ne correspond pas à un type existant</exception> 
		public SettingConnectorInfosAttribute(string typeOfSettingConnector)
		{
			if (STRUtils.IsNullOrEmpty(typeOfSettingConnector))
			{ throw new OxArgumentNullException("typeOfSettingConnector"); }
			// The type is looked up by its full name. A name that resolves to no type yields null
			// and raises SettingConnectorInfosException rather than an argument exception.
			this.typeOfSettingConnector = TypeUtils.GetType(typeOfSettingConnector, false, true);
			if (this.typeOfSettingConnector == null)
			{ throw new SettingConnectorInfosException(STRUtils.Format(Ressources.SR.SettingConnectorInfos_TypeOfSettingNotFound, typeOfSettingConnector)); }
			CheckTypeOf(this.typeOfSettingConnector);
		}

		private static void CheckTypeOf(Type type)
		{
			// The message gives the rejected type's full name first and the required contract
			// second.
			if (!ClassUtils.ClassIs(_TypeOfISeetingConnector, type))
			{ throw new SettingConnectorInfosException(STRUtils.Format(Ressources.SR.SettingConnectorInfos_InvalidTypeOfSettingConnector, type.FullName, _TypeOfISeetingConnector.FullName)); }
		}

		/// <summary>Get le type du setting associé à un type</summary>
		/// <param name="typeOfConnector">Type du connector</param>
		internal static Type GetTypeOfSettingConnector(Type typeOfConnector)
		{
			// Inherited attributes are searched, so a derived connector takes its base's setting
			// type. AllowMultiple is false, so element 0 is the only one. The method returns null
			// when no attribute is found.
			SettingConnectorInfosAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<SettingConnectorInfosAttribute, Type>(typeOfConnector, true);
			if (CollectionUtils.IsElementArray(attributes))
			{ return attributes[0].typeOfSettingConnector; }
			return null;
		}
	}

	/// <summary>
	/// Exception sur SettingConnectorInfosAttribute
	/// </summary>
	[Serializable]
	public class SettingConnectorInfosException : OxTechnicalException
	{
		public SettingConnectorInfosException() { }
		public SettingConnectorInfosException(string message) : base(message) { }
		public SettingConnectorInfosException(string message, Exception inner) : base(message, inner) { }
		protected SettingConnectorInfosException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
