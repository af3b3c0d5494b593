/*
 * Short-backed three-way filter: both kinds, customers only, or contacts only.
 */
namespace Ox.QuickConnect.UI.Sage100cv5
{
    public enum ContactCustomerChoiceEnum: short
    {
        All = 0,
        OnlyCustomer = 1,
        OnlyContact = 2
    }
}
