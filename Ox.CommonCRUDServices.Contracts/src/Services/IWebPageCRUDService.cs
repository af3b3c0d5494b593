/*
 * Web page record contract: create, add, select by criterion and update pages, write a byte stream
 * to a named file, and map a file name to an int type.
 */
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IWebPageCRUDService
    {
        IDataResult<int> Add(IDataWebPage WebPage);
        IDataWebPage NewWebPage(IWSIdentity identity);
        IDataResult<string> WriteFileStrBytes(IBinStreamObject strBytes, string fileName);
        IDataWebPage[] Select(IWSIdentity identity, IITCCritere predicate);
        IDataResult<int> Update(IDataWebPage dataWebPage);
        int GetType(string fileName);
    }
}
