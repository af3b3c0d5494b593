/*
 * Contract for listing discount grid records that match a criteria object, for a given caller
 * identity.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts
{
	public interface IListDiscountGridCRUDService 
    {
		/// <summary>
		/// Returns an IList, where the other list contracts here return arrays.
		/// </summary>
		IList<IDataDiscountGrid> Select(IWSIdentity identity, IITCCritere predicate);		
    }
}
