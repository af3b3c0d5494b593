/*
 * Optional price value with a flag stating whether it includes VAT.
 */
using System;
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IPriceVATModeEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        double? Value { get; set; }

        bool VATIncluded { get; set; }
    }
}
