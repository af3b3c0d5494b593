/*
 * Returns image gallery entries that match a predicate for an identity, as a list.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListImageGalleryCRUDService
    {
        IList<IDataImageGallery> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
