/*
 * Images list contract: NewImagesList creates an entry for an identity, and Add takes one and
 * returns an int result. DeleteAll takes an identity and an entry and returns a plain int, and
 * Select filters by predicate.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IImagesListCRUDService
    { 
        IDataResult<int> Add(IDataImagesList ImagesList);

        int DeleteAll(IWSIdentity identity, IDataImagesList ImagesList);

        IDataImagesList NewImagesList(IWSIdentity identity);

        IList<IDataImagesList> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
