/*
 * Declares the sales representative contracts: a web service for adding, deleting, reading,
 * listing, importing and updating representatives, the entities it exchanges, and a factory for
 * them. The id entity holds the code and email. The full entity extends it with a first name, a
 * last name and a password, so any full entity can also be passed where an id is expected. Delete
 * and Get take the id entity, the writes take the full entity, and the list holds id entities
 * only.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    [Ox.Sys.OxServices.Contracts.Rules.OxWSInfos(48, Name = "SalesRepServices")]
    [Ox.Sys.OxServices.Contracts.Rules.WSSOAPURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "SalesRepServices")]
    [Ox.Sys.OxServices.Contracts.Rules.WSRESTURLAttribute(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "SalesRepServices")]
    public interface ISalesRepApplicationService : Ox.Sys.OxServices.Entity.Services.IApplicationService, Ox.Sys.OxServices.Contracts.IOxService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCService, IxdeNia.Sys.ITCFactoryServices.Interfaces.IITCBaseService, IxdeNia.Sys.Interfaces.IITCObject, IxdeNia.Sys.Interfaces.IITCDisposable, System.IDisposable, IxdeNia.Sys.Interfaces.IITCBaseObject, IxdeNia.Sys.Interfaces.IITCSyncClasse
    {
        /// <summary>
        /// Add, Import and Update take the full entity and return an integer result. Add and Import
        /// share one value for the attribute's second argument, and Update has a different one.
        /// </summary>
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52011, 2, Name = "SalesRepAdd")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> SalesRepAdd(Ox.Sys.OxSecurity.IWSIdentity identity, ISalesRepEntity salesRep);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52002, 3, Name = "SalesRepDelete")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> SalesRepDelete(Ox.Sys.OxSecurity.IWSIdentity identity, ISalesRepIdEntity salesRep);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52010, 0, Name = "SalesRepGet")]
        Ox.Sys.OxServices.Contracts.IDataResult<ISalesRepEntity> SalesRepGet(Ox.Sys.OxSecurity.IWSIdentity identity, ISalesRepIdEntity salesRep);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52020, 0, Name = "SalesRepGetList")]
        Ox.Sys.OxServices.Contracts.IDataResult<ISalesRepListEntity> SalesRepGetList(Ox.Sys.OxSecurity.IWSIdentity identity);
        /// <summary>
        /// Import is the only method here marked with OxIdWSMethodInfos and MultiOxId = true, which
        /// sets it apart from Add even though both share a signature.
        /// </summary>
        [Ox.Sys.OxServices.Contracts.Rules.OxIdWSMethodInfos(1)]
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52021, 2, Name = "SalesRepImport", MultiOxId = true)]
        Ox.Sys.OxServices.Contracts.IDataResult<int> SalesRepImport(Ox.Sys.OxSecurity.IWSIdentity identity, ISalesRepEntity salesRep);
        [Ox.Sys.OxServices.Contracts.Rules.OxWSMethodInfos(52031, 1, Name = "SalesRepUpdate")]
        Ox.Sys.OxServices.Contracts.IDataResult<int> SalesRepUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, ISalesRepEntity salesRep);
    }
    /// <summary>
    /// Extends the id entity, so Code and Email arrive with every full entity passed to Add, Import
    /// or Update.
    /// </summary>
    public interface ISalesRepEntity : ISalesRepIdEntity
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        string Password { get; set; }
    }
    /// <summary>
    /// Creates the full, id and list entities used by the service methods.
    /// </summary>
    public interface ISalesRepFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory, Ox.Sys.OxServices.Contracts.IOxFactory, System.IDisposable
    {
        ISalesRepEntity NewSalesRepEntity();
        ISalesRepIdEntity NewSalesRepIdEntity();
        ISalesRepListEntity NewSalesRepListEntity();
    }
    [System.Xml.Serialization.XmlRootAttribute("SalesRepId")]
    public interface ISalesRepIdEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity, Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        string Code { get; set; }
        string Email { get; set; }
    }
    /// <summary>
    /// The array's declared element type is the id entity, so through this contract list entries
    /// expose only Code and Email. The array itself is get-only.
    /// </summary>
    public interface ISalesRepListEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        ISalesRepIdEntity[] SalesRepList { get; }
    }
}
