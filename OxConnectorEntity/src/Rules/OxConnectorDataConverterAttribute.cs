using System;
using Ox.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using IxdeNia.Sys.AOP;

namespace OxConnectorEntity.Rules
{
	/// <summary>
	/// Permet de spécifier pour une classe l'utilisation du provider 
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class OxConnectorDataConverterAttribute : ITCAbstractFactoryAttribute
	{
		private static Type _ConnectorDataConverterContract = typeof(Contracts.IConnectorDataConverter);
		private static Type _DefaultConnectorDataConvert = typeof(DefaultConnectorDataConvertNotSupported);

		/// <summary>
		/// The type is static, so every instance reports the same default type whichever converter
		/// it names.
		/// </summary>
		public Type DefaultConnectorDataConvert
		{ get { return _DefaultConnectorDataConvert; } }

		/// <exception cref="OxTechnicalException">getDefaultConnectorDataConverter est sur false et typeOfConnector ne possede pas de OxConnectorDataConverterAttribute</exception>
		internal static Contracts.IConnectorDataConverter GetConnectorDataConverter(Type typeOfConnector, bool getDefaultConnectorDataConverter)
		{
			// Without an attribute, the flag chooses between the refusing default converter and
			// null. Each call builds a new converter instance.
			OxConnectorDataConverterAttribute connectorDataConverterAttribute = typeOfConnector.GetCustomAttributesNotAllowMultiple<OxConnectorDataConverterAttribute, Type>();
			if (connectorDataConverterAttribute != null)
			{ return (Contracts.IConnectorDataConverter)connectorDataConverterAttribute.NewInstance(); }
			else if (getDefaultConnectorDataConverter)
			{ return new DefaultConnectorDataConvertNotSupported(); }
			else
			{ return null; }
		}

		public override Type ContratManufacturedInstance
		{
			get { return _ConnectorDataConverterContract; }
		}

		/// <exception cref="OxArgumentNullException">typeof est null</exception>
		/// <exception cref="OxArgumentException">typeof n'implemente pas IConnectorDataConverter</exception> 
		/// <exception cref="OxArgumentException">typeof n'as pas de constructeur sans paramètre publique</exception> 
		public OxConnectorDataConverterAttribute(Type typeOf)
			: base(typeOf)
		{ }
		/// <exception cref="OxArgumentNullException">fullNameType est null</exception>
		/// <exception cref="OxTechnicalException">fullNameType ne pas correspond pas à un nom de type valide</exception>
		/// <exception cref="OxArgumentException">fullNameType n'implemente pas IConnectorDataConverter</exception> 
		/// <exception cref="OxArgumentException">fullNameType n'as pas de constructeur sans paramètre publique</exception> 
		public OxConnectorDataConverterAttribute(string fullNameType, bool ignoreCase)
			: base(fullNameType, ignoreCase)
		{ }
	}
}
