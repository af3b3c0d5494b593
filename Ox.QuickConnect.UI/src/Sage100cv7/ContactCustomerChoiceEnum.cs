/*
 * Short-backed filter choosing all records, only customers, or only contacts.
 */
namespace Ox.QuickConnect.UI.Sage100cv7
{
    public enum ContactCustomerChoiceEnum: short
    {
        All = 0,
        OnlyCustomer = 1,
        OnlyContact = 2
    }
}
