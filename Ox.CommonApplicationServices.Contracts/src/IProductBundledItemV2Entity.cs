/*
 * Same XML root as the first bundled item, but Quantity is a double, so an amount such as 0.5
 * fits.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("ProductBundledItem")]
	public interface IProductBundledItemV2Entity : IValnetiaEntity
	{
		#region Accessors

		///<summary>
        /// multiple quantity attribute.
		/// </summary>		
		double Quantity { get; set; }

		#endregion
	}
}
