using Ox.Sys.MessagingSystems;

namespace Ox.Sys.MessagingSystems
{
	using System;
	using IxdeNia.Sys.Interfaces;
	using IxdeNia.Sys.Utils;

	/// <summary>
	/// Paramétrage par défaut du serveur de communication.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	[Serializable]
	internal sealed class DefaultSettingServer : AbstractSettingServer
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="identity">Identité.</param>
		public DefaultSettingServer(IOxIdentityMessaging identity) : base(identity)
		{ }

		/// <summary>
		/// Mode du client à attendre.
		/// </summary>
		public override OxAddWaitingClient Mode
		{
			// The default settings always wait for clients asynchronously. They have no owner, use
			// a None (free) reference type and are not reusable.
			get { return OxAddWaitingClient.Automatic; }
		}

		/// <summary>
		/// Owner of identities
		/// </summary>
		public override object Owner
		{
			get { return null; }
		}

		/// <summary>
		/// Reference type
		/// </summary>
		public override ReferenceInstanceClassType ReferenceType
		{
			get { return ReferenceInstanceClassType.None; }
		}

		/// <summary>
		/// Recyclable
		/// </summary>
		public override bool IsReusable
		{
			get { return false; }
		}
	}
}
