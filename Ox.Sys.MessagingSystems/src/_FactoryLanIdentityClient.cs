using System;
using System.Collections.Generic;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using Ox.WK32;
using Ox.Sys.MessagingSystems.Utils;

namespace Ox.Sys.MessagingSystems
{
	/// <summary>
	/// Fabrique client d'identités de type IOxNamedPipeIdentity sur réseaux.<br></br>
	/// -Paramètres nécessaires : (name, serverName, bufferSize, machineName).<br></br>
	/// => nom de l'identité du messageSystem.<br></br>
	/// => nom du serveur sytème.<br></br>
	/// => taille du buffer.<br></br>
	/// => nom de la machine.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	[Serializable]
	internal sealed class _FactoryLanIdentityClient : _AbstractFactoryIdentityMessaging
	{
		/// <summary>
		/// Création d'une nouvelle identité.
		/// </summary>
		/// <param name="owner">Owner.</param>
		/// <param name="in_Params">Parametres de création.</param>
		/// <returns>une nouvelle identité.</returns>
		protected override IOxIdentityMessaging NewIdentity(object owner, IDictionary<string, IITCKeyValue> in_Params)
		{
			// name, serverName and machineName are passed as required, while bufferSize is
			// optional and falls back to 4096 when absent.
			string name = IdentityMessagingHelper.GetValue<string>("name", in_Params, null, true);
			string serverName = IdentityMessagingHelper.GetValue<string>("serverName", in_Params, null, true);
			int buffSize = IdentityMessagingHelper.GetValue<int>("bufferSize", in_Params, 4096, false);
			string machineName = IdentityMessagingHelper.GetValue<string>("machineName", in_Params, null, true);
			// The identity keeps the network pipe name built from the server and machine names,
			// not the bare server name, so ServerName later returns that full pipe path.
			_IdentityMessagingSystem retour = new _IdentityMessagingSystem(name, WK32NamedPipeHelper.BuildLanPipeName(serverName, machineName), buffSize);
			// A non-null owner switches the identity to a Dynamic reference type, while a null
			// owner keeps it Static.
			retour.SetOwner(owner);
			return retour;
		}

		/// <summary>
		/// Owner of identities
		/// </summary>
		protected override object Owner
		{
			// This describes the factory itself, which has no owner and may be reused. It does not
			// describe the identities it creates.
			get { return null; }
		}

		/// <summary>
		/// Reference type
		/// </summary>
		protected override ReferenceInstanceClassType ReferenceType
		{
			get { return ReferenceInstanceClassType.Auto; }
		}

		/// <summary>
		/// Recyclable
		/// </summary>
		protected override bool IsReusable
		{
			get { return true; }
		}
	}
}
