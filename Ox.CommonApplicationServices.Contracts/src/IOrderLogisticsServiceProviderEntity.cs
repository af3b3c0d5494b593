/*
 * Logistics provider record tied to an order by OrderID, with a non-nullable date and instructions
 * text.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderLogisticsServiceProviderEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
        DateTime Date { get; set; }

        string Instructions { get; set; }

        int OrderID { get; set; }
    }
}
