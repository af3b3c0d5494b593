/*
 * Holds an account's site name, account id, language, currency setting and access rights, copied
 * from a web-service identity at construction and exposed both as concrete XML-serializable
 * properties and through the interface. Access rights come either from another properties object
 * or from a security environment, and only the environment path can rebuild them later through
 * Refresh. Disposal releases the rights and the setting before the base dispose runs.
 */
using System;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSystem;

using System.Xml.Serialization;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.OxServices.Entity
{
    [XmlRoot("AccountIdentityProperties")]
	[Serializable()]
	public sealed class OxAccountIdentityProperties : AbstractWSDataContext,IAccountIdentityProperties,IEntity
	{
	#region Fields		
		private int accountId;
		private string siteName;
		private string isoLang;
		private int langId;
		private IAccountSetting setting;
		private IOxAccessRights accessRights;
		/// <summary>
		/// Set only by the environment constructor and skipped by binary serialization, so Refresh
		/// does nothing for instances built from other properties or deserialized.
		/// </summary>
		[NonSerialized()]
		private IOxWSSecurityEnvironment wsEnvironment;
	#endregion
	
	#region Ctor Disposable
		/// <summary>
		/// Starts from the not-authorized identity and leaves every field at its default.
		/// </summary>
		internal OxAccountIdentityProperties():base(WSIdentityHelper.NotAuthorizedWSIdentity,typeof(IAccountIdentityProperties))
		{}
		
		/// <summary>
		/// Computes access rights against the shared EntitySecurityFactories.WSEnvironment.
		/// </summary>
		internal OxAccountIdentityProperties(IWSIdentity identity)
			:this(EntitySecurityFactories.WSEnvironment,identity)
		{}
		
		/// <summary>
		/// Copies the identity fields but builds the rights from accountProperties' rights rather
		/// than the identity, leaving wsEnvironment null.
		/// </summary>
		internal OxAccountIdentityProperties(IAccountIdentityProperties accountProperties,IWSIdentity identity)
			:base(identity,typeof(IAccountIdentityProperties))
		{
			siteName = identity.SiteName;
			accountId = identity.AccountId;
			langId = identity.LangId;
			isoLang = identity.IsoLang;
			setting = EntitySecurityFactories.AccountSettingFactory.NewAccountSetting(identity);
			accessRights = EntitySecurityFactories.AccessRightsFactory.NewAccessRights(accountProperties.AccessRights);
		}
		
		internal OxAccountIdentityProperties(IOxWSSecurityEnvironment wsEnvironment, IWSIdentity  identity)
			:base(identity,typeof(IAccountIdentityProperties))
		{
			siteName = identity.SiteName;
			accountId = identity.AccountId;
			langId = identity.LangId;
			isoLang = identity.IsoLang;
			setting = EntitySecurityFactories.AccountSettingFactory.NewAccountSetting(identity);
			accessRights = EntitySecurityFactories.AccessRightsFactory.NewAccessRights(wsEnvironment,identity);
			this.wsEnvironment = wsEnvironment;
		}
	#endregion
		
	#region Properties
		public string SiteName { get {return siteName; } set {siteName = value; } }	
		public int AccountId { get {return accountId; } set {accountId = value; } }
		public int LangId { get {return langId; } set { langId = value; } }
		public string IsoLang { get { return isoLang; } set {isoLang = value; } }
		[XmlElement("AccessRights")]
		public OxAccessRights AccessRights { get {return (OxAccessRights)accessRights; } set {accessRights = value; } }
		[XmlElement("Setting")]
		public OxAccountSetting Setting { get {return (OxAccountSetting)setting; } set {setting = value; } }
	#endregion
		IOxAccessRights IAccountIdentityProperties.AccessRights 
		{
			get {return accessRights; } 
		}

		IAccountSetting IAccountIdentityProperties.Setting 
		{
			get {return setting; } 
		}

		/// <summary>
		/// The finally block makes the base dispose run even if disposing the rights or the setting
		/// throws.
		/// </summary>
		protected sealed override void ExpliciteDispose()
		{
			try
			{
				accessRights.Dispose();
				accessRights = null;
				setting.Dispose();
				setting = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		/// <summary>
		/// Only the access rights are rebuilt; the old rights are disposed before the replacement
		/// is created, and the setting is left unchanged.
		/// </summary>
		public sealed override void Refresh()
		{
			if(wsEnvironment != null)
			{
				accessRights.Dispose();
				accessRights = EntitySecurityFactories.AccessRightsFactory.NewAccessRights(wsEnvironment,Identity);
			}
			
		}
		
		[NonSerialized()]
		private object syncRoot = new object();
		[XmlIgnore()]
		public override object SyncRoot 
		{ get {return syncRoot; } }
		
		[XmlIgnore()]
		public override bool IsSynchronized { get { return false; } }
	}
}
