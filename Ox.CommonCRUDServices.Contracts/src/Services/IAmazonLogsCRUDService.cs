/*
 * Contract for creating an Amazon log entry: NewAmazonLogs builds the object from an identity, and
 * Add takes it and returns an IDataResult of the same type.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IAmazonLogsCRUDService
    {
        IDataResult<IDataAmazonLogs> Add(IDataAmazonLogs AmazonLogs);

        IDataAmazonLogs NewAmazonLogs(IWSIdentity identity);
    } 
}
