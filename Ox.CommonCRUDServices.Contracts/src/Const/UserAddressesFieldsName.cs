/*
 * String constants naming the fields of a user address record, each matching its member name:
 * owner ID, label, contact identity, phone, address lines, state, zip code, city and country.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class UserAddressesFieldsName
    {
        public const string UserID = "UserID";

        public const string AddrLabel = "AddrLabel";

        public const string Civility = "Civility";

        public const string FirstName = "FirstName";

        public const string LastName = "LastName";

        public const string Company = "Company";

        public const string Phone = "Phone";

        public const string Address = "Address";

        /// <summary>
        /// AddressL1 to AddressL4 are four numbered keys, separate from Address itself.
        /// </summary>
        public const string AddressL1 = "AddressL1";

        public const string AddressL2 = "AddressL2";

        public const string AddressL3 = "AddressL3";

        public const string AddressL4 = "AddressL4";

        public const string State = "State";

        public const string ZipCode = "ZipCode";

        public const string City = "City";

        public const string CountryID = "CountryID";
    }
}
