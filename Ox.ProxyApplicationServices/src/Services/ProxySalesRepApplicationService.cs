using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
#if DOTNET
#endif

namespace Ox.ProxyApplicationServices.Services
{
    #region Namespaces

    using Ox.Sys.OxSecurity;


    using Ox.Sys.OxServices.Entity;

    using Ox.Sys.OxServices.Entity.Services;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Contracts;
#if DOTNET
#endif
    #endregion

    #region SalesRep

    [OxRegistryApplicationService(typeof(ISalesRepApplicationService))]
    internal sealed class ProxySalesRepApplicationService : BaseProxyApplicationService, ISalesRepApplicationService
    {

        #region Methods

        /// <summary>
        /// Add a sales representative  
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <param name="salesRep">Data entity used as input</param>
        /// <returns>Return the added SalesRep</returns>
        public IDataResult<int> SalesRepAdd(IWSIdentity identity, ISalesRepEntity salesRep)
        {

            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ISalesRepEntity>(this, "SalesRepAdd", identity, salesRep);
        }

        /// <summary>
        /// Delete a Sales Representative   
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <param name="salesRep">Data Entity use as input</param>
        /// <returns>Return the deleted SalesRep</returns>
        public IDataResult<int> SalesRepDelete(IWSIdentity identity, ISalesRepIdEntity salesRep)
        {

            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ISalesRepIdEntity>(this, "SalesRepDelete", identity, salesRep);
        }

        /// <summary>
        /// Get a Sales Representative 
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <param name="salesRep">Data Entity use as input</param>
        /// <returns>Return the Sales Representative</returns>
        public IDataResult<ISalesRepEntity> SalesRepGet(IWSIdentity identity, ISalesRepIdEntity salesRep)
        {

            return DataResultService<SalesRepEntity>.CopyAndCast<SalesRepEntity, ISalesRepEntity>(InnerURLServices.CallWebMethodService<DataResultService<SalesRepEntity>, ISalesRepIdEntity>(this, "SalesRepGet", identity, salesRep));
        }

        /// <summary>
        /// Get a list of Sales Representing  
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <returns>Return a list of Sales representative</returns>
        public IDataResult<ISalesRepListEntity> SalesRepGetList(IWSIdentity identity)
        {

            return DataResultService<SalesRepListEntity>.CopyAndCast<SalesRepListEntity, ISalesRepListEntity>(InnerURLServices.CallWebMethodService<DataResultService<SalesRepListEntity>, ISalesRepListEntity>(this, "SalesRepGetList", identity, null));
        }

        /// <summary>
        /// Import a Sales Representative   
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <param name="salesRep">Data Entity used as input</param>
        /// <returns>Return the added/update SalesRep</returns>
        public IDataResult<int> SalesRepImport(IWSIdentity identity, ISalesRepEntity salesRep)
        {

            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ISalesRepEntity>(this, "SalesRepImport", identity, salesRep);
        }

        /// <summary>
        /// Update a Sales Representive
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <param name="salesRep">Data Entity use as input</param>
        /// <returns>Return the updated SalesRep</returns>
        public IDataResult<int> SalesRepUpdate(IWSIdentity identity, ISalesRepEntity salesRep)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ISalesRepEntity>(this, "SalesRepUpdate", identity, salesRep);
        }

        #endregion
    }

    #endregion
}
