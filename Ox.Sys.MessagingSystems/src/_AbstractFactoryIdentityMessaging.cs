using System.Collections.Generic;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.MessagingSystems
{
	/// <summary>
	/// Fabrique des identités de type IOxIdentityMessaging.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	internal abstract class _AbstractFactoryIdentityMessaging : Sys.OxObject, IOxFactoryIdentityMessaging
	{
		/// <summary>
		/// Constructeur interne.
		/// </summary>
		protected internal _AbstractFactoryIdentityMessaging()
		{ }

		/// <summary>
		/// Création d'une nouvelle identité.
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="in_Params">Parametres de création.</param>
		/// <returns>une nouvelle identité.</returns>
		protected abstract IOxIdentityMessaging NewIdentity(object owner, IDictionary<string, IITCKeyValue> in_Params);

		/// <summary>
		/// Owner of identities
		/// </summary>
		protected abstract object Owner { get; }

		/// <summary>
		/// Reference type
		/// </summary>
		protected abstract ReferenceInstanceClassType ReferenceType { get; }

		/// <summary>
		/// Recyclable
		/// </summary>
		protected abstract bool IsReusable { get; }

		#region IOxFactoryIdentityMessaging Members 

		/// <summary>
		/// Création d'une nouvelle identité.
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="in_Params">Parametres de création.</param>
		/// <returns>une nouvelle identité.</returns>
		IOxIdentityMessaging IOxFactoryIdentityMessaging.NewIdentity(object owner, IDictionary<string, IITCKeyValue> in_Params)
		{
			// The explicit interface member forwards to the protected abstract method, so callers
			// outside the hierarchy reach creation only through the IOxFactoryIdentityMessaging
			// contract.
			return NewIdentity(owner, in_Params);
		}

		#endregion

		#region IITCClassInstance Members 

		/// <summary>
		/// Owner.
		/// </summary>
		object IITCClassInstance.Owner { get { return Owner; } }

		#endregion

		#region IITCInstance Members

		/// <summary>
		/// Reference type
		/// </summary>
		ReferenceInstanceClassType IITCInstance.ReferenceType { get { return ReferenceType; } }

		/// <summary>
		/// Recyclable
		/// </summary>
		bool IITCInstance.IsReusable { get { return IsReusable; } }

		#endregion
	}
}
