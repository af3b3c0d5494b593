#region Usings

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

#endregion

namespace IxdeNia.Sys.Utils
{
	#region ControleurEnumProviderException

	/// <summary>
	/// Thrown when a value fails the definedness check before provider conversion.
	/// </summary>
	[Serializable()]
	public class ControleurEnumProviderException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ControleurEnumProviderException"/>.
		/// </summary>
		public ControleurEnumProviderException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ControleurEnumProviderException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public ControleurEnumProviderException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ControleurEnumProviderException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public ControleurEnumProviderException(string message, Exception inner) : base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected ControleurEnumProviderException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}

		#endregion
	}

	#endregion

	#region InvalideTypeEnumProviderDescriptionAttributeException

	/// <summary>
	/// Thrown when the type named in an EnumProviderDescriptionAttribute does not implement the
	/// provider interface.
	/// </summary>
	[Serializable()]
	public class InvalideTypeEnumProviderDescriptionAttributeException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderDescriptionAttributeException"/>.
		/// </summary>
		public InvalideTypeEnumProviderDescriptionAttributeException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderDescriptionAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public InvalideTypeEnumProviderDescriptionAttributeException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderDescriptionAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public InvalideTypeEnumProviderDescriptionAttributeException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected InvalideTypeEnumProviderDescriptionAttributeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}

	#endregion

	#region EnumProviderAttributException

	/// <summary>
	/// Thrown when the provider type cannot be resolved or an instance of it cannot be constructed.
	/// </summary>
	[Serializable()]
	public class EnumProviderAttributException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderAttributException"/>.
		/// </summary>
		public EnumProviderAttributException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderAttributException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public EnumProviderAttributException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderAttributException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public EnumProviderAttributException(string message, Exception inner) : base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected EnumProviderAttributException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}

	#endregion

	#region InvalideTypeEnumProviderAttributeException

	/// <summary>
	/// Thrown when the provider name or provider type given to an attribute is null or empty.
	/// </summary>
	[Serializable()]
	public class InvalideTypeEnumProviderAttributeException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderAttributeException"/>.
		/// </summary>
		public InvalideTypeEnumProviderAttributeException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public InvalideTypeEnumProviderAttributeException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public InvalideTypeEnumProviderAttributeException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected InvalideTypeEnumProviderAttributeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}

	#endregion

	#region InvalideTypeEnumProviderLibelleAttributeException

	/// <summary>
	/// Thrown when the type named in an EnumProviderLibelleAttribute does not implement the
	/// provider interface.
	/// </summary>
	[Serializable()]
	public class InvalideTypeEnumProviderLibelleAttributeException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderLibelleAttributeException"/>.
		/// </summary>
		public InvalideTypeEnumProviderLibelleAttributeException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderLibelleAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public InvalideTypeEnumProviderLibelleAttributeException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderLibelleAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public InvalideTypeEnumProviderLibelleAttributeException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected InvalideTypeEnumProviderLibelleAttributeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}

	#endregion

	#region InvalideTypeEnumProviderNameAttributeException

	/// <summary>
	/// Thrown when the type named in an EnumProviderNameAttribute does not implement the provider
	/// interface.
	/// </summary>
	[Serializable()]
	public class InvalideTypeEnumProviderNameAttributeException : ITCException
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderNameAttributeException"/>.
		/// </summary>
		public InvalideTypeEnumProviderNameAttributeException()
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderNameAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		public InvalideTypeEnumProviderNameAttributeException(string message) : base(message)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InvalideTypeEnumProviderNameAttributeException"/>.
		/// </summary>
		/// <param name="message">Le message.</param>
		/// <param name="inner">Inner.</param>
		public InvalideTypeEnumProviderNameAttributeException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Ctor serialisé.
		/// </summary>
		/// <param name="info">Contient les données nécessaires à la sérialisation et à la désérialisation d'un objet.</param>
		/// <param name="context">Informations contextuelles sur la source ou la destination.</param>
		protected InvalideTypeEnumProviderNameAttributeException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }

		#endregion
	}

	#endregion
}
