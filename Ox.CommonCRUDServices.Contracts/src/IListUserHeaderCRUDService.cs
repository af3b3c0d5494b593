/*
 * Contract for listing user header records that match a criteria object, and for counting those
 * matches.
 */
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts
{
	public interface IListUserHeaderCRUDService 
    {
		IDataUserHeader[] Select(IWSIdentity identity, IITCCritere predicate, bool orderDesc);

        /// <summary>
        /// Takes the same identity and predicate as Select, but not the order flag.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
    }
}
