/*
 * Category write contract with two routes. The first is Add, Update and Delete on an
 * IDataCategory, where only Add returns the category type and the others return an int result. In
 * the second, NewCategoryAddStoredProcedure builds an object from an identity and a category, and
 * CategoryAdd then consumes it.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface ICategoryCRUDService
    {
        IDataResult<IDataCategory> Add(IDataCategory category);

        IDataResult<int> Update(IDataCategory category);

        IDataResult<int> Delete(IDataCategory category);

        IDataCategory NewCategory(IWSIdentity identity, int Type);

        ICategoryAddStoredProcedure NewCategoryAddStoredProcedure(IWSIdentity identity, IDataCategory category);

        int CategoryAdd(IWSIdentity identity, ICategoryAddStoredProcedure categoryAddStoredProcedure);
    }
}
