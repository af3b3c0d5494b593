/*
 * Describes a customer account in full: password, name and company, billing and shipping
 * addresses, categories, language, price index and discounts, flags, tax class, custom fields and
 * creation data. It inherits IDataUserHeader, so Email and LastUpdateDate come through that
 * interface. IInfosData is reached both directly and through the header, and C# merges these into
 * one set of members.
 */
using System;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts.Types;
using Ox.Sys.OxServices.Data;
#region Namespace Directives

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataUser
    public interface IDataUser : IInfosData, IAgregatIdentity, IDataUserHeader
    {
        #region Members
        string Password { get; set; }
        string Company { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string VATNumber { get; set; }
        /// <summary>
        /// Each address keeps its country twice, as a nullable ID and as an ISO code string, and
        /// nothing in the contract ties the two together.
        /// </summary>
        int? BillingCountryID { get; set; }
        string BillingAddress { get; set; }
        string BillingPhone { get; set; }
        string BillingCellPhone { get; set; }
        string BillingCity { get; set; }
        string BillingFax { get; set; }
        string BillingState { get; set; }
        string BillingZipCode { get; set; }
        string BillingCountryISOCode { get; set; }
        /// <summary>
        /// CategoryId to CategoryId3 are four non-nullable ints, so each always holds a number.
        /// Category1Name to Category4Name are four separate strings, and no ID is linked to a name
        /// here.
        /// </summary>
        int CategoryId { get; set; }
        int CategoryId1 { get; set; }
        int CategoryId2 { get; set; }
        int CategoryId3 { get; set; }
        int? ShippingCountryID { get; set; }
        string ShippingAddress { get; set; }
        string ShippingCity { get; set; }
        string ShippingCompany { get; set; }
        string ShippingFirstName { get; set; }
        string ShippingLastName { get; set; }
        string ShippingPhone { get; set; }
        string ShippingState { get; set; }
        string ShippingZipCode { get; set; }
        string ShippingCountryISOCode { get; set; }
        /// <summary>
        /// LangId is a required int, while UserLanguage below is free text kept separately.
        /// </summary>
        int LangId { get; set; }
        /// <summary>
        /// Nullable, so a user without a specific price index holds null.
        /// </summary>
        int? MPriceIdx { get; set; }
        bool? RemoveFromNewsLetter { get; set; }
        UserFlags UserFlags { get; set; }
        string SalesRepCode { get; set; }
        string Category1Name { get; set; }
        string Category2Name { get; set; }
        string Category3Name { get; set; }
        string Category4Name { get; set; }
        string UserLanguage { get; set; }
        /// <summary>
        /// Discount and DiscountCartItems are separate nullable doubles, next to a DiscountGridCode
        /// string.
        /// </summary>
        double? Discount { get; set; }
        string DiscountGridCode { get; set; }
        string XmlUserEntity { get; set; }
        string FiscalCode { get; set; }
        /// <summary>
        /// Each address has a nullable byte civility and a title string of its own.
        /// </summary>
        byte? ShippingCivility { get; set; }
        byte? BillingCivility { get; set; }
        string ShippingTitle { get; set; }
        string BillingTitle { get; set; }
        DateTime? BirthDate { get; set; }
        string Comment { get; set; }
        int? FidelityPointsCurrent { get; set; }
        byte? SubscribeToSMSCampaign { get; set; }
        double? DiscountCartItems { get; set; }
        /// <summary>
        /// Custom fields come in fixed slots: four text, two float, one date, one block and ten
        /// record strings. Adding a slot means changing this interface and every implementer.
        /// </summary>
        string CustomFieldText1 { get; set; }
        string CustomFieldText2 { get; set; }
        string CustomFieldText3 { get; set; }
        string CustomFieldText4 { get; set; }
        double? CustomFieldFloat1 { get; set; }
        double? CustomFieldFloat2 { get; set; }
        DateTime? CustomFieldDate1 { get; set; }
        string CustomFieldBlock1 { get; set; }
        int? BillingStateID { get; set; }
        int? ShippingStateID { get; set; }
        int? TaxClassID { get; set; }
        string TaxClassName { get; set; }
        string AccessRights { get; set; }
        byte? UserTypology { get; set; }
        string LegalForm { get; set; }
        string NAFCode { get; set; }
        string CustomerCode { get; set; }
        string CustomFieldRecord1 { get; set; }
        string CustomFieldRecord2 { get; set; }
        string CustomFieldRecord3 { get; set; }
        string CustomFieldRecord4 { get; set; }
        string CustomFieldRecord5 { get; set; }
        string CustomFieldRecord6 { get; set; }
        string CustomFieldRecord7 { get; set; }
        string CustomFieldRecord8 { get; set; }
        string CustomFieldRecord9 { get; set; }
        string CustomFieldRecord10 { get; set; }
        /// <summary>
        /// CreationDate is nullable, unlike LastUpdateDate on IDataUserHeader, which is a plain
        /// DateTime.
        /// </summary>
        Nullable<DateTime> CreationDate { get; set; }
        Nullable<int> HearAboutCategoryID { get; set; }
        #endregion Members
    }
    #endregion
}
