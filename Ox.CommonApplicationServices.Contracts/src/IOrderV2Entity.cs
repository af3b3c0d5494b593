/*
 * Full order entity: base and summary fields, read-only detail lines, total weight; XML root name
 * Order.
 */
using Ox.Sys.OxServices.Entity;
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("Order")]
	public interface IOrderV2Entity : IOrderBaseEntity, IOrderSummaryEntity, IOrderIdEntity, IValnetiaEntity, IEntity, System.IDisposable
	{
		IOrderDetailV2Entity[] OrderDetails { get; }

		double? TotalWeight { get; set; }
	}
}
