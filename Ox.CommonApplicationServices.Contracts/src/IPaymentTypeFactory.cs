/*
 * Factory contract returning new payment type entities and payment type list entities.
 */
#region Usings


#endregion

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IPaymentTypeFactory
    {
        IPaymentTypeEntity NewPaymentTypeEntity();
        IPaymentTypeListEntity NewPaymentTypeListEntity();
    }
}
