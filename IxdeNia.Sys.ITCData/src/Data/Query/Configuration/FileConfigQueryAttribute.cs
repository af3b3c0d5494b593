/*
 * Class attribute naming an entry of the application's "Connexions" section; NewConfiguration
 * looks that entry up and builds an ITCConfigurationQuery from its driver name and connection
 * string. ManagerConfigQuery uses this attribute type as the default connecteur when no
 * EnvironnementConfQuery section exists.
 */
using System;
using System.Configuration;

using IxdeNia.Sys;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region FileConfigQueryAttribute
	[System.AttributeUsage(AttributeTargets.Class,AllowMultiple = false,Inherited = true)]
	public sealed class FileConfigQueryAttribute : AbstractConfigurationQueryAttribute 
	{
		/// <summary>
		/// Read once by the static constructor; it is null when the returned section is null or not
		/// an IITCConfigurationConnexions, and NewConfiguration then throws on each call.
		/// </summary>
		static readonly IITCConfigurationConnexions configQuery;
		private string nameConfig;
		static FileConfigQueryAttribute ()
		{
			try
			{
				configQuery = ControlerRegisterClass.ConfigManager.GetApplicationSection
				(
					@"Connexions"
				) as IITCConfigurationConnexions;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		
		public string NameConfig 
		{
			get
			{
				return this.nameConfig;
			}
		}
		
		public FileConfigQueryAttribute (string nameConfig)
		{
			this.nameConfig = nameConfig;
		}
		
		protected override IITCProviderConfiguration NewConfiguration(object context,Type type)
		{
			// On passe sur des ConfigQuery...
			if (FileConfigQueryAttribute.configQuery != null)
			{
				// The key is the NameConfig given to the constructor; an unknown key gives null
				// and a FileConfigQueryException naming it.
				IITCConnexionRefDriver connexion = configQuery.Connexions.GetElementByKey ( this.NameConfig );
				if (connexion == null)
				{
					throw new FileConfigQueryException ("Référence "+NameConfig+" inconu!");
				}
				return new ITCConfigurationQuery (connexion.NameDriver,connexion.ConnectionString);
			}
			// On termine par une erreur.
			else
			{
				throw new FileConfigQueryException ("Aucune connexion est définie!!!");
			}
		}
	}
	#endregion FileConfigQueryAttribute
}
