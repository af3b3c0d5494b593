/*
 * Exposes the security identity carried by an aggregate as a read-only property.
 */
using Ox.Sys.OxSecurity;
namespace Ox.CRUDServices.Contracts
{
	public interface IAgregatIdentity
	{
		IWSIdentity Identity
		{
			get;
		}
	}
}
