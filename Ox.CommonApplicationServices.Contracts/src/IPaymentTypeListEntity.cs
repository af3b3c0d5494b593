/*
 * Payment type list result: a read-only array of payment type entities.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IPaymentTypeListEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        IPaymentTypeEntity[] PaymentTypeList { get; }
    }
}
