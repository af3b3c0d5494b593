using System;
using Ox.Sys;
using IxdeNia.Sys.AOP;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace OxConnectorEntity.Rules
{
	/// <summary>
	/// Attribut permettant de spécifier les filtrer sur une liste de propriété IMemberEntity (IOxMandatory, IOxMandatory , IOxCreatedUser, ... )à appliquer qui ne correpond pas à des colonnes métiers
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class FilterMemberEntityProviderAttribute : ITCAbstractFactoryAttribute
	{
		/// <summary>
		/// ContratManufacturedInstance names the contract that the base factory attribute requires
		/// the given type to implement.
		/// </summary>
		private static Type _FilterMemberEntityProviderContract = typeof(IFilterMemberEntityProvider);

		public override Type ContratManufacturedInstance
		{
			get { return _FilterMemberEntityProviderContract; }
		}

		/// <exception cref="OxArgumentNullException">typeof est null</exception>
		/// <exception cref="OxArgumentException">typeof n'implemente pas IFilterMemberEntityProvider</exception> 
		/// <exception cref="OxArgumentException">typeof n'as pas de constructeur sans paramètre publique</exception> 
		public FilterMemberEntityProviderAttribute(Type typeOf)
			: base(typeOf)
		{ }
		/// <exception cref="OxArgumentNullException">fullNameType est null</exception>
		/// <exception cref="OxTechnicalException">fullNameType ne pas correspond pas à un nom de type valide</exception>
		/// <exception cref="OxArgumentException">fullNameType n'implemente pas IFilterMemberEntityProvider</exception> 
		/// <exception cref="OxArgumentException">fullNameType n'as pas de constructeur sans paramètre publique</exception> 
		public FilterMemberEntityProviderAttribute(string fullNameType, bool ignoreCase)
			: base(fullNameType, ignoreCase)
		{ }
	}
}
