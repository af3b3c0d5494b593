/*
 * Declares the settable inputs of a user-address update: account, user and address IDs, name and
 * contact strings, a country, and a settable ReturnValue.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateUserAddressStoredProcedure
    {
        int AccountsId { get; set; }

        string Address { get; set; }

        string AddrLabel { get; set; }

        string City { get; set; }

        int Civility { get; set; }

        string Company { get; set; }

        int CountryID { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        string Phone { get; set; }

        int ReturnValue { get; set; }

        string State { get; set; }

        int UserAddressID { get; set; }

        int UserId { get; set; }

        string ZipCode { get; set; }

        /// <summary>
        /// StateID is the only nullable int here, so it can be null while the State string still
        /// carries a value.
        /// </summary>
        int? StateID { get; set; }
    }
}
