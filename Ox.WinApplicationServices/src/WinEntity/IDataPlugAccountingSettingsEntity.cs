/*
 * Holds the general accounting export settings. These include the customer, sales, tax, eco-tax,
 * discount, shipping and payment accounts, along with the sales and payment journals. Further
 * flags and lengths control discount accounting, zero-padding of account numbers up to a maximum
 * length, the destination path, the default software format and whether mail is sent.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingSettingsEntity : IValnetiaEntity
  {
    bool ApplyDiscountAccounting { get; set; }
    string CustomersAccount { get; set; }
    short CustomersAccountNoType { get; set; }
    string DiscountAccount { get; set; }
    int Id { get; set; }
    int? ValnetiaID { get; set; }
    string PaymentAccount { get; set; }
    string PaymentJournal { get; set; }
    string SalesAccount { get; set; }
    string SalesJournal { get; set; }
    string SalesTaxAccount { get; set; }
    string SalesEcoTaxAccount { get; set; }
    string ShippingAccount { get; set; }
    bool CompleteAccountNumberWithZeros { get; set; }
    short AccountMaxLength { get; set; }
    string DestinationPath { get; set; }
    short DefaultSoftwareFormat { get; set; }
    bool SendMail { get; set; }
  }
}
