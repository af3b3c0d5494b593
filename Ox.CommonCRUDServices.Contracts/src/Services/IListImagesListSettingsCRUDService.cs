/*
 * Returns images list settings that match a predicate for an identity, as a list.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListImagesListSettingsCRUDService
    {
        IList<IDataImagesListSettings> Select(IWSIdentity identity, IITCCritere predicate);
    }
}
