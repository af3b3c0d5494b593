/*
 * Abstract base for list-style services that adds nothing to BaseService but a protected
 * constructor.
 */
using System.Collections.Generic;
using Ox.Sys.OxServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Contracts.Services;

namespace Ox.CRUDServices.Services
{
	/// <summary>
	/// List classes basic service
	/// </summary>
	public abstract class AbstractListService : BaseService
    {
		protected AbstractListService()
		{
		}
	}
}
