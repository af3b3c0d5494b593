using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSystem;
using Ox.Sys.OxServices;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.ProxyApplicationServices.Services 
{
    using Ox.CommonApplicationServices;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.Services;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.ITCFactoryServices.Interfaces;
    using IxdeNia.Sys.Network;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxSystem;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// Registers this proxy for IProductCharacteristicsApplicationService. Each method forwards to
	/// the remote method of the same name.
	/// </summary>
	[OxRegistryApplicationService(typeof(IProductCharacteristicsApplicationService))]
	internal class ProxyProductCharacteristicsServices : BaseProxyApplicationService, IProductCharacteristicsApplicationService
    {
		#region IProductCharacteristicsApplicationService Members

		/// <summary>
		/// Update characteristic
		/// </summary>
		/// <param name="identity">identity</param>
		/// <param name="characteristics">characteristics entity</param>
		/// <returns>id result</returns>
		public IDataResult<int> ProductCharacteristicsUpdate(IWSIdentity identity, ICharacteristicsEntity characteristics)
		{
			// The id result comes back as ValnetiaIdResult and is returned without a cast.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult , ICharacteristicsEntity>(this, "ProductCharacteristicsUpdate", identity, characteristics);
		}

		/// <summary>
		/// Get characteristics
		/// </summary>
		/// <param name="identity">identity</param>
		/// <param name="product">product id</param>
		/// <returns>Characteristics</returns>
		public IDataResult<ICharacteristicsIdEntity> ProductCharacteristicsGet(IWSIdentity identity, IProductIdEntity product)
		{
			// Looks up by product id and returns the characteristics as CharacteristicsIdEntity,
			// cast to its interface.
			return DataResultService<CharacteristicsIdEntity>.CopyAndCast<CharacteristicsIdEntity, ICharacteristicsIdEntity>(
			InnerURLServices.CallWebMethodService<DataResultService<CharacteristicsIdEntity> , IProductIdEntity >(this, "ProductCharacteristicsGet", identity, product));
		}

		/// <summary>
		/// Multiple characteristics mass update
		/// </summary>
		/// <param name="identity">identity</param>
		/// <param name="characteristicsBatch">characteristics batch entity</param>
		/// <returns>product id list</returns>
		public IDataResult<IProductIdListEntity> ProductCharacteristicsBatchUpdate(IWSIdentity identity, ICharacteristicsBatchEntity characteristicsBatch)
		{
			// A batch update returns the affected product ids as a list entity, read concretely
			// and then cast.
			return DataResultService<ProductIdListEntity>.CopyAndCast<ProductIdListEntity, IProductIdListEntity>(
			InnerURLServices.CallWebMethodService<DataResultService<ProductIdListEntity> , ICharacteristicsBatchEntity>(this, "ProductCharacteristicsBatchUpdate", identity, characteristicsBatch));
		}

		/// <summary>
		/// Removes every characteristic of the given product in a single remote call.
		/// </summary>
		public IDataResult<int> ProductDeleteAllCharacteristics(IWSIdentity identity, IProductIdEntity product)
		{
			// Uses DataResultService<int>, unlike the ValnetiaIdResult used by the update above.
			// Both are returned as IDataResult<int>.
			return InnerURLServices.CallWebMethodService<DataResultService<int> , IProductIdEntity >(this, "ProductDeleteAllCharacteristics", identity, product);
		}

		#endregion
    }
}
