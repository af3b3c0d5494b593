namespace Ox.CommonApplicationServices
{
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// The product that ProductPBEntity copies from an IProductV2Entity; ProductPBValidator checks it.
	/// </summary>
	public interface IProductPBEntity : IProductV2Entity
	{
	}
}
