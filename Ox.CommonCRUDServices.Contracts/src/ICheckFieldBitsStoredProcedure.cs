namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Parameters of the stored procedure to check the field bits.
    /// </summary>
    public interface ICheckFieldBitsStoredProcedure
    {
    }
}
