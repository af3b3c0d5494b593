/*
 * Field names for user address records, each string equal to its identifier. Address is split into
 * building, floor, street, other info and four numbered lines, alongside name, company, city, zip,
 * state, country code and phone.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class UserAddressFieldsName
    {
        public const string UserID = "UserID";
        public const string Title = "Title";
        public const string Address = "Address";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string Company = "Company";
        public const string AddrLabel = "AddrLabel";
        public const string AddressBuilding = "AddressBuilding";
        public const string AddressFloor = "AddressFloor";
        public const string AddressOtherInfo = "AddressOtherInfo";
        public const string AddressStreet = "AddressStreet";
        /// <summary>
        /// The four numbered address lines run from AddressL1 to AddressL4.
        /// </summary>
        public const string AddressL1 = "AddressL1";
        public const string AddressL2 = "AddressL2";
        public const string AddressL3 = "AddressL3";
        public const string AddressL4 = "AddressL4";
        public const string City = "City";
        public const string ZipCode = "ZipCode";
        public const string State = "State";
        public const string CountryISOCode = "CountryISOCode";
        public const string Phone = "Phone";
        /// <summary>
        /// ToDelete is listed with the other field names.
        /// </summary>
        public const string ToDelete = "ToDelete";
    }
}
