#region Usings

using System;

using IxdeNia.Sys.Utils.Classes;

#endregion

namespace IxdeNia.Sys.Utils
{
	#region AbstratEnumProviderAttribute

	/// <summary>
	/// Classe de base pour les EnumProviderAttribute
	/// </summary>
	public abstract class AbstratEnumProviderAttribute : ITCBaseAttribute
	{
		/// <summary>
		/// Full name of the interface that every provider type must implement; checked by name
		/// through ClassUtils.CheckInterface.
		/// </summary>
		private static string _InterfaceNameProvider = typeof (IITCProviderEnum).FullName;
		private Type _Provider;

		#region ExceptionInvalideProvider

		/// <summary>
		/// Exceptions the invalide provider.
		/// </summary>
		/// <param name="in_Message">The in_ message.</param>
		/// <returns></returns>
		protected internal abstract Exception ExceptionInvalideProvider(string in_Message);

		#endregion

		#region Provider

		/// <summary>
		/// Le type du provider
		/// </summary>
		public Type Provider
		{
			get { return _Provider; }
		}

		#endregion

		/// <summary>
		/// nouvele provider
		/// </summary>
		/// <returns></returns>
		internal IITCProviderEnum NewProvider()
		{
			// A new provider instance is built on each call, so the provider type needs a
			// constructor that ClassUtils.NewInstance can use.
			try
			{
				// nouvele provider 
				return (IITCProviderEnum) ClassUtils.NewInstance(_Provider);
			}
			catch (Exception oEx)
			{
				// impossible de contruire le provide
				throw new EnumProviderAttributException("Impossible de construire le provider " + _Provider.AssemblyQualifiedName, oEx);
			}
		}

		/// <summary>
		/// Veridie le type du provider d'enum
		/// </summary>
		/// <param name="in_Provider">le type à valider</param>
		protected internal virtual void CheckTypeProvider(System.Type in_Provider)
		{
			// Throws through the exception factory of the concrete attribute, so each attribute
			// kind reports an invalid provider with its own exception type.
			if (!ClassUtils.CheckInterface(in_Provider, _InterfaceNameProvider))
			{
				throw ExceptionInvalideProvider("Provider invalide le type " + in_Provider.FullName + " n'implémente pas l'interface " + _InterfaceNameProvider);
			}
		}

		#region Consturcteurs

		#region EnumProviderLibelleAttribut

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		internal AbstratEnumProviderAttribute(string in_FullNameType) : this(in_FullNameType, true)
		{ }

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> [in_ ignore case].</param>		
		internal AbstratEnumProviderAttribute(string in_FullNameType, bool in_IgnoreCase)
		{
			// controle du type
			if (STRUtils.IsNullOrEmpty(in_FullNameType))
			{
				// in_FullNameType à null
				throw new InvalideTypeEnumProviderAttributeException("in_FullNameType à null ou Empty");
			}

			// charge du type par le litteral 
			_Provider = TypeUtils.GetTypeCharge(in_FullNameType, false, in_IgnoreCase);

			// verifie la charge
			if (_Provider != null)
			{
				// verifie le type provider
				CheckTypeProvider(_Provider);
			}
			else
			{
				// Le type provider n'a pas été trouver
				throw new EnumProviderAttributException("Le type du provider n'a pas été résolu --> "+in_FullNameType);
			}
		}

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_Provider">Le type du provider</param>
		internal AbstratEnumProviderAttribute(System.Type in_Provider)
		{
			// The type is checked before it is stored, so Provider holds only a type that has
			// passed validation.
			if (in_Provider == null)
			{
				// in_Provider à null
				throw new InvalideTypeEnumProviderAttributeException("in_Provider à null");
			}
			// verifie le type provider
			CheckTypeProvider(in_Provider);

			_Provider = in_Provider;
		}

		#endregion

		#endregion
	}

	#endregion

	#region EnumProviderLibelleAttribute

	/// <summary>
	/// Placed on an enum type; this overrides the default label provider for that enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
	public sealed class EnumProviderLibelleAttribute : AbstratEnumProviderAttribute
	{
		#region ctor

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		public EnumProviderLibelleAttribute(string in_FullNameType) : base(in_FullNameType)
		{ }

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> [in_ ignore case].</param>
		public EnumProviderLibelleAttribute(string in_FullNameType, bool in_IgnoreCase) : base(in_FullNameType, in_IgnoreCase)
		{ }

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_TypeProvider">Le type du provider</param>
		public EnumProviderLibelleAttribute(System.Type in_TypeProvider) : base(in_TypeProvider)
		{ }

		#endregion

		/// <summary>
		/// Exceptions the invalide provider.
		/// </summary>
		/// <param name="in_Message">The in_ message.</param>
		/// <returns></returns>
		protected internal override Exception ExceptionInvalideProvider(string in_Message)
		{
			return new InvalideTypeEnumProviderLibelleAttributeException(in_Message);
		}
	}

	#endregion

	#region EnumProviderNameAttribute

	/// <summary>
	/// Placed on an enum type; this overrides the default qualified-name provider for that enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
	public sealed class EnumProviderNameAttribute : AbstratEnumProviderAttribute
	{
		#region ctor

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		public EnumProviderNameAttribute(string in_FullNameType) : base(in_FullNameType)
		{ }

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> [in_ ignore case].</param>
		public EnumProviderNameAttribute(string in_FullNameType, bool in_IgnoreCase) : base(in_FullNameType, in_IgnoreCase)
		{ }

		/// <summary>
		/// Classe de base pour les EnumProviderAttribute
		/// </summary>
		/// <param name="in_TypeProvider">Le type du provider</param>
		public EnumProviderNameAttribute(System.Type in_TypeProvider)
			: base(in_TypeProvider)
		{ }

		#endregion

		/// <summary>
		/// Exceptions the invalide provider.
		/// </summary>
		/// <param name="in_Message">The in_ message.</param>
		/// <returns></returns>
		protected internal override Exception ExceptionInvalideProvider(string in_Message)
		{
			return new InvalideTypeEnumProviderNameAttributeException(in_Message);
		}
	}

	#endregion
}
