/*
 * Describes one stored address of a user: label, civility and title, name, company, street, city,
 * state, zip code, phone and country.
 */
#region Namespace Directives
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataUserAddresses
    public interface IDataUserAddresses : IInfosData
    {
        #region Members
        string Address { get; set; }
        string AddrLabel { get; set; }
        string BillingTitle { get; set; }
        string City { get; set; }
        byte? Civility { get; set; }
        string Company { get; set; }
        /// <summary>
        /// The country is held both as a nullable ID and as an ISO code string.
        /// </summary>
        int? CountryID { get; set; }
        string CountryISOCode { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string Phone { get; set; }
        string State { get; set; }
        /// <summary>
        /// A required int, so every address carries the ID of the user it belongs to.
        /// </summary>
        int UserID { get; set; }
        string ZipCode { get; set; }
        #endregion Members
    }
    #endregion
}
