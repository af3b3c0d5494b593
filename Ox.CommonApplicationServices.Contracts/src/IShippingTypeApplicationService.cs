/*
 * Declares the web service contract for shipping types: reading one or all, adding, updating,
 * importing and deleting. Every operation takes an identity as its first argument. Single-record
 * reads and deletes identify the record with an id entity, while writes send the full shipping
 * type entity. The class attributes register the service under one name for both SOAP and REST
 * addresses.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    [Ox.Sys.OxServices.Contracts.Rules.OxWSInfos(27, Name = "ShippingTypeServices")]
    [Ox.Sys.OxServices.Contracts.Rules.WSSOAPURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ShippingTypeServices")]
    [Ox.Sys.OxServices.Contracts.Rules.WSRESTURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ShippingTypeServices")]
    public interface IShippingTypeApplicationService : Ox.Sys.OxServices.Entity.Services.IApplicationService, Ox.Sys.OxServices.Contracts.IOxService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCBaseService, IxdeNia.Sys.Interfaces.IITCObject, IxdeNia.Sys.Interfaces.IITCDisposable, System.IDisposable, IxdeNia.Sys.Interfaces.IITCBaseObject, IxdeNia.Sys.Interfaces.IITCSyncClasse
    {
        /// <summary>
        /// Method ids in these attributes are distinct within this service. Reads and deletes take
        /// only the id entity, so a full entity is not needed to look a record up or remove it.
        /// </summary>
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51010, 0, Name = "ShippingTypeGet")]
        Ox.Sys.OxServices.Contracts.IDataResult<IShippingTypeEntity> ShippingTypeGet(Ox.Sys.OxSecurity.IWSIdentity identity, IShippingTypeIdEntity shippingTypeIdEntity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51020, 0, Name = "ShippingTypeGetList")]
        Ox.Sys.OxServices.Contracts.IDataResult<IShippingTypeListEntity> ShippingTypeGetList(Ox.Sys.OxSecurity.IWSIdentity identity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51011, 1, Name = "ShippingTypeAdd")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> ShippingTypeAdd(Ox.Sys.OxSecurity.IWSIdentity identity, IShippingTypeEntity shippingTypeEntity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51021, 1, Name = "ShippingTypeUpdate")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> ShippingTypeUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, IShippingTypeEntity shippingTypeEntity);
        /// <summary>
        /// Add, Import and Update take the same full entity and return an integer result; they
        /// differ only by name, method id and the attribute's second argument.
        /// </summary>
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51031, 1, Name = "ShippingTypeImport")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> ShippingTypeImport(Ox.Sys.OxSecurity.IWSIdentity identity, IShippingTypeEntity shippingTypeEntity);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(51012, 3, Name = "ShippingTypeDelete")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> ShippingTypeDelete(Ox.Sys.OxSecurity.IWSIdentity identity, IShippingTypeIdEntity shippingTypeIdEntity);

    }
}
