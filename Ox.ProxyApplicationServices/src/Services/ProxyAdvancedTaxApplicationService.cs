using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// Registered as the implementation of IAdvancedTaxApplicationService, so callers reach the
    /// remote tax methods through that interface and never through this class directly.
    /// </summary>
    [OxRegistryApplicationService(typeof(IAdvancedTaxApplicationService))]
    internal sealed class ProxyAdvancedTaxApplicationService : BaseProxyApplicationService, IAdvancedTaxApplicationService
    {
        /// <summary>
        /// Get a specific tax class applicable on Product
        /// </summary>
        public IDataResult<ITaxClassEntity> TaxClassProduct_Get(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            // The web method name must match the remote method exactly. The concrete result is
            // copied and cast so that callers get the interface type the contract declares.
            return DataResultService<TaxClassEntity>.CopyAndCast<TaxClassEntity, ITaxClassEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxClassEntity>, ITaxClassEntity>(this, "TaxClassProduct_Get", identity, TaxClassEntity));
        }

        /// <summary>
        /// Get a list of tax class applicable on Product
        /// </summary>
        public IDataResult<ITaxClassListEntity> TaxClassProduct_GetList(IWSIdentity identity)
        {
            // List calls send null as the payload because the remote method takes only the
            // identity.
            return DataResultService<TaxClassListEntity>.CopyAndCast<TaxClassListEntity, ITaxClassListEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxClassListEntity>, ITaxClassListEntity>(this, "TaxClassProduct_GetList", identity, null));
        }

        /// <summary>
        /// Get a specific tax class applicable on users
        /// </summary>
        public IDataResult<ITaxClassEntity> TaxClassUser_Get(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            // Same shape as the product call; only the method name sends the request to the user
            // tax classes.
            return DataResultService<TaxClassEntity>.CopyAndCast<TaxClassEntity, ITaxClassEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxClassEntity>, ITaxClassEntity>(this, "TaxClassUser_Get", identity, TaxClassEntity));
        }

        /// <summary>
        /// Get a list of tax class applicable on users
        /// </summary>
        public IDataResult<ITaxClassListEntity> TaxClassUser_GetList(IWSIdentity identity)
        {
            return DataResultService<TaxClassListEntity>.CopyAndCast<TaxClassListEntity, ITaxClassListEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxClassListEntity>, ITaxClassListEntity>(this, "TaxClassUser_GetList", identity, null));
        }

        /// <summary>
        /// Get a specific tax rate
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <param name="TaxRateIdEntity">Tax Rate Id entity</param>
        /// <returns>Result Tax Rate Entity</returns>
		public IDataResult<IAdvancedTaxRateEntity> TaxRate_Get(IWSIdentity identity, ITaxRateIdEntity TaxRateIdEntity)
        {
            // The id entity type is both the payload type and the generic argument, unlike the
            // list calls, which name the result entity type there.
            return DataResultService<AdvancedTaxRateEntity>.CopyAndCast<AdvancedTaxRateEntity, IAdvancedTaxRateEntity>(InnerURLServices.CallWebMethodService<DataResultService<AdvancedTaxRateEntity>, ITaxRateIdEntity>(this, "TaxRate_Get", identity, TaxRateIdEntity));
        }

        /// <summary>
        /// Get all tax rate items
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <returns>Result Tax Rate entites</returns>
        public IDataResult<IAdvancedTaxRateListEntity> TaxRate_GetList(IWSIdentity identity)
        {
            // The payload is null, so the second generic argument only types the null being
            // passed.
            return DataResultService<AdvancedTaxRateListEntity>.CopyAndCast<AdvancedTaxRateListEntity, IAdvancedTaxRateListEntity>(InnerURLServices.CallWebMethodService<DataResultService<AdvancedTaxRateListEntity>, IAdvancedTaxRateListEntity>(this, "TaxRate_GetList", identity, null));
        }

        /// <summary>
        /// Get a specific tax rule
        /// </summary>
        public IDataResult<ITaxRuleEntity> TaxRule_Get(IWSIdentity identity, ITaxRuleIdEntity taxRuleIdEntity)
        {
            // The cast back to the concrete result type assumes the remote call returns a
            // DataResultService of TaxRuleEntity; any other result type makes the cast throw.
            return DataResultService<TaxRuleEntity>.CopyAndCast<TaxRuleEntity, ITaxRuleEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxRuleEntity>, ITaxRuleIdEntity>(this, "TaxRule_Get", identity, taxRuleIdEntity));
        }

        /// <summary>
        /// Get a list of tax rule
        /// </summary>
        public IDataResult<ITaxRuleListEntity> TaxRule_GetList(IWSIdentity identity)
        {
            // The payload is null because the remote list method needs only the identity.
            return DataResultService<TaxRuleListEntity>.CopyAndCast<TaxRuleListEntity, ITaxRuleListEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxRuleListEntity>, ITaxRuleListEntity>(this, "TaxRule_GetList", identity, null));
        }

        /// <summary>
        /// Update a specific tax class in database
        /// To add a new tax class set the tax class id to 0.
        /// </summary>
        public IDataResult<int> TaxClassProduct_Update(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            // Writes return the id result directly, with no copy or cast, since it already serves
            // as an integer result. An id of zero in the entity asks for a new tax class.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxClassEntity>(this, "TaxClassProduct_Update", identity, TaxClassEntity);
        }

        /// <summary>
        /// Delete a specific tax class 
        /// </summary>
        public IDataResult<int> TaxClassProduct_Delete(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            // Returns an integer result like the update calls, so a caller reads the outcome from
            // the same result shape.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxClassEntity>(this, "TaxClassProduct_Delete", identity, TaxClassEntity);
        }

        /// <summary>
        /// Update a specific tax class in database
        /// To add a new tax class set the tax class id to 0.
        /// </summary>
        public IDataResult<int> TaxClassUser_Update(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            // User tax classes follow the same rule as product ones: zero in the id creates a new
            // class.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxClassEntity>(this, "TaxClassUser_Update", identity, TaxClassEntity);
        }

        /// <summary>
        /// Delete a specific tax class 
        /// </summary>
        public IDataResult<int> TaxClassUser_Delete(IWSIdentity identity, ITaxClassEntity TaxClassEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxClassEntity>(this, "TaxClassUser_Delete", identity, TaxClassEntity);
        }

        /// <summary>
        /// Update tax rate
        /// To add a new tax rate set the created tax rate id to zero.
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <param name="AdvancedTaxRateEntity">Advanced Tax Rate entity</param>
        /// <returns>Id of the updated/created item</returns>
		public IDataResult<int> TaxRate_Update(IWSIdentity identity, IAdvancedTaxRateEntity AdvancedTaxRateEntity)
        {
            // A created rate id of zero asks for a new rate. The returned id is the created or
            // updated item.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IAdvancedTaxRateEntity>(this, "TaxRate_Update", identity, AdvancedTaxRateEntity);
        }

        /// <summary>
        /// Delete a specific tax rate
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <param name="TaxRateIdEntity">Tax Rate entity with id to delete</param>
        public IDataResult<int> TaxRate_Delete(IWSIdentity identity, ITaxRateIdEntity TaxRateIdEntity)
        {
            // Only the id entity is sent; the remote method decides the outcome reported in the
            // integer result.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxRateIdEntity>(this, "TaxRate_Delete", identity, TaxRateIdEntity);
        }

        /// <summary>
        ///  Update tax rule
        /// To add a new tax rule set the created tax rule id to zero.
        /// </summary>
        public IDataResult<int> TaxRule_Update(IWSIdentity identity, ITaxRuleEntity TaxRuleEntity)
        {
            // A created rule id of zero asks for a new rule, matching the rate and class updates.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxRuleEntity>(this, "TaxRule_Update", identity, TaxRuleEntity);
        }

        /// <summary>
        /// Delete a specific tax rule
        /// </summary>
        public IDataResult<int> TaxRule_Delete(IWSIdentity identity, ITaxRuleIdEntity TaxRuleIdEntity)
        {
            // The rule id entity is the whole payload, the same entity type that TaxRule_Get uses.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxRuleIdEntity>(this, "TaxRule_Delete", identity, TaxRuleIdEntity);
        }

        /// <summary>
        /// Update tax engine mode user tax or product tax
        /// </summary>
        /// <returns>1 if success</returns>
        public IDataResult<int> TaxEngineMode_Update(IWSIdentity identity, ITaxEngineModeEntity TaxEngineModeEntity) {
            // According to the summary, the mode switches tax calculation between user classes and
            // product classes, and the call returns 1 on success.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ITaxEngineModeEntity>(this, "TaxEngineMode_Update", identity, TaxEngineModeEntity);
        }

        /// <summary>
        /// Get tax engine mode user tax or product tax
        /// </summary>
        /// <returns>0 if user mode, 1 if product mode</returns>
        public IDataResult<int> TaxEngineMode_Get(IWSIdentity identity)
        {
            // The only call here that passes no payload argument at all. Per the summary, the
            // result is 0 for user mode and 1 for product mode.
            return InnerURLServices.CallWebMethodService<DataResultService<int>, IValnetiaIdResult>(this, "TaxEngineMode_Get", identity);
        }
    }
}
