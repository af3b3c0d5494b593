/*
 * Converts quotations between the entity shapes exchanged with callers and the DataOrder-family
 * records, and stores them through CRUD services from Helpers.InnerServicesHelper. The entity
 * shapes are IQuotationV2Entity, with its lines, bundled items and tax lines, and
 * DataPlugQuotationEntity. AddQuotations runs the predicates first and, when IsElementListe is
 * false for the selection, opens a session and adds the header, then each line with its bundled
 * items, then the tax lines. It ends the session on success or aborts it at the first failed step.
 * UpdateQuotation by predicates updates the first matching header in the same kind of session,
 * while View and the two static Get methods read records back into a DataPlugQuotationEntity.
 * Copies into records skip most empty values so stored values survive, while the copy into
 * DataPlugQuotationEntity assigns every field it covers.
 */
using System.Collections.Generic;

using Ox.Sys.OxServices.Contracts;

using Ox.CommonApplicationServices.Contracts;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxSecurity;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Declares no fields of its own; every method works from its parameters and from the identity,
    /// whose recorded state is read through the inherited IsError and Result calls.
    /// </summary>
    public class QuotationApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Fills an entity from a stored record; View calls it after a successful Select. Every
        /// assignment is unconditional, so null or empty record values overwrite whatever the
        /// entity held before. Several fields change name on the way, for example ValnetiaId to
        /// OxId, OrderDate to Date, UserID to UserOxID, ExportID to ExportDocumentID and AffID to
        /// CampaignTrackingID.
        /// </summary>
        public static void CopyDataOrderToQuotationEntity(DataOrder pDataOrder, DataPlugQuotationEntity pQuotation)
        {
            pQuotation.UserEmail = pDataOrder.Email;
            pQuotation.OxId = pDataOrder.ValnetiaId;
            pQuotation.Date = pDataOrder.OrderDate;
            pQuotation.UserOxID = pDataOrder.UserID;
            
            //---Billing Adress
            pQuotation.BillingAddress = pDataOrder.BillingAddress;
            pQuotation.BillingAddressL1 = pDataOrder.BillingAddressL1;
            pQuotation.BillingAddressL2 = pDataOrder.BillingAddressL2;
            pQuotation.BillingAddressL3 = pDataOrder.BillingAddressL3;
            pQuotation.BillingAddressL4 = pDataOrder.BillingAddressL4;
            pQuotation.BillingAddressFloor = pDataOrder.BillingAddressFloor;
            pQuotation.BillingAddressBuilding = pDataOrder.BillingAddressBuilding;
            pQuotation.BillingAddressStreet = pDataOrder.BillingAddressStreet;
            pQuotation.BillingAddressOtherInfo = pDataOrder.BillingAddressOtherInfo;
            pQuotation.BillingFirstName = pDataOrder.BillingFirstName;
            pQuotation.BillingLastName = pDataOrder.BillingLastName;
            pQuotation.BillingCellPhone = pDataOrder.BillingCellPhone;
            pQuotation.BillingCity = pDataOrder.BillingCity;
            pQuotation.BillingCompany = pDataOrder.BillingCompany;
            pQuotation.BillingCountryISOCode = pDataOrder.BillingCountryISOCode;
            pQuotation.BillingCountryName = pDataOrder.BillingCountryName;
            pQuotation.BillingFax = pDataOrder.BillingFax;
            pQuotation.BillingPhone = pDataOrder.BillingPhone;
            pQuotation.BillingState = pDataOrder.BillingState;
            pQuotation.BillingZipCode = pDataOrder.BillingZipCode;

            // Language, remote IP and sales rep code sit between the two address blocks but follow
            // the same plain copy as the rest.
            pQuotation.Language = pDataOrder.Language;
            pQuotation.RemoteIPAddr = pDataOrder.RemoteIPAddr;
            pQuotation.SalesRepCode = pDataOrder.SalesRepCode;

            //---Shipping Adress
            pQuotation.ShippingAddress = pDataOrder.ShippingAddress;
            pQuotation.ShippingAddressL1 = pDataOrder.ShippingAddressL1;
            pQuotation.ShippingAddressL2 = pDataOrder.ShippingAddressL2;
            pQuotation.ShippingAddressL3 = pDataOrder.ShippingAddressL3;
            pQuotation.ShippingAddressL4 = pDataOrder.ShippingAddressL4;
            pQuotation.ShippingAddressFloor = pDataOrder.ShippingAddressFloor;
            pQuotation.ShippingAddressBuilding = pDataOrder.ShippingAddressBuilding;
            pQuotation.ShippingAddressStreet = pDataOrder.ShippingAddressStreet;
            pQuotation.ShippingAddressOtherInfo = pDataOrder.ShippingAddressOtherInfo;
            pQuotation.ShippingCity = pDataOrder.ShippingCity;
            pQuotation.ShippingCompany = pDataOrder.ShippingCompany;
            pQuotation.ShippingCountryISOCode = pDataOrder.ShippingCountryISOCode;
            pQuotation.ShippingCountryName = pDataOrder.ShippingCountryName;
            pQuotation.ShippingFirstName = pDataOrder.ShippingFirstName;
            pQuotation.ShippingInfo = pDataOrder.ShippingInfo;
            pQuotation.ShippingLastName = pDataOrder.ShippingLastName;
            pQuotation.ShippingID = pDataOrder.ShippingID;
            pQuotation.ShippingMethodName = pDataOrder.ShippingMethodName;
            pQuotation.ShippingPhone = pDataOrder.ShippingPhone;
            pQuotation.ShippingState = pDataOrder.ShippingState;
            pQuotation.ShippingZipCode = pDataOrder.ShippingZipCode;
            pQuotation.SpecialInstructions = pDataOrder.SpecialInstructions;
            // Amounts, rates and tax flags are copied as stored; nothing here recomputes a total
            // from a rate or checks that the prices including and excluding tax agree with each
            // other.
            pQuotation.VATIncluded = pDataOrder.VATIncluded;
            pQuotation.EcoTaxIncluded = pDataOrder.EcotaxIncluded;
            pQuotation.CompanyVATNumber = pDataOrder.CompanyVATNumber;
            pQuotation.GlobalDiscountRate = pDataOrder.GlobalDiscountRate;
            pQuotation.GlobalDiscountAmount = pDataOrder.GlobalDiscountAmount;
            pQuotation.ShippingTaxRate = pDataOrder.ShippingTaxRate;
            pQuotation.ShippingPriceTaxExcl = pDataOrder.ShippingPriceTaxExcl;
            pQuotation.ShippingPriceTaxIncl = pDataOrder.ShippingPriceTaxIncl;
            pQuotation.ShippingVATAmount = pDataOrder.ShippingVATAmount;
            pQuotation.EcoTaxAmountTaxIncl = pDataOrder.EcoTaxAmountTaxIncl;
            pQuotation.TotalWeight = pDataOrder.TotalWeight;
            pQuotation.CartCoupon = pDataOrder.CartCoupon;
            pQuotation.AppID = pDataOrder.AppID;
            pQuotation.ExportDate = pDataOrder.ExportDate;
            pQuotation.ExportDocumentID = pDataOrder.ExportID;
            pQuotation.InternalNote = pDataOrder.InternalNote;
            pQuotation.FollowUp = pDataOrder.FollowUp;
            pQuotation.FiscalCode = pDataOrder.FiscalCode;
            pQuotation.BillingTitle = pDataOrder.BillingTitle;
            pQuotation.ShippingTitle = pDataOrder.ShippingTitle;
            pQuotation.SourceTypeID = pDataOrder.SourceTypeID;
            // The chained assignment gives CurrencyISOCode and CurrencyCode the same value, so
            // both entity properties show the record's CurrencyISOCode.
            pQuotation.CurrencyISOCode = pQuotation.CurrencyCode = pDataOrder.CurrencyISOCode;
            pQuotation.ShippingProcessorCode = pDataOrder.ShippingProcessorCode;
            pQuotation.ShippingParam1 = pDataOrder.ShippingParam1;
            pQuotation.ShippingParam2 = pDataOrder.ShippingParam2;
            pQuotation.ShippingID = pDataOrder.ShippingID;
            pQuotation.SubTotalNet = pDataOrder.SubTotalNet;
            pQuotation.SubTotalNetDiscounted = pDataOrder.SubTotalNetDiscounted;
            pQuotation.ShippingPriceTaxIncl = pDataOrder.ShippingPriceTaxIncl;
            pQuotation.NetAmountDue = pDataOrder.NetAmountDue;
            pQuotation.SubTotalVAT = pDataOrder.SubTotalVAT;
            pQuotation.CustomFieldDate = pDataOrder.CustomFieldDate;
            pQuotation.CustomFieldNumeric1 = pDataOrder.CustomFieldNumeric1;
            pQuotation.CustomFieldNumeric2 = pDataOrder.CustomFieldNumeric2;
            pQuotation.CustomFieldText1 = pDataOrder.CustomFieldText1;
            pQuotation.CustomFieldText2 = pDataOrder.CustomFieldText2;
            pQuotation.CustomFieldText3 = pDataOrder.CustomFieldText3;
            pQuotation.CustomFieldText4 = pDataOrder.CustomFieldText4;
            pQuotation.ShippingParam3 = pDataOrder.ShippingParam3;
            // The AmountTaxes values, the shipping tax formula and list, OrderFlags,
            // ShippingParam3, AppID, the export fields and the campaign id are read out of records
            // here, but CopyQuotationEntityToDataOrder writes none of them back into a record.
            pQuotation.AmountTaxesVATExc = pDataOrder.AmountTaxesVATExc;
            pQuotation.AmountTaxesVATInc = pDataOrder.AmountTaxesVATInc;
            pQuotation.AmountTaxesVATAmount = pDataOrder.AmountTaxesVATAmount;
            pQuotation.ShippingTaxFormula = pDataOrder.ShippingTaxFormula;
            pQuotation.ShippingAmountTaxList = pDataOrder.ShippingAmountTaxList;
            pQuotation.OrderFlags = pDataOrder.OrderFlags;
            pQuotation.CampaignTrackingID = pDataOrder.AffID;
            pQuotation.LegalForm = pDataOrder.LegalForm;
            pQuotation.UserTypology = pDataOrder.UserTypology;
            pQuotation.NAFCode = pDataOrder.NAFCode;
        }

        /// <summary>
        /// Copies a quotation entity onto a record and serves both inserts and updates. Nearly
        /// every field is guarded. Text values pass only when STRUtils.IsNullOrEmpty returns false,
        /// and nullable values only when HasValue is true. A skipped field keeps what the record
        /// already held. On an update this gives merge behaviour: a quotation that sends only a new
        /// BillingCity changes that column and leaves the stored billing phone, zip code and the
        /// rest as they were.
        /// </summary>
        private static void CopyQuotationEntityToDataOrder(DataOrder pDataOrder, IQuotationV2Entity pQuotation)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.UserEmail))
                pDataOrder.Email = pQuotation.UserEmail;

            // The int cast unwraps the nullable OxId; without the HasValue test an empty OxId
            // would throw InvalidOperationException. This is the value the line, bundle and tax
            // records are later tied to through their ValnetiaId.
            if ((pQuotation.OxId).HasValue)
                pDataOrder.ValnetiaId = (int)pQuotation.OxId;

            if (pQuotation.Date.HasValue)
                pDataOrder.OrderDate = pQuotation.Date;

            if ((pQuotation.UserOxID).HasValue)
                pDataOrder.UserID = pQuotation.UserOxID;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddress))
                pDataOrder.BillingAddress = pQuotation.BillingAddress;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressL1))
                pDataOrder.BillingAddressL1 = pQuotation.BillingAddressL1;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressL2))
                pDataOrder.BillingAddressL2 = pQuotation.BillingAddressL2;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressL3))
                pDataOrder.BillingAddressL3 = pQuotation.BillingAddressL3;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressL4))
                pDataOrder.BillingAddressL4 = pQuotation.BillingAddressL4;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddress))
                pDataOrder.BillingAddress = pQuotation.BillingAddress;

            // Floor and building accept at most 37 characters (strictly below 38), street and
            // other info at most 50. A longer value is dropped, not cut: a 38-character floor
            // leaves the record's previous floor in place, and nothing about it reaches the
            // returned result.
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressFloor) && pQuotation.BillingAddressFloor.Length < 38)
                pDataOrder.BillingAddressFloor = pQuotation.BillingAddressFloor;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressBuilding) && pQuotation.BillingAddressBuilding.Length < 38)
                pDataOrder.BillingAddressBuilding = pQuotation.BillingAddressBuilding;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressStreet) && pQuotation.BillingAddressStreet.Length <= 50)
                pDataOrder.BillingAddressStreet = pQuotation.BillingAddressStreet;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingAddressOtherInfo) && pQuotation.BillingAddressOtherInfo.Length <= 50)
                pDataOrder.BillingAddressOtherInfo = pQuotation.BillingAddressOtherInfo;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingFirstName))
                pDataOrder.BillingFirstName = pQuotation.BillingFirstName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingLastName))
                pDataOrder.BillingLastName = pQuotation.BillingLastName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingCellPhone))
                pDataOrder.BillingCellPhone = pQuotation.BillingCellPhone;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingCity))
                pDataOrder.BillingCity = pQuotation.BillingCity;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingCompany))
                pDataOrder.BillingCompany = pQuotation.BillingCompany;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingCountryISOCode))
                pDataOrder.BillingCountryISOCode = pQuotation.BillingCountryISOCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingCountryName))
                pDataOrder.BillingCountryName = pQuotation.BillingCountryName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingFax))
                pDataOrder.BillingFax = pQuotation.BillingFax;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingPhone))
                pDataOrder.BillingPhone = pQuotation.BillingPhone;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingState))
                pDataOrder.BillingState = pQuotation.BillingState;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.BillingZipCode))
                pDataOrder.BillingZipCode = pQuotation.BillingZipCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.Language))
                pDataOrder.Language = pQuotation.Language;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.RemoteIPAddr))
                pDataOrder.RemoteIPAddr = pQuotation.RemoteIPAddr;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.SalesRepCode))
                pDataOrder.SalesRepCode = pQuotation.SalesRepCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddress))
                pDataOrder.ShippingAddress = pQuotation.ShippingAddress;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressL1))
                pDataOrder.ShippingAddressL1 = pQuotation.ShippingAddressL1;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressL2))
                pDataOrder.ShippingAddressL2 = pQuotation.ShippingAddressL2;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressL3))
                pDataOrder.ShippingAddressL3 = pQuotation.ShippingAddressL3;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressL4))
                pDataOrder.ShippingAddressL4 = pQuotation.ShippingAddressL4;

            // Same limits as the billing block: below 38 characters for floor and building, up to
            // 50 for street and other info; longer values are skipped rather than truncated.
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressFloor) && pQuotation.ShippingAddressFloor.Length < 38)
                pDataOrder.ShippingAddressFloor = pQuotation.ShippingAddressFloor;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressBuilding) && pQuotation.ShippingAddressBuilding.Length < 38)
                pDataOrder.ShippingAddressBuilding = pQuotation.ShippingAddressBuilding;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressStreet) && pQuotation.ShippingAddressStreet.Length <= 50)
                pDataOrder.ShippingAddressStreet = pQuotation.ShippingAddressStreet;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingAddressOtherInfo) && pQuotation.ShippingAddressOtherInfo.Length <= 50)
                pDataOrder.ShippingAddressOtherInfo = pQuotation.ShippingAddressOtherInfo;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingCity))
                pDataOrder.ShippingCity = pQuotation.ShippingCity;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingCompany))
                pDataOrder.ShippingCompany = pQuotation.ShippingCompany;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingCountryISOCode))
                pDataOrder.ShippingCountryISOCode = pQuotation.ShippingCountryISOCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingCountryName))
                pDataOrder.ShippingCountryName = pQuotation.ShippingCountryName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingFirstName))
                pDataOrder.ShippingFirstName = pQuotation.ShippingFirstName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingInfo))
                pDataOrder.ShippingInfo = pQuotation.ShippingInfo;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingLastName))
                pDataOrder.ShippingLastName = pQuotation.ShippingLastName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingMethodName))
                pDataOrder.ShippingMethodName = pQuotation.ShippingMethodName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingPhone))
                pDataOrder.ShippingPhone = pQuotation.ShippingPhone;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingState))
                pDataOrder.ShippingState = pQuotation.ShippingState;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingZipCode))
                pDataOrder.ShippingZipCode = pQuotation.ShippingZipCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.SpecialInstructions))
                pDataOrder.SpecialInstructions = pQuotation.SpecialInstructions;

            // From here on, nullable numbers and flags are copied only when set, so a quotation
            // cannot clear a stored rate, amount or flag back to null through this method.
            if ((pQuotation.VATIncluded).HasValue)
                pDataOrder.VATIncluded = pQuotation.VATIncluded;

            if ((pQuotation.EcoTaxIncluded).HasValue)
                pDataOrder.EcotaxIncluded = pQuotation.EcoTaxIncluded;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CompanyVATNumber))
                pDataOrder.CompanyVATNumber = pQuotation.CompanyVATNumber;

            if ((pQuotation.GlobalDiscountRate).HasValue)
                pDataOrder.GlobalDiscountRate = pQuotation.GlobalDiscountRate;

            if ((pQuotation.GlobalDiscountAmount).HasValue)
                pDataOrder.GlobalDiscountAmount = pQuotation.GlobalDiscountAmount;

            if ((pQuotation.ShippingTaxRate).HasValue)
                pDataOrder.ShippingTaxRate = pQuotation.ShippingTaxRate;

            if ((pQuotation.ShippingPriceTaxExcl).HasValue)
                pDataOrder.ShippingPriceTaxExcl = pQuotation.ShippingPriceTaxExcl;

            if ((pQuotation.ShippingPriceTaxIncl).HasValue)
                pDataOrder.ShippingPriceTaxIncl = pQuotation.ShippingPriceTaxIncl;

            if ((pQuotation.ShippingVATAmount).HasValue)
                pDataOrder.ShippingVATAmount = pQuotation.ShippingVATAmount;

            if ((pQuotation.EcoTaxAmountTaxIncl).HasValue)
                pDataOrder.EcoTaxAmountTaxIncl = pQuotation.EcoTaxAmountTaxIncl;

            if ((pQuotation.TotalWeight).HasValue)
                pDataOrder.TotalWeight = pQuotation.TotalWeight;

            // These five fields are tested only against null, with no emptiness check, so any
            // non-null value the quotation carries replaces the record's value.
            if (pQuotation.CartCoupon != null)
                pDataOrder.CartCoupon = pQuotation.CartCoupon;

            if (pQuotation.InternalNote != null)
                pDataOrder.InternalNote = pQuotation.InternalNote;

            if ((pQuotation.FollowUp).HasValue)
                pDataOrder.FollowUp = pQuotation.FollowUp;

            if (pQuotation.FiscalCode != null)
                pDataOrder.FiscalCode = pQuotation.FiscalCode;

            if (pQuotation.BillingTitle != null)
                pDataOrder.BillingTitle = pQuotation.BillingTitle;

            if (pQuotation.ShippingTitle != null)
                pDataOrder.ShippingTitle = pQuotation.ShippingTitle;

            if ((pQuotation.SourceTypeID).HasValue)
                pDataOrder.SourceTypeID = pQuotation.SourceTypeID;

            // The currency is read from CurrencyCode, not CurrencyISOCode, and lands in the
            // record's CurrencyISOCode. A quotation that fills only CurrencyISOCode leaves the
            // stored currency unchanged.
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CurrencyCode))
                pDataOrder.CurrencyISOCode = pQuotation.CurrencyCode;

            if ((pQuotation.ShippingProcessorCode).HasValue)
                pDataOrder.ShippingProcessorCode = pQuotation.ShippingProcessorCode;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingParam1))
                pDataOrder.ShippingParam1 = pQuotation.ShippingParam1;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.ShippingParam2))
                pDataOrder.ShippingParam2 = pQuotation.ShippingParam2;

            if ((pQuotation.ShippingID).HasValue)
                pDataOrder.ShippingID = pQuotation.ShippingID;

            if ((pQuotation.ShippingID).HasValue)
                pDataOrder.ShippingID = pQuotation.ShippingID;

            if ((pQuotation.NetAmountDue).HasValue)
                pDataOrder.NetAmountDue = pQuotation.NetAmountDue;

            if ((pQuotation.SubTotalVAT).HasValue)
                pDataOrder.SubTotalVAT = pQuotation.SubTotalVAT;

            // Names shift here: the quotation's SubTotalNet fills the record's SubTotalGrossLines
            // and SubTotalNetDiscounted fills SubTotalNetLines.
            if ((pQuotation.SubTotalNet).HasValue)
                pDataOrder.SubTotalGrossLines = pQuotation.SubTotalNet;

            if ((pQuotation.SubTotalNetDiscounted).HasValue)
                pDataOrder.SubTotalNetLines = pQuotation.SubTotalNetDiscounted;

            if ((pQuotation.ShippingPriceTaxIncl).HasValue)
                pDataOrder.ShippingPriceTaxIncl = pQuotation.ShippingPriceTaxIncl;

            if ((pQuotation.CustomFieldDate).HasValue)
                pDataOrder.CustomFieldDate = pQuotation.CustomFieldDate;

            if ((pQuotation.CustomFieldNumeric1).HasValue)
                pDataOrder.CustomFieldNumeric1 = pQuotation.CustomFieldNumeric1;

            if ((pQuotation.CustomFieldNumeric2).HasValue)
                pDataOrder.CustomFieldNumeric2 = pQuotation.CustomFieldNumeric2;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CustomFieldText1))
                pDataOrder.CustomFieldText1 = pQuotation.CustomFieldText1;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CustomFieldText2))
                pDataOrder.CustomFieldText2 = pQuotation.CustomFieldText2;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CustomFieldText3))
                pDataOrder.CustomFieldText3 = pQuotation.CustomFieldText3;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CustomFieldText4))
                pDataOrder.CustomFieldText4 = pQuotation.CustomFieldText4;

            if ((pQuotation.UserTypology).HasValue)
                pDataOrder.UserTypology = pQuotation.UserTypology;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.LegalForm))
                pDataOrder.LegalForm = pQuotation.LegalForm;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.NAFCode))
                pDataOrder.NAFCode = pQuotation.NAFCode;

            // CustomerCode is written into the record here but has no assignment in
            // CopyDataOrderToQuotationEntity, so View does not return it.
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(pQuotation.CustomerCode))
                pDataOrder.CustomerCode = pQuotation.CustomerCode;
        }

        /// <summary>
        /// Inserts only the header record of a quotation. A record from NewDataOrder is filled by
        /// CopyQuotationEntityToDataOrder and passed to Add. It opens no session and adds no lines
        /// or tax lines; AddQuotations wraps it with those steps. The service is disposed by the
        /// using block on every exit.
        /// </summary>
        public IDataResult<int> AddQuotation(IWSIdentity identity, IQuotationV2Entity QuotationEntity)
        {
            using (QuotationCRUDService lService = Helpers.InnerServicesHelper.QuotationCRUDService())
            {
                // The cast to the concrete DataOrder is needed because the copy method takes
                // DataOrder rather than IDataOrder; if NewDataOrder returned another IDataOrder
                // type the cast would throw InvalidCastException.
                DataOrder lDataOrder = (DataOrder)lService.NewDataOrder(identity);
                //Copy Quotation into DataOrder
                CopyQuotationEntityToDataOrder(lDataOrder, QuotationEntity);

                //Insert DataOrder said Quotation
                IDataResult<int> lDataReturn = lService.Add(lDataOrder);

                //si une erreur est survenue, ou si un avertissement a été stocké
                if (lDataReturn.IsError || IsError(identity))
                {
                    // IsError(identity) picks up problems recorded against the identity even when
                    // Add itself reported none. In either case the returned result is then set
                    // from Result(identity), so the caller sees the identity's recorded outcome
                    // and not only the add's.
                    lDataReturn.SetResult(Result(identity));
                }

                return lDataReturn;
            }
        }

        /// <summary>
        /// Adds a complete quotation only when IsElementListe is false for the records matched by
        /// predicates. The steps run in a fixed order inside one session: header, then lines with
        /// their bundled items, then tax lines. Each step starts only if the previous one returned
        /// no error. The first error is copied into the result and the session is aborted. Full
        /// success sets Data to 1. When the predicates match, nothing is written and the fresh
        /// result is returned as created.
        /// </summary>
        public IDataResult<int> AddQuotations(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicates,
       IQuotationV2Entity QuotationEntity)
        {
            // This service instance is used for the duplicate check; AddQuotation and the detail
            // methods obtain their own service instances.
            QuotationCRUDService lQuotationService = Helpers.InnerServicesHelper.QuotationCRUDService();
            QuotationDetailCRUDService lQuotationDetailCRUDService = Helpers.InnerServicesHelper.QuotationDetailCRUDService();

            try
            {
                DataResultService<int> lReturn = new DataResultService<int>();
                IList<IDataOrder> lResult = lQuotationService.Select(identity, predicates);

                // UpdateQuotation by predicates uses the opposite IsElementListe test, so the same
                // predicates lead either to an add here or to an update there.
                if (!IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lResult))
                {

                    // The session opens before the first write so the header, line and tax adds
                    // share it. Every path through this branch that returns normally then calls
                    // EndSession or AbortSession exactly once.
                    WinApplicationServices.StartSession(identity, true);


                    IDataResult<int> lQuotationDataResult = AddQuotation(identity, QuotationEntity);
                    if (!lQuotationDataResult.IsError)
                    {
                        // Lines need the header's OxId, which AddQuotationDetail reads through
                        // OxId.Value for every line record; a quotation with lines but no OxId
                        // throws before any line is added.
                        IDataResult<int> lQuotationDetailDataResult = AddQuotationDetail(identity, QuotationEntity);
                        if (lQuotationDetailDataResult.IsError)
                        {
                            lReturn.SetResult(lQuotationDetailDataResult);
                            WinApplicationServices.AbortSession(identity);
                        }
                        else {
                            // Tax lines are added last, and only after every line and bundled item
                            // went in without error.
                            IDataResult<int> lQuotationTaxDetailDataResult = AddQuotationTaxDetail(identity, QuotationEntity);
                            if (!lQuotationTaxDetailDataResult.IsError)
                            {
                                // EndSession comes before Data is set. Data = 1 only signals that
                                // the whole quotation was stored; it is not the id of any record.
                                WinApplicationServices.EndSession(identity);
                                lReturn.Data = 1;
                            }
                            else
                            {
                                lReturn.SetResult(lQuotationTaxDetailDataResult);
                                WinApplicationServices.AbortSession(identity);
                            }
                        }

                    }
                    else
                    {
                        lReturn.SetResult(lQuotationDataResult);
                        WinApplicationServices.AbortSession(identity);
                    }

                }

                return lReturn;
            }
            finally
            {
                // The finally releases the selection service through FreeService even if a step
                // throws.
                Ox.Sys.OxServices.OxAbstractService.FreeService(lQuotationService);
            }
        }

        /// <summary>
        /// Updates the given header record in place from the quotation and saves it through Update.
        /// Because the copy skips empty values, fields the quotation leaves empty keep their stored
        /// value. The passed IDataOrder must be a DataOrder or the cast throws
        /// InvalidCastException. Lines and tax records are not touched.
        /// </summary>
        public IDataResult<int> UpdateQuotation(IWSIdentity identity, IDataOrder DataOrder,
           IQuotationV2Entity QuotationEntity)
        {
            using (QuotationCRUDService lService = Helpers.InnerServicesHelper.QuotationCRUDService())
            {
                //Copy Quotation into DataOrder
                CopyQuotationEntityToDataOrder((DataOrder)DataOrder, QuotationEntity);

                //Update DataOrder said Quotation
                IDataResult<int> lDataReturn = lService.Update(DataOrder);

                //si une erreur est survenue, ou si un avertissement a été stocké
                if (lDataReturn.IsError || IsError(identity))
                {
                    // As in AddQuotation, an error from Update or one recorded on the identity
                    // leads to Result(identity) being set on the returned result.
                    lDataReturn.SetResult(Result(identity));
                }
                return lDataReturn;
            }
        }


        /// <summary>
        /// Copies one quotation line onto a line record with the same skip-if-empty rule as the
        /// header copy. A few names change: Offered fills Free, the OptionN names and values fill
        /// OptionNameN and OptionValueN, and EcoTaxValueTaxIncl fills EcotaxValueTaxIncl. The
        /// caller ties the record to its quotation by setting ValnetiaId after this copy.
        /// </summary>
        private static void CopyQuotationDetailV2EntityToDataOrderDetail(DataOrderDetail DataOrderDetail, IQuotationDetailV2Entity QuotationDetailV2Entity)

        {
            if ((QuotationDetailV2Entity.ItemOxID).HasValue)
                DataOrderDetail.ItemOxID = QuotationDetailV2Entity.ItemOxID;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.ItemSKU))
                DataOrderDetail.ItemSKU = QuotationDetailV2Entity.ItemSKU;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.ItemSKUOriginal))
                DataOrderDetail.ItemSKUOriginal = QuotationDetailV2Entity.ItemSKUOriginal;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.ItemName))
                DataOrderDetail.ItemName = QuotationDetailV2Entity.ItemName;

            if ((QuotationDetailV2Entity.Quantity).HasValue)
                DataOrderDetail.Quantity = QuotationDetailV2Entity.Quantity;

            if ((QuotationDetailV2Entity.GrossPrice).HasValue)
                DataOrderDetail.GrossPrice = QuotationDetailV2Entity.GrossPrice;

            if ((QuotationDetailV2Entity.GrossAmount).HasValue)
                DataOrderDetail.GrossAmount = QuotationDetailV2Entity.GrossAmount;

            if ((QuotationDetailV2Entity.TaxRate).HasValue)
                DataOrderDetail.TaxRate = QuotationDetailV2Entity.TaxRate;

            if ((QuotationDetailV2Entity.DiscountRate).HasValue)
                DataOrderDetail.DiscountRate = QuotationDetailV2Entity.DiscountRate;

            if ((QuotationDetailV2Entity.NetPrice).HasValue)
                DataOrderDetail.NetPrice = QuotationDetailV2Entity.NetPrice;

            if ((QuotationDetailV2Entity.NetAmount).HasValue)
                DataOrderDetail.NetAmount = QuotationDetailV2Entity.NetAmount;

            if ((QuotationDetailV2Entity.VATAmount).HasValue)
                DataOrderDetail.VATAmount = QuotationDetailV2Entity.VATAmount;

            if ((QuotationDetailV2Entity.EcoTaxValueTaxIncl).HasValue)
                DataOrderDetail.EcotaxValueTaxIncl = QuotationDetailV2Entity.EcoTaxValueTaxIncl;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Attribute1Name))
                DataOrderDetail.Attribute1Name = QuotationDetailV2Entity.Attribute1Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Attribute1Value))
                DataOrderDetail.Attribute1Value = QuotationDetailV2Entity.Attribute1Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Attribute2Name))
                DataOrderDetail.Attribute2Name = QuotationDetailV2Entity.Attribute2Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Attribute2Value))
                DataOrderDetail.Attribute2Value = QuotationDetailV2Entity.Attribute2Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.AttributeTextName))
                DataOrderDetail.AttributeTextName = QuotationDetailV2Entity.AttributeTextName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.AttributeTextValue))
                DataOrderDetail.AttributeTextValue = QuotationDetailV2Entity.AttributeTextValue;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.DiscountCoupon))
                DataOrderDetail.DiscountCoupon = QuotationDetailV2Entity.DiscountCoupon;

            if ((QuotationDetailV2Entity.PdtOptID).HasValue)
                DataOrderDetail.PdtOptID = QuotationDetailV2Entity.PdtOptID;

            if ((QuotationDetailV2Entity.Offered).HasValue)
                DataOrderDetail.Free = QuotationDetailV2Entity.Offered;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option1Name))
                DataOrderDetail.OptionName1 = QuotationDetailV2Entity.Option1Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option1Value))
                DataOrderDetail.OptionValue1 = QuotationDetailV2Entity.Option1Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option2Name))
                DataOrderDetail.OptionName2 = QuotationDetailV2Entity.Option2Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option2Value))
                DataOrderDetail.OptionValue2 = QuotationDetailV2Entity.Option2Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option3Name))
                DataOrderDetail.OptionName3 = QuotationDetailV2Entity.Option3Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.Option3Value))
                DataOrderDetail.OptionValue3 = QuotationDetailV2Entity.Option3Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(QuotationDetailV2Entity.PackagingName))
                DataOrderDetail.PackagingName = QuotationDetailV2Entity.PackagingName;

            if ((QuotationDetailV2Entity.PackagingQty).HasValue)
                DataOrderDetail.PackagingQty = QuotationDetailV2Entity.PackagingQty;

            if ((QuotationDetailV2Entity.LinkedTo).HasValue)
                DataOrderDetail.LinkedTo = QuotationDetailV2Entity.LinkedTo;

            // This is the one assignment in this method without a test, so the line's OxId is
            // written to ValnetiaLineID whatever its value.
            DataOrderDetail.ValnetiaLineID = QuotationDetailV2Entity.OxId;
            if ((QuotationDetailV2Entity.Weight).HasValue)
                DataOrderDetail.Weight = QuotationDetailV2Entity.Weight;

            if ((QuotationDetailV2Entity.DimensionHeight).HasValue)
                DataOrderDetail.DimensionHeight = QuotationDetailV2Entity.DimensionHeight;

            if ((QuotationDetailV2Entity.DimensionWidth).HasValue)
                DataOrderDetail.DimensionWidth = QuotationDetailV2Entity.DimensionWidth;
            if ((QuotationDetailV2Entity.DimensionLength).HasValue)
                DataOrderDetail.DimensionLength = QuotationDetailV2Entity.DimensionLength;

        }

        /// <summary>
        /// Builds one bundle record from a parent line and one of its bundled items. The parent
        /// line supplies BundleItemOxID. The bundled item supplies BundledItemOxID, its SKU, name,
        /// option pairs, quantity and gross price. AddQuotationBundleDetails sets the links to the
        /// quotation and to the stored parent line record after this copy.
        /// </summary>
        private static void CopyQuotationBundleDetailsEntityToDataOrderBundleDetails(DataOrderBundleDetails DataOrderBundleDetails, IQuotationDetailV2Entity QuotationDetailV2Entity, IQuotationDetailBundledItemV2Entity quotationDetailBundledItemsEntity)
        {
            if (QuotationDetailV2Entity.ItemOxID.HasValue)
                DataOrderBundleDetails.BundleItemOxID = QuotationDetailV2Entity.ItemOxID;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.ItemSKU))
                DataOrderBundleDetails.BundleItemSKU = QuotationDetailV2Entity.ItemSKUOriginal;

            if (quotationDetailBundledItemsEntity.ItemOxID.HasValue)
                DataOrderBundleDetails.BundledItemOxID = quotationDetailBundledItemsEntity.ItemOxID;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.ItemSKU))
                DataOrderBundleDetails.BundledItemSKU = quotationDetailBundledItemsEntity.ItemSKU;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.ItemName))
                DataOrderBundleDetails.BundledItemName = quotationDetailBundledItemsEntity.ItemName;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option1Name))
                DataOrderBundleDetails.BundledItemOptionName1 = quotationDetailBundledItemsEntity.Option1Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option1Value))
                DataOrderBundleDetails.BundledItemOptionValue1 = quotationDetailBundledItemsEntity.Option1Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option2Name))
                DataOrderBundleDetails.BundledItemOptionName2 = quotationDetailBundledItemsEntity.Option2Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option2Value))
                DataOrderBundleDetails.BundledItemOptionValue2 = quotationDetailBundledItemsEntity.Option2Value;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option3Name))
                DataOrderBundleDetails.BundledItemOptionName3 = quotationDetailBundledItemsEntity.Option3Name;

            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(quotationDetailBundledItemsEntity.Option3Value))
                DataOrderBundleDetails.BundledItemOptionValue3 = quotationDetailBundledItemsEntity.Option3Value;

            // Quantity and gross price come from the bundled item alone; nothing here scales them
            // by the parent line's quantity.
            if ((quotationDetailBundledItemsEntity.Quantity).HasValue)
                DataOrderBundleDetails.Quantity = quotationDetailBundledItemsEntity.Quantity;

            if ((quotationDetailBundledItemsEntity.GrossPrice).HasValue)
                DataOrderBundleDetails.GrossPrice = quotationDetailBundledItemsEntity.GrossPrice;
        }

        /// <summary>
        /// Copies one tax line onto a tax record. TaxRate, TotalNetTaxExcl and TotalNetVATAmount
        /// are unwrapped with .Value behind their HasValue tests, while TaxRateID and TaxType are
        /// assigned without unwrapping. TotalNetTaxExcl fills TotalNetVATExcl and TotalNetVATAmount
        /// fills VATAmount.
        /// </summary>
        private static void CopyQuotationTaxDetailEntityToDataOrderTaxDetail(DataOrderTaxDetail DataOrderTaxDetail, IQuotationTaxDetailEntity quotationTaxDetailEntity)
        {

            if ((quotationTaxDetailEntity.TaxRate).HasValue)
                DataOrderTaxDetail.TaxRate = quotationTaxDetailEntity.TaxRate.Value;

            if ((quotationTaxDetailEntity.TotalNetTaxExcl).HasValue)
                DataOrderTaxDetail.TotalNetVATExcl = quotationTaxDetailEntity.TotalNetTaxExcl.Value;

            if ((quotationTaxDetailEntity.TotalNetVATAmount).HasValue)
                DataOrderTaxDetail.VATAmount = quotationTaxDetailEntity.TotalNetVATAmount.Value;

            if ((quotationTaxDetailEntity.TaxRateID).HasValue)
                DataOrderTaxDetail.TaxRateID = quotationTaxDetailEntity.TaxRateID;

            // The name uses the IsNullOrEmptyOrWhiteSpace test instead of the IsNullOrEmpty test
            // applied to every other text field in this class.
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmptyOrWhiteSpace(quotationTaxDetailEntity.TaxRateName))
                DataOrderTaxDetail.TaxRateName = quotationTaxDetailEntity.TaxRateName;

            if ((quotationTaxDetailEntity.TaxType).HasValue)
                DataOrderTaxDetail.TaxType = quotationTaxDetailEntity.TaxType;
        }
               
		/// <summary>
		/// Adds a line record for each line of the quotation and ties each to the quotation through
		/// OxId. After each line that has bundled items, it adds them through
		/// AddQuotationBundleDetails with the new line's id. With no lines, the -1 result built at
		/// the start is returned.
		/// </summary>
		public IDataResult<int> AddQuotationDetail(IWSIdentity identity, IQuotationV2Entity quotationEntity)
        {
            QuotationDetailCRUDService quotationDetailService = Helpers.InnerServicesHelper.QuotationDetailCRUDService();
            IDataResult<int> lReturn = new DataResultService<int>(-1);

            foreach (var item in quotationEntity.QuotationDetails)
            {
                // Each record is created by the service for this identity and disposed by the
                // using block once its add and any bundle adds are done.
                using (DataOrderDetail quotationDetail = (DataOrderDetail)quotationDetailService.NewDataOrderDetail(identity))
                {
                    CopyQuotationDetailV2EntityToDataOrderDetail(quotationDetail, item);
                    // OxId.Value throws InvalidOperationException when the quotation has no OxId.
                    // In AddQuotations this point is reached only after the header add succeeded.
                    quotationDetail.ValnetiaId = quotationEntity.OxId.Value;

                    // Each add replaces the result, and adding stops at the first error, so what is
                    // returned is the result of the last add performed, line or bundle item.
                    lReturn = quotationDetailService.Add(quotationDetail);

                    // On failure, the identity's recorded result is set on the add's result when
                    // IsError(identity) is true, and the loop stops so later lines are not
                    // attempted. Lines already added are left to the caller, and AddQuotations
                    // aborts its session in this case.
                    if (lReturn.IsError)
                    {
                        if (IsError(identity))
                            lReturn.SetResult(Result(identity));
                        break;
                    }
                    // Data of the successful add is used as the parent id for this line's bundle
                    // records, which store it in OrderDetailID.
                    int pQuotationDetailID = lReturn.Data;

                    //si la ligne est un Bundle
                    if (item.QuotationDetailBundledItems.Length != 0)
                    {
                        // QuotationDetailBundledItems must not be null, since Length is read on
                        // every line; an empty array marks an ordinary line. A failed bundle add
                        // stops the line loop as well, and its result is what the method returns.
                        lReturn = AddQuotationBundleDetails(identity, quotationEntity, item, pQuotationDetailID);
                        if (lReturn.IsError)
                            break;
                    }
                }
            }

            // FreeService releases the detail service after the loop, whether the loop ran to the
            // end or stopped at an error.
            Ox.Sys.OxServices.OxAbstractService.FreeService(quotationDetailService);
            return lReturn;
		}

		/// <summary>
		/// Adds one bundle record per bundled item of a single quotation line, tying each to the
		/// quotation through OxId and to its parent line record through the given detail id. With
		/// no items the result stays at -1; adding stops at the first error.
		/// </summary>
		public IDataResult<int> AddQuotationBundleDetails(IWSIdentity pIdentity, IQuotationV2Entity pQuotationEntity, IQuotationDetailV2Entity pQuotationDetailV2Entity, int pQuotationDetailID)
		{
			// This method obtains and frees its own bundle service, separate from the detail
			// service AddQuotationDetail holds.
			QuotationBundleDetailsCRUDService quotationBundleDetailService = Helpers.InnerServicesHelper.QuotationBundleDetailsCRUDService();

            IDataResult<int> lReturn = new DataResultService<int>(-1);

            foreach (var item in pQuotationDetailV2Entity.QuotationDetailBundledItems)
			{
				using (DataOrderBundleDetails quotationBundleDetails = (DataOrderBundleDetails)quotationBundleDetailService.NewDataOrderBundleDetails(pIdentity))
				{
					CopyQuotationBundleDetailsEntityToDataOrderBundleDetails(quotationBundleDetails, pQuotationDetailV2Entity, item);
					// Both links are set after the copy: ValnetiaId ties the bundle record to the
					// quotation and OrderDetailID ties it to the stored line record whose id the
					// caller passed. OxId.Value throws if the quotation has no OxId.
					quotationBundleDetails.ValnetiaId = pQuotationEntity.OxId.Value;
					quotationBundleDetails.OrderDetailID = pQuotationDetailID;

					// Each add replaces lReturn, so on success the result of the last bundled item
					// goes back to AddQuotationDetail, which keeps it as its own current result.
					lReturn = quotationBundleDetailService.Add(quotationBundleDetails);

					if (lReturn.IsError)
					{
						if (IsError(pIdentity))
							lReturn.SetResult(Result(pIdentity));
						break;
					}
				}
			}
			// FreeService runs after the loop, both when the loop completes and when it stops at
			// an error.
			Ox.Sys.OxServices.OxAbstractService.FreeService(quotationBundleDetailService);
			return lReturn;
		}

		/// <summary>
		/// Adds one tax record per tax line of the quotation. With no tax lines the result stays at
		/// -1, and the returned result is that of the last add; adding stops at the first error.
		/// </summary>
		public IDataResult<int> AddQuotationTaxDetail(IWSIdentity identity, IQuotationV2Entity QuotationEntity)
        {
            QuotationTaxDetailCRUDService quotationTaxDetailService = Helpers.InnerServicesHelper.QuotationTaxDetailCRUDService();
            IDataResult<int> lReturn = new DataResultService<int>(-1);

            foreach (var item in QuotationEntity.QuotationTaxDetails)
            {
                // Same pattern as the line records: one record per tax line, disposed by the using
                // block after its add.
                using (DataOrderTaxDetail quotationTaxDetail = (DataOrderTaxDetail)quotationTaxDetailService.NewDataOrderTaxDetail(identity))
                {
                    CopyQuotationTaxDetailEntityToDataOrderTaxDetail(quotationTaxDetail, item);
                    // Tax records are tied to the quotation only through ValnetiaId; nothing here
                    // links them to individual lines.
                    quotationTaxDetail.ValnetiaId = QuotationEntity.OxId.Value;
                    lReturn = quotationTaxDetailService.Add(quotationTaxDetail);

                    // As for lines, the identity's recorded result is set on a failed add when
                    // IsError(identity) is true, and the remaining tax lines are not attempted.
                    if (lReturn.IsError)
                    {
                        if (IsError(identity))
                            lReturn.SetResult(Result(identity));
                        break;
                    }
                }
            }

            Ox.Sys.OxServices.OxAbstractService.FreeService(quotationTaxDetailService);
            return lReturn;
        }

        /// <summary>
        /// Updates an existing quotation header found by predicates. When IsElementListe is true
        /// for the selection, a session is opened and only the first record of the selection is
        /// updated. The session is ended on success or aborted on error. Other matching records,
        /// lines and tax records are left as they are. With no match, nothing is written and the
        /// fresh result is returned as created.
        /// </summary>
        public IDataResult<int> UpdateQuotation(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicates,
       IQuotationV2Entity QuotationEntity)
        {
            using (QuotationCRUDService lQuotationService = Helpers.InnerServicesHelper.QuotationCRUDService())
            {
                    DataResultService<int> lReturn = new DataResultService<int>();
                    IList<IDataOrder> lResult = lQuotationService.Select(identity, predicates);

                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lResult))
                    {

                        WinApplicationServices.StartSession(identity, true);

                        //prends le premier et mets le a jour
                        IDataResult<int> lQuotationDataResult = UpdateQuotation(identity, lResult[0], QuotationEntity);
                        // Data = 1 marks success, as in AddQuotations, and is not a record id.
                        if (!lQuotationDataResult.IsError)
                        {
                            WinApplicationServices.EndSession(identity);
                            lReturn.Data = 1;
                        }
                        else
                        {
                            lReturn.SetResult(lQuotationDataResult);
                            WinApplicationServices.AbortSession(identity);
                        }
                    }

                    return lReturn;
            }
        }

        /// <summary>
        /// Loads a stored header by the entity's Id and copies it onto the entity in place, so the
        /// entity is both input and output. Lines and tax lines are not loaded here. On a failed
        /// Select the entity is left unchanged and the returned result carries the failure.
        /// </summary>
        public IResult View(DataPlugQuotationEntity QuotationEntity, IWSIdentity identity)
        {
            QuotationCRUDService lService = Helpers.InnerServicesHelper.QuotationCRUDService();

            try
            {
                IResult lReturn = new ResultService();

                //Create DataOrder said Quotation
                IDataOrder lDataOrder = lService.NewDataOrder(identity);
                // The probe record carries the entity's Id, the only value set on it before
                // Select.
                lDataOrder.Id = QuotationEntity.Id;

                IDataResult<IDataOrder> lDataResult = lService.Select(lDataOrder);

                if (!lDataResult.IsError)
                {
                    // The cast to DataOrder matches the parameter type of the copy method and
                    // throws InvalidCastException for any other IDataOrder.
                    CopyDataOrderToQuotationEntity((DataOrder)lDataResult.Data, QuotationEntity);
                }
                else
                {
                    lReturn.SetResult(lDataResult);
                }
                return lReturn;
            }
            finally
            {
                // The finally frees the service even if Select or the copy throws.
                Ox.Sys.OxServices.OxAbstractService.FreeService(lService);
            }
        }

        /// <summary>
        /// Reads every detail record whose ValnetiaID equals the order's ValnetiaId and adds them
        /// to the quotation entity as lines.
        /// </summary>
        public static void GetQuotationDetails(IWSIdentity identity, IDataOrder DataOrder, DataPlugQuotationEntity quotationEntity)
        {
            // The service is created directly rather than through Helpers.InnerServicesHelper, and
            // the using block disposes it.
            using (QuotationDetailCRUDService lOrderService = new QuotationDetailCRUDService())
            {
                // The equality expression on ValnetiaID is disposable and is disposed once the
                // select and the copy are done. The order's ValnetiaId is the same value
                // AddQuotationDetail writes into each line record.
                using (var lPredicatWithOrderID = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                    "ValnetiaID",
                    DataOrder.ValnetiaId))
                {
                    IList<IDataOrderDetail> lDetails = lOrderService.Select(identity, lPredicatWithOrderID);
                    try
                    {
                        //les lignes
                        Helper.InnerQuotationDetailHelper.DataQuotationDetailAddRange(quotationEntity, lDetails);
                    }
                    finally
                    {
                        // DisposeAll runs whether the add-range call returns or throws, so the
                        // selected records are always disposed here.
                        IxdeNia.Sys.Utils.CollectionUtils.DisposeAll(lDetails);
                    }
                }
            }
        }

        /// <summary>
        /// Reads every tax record whose ValnetiaID equals the order's ValnetiaId and adds them to
        /// the quotation entity as tax lines.
        /// </summary>
        public static void GetQuotationTaxDetails(IWSIdentity identity, IDataOrder DataOrder, DataPlugQuotationEntity quotationEntity)
        {
            // As in GetQuotationDetails, the service is created directly and disposed by its using
            // block.
            using (QuotationTaxDetailCRUDService lTaxDetailService = new QuotationTaxDetailCRUDService())
            {
                using (var lPredicatWithOrderID = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression(
                    "ValnetiaID",
                    DataOrder.ValnetiaId))
                {
                    // The selection uses the same ValnetiaID filter that AddQuotationTaxDetail
                    // relies on when it writes each tax record.
                    IList<IDataOrderTaxDetail> lTaxDetails = lTaxDetailService.Select(identity, lPredicatWithOrderID);

                    try
                    {
                        //les lignes de tax
                        Ox.WinApplicationServices.Helper.InnerQuotationDetailTaxHelper.DataOrderTaxDetailsAddRange(quotationEntity, lTaxDetails);
                    }
                    finally
                    {
                        // The selected tax records are disposed whether the add-range call returns
                        // or throws.
                        IxdeNia.Sys.Utils.CollectionUtils.DisposeAll(lTaxDetails);
                    }
                }
            }
        }


    }
}
