namespace Ox.WinApplicationServices
{
	using Ox.Sys.OxServices.Entity;
	using System;
	using IxdeNia.Sys.Utils;
	using System.Collections.Specialized;
	using OxConnectorEntity;
	using OxConnectorEntity.Rules;
	using System.Resources;
	using System.Collections.Generic;

	/// <summary>
	/// Hides members of a structure when their identifier is listed in the resource entry named
	/// after the structure's type.
	/// </summary>
	internal sealed class StaticExcelFilterMemberEntityProvider : AbstractFilterMemberEntityProvider
    {
		public static ResourceManager RM
		{
			get
			{
				return _RM;
			}
			// Replacing the resource manager clears the cache under the same lock, so filters read
			// from the previous resources are never reused.
			set
			{
				lock (typeof(StaticExcelFilterMemberEntityProvider))
				{
					_RM = value;

					// Effacement du cache
					memberEntityFilters.Clear();
				}
			}
		}
		private static ResourceManager _RM;

		/// <summary>
		/// Dico associant une structure à un filtre
		/// </summary>
		private static Dictionary<Type, StringCollection> memberEntityFilters = new Dictionary<Type, StringCollection>();

		#region Ressource manipulation

		/// <summary>
		/// For a type named Product the key is "ConnectorFilter_Product".
		/// </summary>
		private static string GetNameRessourse(IDescriptionEntity descriptionEntity)
		{
			return STRUtils.Format("ConnectorFilter_{0}", descriptionEntity.TypeOf.Name);
		}

		/// <summary>
		/// retourne la string de filtre associé à la structure
		/// </summary>
		private static StringCollection GetFilters(IDescriptionEntity descriptionEntity)
		{
			lock (typeof(StaticExcelFilterMemberEntityProvider))
			{
				if (!memberEntityFilters.ContainsKey(descriptionEntity.TypeOf))
				{
					// Recherche dans la Ressources
					string result = RM.GetString(GetNameRessourse(descriptionEntity));

					// Dans la ressource a t-on trouvé quelquechose pour cette struture?
					if (!STRUtils.IsNullOrEmpty(result))
					{
						// A resource value "Code;Price" yields the two filters "Code" and "Price".
						string[] tabValue = STRUtils.StringToArrayString(result, ";");
						StringCollection StrFilter = new StringCollection();
						StrFilter.AddRange(tabValue);
						// A list found in the resources is returned without being cached, so the
						// resources are read again on each call for that type; only a missing
						// entry is cached, as null.
						return StrFilter;
					}
					// Storing null records that no filter exists, so later calls skip the resource
					// lookup for this type.
					memberEntityFilters[descriptionEntity.TypeOf] = null;
				}

				return memberEntityFilters[descriptionEntity.TypeOf];
			}
		}
		#endregion
		/// <summary>
		/// Surcharge de la méthode browsable pour intégrer les filtres 
		/// </summary>
		public override bool Browsable(ISchemaEntity schemaEntity, IDescriptionMemberEntity descriptionMemberEntity)
		{
			// With no resource manager set, every member stays visible.
			if (RM != null)
			{
				StringCollection filters = GetFilters(schemaEntity.DescriptionEntity);

				// Pas de filtre.. Browsable
				if (filters == null)
					return true;
				else
					return !filters.Contains(descriptionMemberEntity.Infos.IdentifName);
			}
			else
				return true;
		}
	}
}
