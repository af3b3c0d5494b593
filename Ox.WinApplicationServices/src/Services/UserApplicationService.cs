/*
 * Converts user data between three shapes (the stored DataUser row, the IDataPlugUserEntity
 * exchanged with the web service, and IUserEntity) and drives the user CRUD service to read, add
 * and update users. Each public operation takes a UserCRUDService from InnerServicesHelper and
 * hands it back through FreeService in a finally block. Incoming entities pass through
 * CopyUserEntityToDataUser. It overwrites only the fields the entity supplies, stamps the calling
 * app ID, and stores the entity as XML that must load back as a UserEntity. Update adds a user
 * when its filter matches nothing. When syncing, it instead merges the incoming entity with XML
 * held in the Users sync tables before writing, and wraps each write in StartSession followed by
 * EndSession or AbortSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Ox.WinApplicationServices.Helpers;
using Ox.CommonApplicationServices.Contracts;
using Ox.WinCRUDServices.Services;
using Ox.Sys.OxComponentModel;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Service de gestion de l'entité User pour le plugin-in
    /// </summary>
    public class UserApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Captures the text between square brackets. "[^]]+" takes one or more characters other
        /// than a closing bracket, so "[5][17]" gives two matches whose group 1 values are "5" and
        /// "17". The field is static, so every call to CopyUserEntityToDataUser reuses one parsed
        /// pattern; a Regex instance can be shared for matching across threads.
        /// </summary>
        private static Regex _Regex = new Regex(@"\[([^]]+)\]");

        /// <summary>
        /// Méthode de copie d'une entité dataUser vers une entité User utile en sortie du webservice
        /// </summary>
        /// <param name="dataUser">DataUser</param>
        /// <param name="User">Entité User associé au dataUser</param>
        public void CopyDataUserToDataPlugUserEntity(DataUser dataUser, IDataPlugUserEntity User)
        {
            // Copies a stored row onto an entity field by field, overwriting what the entity held.
            // Category1 to Category4 and TaxClass are written through, not replaced, so those
            // objects must already exist on the target or these lines throw. View uses this to
            // fill the caller's entity. Update uses it to build the baseline that IsDifferent
            // compares against, so a field not copied here stays as the baseline already holds it.
            User.Id = dataUser.Id;
            User.OxId = dataUser.ValnetiaId;
            User.Email = dataUser.Email;
            User.OxId = dataUser.ValnetiaId;
            User.BillingFax = dataUser.BillingFax;
            User.BillingAddress = dataUser.BillingAddress;
            User.BillingAddressL1 = dataUser.BillingAddressL1;
            User.BillingAddressL2 = dataUser.BillingAddressL2;
            User.BillingAddressL3 = dataUser.BillingAddressL3;
            User.BillingAddressL4 = dataUser.BillingAddressL4;
            User.BillingAddressFloor = dataUser.BillingAddressFloor;
            User.BillingAddressBuilding = dataUser.BillingAddressBuilding;
            User.BillingAddressStreet = dataUser.BillingAddressStreet;
            User.BillingAddressOtherInfo = dataUser.BillingAddressOtherInfo;
            User.BillingCellPhone = dataUser.BillingCellPhone;
            User.BillingCity = dataUser.BillingCity;
            User.BillingPhone = dataUser.BillingPhone;
            User.BillingState = dataUser.BillingState;
            User.BillingStateName = dataUser.BillingStateName;
            User.BillingZipCode = dataUser.BillingZipCode;
            User.BillingCountryISOCode = dataUser.BillingCountryISOCode;
            User.Category1.Name = dataUser.Category1Name;
            User.Category2.Name = dataUser.Category2Name;
            User.Category3.Name = dataUser.Category3Name;
            User.Category4.Name = dataUser.Category4Name;
            User.Company = dataUser.Company;
            User.CustomerAccount = dataUser.CustomerAccount;
            User.FirstName = dataUser.FirstName;
            User.LastName = dataUser.LastName;
            // The row's MPriceIdx column feeds PriceIndex; CopyUserEntityToDataUser maps it back
            // the same way.
            User.PriceIndex = dataUser.MPriceIdx;
            User.Discount = dataUser.Discount;
            User.DiscountGridCode = dataUser.DiscountGridCode;
            User.DiscountCartItems = dataUser.DiscountCartItems;
            // The row stores an opt-out flag while the entity exposes an opt-in flag, so the value
            // is inverted: RemoveFromNewsLetter true gives SubscribeToNewletters false.
            // CopyUserEntityToDataUser inverts it back.
            User.SubscribeToNewletters = !dataUser.RemoveFromNewsLetter;
            User.SubscribeToSMSCampaign = dataUser.SubscribeToSMSMarketing;
            User.SalesRepCode = dataUser.SalesRepCode;
            User.ShippingAddress = dataUser.ShippingAddress;
            User.ShippingAddressL1 = dataUser.ShippingAddressL1;
            User.ShippingAddressL2 = dataUser.ShippingAddressL2;
            User.ShippingAddressL3 = dataUser.ShippingAddressL3;
            User.ShippingAddressL4 = dataUser.ShippingAddressL4;
            User.ShippingAddressFloor = dataUser.ShippingAddressFloor;
            User.ShippingAddressBuilding = dataUser.ShippingAddressBuilding;
            User.ShippingAddressStreet = dataUser.ShippingAddressStreet;
            User.ShippingAddressOtherInfo = dataUser.ShippingAddressOtherInfo;
            User.ShippingCity = dataUser.ShippingCity;
            User.ShippingCompany = dataUser.ShippingCompany;
            User.ShippingCountryISOCode = dataUser.ShippingCountryISOCode;
            User.ShippingFirstName = dataUser.ShippingFirstName;
            User.ShippingLastName = dataUser.ShippingLastName;
            User.ShippingPhone = dataUser.ShippingPhone;
            User.ShippingState = dataUser.ShippingState;
            User.ShippingStateName = dataUser.ShippingStateName;
            User.ShippingZipCode = dataUser.ShippingZipCode;
            User.UserLanguage = dataUser.UserLanguage;
            // VATNumber is trimmed only when present; a null row value leaves the entity's current
            // value in place rather than copying null.
            if (dataUser.VATNumber != null)
                User.VATNumber = STRUtils.Trim(dataUser.VATNumber);

            User.OxId = dataUser.ValnetiaId;
            User.FiscalCode = dataUser.FiscalCode;
            User.BillingTitle = dataUser.BillingTitle;
            User.ShippingTitle = dataUser.ShippingTitle;
            User.BirthDate = dataUser.BirthDate;
            User.Comments = dataUser.Comment;
            User.RewardPoints = dataUser.RewardPoints;
            User.AccountNumber = dataUser.AccountNumber;
            // ExternalID follows the same rule: it is trimmed when present and left untouched when
            // null.
            if (dataUser.ExternalID != null)
                User.ExternalID = STRUtils.Trim(dataUser.ExternalID);

            // AppID is overwritten only when the row has one, whereas UpdatedByAppID on the next
            // line is always copied, null included.
            if (dataUser.AppID != null)
                User.AppID = dataUser.AppID;
            User.UpdatedByAppID = dataUser.UpdatedByAppID;
            User.CustomFieldText1 = dataUser.CustomFieldText1;
            User.CustomFieldText2 = dataUser.CustomFieldText2;
            User.CustomFieldText3 = dataUser.CustomFieldText3;
            User.CustomFieldText4 = dataUser.CustomFieldText4;
            // Numeric, date and block custom fields map between differently named members: Float1
            // and Float2 go to Numeric1 and Numeric2, Date1 to CustomFieldDate, and Block1 to
            // CustomFieldTextInternal. CopyUserEntityToDataUser uses the reverse mapping.
            User.CustomFieldNumeric1 = dataUser.CustomFieldFloat1;
            User.CustomFieldNumeric2 = dataUser.CustomFieldFloat2;
            User.CustomFieldDate = dataUser.CustomFieldDate1;
            User.CustomFieldTextInternal = dataUser.CustomFieldBlock1;
            User.CustomerFamily = dataUser.CustomerFamily;
            // The tax class is held as two flat columns, ID and name, and is spread over the
            // nested TaxClass object.
            User.TaxClass.OxId = dataUser.TaxClassID;
            User.TaxClass.Name = dataUser.TaxClassName;
            User.AccessRights = dataUser.AccessRights;
            User.TemporaryEmail = dataUser.TemporaryEmail;
            User.Password = dataUser.Password;
            User.UserTypology = dataUser.UserTypology;
            User.LegalForm = dataUser.LegalForm;
            User.NAFCode = dataUser.NAFCode;

            User.Source = dataUser.Source;
            // CustomerCode receives ExternalID as read from the row, without the trim applied
            // above, so the two can differ by surrounding whitespace.
            User.CustomerCode = dataUser.ExternalID;

            // CustomFieldRecord1 to CustomFieldRecord10 map one to one onto CustomField1 to
            // CustomField10.
            User.CustomField1 = dataUser.CustomFieldRecord1;
            User.CustomField2 = dataUser.CustomFieldRecord2;
            User.CustomField3 = dataUser.CustomFieldRecord3;
            User.CustomField4 = dataUser.CustomFieldRecord4;
            User.CustomField5 = dataUser.CustomFieldRecord5;
            User.CustomField6 = dataUser.CustomFieldRecord6;
            User.CustomField7 = dataUser.CustomFieldRecord7;
            User.CustomField8 = dataUser.CustomFieldRecord8;
            User.CustomField9 = dataUser.CustomFieldRecord9;
            User.CustomField10 = dataUser.CustomFieldRecord10;
        }

        /// <summary>
        /// Méthode de copie d'une entité userEntity vers une entité IDatPlugUserEntity
        /// </summary>
        /// <param name="userEntity">userEntity qui peut être un salarié</param>
        /// <param name="dataPlugUserEntity">DatPlugUserEntity associé à l'userEntity</param>
        public void CopyUserEntityToDataPlugUserEntity(IUserEntity userEntity, IDataPlugUserEntity dataPlugUserEntity)
        {
            // Fills an outgoing entity from an IUserEntity; DownloadUser calls this before Update.
            // Only the listed fields are carried. Id, ExternalID, AppID, the numeric and date
            // custom fields, CustomField1 to CustomField10 and the access rights are left as the
            // target already holds them. Category1 to Category4 and TaxClass must be non-null on
            // both sides, because their Name is read and written through.
            dataPlugUserEntity.OxId = userEntity.OxId;
            dataPlugUserEntity.Email = userEntity.Email;
            dataPlugUserEntity.BillingFax = userEntity.BillingFax;
            dataPlugUserEntity.BillingAddress = userEntity.BillingAddress;
            dataPlugUserEntity.BillingAddressL1 = userEntity.BillingAddressL1;
            dataPlugUserEntity.BillingAddressL2 = userEntity.BillingAddressL2;
            dataPlugUserEntity.BillingAddressL3 = userEntity.BillingAddressL3;
            dataPlugUserEntity.BillingAddressFloor = userEntity.BillingAddressFloor;
            dataPlugUserEntity.BillingAddressBuilding = userEntity.BillingAddressBuilding;
            dataPlugUserEntity.BillingAddressStreet = userEntity.BillingAddressStreet;
            dataPlugUserEntity.BillingAddressOtherInfo = userEntity.BillingAddressOtherInfo;
            dataPlugUserEntity.BillingAddressL4 = userEntity.BillingAddressL4;
            dataPlugUserEntity.BillingCellPhone = userEntity.BillingCellPhone;
            dataPlugUserEntity.BillingCity = userEntity.BillingCity;
            dataPlugUserEntity.BillingPhone = userEntity.BillingPhone;
            dataPlugUserEntity.BillingState = userEntity.BillingState;
            dataPlugUserEntity.BillingStateName = userEntity.BillingStateName;
            dataPlugUserEntity.BillingZipCode = userEntity.BillingZipCode;
            dataPlugUserEntity.BillingCountryISOCode = userEntity.BillingCountryISOCode;
            dataPlugUserEntity.BillingTitle = userEntity.BillingTitle;
            dataPlugUserEntity.Category1.Name = userEntity.Category1.Name;
            dataPlugUserEntity.Category2.Name = userEntity.Category2.Name;
            dataPlugUserEntity.Category3.Name = userEntity.Category3.Name;
            dataPlugUserEntity.Category4.Name = userEntity.Category4.Name;
            dataPlugUserEntity.Company = userEntity.Company;
            dataPlugUserEntity.CustomerAccount = userEntity.CustomerAccount;
            dataPlugUserEntity.FirstName = userEntity.FirstName;
            dataPlugUserEntity.LastName = userEntity.LastName;
            dataPlugUserEntity.PriceIndex = userEntity.PriceIndex;
            dataPlugUserEntity.Password = userEntity.Password;
            dataPlugUserEntity.Discount = userEntity.Discount;
            dataPlugUserEntity.DiscountCartItems = userEntity.DiscountCartItems;
            dataPlugUserEntity.DiscountGridCode = userEntity.DiscountGridCode;
            dataPlugUserEntity.SubscribeToNewletters = userEntity.SubscribeToNewletters;
            dataPlugUserEntity.SubscribeToSMSCampaign = userEntity.SubscribeToSMSCampaign;
            dataPlugUserEntity.SalesRepCode = userEntity.SalesRepCode;
            dataPlugUserEntity.ShippingAddress = userEntity.ShippingAddress;
            dataPlugUserEntity.ShippingAddressL1 = userEntity.ShippingAddressL1;
            dataPlugUserEntity.ShippingAddressL2 = userEntity.ShippingAddressL2;
            dataPlugUserEntity.ShippingAddressL3 = userEntity.ShippingAddressL3;
            dataPlugUserEntity.ShippingAddressL4 = userEntity.ShippingAddressL4;
            dataPlugUserEntity.ShippingAddressFloor = userEntity.ShippingAddressFloor;
            dataPlugUserEntity.ShippingAddressBuilding = userEntity.ShippingAddressBuilding;
            dataPlugUserEntity.ShippingAddressStreet = userEntity.ShippingAddressStreet;
            dataPlugUserEntity.ShippingAddressOtherInfo = userEntity.ShippingAddressOtherInfo;
            dataPlugUserEntity.ShippingCity = userEntity.ShippingCity;
            dataPlugUserEntity.ShippingCompany = userEntity.ShippingCompany;
            dataPlugUserEntity.ShippingCountryISOCode = userEntity.ShippingCountryISOCode;
            dataPlugUserEntity.ShippingFirstName = userEntity.ShippingFirstName;
            dataPlugUserEntity.ShippingLastName = userEntity.ShippingLastName;
            dataPlugUserEntity.ShippingPhone = userEntity.ShippingPhone;
            dataPlugUserEntity.ShippingState = userEntity.ShippingState;
            dataPlugUserEntity.ShippingStateName = userEntity.ShippingStateName;
            dataPlugUserEntity.ShippingZipCode = userEntity.ShippingZipCode;
            dataPlugUserEntity.ShippingTitle = userEntity.ShippingTitle;
            dataPlugUserEntity.UserLanguage = userEntity.UserLanguage;
            dataPlugUserEntity.VATNumber = userEntity.VATNumber;
            // The source OxId is written to both OxId and ValnetiaID on the target.
            dataPlugUserEntity.ValnetiaID = userEntity.OxId;
            dataPlugUserEntity.BirthDate = userEntity.BirthDate;
            dataPlugUserEntity.Comments = userEntity.Comments;
            dataPlugUserEntity.RewardPoints = userEntity.RewardPoints;
            dataPlugUserEntity.FiscalCode = userEntity.FiscalCode;
            dataPlugUserEntity.CustomFieldText1 = userEntity.CustomFieldText1;
            dataPlugUserEntity.CustomFieldText2 = userEntity.CustomFieldText2;
            dataPlugUserEntity.CustomFieldText3 = userEntity.CustomFieldText3;
            dataPlugUserEntity.CustomFieldText4 = userEntity.CustomFieldText4;
            dataPlugUserEntity.CustomerFamily = userEntity.CustomerFamily;
            dataPlugUserEntity.TaxClass.Name = userEntity.TaxClass.Name;
            dataPlugUserEntity.Source = userEntity.Source;
        }

        /// <summary>
        /// Méthode de copie d'une entité DataPluUserEntity vers un DataUser en entrée du webservice
        /// </summary>
        /// <param name="dataUser">DataUser à modifier</param>
        /// <param name="User">DataPluUserEntity associé au DataUser</param>
        private static IResult CopyUserEntityToDataUser(DataUser dataUser, IDataPlugUserEntity User)
        {
            // Applies the incoming entity to a DataUser as a partial update. A string is copied
            // only when not null or empty, and a nullable only when it has a value, so an empty
            // field keeps what the row already holds instead of clearing it. For example, an
            // entity with only Email and FirstName set changes just those two mapped fields,
            // besides the app ID and XML written at the end. AddUser calls this on a fresh
            // DataUser and Update on the stored one.
            if (!STRUtils.IsNullOrEmpty(User.Email))
                dataUser.Email = User.Email;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddress))
                dataUser.BillingAddress = User.BillingAddress;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressL1))
                dataUser.BillingAddressL1 = User.BillingAddressL1;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressL2))
                dataUser.BillingAddressL2 = User.BillingAddressL2;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressL3))
                dataUser.BillingAddressL3 = User.BillingAddressL3;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressL4))
                dataUser.BillingAddressL4 = User.BillingAddressL4;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressFloor))
                dataUser.BillingAddressFloor = User.BillingAddressFloor;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressBuilding))
                dataUser.BillingAddressBuilding = User.BillingAddressBuilding;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressStreet))
                dataUser.BillingAddressStreet = User.BillingAddressStreet;
            if (!STRUtils.IsNullOrEmpty(User.BillingAddressOtherInfo))
                dataUser.BillingAddressOtherInfo = User.BillingAddressOtherInfo;
            if (!STRUtils.IsNullOrEmpty(User.BillingCellPhone))
                dataUser.BillingCellPhone = User.BillingCellPhone;
            if (!STRUtils.IsNullOrEmpty(User.BillingCity))
                dataUser.BillingCity = User.BillingCity;
            if (!STRUtils.IsNullOrEmpty(User.BillingState))
                dataUser.BillingState = User.BillingState;
            if (!STRUtils.IsNullOrEmpty(User.BillingStateName))
                dataUser.BillingStateName = User.BillingStateName;
            if (!STRUtils.IsNullOrEmpty(User.BillingFax))
                dataUser.BillingFax = User.BillingFax;
            if (!STRUtils.IsNullOrEmpty(User.BillingPhone))
                dataUser.BillingPhone = User.BillingPhone;
            if (!STRUtils.IsNullOrEmpty(User.BillingZipCode))
                dataUser.BillingZipCode = User.BillingZipCode;
            if (!STRUtils.IsNullOrEmpty(User.BillingCountryISOCode))
                dataUser.BillingCountryISOCode = User.BillingCountryISOCode;
            // Category objects may be null on the incoming entity, so each one is null-checked
            // before its Name is read.
            if (User.Category1 != null && !STRUtils.IsNullOrEmpty(User.Category1.Name))
                dataUser.Category1Name = User.Category1.Name;
            if (User.Category2 != null && !STRUtils.IsNullOrEmpty(User.Category2.Name))
                dataUser.Category2Name = User.Category2.Name;
            if (User.Category3 != null && !STRUtils.IsNullOrEmpty(User.Category3.Name))
                dataUser.Category3Name = User.Category3.Name;
            if (User.Category4 != null && !STRUtils.IsNullOrEmpty(User.Category4.Name))
                dataUser.Category4Name = User.Category4.Name;
            if (!STRUtils.IsNullOrEmpty(User.Company))
                dataUser.Company = User.Company;
            if (User.CustomerAccount.HasValue)
                dataUser.CustomerAccount = User.CustomerAccount.Value;
            if (!STRUtils.IsNullOrEmpty(User.FirstName))
                dataUser.FirstName = User.FirstName;
            if (!STRUtils.IsNullOrEmpty(User.LastName))
                dataUser.LastName = User.LastName;
            if (User.PriceIndex.HasValue)
                dataUser.MPriceIdx = User.PriceIndex.Value;
            if (!STRUtils.IsNullOrEmpty(User.Password))
                dataUser.Password = User.Password;
            if (User.Discount.HasValue)
                dataUser.Discount = User.Discount;
            if (User.DiscountCartItems.HasValue)
                dataUser.DiscountCartItems = User.DiscountCartItems;
            if (!STRUtils.IsNullOrEmpty(User.DiscountGridCode))
                dataUser.DiscountGridCode = User.DiscountGridCode;
            // This is the inverse of the opt-in mapping: SubscribeToNewletters false sets
            // RemoveFromNewsLetter true, and a missing value leaves the row unchanged.
            if (User.SubscribeToNewletters.HasValue)
                dataUser.RemoveFromNewsLetter = !User.SubscribeToNewletters.Value;
            if (User.SubscribeToSMSCampaign.HasValue)
                dataUser.SubscribeToSMSMarketing = User.SubscribeToSMSCampaign.Value;
            if (!STRUtils.IsNullOrEmpty(User.SalesRepCode))
                dataUser.SalesRepCode = User.SalesRepCode;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddress))
                dataUser.ShippingAddress = User.ShippingAddress;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressL1))
                dataUser.ShippingAddressL1 = User.ShippingAddressL1;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressL2))
                dataUser.ShippingAddressL2 = User.ShippingAddressL2;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressL3))
                dataUser.ShippingAddressL3 = User.ShippingAddressL3;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressL4))
                dataUser.ShippingAddressL4 = User.ShippingAddressL4;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressFloor))
                dataUser.ShippingAddressFloor = User.ShippingAddressFloor;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressBuilding))
                dataUser.ShippingAddressBuilding = User.ShippingAddressBuilding;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressStreet))
                dataUser.ShippingAddressStreet = User.ShippingAddressStreet;
            if (!STRUtils.IsNullOrEmpty(User.ShippingAddressOtherInfo))
                dataUser.ShippingAddressOtherInfo = User.ShippingAddressOtherInfo;
            if (!STRUtils.IsNullOrEmpty(User.ShippingCompany))
                dataUser.ShippingCompany = User.ShippingCompany;
            if (!STRUtils.IsNullOrEmpty(User.ShippingCountryISOCode))
                dataUser.ShippingCountryISOCode = User.ShippingCountryISOCode;
            if (!STRUtils.IsNullOrEmpty(User.ShippingFirstName))
                dataUser.ShippingFirstName = User.ShippingFirstName;
            if (!STRUtils.IsNullOrEmpty(User.ShippingLastName))
                dataUser.ShippingLastName = User.ShippingLastName;
            if (!STRUtils.IsNullOrEmpty(User.ShippingPhone))
                dataUser.ShippingPhone = User.ShippingPhone;
            if (!STRUtils.IsNullOrEmpty(User.ShippingCity))
                dataUser.ShippingCity = User.ShippingCity;
            if (!STRUtils.IsNullOrEmpty(User.ShippingState))
                dataUser.ShippingState = User.ShippingState;
            if (!STRUtils.IsNullOrEmpty(User.ShippingStateName))
                dataUser.ShippingStateName = User.ShippingStateName;
            if (!STRUtils.IsNullOrEmpty(User.ShippingZipCode))
                dataUser.ShippingZipCode = User.ShippingZipCode;
            if (!STRUtils.IsNullOrEmpty(User.UserLanguage))
                dataUser.UserLanguage = User.UserLanguage;
            if (!STRUtils.IsNullOrEmpty(User.VATNumber))
                dataUser.VATNumber = User.VATNumber;
            // ExternalID wins, and CustomerCode is used only when ExternalID is null or empty. For
            // example, ExternalID "" with CustomerCode "C42" stores "C42" as the row's ExternalID.
            if (!STRUtils.IsNullOrEmpty(User.ExternalID))
                dataUser.ExternalID = User.ExternalID;
            else if (!STRUtils.IsNullOrEmpty(User.CustomerCode))
                dataUser.ExternalID = User.CustomerCode;

            // The entity's OxId is the row's ValnetiaId; when the entity has none, the row keeps
            // its own.
            if(User.OxId.HasValue)
                dataUser.ValnetiaId =  User.OxId.Value;
            if (!STRUtils.IsNullOrEmpty(User.BillingTitle))
                dataUser.BillingTitle = User.BillingTitle;
            if (!STRUtils.IsNullOrEmpty(User.ShippingTitle))
                dataUser.ShippingTitle = User.ShippingTitle;
            if (!STRUtils.IsNullOrEmpty(User.FiscalCode))
                dataUser.FiscalCode = User.FiscalCode;
            if (User.BirthDate.HasValue)
                dataUser.BirthDate = User.BirthDate;
            if (!STRUtils.IsNullOrEmpty(User.Comments))
                dataUser.Comment = User.Comments;
            if (User.RewardPoints.HasValue)
                dataUser.RewardPoints = User.RewardPoints;
            if (!STRUtils.IsNullOrEmpty(User.CustomFieldText1))
                dataUser.CustomFieldText1 = User.CustomFieldText1;
            if (!STRUtils.IsNullOrEmpty(User.CustomFieldText2))
                dataUser.CustomFieldText2 = User.CustomFieldText2;
            if (!STRUtils.IsNullOrEmpty(User.CustomFieldText3))
                dataUser.CustomFieldText3 = User.CustomFieldText3;
            if (!STRUtils.IsNullOrEmpty(User.CustomFieldText4))
                dataUser.CustomFieldText4 = User.CustomFieldText4;
            if (User.CustomFieldNumeric1.HasValue)
                dataUser.CustomFieldFloat1 = User.CustomFieldNumeric1;
            if (User.CustomFieldNumeric2.HasValue)
                dataUser.CustomFieldFloat2 = User.CustomFieldNumeric2;
            if (User.CustomFieldDate.HasValue)
                dataUser.CustomFieldDate1 = User.CustomFieldDate;
            // CustomFieldTextInternal, CustomerFamily and Source are tested only for null. An
            // empty string therefore does overwrite the stored value, unlike the string fields
            // tested with IsNullOrEmpty.
            if (User.CustomFieldTextInternal != null)
                dataUser.CustomFieldBlock1 = User.CustomFieldTextInternal;
            if (User.CustomerFamily != null)
            {
                dataUser.CustomerFamily = User.CustomerFamily;
            }
            // Access rights are the one field this method can clear. The ResetAccessRight value
            // from InnerCatalogRightAccessHelper stores null, and any other non-empty text is
            // stored as given.
            if (!STRUtils.IsNullOrEmpty(User.AccessRights))
            {

                if (User.AccessRights == InnerCatalogRightAccessHelper.ResetAccessRight)
                    dataUser.AccessRights = null;
                else
                    dataUser.AccessRights = User.AccessRights;
                // Every bracketed value in the entity's own text becomes a catalog access value
                // added to the entity, which is serialized into XmlUserEntity below. This runs
                // even when the row's rights were just reset. For example, "[3][8]" adds values
                // with OxId 3 and 8. Bracketed text that is not an integer makes Convert.ToInt32
                // throw, and nothing in this method catches it.
                MatchCollection mc = _Regex.Matches(User.AccessRights);
                foreach (Match m in mc)
                {
                    // The cast on the following line requires the incoming entity to be a
                    // UserEntity at run time.
                    ICatalogAccessValueEntity v = CatalogAccessValueFactory.NewCatalogAccessValueEntity();
                    v.OxId = Convert.ToInt32(m.Groups[1].Value);
                    ((UserEntity)User).AddCataglogAccessValue((CatalogAccessValueEntity)v);
                }
            }
            // TaxClass may be null on the incoming entity, and only the name is written back; the
            // tax class ID column is not set here.
            if(User.TaxClass != null && !STRUtils.IsNullOrEmpty(User.TaxClass.Name))
                dataUser.TaxClassName = User.TaxClass.Name;
            if (User.TemporaryEmail.HasValue)
                dataUser.TemporaryEmail = User.TemporaryEmail;
            if (User.UserTypology.HasValue)
                dataUser.UserTypology = User.UserTypology;
            if (!STRUtils.IsNullOrEmpty(User.LegalForm))
                dataUser.LegalForm = User.LegalForm;
            if (!STRUtils.IsNullOrEmpty(User.NAFCode))
                dataUser.NAFCode = User.NAFCode;

            if (User.Source != null)
                dataUser.Source = User.Source;
            // CustomerCode is aligned with ExternalID before serialization, so the XML stored
            // below carries the same code in both members.
            if (!STRUtils.IsNullOrEmpty(User.ExternalID))
                User.CustomerCode = User.ExternalID;

            if (!STRUtils.IsNullOrEmpty(User.CustomField1))
                dataUser.CustomFieldRecord1 = User.CustomField1;
            if (!STRUtils.IsNullOrEmpty(User.CustomField2))
                dataUser.CustomFieldRecord2 = User.CustomField2;
            if (!STRUtils.IsNullOrEmpty(User.CustomField3))
                dataUser.CustomFieldRecord3 = User.CustomField3;
            if (!STRUtils.IsNullOrEmpty(User.CustomField4))
                dataUser.CustomFieldRecord4 = User.CustomField4;
            if (!STRUtils.IsNullOrEmpty(User.CustomField5))
                dataUser.CustomFieldRecord5 = User.CustomField5;
            if (!STRUtils.IsNullOrEmpty(User.CustomField6))
                dataUser.CustomFieldRecord6 = User.CustomField6;
            if (!STRUtils.IsNullOrEmpty(User.CustomField7))
                dataUser.CustomFieldRecord7 = User.CustomField7;
            if (!STRUtils.IsNullOrEmpty(User.CustomField8))
                dataUser.CustomFieldRecord8 = User.CustomField8;
            if (!STRUtils.IsNullOrEmpty(User.CustomField9))
                dataUser.CustomFieldRecord9 = User.CustomField9;
            if (!STRUtils.IsNullOrEmpty(User.CustomField10))
                dataUser.CustomFieldRecord10 = User.CustomField10;

            // Records the calling application as the last updater, taken from the current app
            // domain context; this overwrites whatever the row held.
            dataUser.UpdatedByAppID = OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();

            // The whole incoming entity, serialized using its runtime type and with null elements
            // removed, is stored on the row alongside the mapped columns.
            dataUser.XmlUserEntity = SerializationUtils.SupNullElement(SerializationUtils.SaveXMLToStr(User.GetType(),User));
            //On check le parsing è rebours ça permet de prévoir les bug d'incohérence
            try
            {
                // This is a round-trip check: the XML must load back as a UserEntity, whatever the
                // entity's runtime type, before any caller saves the row. The loaded object itself
                // is discarded.
                SerializationUtils.LoadStrObjectXML<UserEntity>(dataUser.XmlUserEntity);
            }
            catch (Exception ex)
            {
                // The error message is built from SR.UserDataError with the email and the XML, and
                // it carries the exception. Both callers return on IsError before any write.
                return OxErrorHelper.GetResultError(STRUtils.Format(SR.UserDataError, dataUser.Email, dataUser.XmlUserEntity),ex);
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// On recherche un utilisateur es les infos du dataPlugUserEntity
        /// </summary>
        /// <param name="userEntity">userEntity à rechercher</param>
        /// <param name="identity">Identity du serveur</param>
        /// <returns>IDataUser</returns>
        public IDataResult<IDataPlugUser> View(IDataPlugUserEntity userEntity,IWSIdentity identity)
        {
            // Looks up one user by Id. The entity's Id is put on a fresh DataUser made for the
            // identity, and SelectUser fetches the row. On success the row is copied back onto the
            // same entity, so the caller can read the user from the entity it passed in as well as
            // from the returned data. On error the entity is left untouched and the error result
            // is returned as is.
            UserCRUDService serviceUser = InnerServicesHelper.UserCRUDService();
            try
            {
                IDataPlugUser dataUser = serviceUser.NewDataUser(identity);
                dataUser.Id = userEntity.Id;
                IDataResult<IDataPlugUser> result = serviceUser.SelectUser(dataUser);
                if (!result.IsError)
                {
                    CopyDataUserToDataPlugUserEntity((DataUser)result.Data, userEntity);
                }
                return result;
            }
            finally
            {
                // The CRUD service is handed back even when the selection or the copy throws.
                FreeService(serviceUser);
            }

        }

        /// <summary>
        /// Méthode d'ajout d'un utilisateur
        /// </summary>
        /// <param name="identity">identity du serveur</param>
        /// <param name="userEntity">User associé au dataUser</param>
        /// <param name="syncData">permet de synchronisé les données sinon mets à jours juste les données du DataPlugUserEntity</param>
        /// <returns>Le nouvel identifiant</returns>
        public IDataResult<int> AddUser(IWSIdentity identity, IDataPlugUserEntity userEntity,bool syncData)
        {
            // Creates a user from the incoming entity. The result's Data is the new identifier
            // from the CRUD Add, or -1 when Add fails or an error is pending for the identity.
            // This method opens no session itself; Update wraps its call in StartSession and then
            // EndSession or AbortSession.
            UserCRUDService serviceUser = InnerServicesHelper.UserCRUDService();
            try
            {
            DataUser dataUser = (DataUser)serviceUser.NewDataUser(identity);
            // SyncData on the row carries the caller's choice through to the CRUD Add.
            dataUser.SyncData = syncData;
            ValnetiaIdResult addUserResult = new ValnetiaIdResult();
            IResult result = CopyUserEntityToDataUser(dataUser, userEntity);
            // Copy errors, such as a failed XML round trip, return before Add runs. On this path
            // Data is not set to -1.
            if (result.IsError)
            {
                addUserResult.SetResult(result);
                return addUserResult;
            }
            IDataResult<int> dtResult = new DataResultService<int>();
            dtResult = serviceUser.Add(dataUser);
            // Even after Add succeeds, IsError(identity) is checked. An error pending for the
            // identity turns the result into a failure, with Data -1 and the error taken from
            // Result(identity).
            if (dtResult.IsError)
            {
                addUserResult.SetResult(dtResult);
                addUserResult.Data = -1;
            }
            else if (IsError(identity))
            {
                addUserResult.SetResult(Result(identity));
                addUserResult.Data = -1;
            }else
                addUserResult.Data = dtResult.Data;
            return addUserResult;
            }
            finally
            {
                FreeService(serviceUser);
            }
        }

        /// <summary>
        /// Méthode de téléchargement d'un utilisateur sans synchronisation des données
        /// </summary>
        /// <param name="identity">identity du serveur</param>
        /// <param name="predicates">où filtre représentant un utilisateur en particulier en principe l'email</param>
        /// <param name="userEntity">utilisateur à copier dans un DataPlugUserEntity</param>
        /// <returns>Résultat de la mise à jour</returns>
        public IDataResult<int> DownloadUser(IWSIdentity identity, IITCCritere predicates, IUserEntity userEntity)
        {
            // Converts an IUserEntity into a temporary DataPlugUserEntity, disposed after the
            // call, and passes it to Update with syncData and resetTaxClass both false. With
            // syncData false, Update leaves an existing match unchanged and acts only when the
            // filter finds nothing, adding the user with SyncData false.
            using (IDataPlugUserEntity dataPlugUserEntity = new DataPlugUserEntity())
            {
                CopyUserEntityToDataPlugUserEntity(userEntity, dataPlugUserEntity);
                return Update(identity, predicates, dataPlugUserEntity, false, false);
            }
        }

        /// <summary>
        /// Méthode de mise à jour d'un utilisateur à partir de son adresse email
        /// </summary>
        /// <param name="identity">identity du serveur</param>
        /// <param name="predicates">où filtre représentant un utilisateur en particulier en principe l'email</param>
        /// <param name="userEntity">User associé au dataUser</param>
        /// <param name="syncData">permet de synchronisé les données sinon mets à jours juste les données du DataPlugUserEntity</param>
        /// <param name="resetTaxClass">Permet de purger (réinitialiser) le champ TaxClass des anciennes valeurs dans le cas d'un téléchargement (défaut à false).</param>
        /// <returns>int.MaxValue si OK (vrai idendifiant pas possible de le récupèré.)</returns>
        public IDataResult<int> Update(IWSIdentity identity, IITCCritere predicates, IDataPlugUserEntity userEntity,bool syncData, bool resetTaxClass = false)
        {
            // Main write path. The filter, usually an email, selects stored users. No match adds
            // the user under its own session and returns the new Id. A match with syncData set and
            // a real difference updates the first match and returns int.MaxValue. Any other match
            // leaves the data unchanged and returns the freshly built result.
            UserCRUDService serviceUser = InnerServicesHelper.UserCRUDService();
            try
            {
                DataResultService<int> result = new DataResultService<int>();
                IList<IDataPlugUser> userList = serviceUser.Select(identity, predicates);
                if (CollectionUtils.IsElementListe(userList))
                {
                    if (syncData)
                    {
                        // Only the first match is used when the filter selects several users. The
                        // incoming entity receives that row's Id, so the caller's entity refers to
                        // the stored record.
                        DataUser dataUser = (DataUser)userList[0];
                        userEntity.Id = dataUser.Id;
                        using (DataPlugUserEntity userParentEntity = new DataPlugUserEntity())
                        {
                            // The stored row is copied into a baseline entity. When IsDifferent
                            // reports no difference, no session is opened and nothing is written.
                            CopyDataUserToDataPlugUserEntity(dataUser, userParentEntity);
                            if (userParentEntity.IsDifferent(userEntity))
                            {
                                using (SyncTablesCRUDService syncService = new SyncTablesCRUDService())
                                {
                                    // This opens the session that every exit below must close. An
                                    // error in the copy or in the update aborts it, and a
                                    // successful update ends it. An exception thrown in between,
                                    // for example from the XML load, aborts it before leaving.
                                    StartSession(identity, true);
                                    // Declared outside the try so the success and failure handling
                                    // after the catch can read it.
                                    IDataResult<int> updateUserResult;
                                    try
                                    {
                                    // Queries the sync tables for rows whose TableName is "Users"
                                    // and whose ValnetiaID equals the stored user's Id, using the
                                    // row's own identity.
                                    using (IITCCritere tableCritere = new ITCEqualExpression("TableName", "Users"))
                                    {
                                        using (IITCCritere idCritere = new ITCEqualExpression("ValnetiaID", dataUser.Id))
                                        {
                                            using (IITCCritere syncCritere = new ITCAndExpression(tableCritere, idCritere))
                                            {
                                                IList<IDataSyncTables> syncList = syncService.Select(dataUser.Identity, syncCritere);
                                                // The sync rows are read first, then the incoming
                                                // entity is applied to the stored row, which also
                                                // rebuilds XmlUserEntity and runs the round-trip
                                                // check.
                                                IResult resultUser = CopyUserEntityToDataUser(dataUser, userEntity);
                                                if (resultUser.IsError)
                                                {
                                                    result.SetResult(resultUser);
                                                    AbortSession(identity);
                                                    return result;
                                                }
                                                // The incoming entity is given the stored
                                                // ValnetiaId, so the merged XML refers to the
                                                // existing record.
                                                userEntity.OxId = dataUser.ValnetiaId;
                                                // When a sync row exists, its XML is rebuilt and
                                                // merged into the incoming entity before the update;
                                                // otherwise the XML from the copy is kept.
                                                if (CollectionUtils.IsElementListe(syncList))
                                                {
                                                    IDataSyncTables syncTable = syncList[0];
                                                    // The main sync row holds the start of the XML, and
                                                    // each annex row for the same table and Id is
                                                    // appended in the order Select returns them. The
                                                    // concatenation must form one complete UserEntity
                                                    // document. A malformed result throws at the load
                                                    // below, and the catch then aborts the session and
                                                    // rethrows.
                                                    string xmlData = syncTable.DataToSynchronize;
                                                    using (SyncTablesAnnexeCRUDService annexeService = new SyncTablesAnnexeCRUDService())
                                                    {
                                                        using (IITCCritere annexeTableCritere = new ITCEqualExpression("TableName", "Users"))
                                                        {
                                                            using (IITCCritere annexeIdCritere = new ITCEqualExpression("ValnetiaID", dataUser.Id))
                                                            {
                                                                using (IITCCritere annexeCritere = new ITCAndExpression(annexeTableCritere, annexeIdCritere))
                                                                {
                                                                    IList<IDataSyncTablesAnnexe> annexeList = annexeService.Select(dataUser.Identity, annexeCritere);
                                                                    if (CollectionUtils.IsElementListe(annexeList))
                                                                    {
                                                                        foreach (IDataSyncTablesAnnexe annexe in annexeList)
                                                                        {
                                                                            xmlData += annexe.DataToSynchronize;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The loaded user is merged into the incoming
                                                    // entity, and resetTaxClass is passed to Merge
                                                    // unchanged. The cast requires the incoming entity
                                                    // to be a DataPlugUserEntity.
                                                    UserEntity syncUserEntity = SerializationUtils.LoadStrObjectXML<UserEntity>(xmlData);
                                                    ((DataPlugUserEntity)userEntity).Merge(syncUserEntity, resetTaxClass);
                                                    // The XML written by CopyUserEntityToDataUser is
                                                    // replaced with the merged entity, so the saved row
                                                    // carries the synced data as well as the incoming
                                                    // changes.
                                                    dataUser.XmlUserEntity = SerializationUtils.SupNullElement(SerializationUtils.SaveXMLToStr(userEntity.GetType(), userEntity));
                                                }
                                            }
                                        }
                                    }

                                    // This is the single write on the sync path; it saves the
                                    // merged row inside the open session.
                                    updateUserResult = serviceUser.Update(dataUser);
                                    }
                                    catch
                                    {
                                        AbortSession(identity);
                                        throw;
                                    }
                                    // Success commits with EndSession and reports int.MaxValue
                                    // rather than the row's Id, so callers must read that value as
                                    // "updated".
                                    if (!updateUserResult.IsError)
                                    {
                                        EndSession(identity);
                                        result.Data = int.MaxValue;
                                    }
                                    else
                                    {
                                        // On failure the update's error is copied into the result
                                        // and the session is aborted, so no partial change is
                                        // committed.
                                        result.SetResult(updateUserResult);
                                        AbortSession(identity);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No stored user matched, so the add runs inside its own session: committed
                    // when AddUser succeeds and aborted otherwise. On success the new Id is both
                    // returned and written onto the incoming entity.
                    StartSession(identity,true);
                    IDataResult<int> addResult = AddUser(identity, userEntity, syncData);
                    if (!addResult.IsError)
                    {
                        EndSession(identity);
                        result.Data = addResult.Data;
                        userEntity.Id = addResult.Data;
                    }
                    else
                    {
                        result.SetResult(addResult);
                        AbortSession(identity);
                    }
                }
                // Apart from the add branch and the sync path, the result returned here is the one
                // built at the start of the method, with no error set.
                return result;
            }
            finally
            {
                FreeService(serviceUser);
            }
        }

        /// <summary>
        /// Mise à jours d'un account à partire d'un ITCData.
        /// </summary>
        /// <param name="dataUser">L'ID doit être rempli pour la méthode de Update</param>
        /// <returns>Le nombre de Row affectées par la commande</returns>
        public IDataResult<int> Update(IDataPlugUser dataUser)
        {
            // Passes an already built DataUser straight to the CRUD Update. There is no mapping,
            // XML or session handling as in the other overload, so the caller must set the Id and
            // every column to be written.
            UserCRUDService serviceUser = InnerServicesHelper.UserCRUDService();
            try
            {
                IDataResult<int> updateResult = serviceUser.Update(dataUser);
                return updateResult;
            }
            finally
            {
                FreeService(serviceUser);
            }
        }

        /// <summary>
        /// Retourne l'ensemble des utilisateurs d'un compte
        /// </summary>
        /// <param name="startExternalID">identifiant de début à tester</param>
        /// <param name="endExternalID">identifiant de fin à tester</param>
        /// <returns>IList<IDataPlugUser></returns>
        public IList<IDataPlugUser> GetAllUserOfAccount(IWSIdentity identity,String startExternalID, String endExternalID)
        {
            // Lists users whose ExternalID lies between the two bounds, inclusive at both ends.
            // The range applies only when both bounds are non-blank; if either is null, empty or
            // whitespace, Select receives a null filter. For example, "C100" and "C199" become
            // ExternalID >= "C100" AND ExternalID <= "C199".
            UserCRUDService serviceUser = InnerServicesHelper.UserCRUDService();
            try
            {
                // Both expressions are built, and disposed by the using blocks, even when the
                // junction ends up not using them.
                using (ITCGreaterOrEqualExpression equal1 = new ITCGreaterOrEqualExpression("ExternalID", startExternalID))
                {
                    using (ITCLessOrEqualExpression equal2 = new ITCLessOrEqualExpression("ExternalID", endExternalID))
                    {
                        ITCAndJunction junction = new ITCAndJunction();
                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(startExternalID) && !STRUtils.IsNullOrEmptyOrWhiteSpace(endExternalID))
                        {
                            junction.Add(equal1);
                            junction.Add(equal2);
                        }
                        // An empty junction is replaced by null rather than passed to Select as an
                        // AND with no terms.
                        IList<IDataPlugUser> userList = serviceUser.Select(identity, junction.Count > 0 ? junction : null);
                        return userList;
                    }
                }

            }
            finally
            {
                // The service is freed once the list has been fetched, before it reaches the
                // caller.
                FreeService(serviceUser);
            }
        }
    }
}
