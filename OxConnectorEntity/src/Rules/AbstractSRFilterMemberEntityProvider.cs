/*
 * Decides member visibility from one resource string per entity type. GetNameRessourse builds the
 * key, GetFilters reads and splits the list, and the sealed Browsable applies it as a blacklist,
 * or as a whitelist when Exclude is overridden to false.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using OxTypes = Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Resources;

namespace OxConnectorEntity.Rules
{
	[DebuggerDisplay("Exclude = {Exclude}")]
	public abstract class AbstractSRFilterMemberEntityProvider : AbstractFilterMemberEntityProvider
	{
		protected abstract ResourceManager RM
        { get; }

		public virtual bool Exclude
        { get { return true; } }

		/// <summary>
		/// For an entity type named Customer, the key is "ConnectorFilter_Customer".
		/// </summary>
		protected virtual String GetNameRessourse(IDescriptionEntity descriptionEntity)
        { return STRUtils.Format("ConnectorFilter_{0}", descriptionEntity.TypeOf.Name); }

		private Dictionary<Type, StringCollection> memberEntityFilters;
		protected virtual StringCollection GetFilters(IDescriptionEntity descriptionEntity)
		{
			if (!this.memberEntityFilters.ContainsKey(descriptionEntity.TypeOf))
			{
				String stringValues = this.RM.GetString(this.GetNameRessourse(descriptionEntity));
				// A missing or empty resource is stored as null, so later lookups for that type
				// skip the resource read and Browsable treats every member as browsable.
				if (STRUtils.IsNullOrEmpty(stringValues))
				{ this.memberEntityFilters[descriptionEntity.TypeOf] = null; }
				else
				{
					// A value such as "Id;Name" yields the filter list Id and Name.
					String[] values = STRUtils.StringToArrayString(stringValues, ";");
					StringCollection stringCollection = new StringCollection();
					stringCollection.AddRange(values);
					return stringCollection;
				}
			}
			return this.memberEntityFilters[descriptionEntity.TypeOf];
		}

		public sealed override bool Browsable(ISchemaEntity schemaEntity, IDescriptionMemberEntity descriptionMemberEntity)
		{
			StringCollection filters = this.GetFilters(schemaEntity.DescriptionEntity);
			if (filters == null)
			{ return true; }
			else
			{
				// With the list Id and Name, Exclude true hides those two members and shows the
				// rest; Exclude false shows only those two.
				if (this.Exclude)
				{ return !filters.Contains(descriptionMemberEntity.Infos.IdentifName); }
				else
				{ return filters.Contains(descriptionMemberEntity.Infos.IdentifName); }
			}
		}

		protected AbstractSRFilterMemberEntityProvider()
		{ this.memberEntityFilters = new Dictionary<Type, StringCollection>(); }

	}
}
