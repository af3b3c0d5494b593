/*
 * Forwards each discount rule operation to a remote web method through
 * InnerURLServices.CallWebMethodService, passing this service, a method name string, the caller's
 * identity and one request entity. Every method asks for ValnetiaIdResult as the reply type and
 * returns it as the int result. Instances come from OxSDKHelpers.NewServices<T>, which reaches the
 * factory only after Authentication succeeds.
 */
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.ProxyApplicationServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.ProxyApplicationServices.Services
{
	/// <summary>
	/// Registers this class for IDiscountRulesApplicationService; the factory that creates services
	/// is built over this assembly.
	/// </summary>
	[OxRegistryApplicationService(typeof(IDiscountRulesApplicationService))]
	class ProxyDiscountRuleApplicationService 
	: BaseProxyApplicationService, IDiscountRulesApplicationService
	{
		public IDataResult<int> DiscountRuleLinkToProductPriceUpdate(IWSIdentity identity,IDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity)
		{
			// ValnetiaIdResult is the deserialization target, returned directly as the int result.
			return
				 InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleLinkToProductPriceEntity>(this,
								 "DiscountRuleLinkToProductPriceUpdate",
								 identity,
								 discountRuleLinkToProductPriceEntity);
		}

		public IDataResult<int> DiscountRuleCustomPriceUpdate(IWSIdentity identity, IDiscountRuleCustomPriceEntity discountRuleProductCustomerEntity)
		{
			// The parameter named for a product customer entity is sent as the custom price
			// entity. The string is the web method name and is a separate value from the C# name,
			// so renaming the method leaves it unchanged.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleCustomPriceEntity>(this,
				"DiscountRuleCustomPriceUpdate",
				identity,
				discountRuleProductCustomerEntity);
		}

		public IDataResult<int> DiscountRuleProductFamilyUserUpdate(IWSIdentity identity, IDiscountRuleProductFamilyUserEntity discountRuleProductFamilyUserEntity)
		{
			return
				 InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleProductFamilyUserEntity>(this,
								 "DiscountRuleProductFamilyUserUpdate",
								 identity,
								 discountRuleProductFamilyUserEntity);
		}

		public IDataResult<int> DiscountRuleDelete(IWSIdentity identity, IDiscountRuleIdEntity discountRuleIdEntity)
		{
			// The ID entity alone names the rule to delete; no local check is made, so a null
			// entity reaches the web call as given.
			return
				 InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleIdEntity>(this,
								 "DiscountRuleDelete",
								 identity,
								 discountRuleIdEntity);
		}

		public IDataResult<int> DiscountRuleUpdateComputeMode(IWSIdentity identity, IDiscountRuleComputeModeEntity discountRuleComputeModeEntity)
		{
			return
				 InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleComputeModeEntity>(this,
								 "DiscountRuleUpdateComputeMode",
								 identity,
								 discountRuleComputeModeEntity);
		}

		public IDataResult<int> DiscountRuleImportFromStrBytes(IWSIdentity identity, IDiscountRuleBytesEntity discountRuleBytesEntity)
		{
			// The byte payload is passed on as is; this class does no encoding of its own.
			return
				 InnerURLServices.CallWebMethodService<ValnetiaIdResult, IDiscountRuleBytesEntity>(this,
								 "DiscountRuleImportFromStrBytes",
								 identity,
								 discountRuleBytesEntity);
		}
	}
}
