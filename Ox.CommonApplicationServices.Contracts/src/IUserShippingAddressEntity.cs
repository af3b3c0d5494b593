/*
 * One stored shipping address: title, names, company, the address in both part and line layouts,
 * city, zip, state, country and phone. It also has a label, DefaultAddress, LastUpdateDate and a
 * nullable AddressID. It extends IUserIdEntity, so each address also carries an Email.
 * UserUpdateAdditionalShippingAddress takes it.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserShippingAddressEntity : IUserIdEntity
    {
        #region Attribute

        String Title { get; set; }

        String FirstName { get; set; }

        String LastName { get; set; }

        String Company { get; set; }

        String AddressLabel { get; set; }

        String Address { get; set; }

        String AddressBuilding { get; set; }

        String AddressFloor { get; set; }

        String AddressOtherInfo { get; set; }

        String AddressStreet { get; set; }

        String AddressL1 { get; set; }

        String AddressL2 { get; set; }

        String AddressL3 { get; set; }

        String AddressL4 { get; set; }

        String City { get; set; }

        String ZipCode { get; set; }

        String State { get; set; }

        String StateName { get; set; }

        String CountryISOCode { get; set; }

        String CountryName { get; set; }

        String Phone { get; set; }

        /// <summary>
        /// DefaultAddress is a plain bool, so unlike the other fields it cannot be left without a
        /// value.
        /// </summary>
        bool DefaultAddress { get; set; }
        
        DateTime? LastUpdateDate { get; set; }
        
        int? AddressID { get; set; }

        #endregion
    }
}
