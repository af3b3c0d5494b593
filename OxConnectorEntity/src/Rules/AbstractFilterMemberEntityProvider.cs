/*
 * Base for filters that decide, per schema entity, whether a member description is browsable.
 * Subclasses implement Browsable, as AbstractSRFilterMemberEntityProvider does from resource
 * strings.
 */
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using OxTypes = Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity.Rules
{
	public abstract class AbstractFilterMemberEntityProvider : OxObject, IFilterMemberEntityProvider
	{
		public abstract bool Browsable(ISchemaEntity schemaEntity, OxTypes.Entity.IDescriptionMemberEntity descriptionMemberEntity);
			
		protected AbstractFilterMemberEntityProvider()
		{ }

	}
}
