/*
 * Brand write contract: NewBrand creates a brand object for an identity, and Add and Update each
 * take that object and return an IDataResult typed on IDataBrand.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IBrandCRUDService
    {
        IDataResult<IDataBrand> Add(IDataBrand Brand);

        IDataBrand NewBrand(IWSIdentity identity);

        IDataResult<IDataBrand> Update(IDataBrand Brand);
    }
}
