/*
 * Short-backed selector: zero takes all, one customers, two contacts.
 */
namespace Ox.QuickConnect.UI.Sage100cv6
{
    public enum ContactCustomerChoiceEnum: short
    {
        All = 0,
        OnlyCustomer = 1,
        OnlyContact = 2
    }
}
