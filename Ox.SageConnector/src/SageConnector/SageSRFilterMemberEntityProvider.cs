/*
 * Supplies the connector's resource manager to the shared filter-member provider base.
 */
namespace Ox.SageConnector
{
	using System.Resources;
	using Ox.SageConnector.Resources;

	using OxConnectorEntity;
	using OxConnectorEntity.Rules;

	internal sealed class SageSRFilterMemberEntityProvider : AbstractSRFilterMemberEntityProvider
	{
		protected override ResourceManager RM
		{
			get { return SR.ResourceManager; }
		}
	}
}
