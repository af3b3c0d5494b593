namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to add a category.
    /// </summary>
    public interface ICategoryAddStoredProcedure
    {
    }
}
