/*
 * Defines an address entity made of free-text fields that can clone itself through IITCloneable.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// CountryISOCode, ZipCode and Floor are plain strings, so nothing at this level restricts
    /// their format or range.
    /// </summary>
    public interface IAddressBO : IEntity, IITCloneable<IAddressBO>
    {
        #region Properties

        string Floor { get; set; }
        string Building { get; set; }
        string OtherInfo { get; set; }
        string Street { get; set; }
        string State { get; set; }
        string ZipCode { get; set; }
        string City { get; set; }
        string CountryISOCode { get; set; }

        #endregion
    }
}
