/*
 * Pairs one nullable upper bound with one nullable amount.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IUpRangeAmountEntity : IEntity
	{
		double? UpRange { get; set; }
		double? Amount { get; set; }
	}
}
