/*
 * Converts orders between the web-service entity types and the stored order rows, and drives the
 * CRUD services that read and write them. On the write path, AddOrders first checks that no stored
 * order matches the predicates. It then opens a session on the identity and inserts the header
 * (AddOrder), each line followed by its bundle rows (AddOrderDetail, AddOrderBundleDetails) and
 * the tax rows (AddOrderTaxDetail), in that order, committing only if every step succeeds.
 * UpdateOrder with predicates loads the first match and merges the incoming header into it, so
 * empty incoming values keep stored ones. On the read path, View refreshes an entity by Id, and
 * GetOrderDetails and GetOrderTaxDetails load child rows by ValnetiaID and hand them to helpers
 * before disposing them.
 */
namespace Ox.WinApplicationServices.Services
{
    using System;
    using System.Collections.Generic;
    using Ox.CommonApplicationServices;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonCRUDServices.Contracts;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.WinApplicationServices.Helper;
    using Ox.WinApplicationServices.Helpers;
    using Ox.WinApplicationServices.WinEntity;
    using Ox.WinCRUDServices;
    using Ox.WinCRUDServices.Services;

    /// <summary>
    /// The class keeps no fields of its own. Session control and error checks go through the static
    /// StartSession, EndSession, AbortSession, IsError and Result members, all keyed by the
    /// IWSIdentity passed to each call. Each method therefore depends only on its arguments and on
    /// the state held on that identity.
    /// </summary>
    public class OrderApplicationService : WinApplicationServices
    {
        private static void CopyDataOrderDetailToOrderDetailEntity(IDataOrderDetail dataOrderDetail, IOrderEntity Order)
        {
        }

        /// <summary>
        /// Fills a DataPlugOrderEntity from a stored DataOrder, property by property, and is the
        /// copy View uses after a successful select. Both arguments are dereferenced at once, so
        /// neither may be null. Many names differ between the two sides, for example PaymentTypeID
        /// becomes PaymentMethodID and AffID becomes CampaignTrackingID. A search on one side's
        /// name will often not find the other.
        /// </summary>
        public static void CopyDataOrderToOrderEntity(DataOrder dataOrder, DataPlugOrderEntity Order)
        {
            // The opposite direction copies every field unconditionally. Nulls and empty values
            // from the stored order overwrite whatever the entity held.
            Order.UserEmail = dataOrder.Email;
            // ValnetiaId is read as a plain int and wrapped, so the entity's OxId always has a
            // value after this copy.
            Order.OxId = new Nullable<int>(dataOrder.ValnetiaId);
            // OrderDate is assigned as it stands, null included. The reverse copy writes a date
            // back only when the entity holds one, so a null here never clears a stored date on
            // update.
            Order.Date = dataOrder.OrderDate;
            // The row's UserID feeds UserOxID. CopyOrderEntityToDataOrder maps UserOxID back onto
            // UserID, so the pair survives a round trip.
            Order.UserOxID = dataOrder.UserID;
            Order.BillingAddress = dataOrder.BillingAddress;
            Order.BillingAddressL1 = dataOrder.BillingAddressL1;
            Order.BillingAddressL2 = dataOrder.BillingAddressL2;
            Order.BillingAddressL3 = dataOrder.BillingAddressL3;
            Order.BillingAddressL4 = dataOrder.BillingAddressL4;
            Order.BillingAddressFloor = dataOrder.BillingAddressFloor;
            Order.BillingAddressBuilding = dataOrder.BillingAddressBuilding;
            Order.BillingAddressStreet = dataOrder.BillingAddressStreet;
            Order.BillingAddressOtherInfo = dataOrder.BillingAddressOtherInfo;
            Order.BillingFirstName = dataOrder.BillingFirstName;
            Order.BillingLastName = dataOrder.BillingLastName;
            Order.BillingCellPhone = dataOrder.BillingCellPhone;
            Order.BillingCity = dataOrder.BillingCity;
            Order.BillingCompany = dataOrder.BillingCompany;
            Order.BillingCountryISOCode = dataOrder.BillingCountryISOCode;
            Order.BillingCountryName = dataOrder.BillingCountryName;
            Order.BillingFax = dataOrder.BillingFax;
            Order.BillingPhone = dataOrder.BillingPhone;
            Order.BillingState = dataOrder.BillingState;
            Order.BillingStateName = dataOrder.BillingStateName;
            Order.BillingZipCode = dataOrder.BillingZipCode;
            Order.Language = dataOrder.Language;
            // The payment status code and progress state are copied as nullable values. Going the
            // other way, each is written only when it has a value.
            Order.PaymentStatusCode = dataOrder.PaymentStatusCode;
            Order.ProgressStateID = dataOrder.ProgressStateID;
            // On the row this date is named PaymentStatusLastModified, and the entity exposes it
            // as PaymentStatusLastModifiedDate. The reverse copy uses the same pairing.
            Order.PaymentStatusLastModifiedDate = dataOrder.PaymentStatusLastModified;
            // PaymentTypeID and PaymentName on the row become PaymentMethodID and
            // PaymentMethodName on the entity.
            Order.PaymentMethodID = dataOrder.PaymentTypeID;
            Order.PaymentMethodName = dataOrder.PaymentName;
            Order.PMProcessorCode = dataOrder.PMProcessorCode;
            Order.RemoteIPAddr = dataOrder.RemoteIPAddr;
            Order.SalesRepCode = dataOrder.SalesRepCode;
            Order.ShippingAddress = dataOrder.ShippingAddress;
            Order.ShippingAddressL1 = dataOrder.ShippingAddressL1;
            Order.ShippingAddressL2 = dataOrder.ShippingAddressL2;
            Order.ShippingAddressL3 = dataOrder.ShippingAddressL3;
            Order.ShippingAddressL4 = dataOrder.ShippingAddressL4;
            Order.ShippingAddressFloor = dataOrder.ShippingAddressFloor;
            Order.ShippingAddressBuilding = dataOrder.ShippingAddressBuilding;
            Order.ShippingAddressStreet = dataOrder.ShippingAddressStreet;
            Order.ShippingAddressOtherInfo = dataOrder.ShippingAddressOtherInfo;
            Order.ShippingCity = dataOrder.ShippingCity;
            Order.ShippingCompany = dataOrder.ShippingCompany;
            Order.ShippingCountryISOCode = dataOrder.ShippingCountryISOCode;
            Order.ShippingCountryName = dataOrder.ShippingCountryName;
            Order.ShippingFirstName = dataOrder.ShippingFirstName;
            Order.ShippingInfo = dataOrder.ShippingInfo;
            Order.ShippingLastName = dataOrder.ShippingLastName;
            Order.ShippingID = dataOrder.ShippingID;
            Order.ShippingMethodName = dataOrder.ShippingMethodName;
            Order.ShippingPhone = dataOrder.ShippingPhone;
            Order.ShippingState = dataOrder.ShippingState;
            Order.ShippingStateName = dataOrder.ShippingStateName;
            Order.ShippingZipCode = dataOrder.ShippingZipCode;
            Order.SpecialInstructions = dataOrder.SpecialInstructions;
            Order.VATIncluded = dataOrder.VATIncluded;
            // The casing differs between the two sides: EcotaxIncluded on the row, EcoTaxIncluded
            // on the entity.
            Order.EcoTaxIncluded = dataOrder.EcotaxIncluded;
            Order.CompanyVATNumber = dataOrder.CompanyVATNumber;
            Order.LogisticsServiceProviderAccess = dataOrder.LogisticsServiceProviderAccess;
            Order.LogisticsServiceProviderInstructions = dataOrder.LogisticsServiceProviderInstructions;
            Order.SubTotalNet = dataOrder.SubTotalGrossLines;
            Order.SubTotalNetDiscounted = dataOrder.SubTotalNetLines;
            Order.GlobalDiscountRate = dataOrder.GlobalDiscountRate;
            Order.GlobalDiscountAmount = dataOrder.GlobalDiscountAmount;
            Order.SubTotalVAT = dataOrder.SubTotalVAT;
            Order.ShippingTaxRate = dataOrder.ShippingTaxRate;
            Order.ShippingPriceTaxExcl = dataOrder.ShippingPriceTaxExcl;
            Order.ShippingPriceTaxIncl = dataOrder.ShippingPriceTaxIncl;
            Order.ShippingVATAmount = dataOrder.ShippingVATAmount;
            Order.EcoTaxAmountTaxIncl = dataOrder.EcoTaxAmountTaxIncl;
            Order.NetAmountDue = dataOrder.NetAmountDue;
            Order.TotalWeight = dataOrder.TotalWeight;
            Order.CartCoupon = dataOrder.CartCoupon;
            // ExportID on the row feeds ExportDocumentID. CurrentExportDocumentID, further down,
            // is filled from a different row column, ExportDocumentID. ExportDocumentID, AppID and
            // ExportDate do not appear in CopyOrderEntityToDataOrder, so they flow only from the
            // row to the entity.
            Order.ExportDocumentID = dataOrder.ExportID;
            Order.AppID = dataOrder.AppID;
            Order.ExportDate = dataOrder.ExportDate;
            Order.InternalNote = dataOrder.InternalNote;
            Order.InvoiceDate = dataOrder.InvoiceDate;
            Order.InvoiceID = dataOrder.InvoiceID;
            Order.InvoiceFileName = dataOrder.InvoiceFileName;
            Order.FollowUp = dataOrder.FollowUp;
            Order.FiscalCode = dataOrder.FiscalCode;
            Order.BillingTitle = dataOrder.BillingTitle;
            Order.ShippingTitle = dataOrder.ShippingTitle;
            Order.TrackingNumber = dataOrder.TrackingNumber;
            Order.TrackingNumberReturn = dataOrder.TrackingNumberReturn;
            Order.TransportName = dataOrder.TransportName;
            Order.TrackingUrl = dataOrder.TrackingUrl;
            // SourceOrderID and SourceTypeID are copied as they stand. The reverse copy guards
            // SourceOrderID with IsNullOrEmpty and SourceTypeID with HasValue.
            Order.SourceOrderID = dataOrder.SourceOrderID;
            Order.SourceTypeID = dataOrder.SourceTypeID;
            // One source value fills both CurrencyISOCode and CurrencyCode. The reverse copy reads
            // CurrencyCode only.
            Order.CurrencyISOCode = Order.CurrencyCode = dataOrder.CurrencyISOCode;
            // The shipping processor code and parameters come straight from the row. On the
            // reverse path, ShippingParam1 and ShippingParam2 need a non-empty value, while
            // ShippingParam3 only needs to be non-null.
            Order.ShippingProcessorCode = dataOrder.ShippingProcessorCode;
            Order.ShippingParam1 = dataOrder.ShippingParam1;
            Order.ShippingParam2 = dataOrder.ShippingParam2;
            Order.ShippingID = dataOrder.ShippingID;
            Order.PointOfSales = dataOrder.PointOfSales;
            Order.DateOfDelivery = dataOrder.DateOfDelivery;
            Order.DateOfPicking = dataOrder.DateOfPicking;
            Order.Shipped = dataOrder.Shipped;
            // The six CurrentExportDocument properties show the stored export document's status,
            // type, ID and transformation date. CopyOrderEntityToDataOrder reads none of them, so
            // they are read-only from the entity's point of view.
            Order.CurrentExportDocumentStatusName = dataOrder.ExportDocumentStatusName;
            Order.CurrentExportDocumentStatusID = dataOrder.ExportDocumentStatusID;
            Order.CurrentExportDocumentTypeName = dataOrder.ExportDocumentTypeName;
            Order.CurrentExportDocumentTypeID = dataOrder.ExportDocumentTypeID;
            Order.CurrentExportDocumentID = dataOrder.ExportDocumentID;
            Order.CurrentExportDocumentTransformationDate = dataOrder.ExportDocumentTransformationDate;
            // The custom date, numeric and text fields keep the same names on both sides. The
            // reverse copy writes them back under HasValue or IsNullOrEmpty guards.
            Order.CustomFieldDate = dataOrder.CustomFieldDate;
            Order.CustomFieldNumeric1 = dataOrder.CustomFieldNumeric1;
            Order.CustomFieldNumeric2 = dataOrder.CustomFieldNumeric2;
            Order.CustomFieldText1 = dataOrder.CustomFieldText1;
            Order.CustomFieldText2 = dataOrder.CustomFieldText2;
            Order.CustomFieldText3 = dataOrder.CustomFieldText3;
            Order.CustomFieldText4 = dataOrder.CustomFieldText4;
            Order.ShippingUserAddressID = dataOrder.ShippingUserAddressID;
            // The row column ShippingAddrLabel is exposed as ShippingUserAddressLabel.
            Order.ShippingUserAddressLabel = dataOrder.ShippingAddrLabel;
            Order.PaymentFeesTaxExc = dataOrder.PaymentFeesTaxExc;
            Order.PaymentFeesTaxInc = dataOrder.PaymentFeesTaxInc;
            Order.PaymentFeesTaxRate = dataOrder.PaymentFeesTaxRate;
            Order.PaymentFeesVATAmount = dataOrder.PaymentFeesVATAmount;

            // Cash-on-delivery, the payment transaction ID and loyalty point counts are copied as
            // they stand. All of them have guarded counterparts in the reverse copy.
            Order.CashOnDelivery = dataOrder.CashOnDelivery;
            Order.PMPTransactionID = dataOrder.PMPTransactionID;
            Order.LoyaltyPointsEarned = dataOrder.LoyaltyPointsEarned;
            Order.LoyaltyPointsUsed = dataOrder.LoyaltyPointsUsed;
            Order.ShippingParam2 = dataOrder.ShippingParam2;
            Order.ShippingParam3 = dataOrder.ShippingParam3;

            Order.AmountTaxesVATExc = dataOrder.AmountTaxesVATExc;
            Order.AmountTaxesVATInc = dataOrder.AmountTaxesVATInc;
            Order.AmountTaxesVATAmount = dataOrder.AmountTaxesVATAmount;
            // Both tax formulas are copied out here. CopyOrderEntityToDataOrder writes back only
            // the two amount tax lists, so ShippingTaxFormula and PMTFeesTaxFormula flow from the
            // row to the entity only.
            Order.ShippingTaxFormula = dataOrder.ShippingTaxFormula;
            Order.ShippingAmountTaxList = dataOrder.ShippingAmountTaxList;
            Order.PMTFeesTaxFormula = dataOrder.PMTFeesTaxFormula;
            Order.PMTFeesAmountTaxList = dataOrder.PMTFeesAmountTaxList;
            // OrderFlags is carried as a single nullable value. Any meaning of its individual bits
            // is left to other code.
            Order.OrderFlags = dataOrder.OrderFlags;

            // The row's AffID column becomes CampaignTrackingID on the entity. The reverse copy
            // maps it back to AffID.
            Order.CampaignTrackingID = dataOrder.AffID;
            Order.UserTypology = dataOrder.UserTypology;
            Order.LegalForm = dataOrder.LegalForm;
            Order.NAFCode = dataOrder.NAFCode;

            // Customer code, comment and gift fields come last. Going back, the text fields are
            // guarded by IsNullOrEmpty and Gift by HasValue.
            Order.CustomerCode = dataOrder.CustomerCode;
            Order.Comment = dataOrder.Comment;
            Order.Gift = dataOrder.Gift;
            Order.GiftMessage = dataOrder.GiftMessage;
        }

        /// <summary>
        /// Merges an incoming IOrderV2Entity into a DataOrder before it is added or updated. For
        /// AddOrder the target is a fresh row from NewDataOrder, so skipped fields keep that row's
        /// initial values. For UpdateOrder it is the stored row, so skipped fields keep what was
        /// stored. Three guard styles appear: IsNullOrEmpty for most strings, HasValue for
        /// nullables, and != null for a smaller set of strings and lists.
        /// </summary>
        private static void CopyOrderEntityToDataOrder(DataOrder dataOrder, IOrderV2Entity Order)
        {
            // Every field is copied only when the source holds a value (non-empty string or
            // HasValue). On an update, empty incoming data therefore never erases a stored value,
            // and a field cannot be cleared through this path.
            if (!STRUtils.IsNullOrEmpty(Order.UserEmail)) dataOrder.Email = Order.UserEmail;
            // ValnetiaId on the row is a plain int, so OxId is unwrapped with .Value. Without an
            // OxId, the row's ValnetiaId keeps its previous value.
            if (Order.OxId.HasValue) dataOrder.ValnetiaId = Order.OxId.Value;
            if (Order.Date.HasValue) dataOrder.OrderDate = Order.Date;
            if (Order.UserOxID.HasValue) dataOrder.UserID = Order.UserOxID;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddress)) dataOrder.BillingAddress = Order.BillingAddress;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressL1)) dataOrder.BillingAddressL1 = Order.BillingAddressL1;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressL2)) dataOrder.BillingAddressL2 = Order.BillingAddressL2;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressL3)) dataOrder.BillingAddressL3 = Order.BillingAddressL3;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressL4)) dataOrder.BillingAddressL4 = Order.BillingAddressL4;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddress)) dataOrder.BillingAddress = Order.BillingAddress;
            // Floor and building are accepted only when shorter than 38 characters, while street
            // and other-info accept up to 50. A longer value is not truncated: the field keeps its
            // previous value.
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressFloor) && Order.BillingAddressFloor.Length < 38) dataOrder.BillingAddressFloor = Order.BillingAddressFloor;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressBuilding) && Order.BillingAddressBuilding.Length < 38) dataOrder.BillingAddressBuilding = Order.BillingAddressBuilding;
            // Traced with the limits: a 50-character street passes the <= test and a 51-character
            // one is dropped. For floor and building, 37 characters pass and 38 are dropped.
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressStreet) && Order.BillingAddressStreet.Length <= 50) dataOrder.BillingAddressStreet = Order.BillingAddressStreet;
            if (!STRUtils.IsNullOrEmpty(Order.BillingAddressOtherInfo) && Order.BillingAddressOtherInfo.Length <= 50) dataOrder.BillingAddressOtherInfo = Order.BillingAddressOtherInfo;
            if (!STRUtils.IsNullOrEmpty(Order.BillingFirstName)) dataOrder.BillingFirstName = Order.BillingFirstName;
            if (!STRUtils.IsNullOrEmpty(Order.BillingLastName)) dataOrder.BillingLastName = Order.BillingLastName;
            if (!STRUtils.IsNullOrEmpty(Order.BillingCellPhone)) dataOrder.BillingCellPhone = Order.BillingCellPhone;
            if (!STRUtils.IsNullOrEmpty(Order.BillingCity)) dataOrder.BillingCity = Order.BillingCity;
            if (!STRUtils.IsNullOrEmpty(Order.BillingCompany)) dataOrder.BillingCompany = Order.BillingCompany;
            if (!STRUtils.IsNullOrEmpty(Order.BillingCountryISOCode)) dataOrder.BillingCountryISOCode = Order.BillingCountryISOCode;
            if (!STRUtils.IsNullOrEmpty(Order.BillingCountryName)) dataOrder.BillingCountryName = Order.BillingCountryName;
            if (!STRUtils.IsNullOrEmpty(Order.BillingFax)) dataOrder.BillingFax = Order.BillingFax;
            if (!STRUtils.IsNullOrEmpty(Order.BillingPhone)) dataOrder.BillingPhone = Order.BillingPhone;
            if (!STRUtils.IsNullOrEmpty(Order.BillingState)) dataOrder.BillingState = Order.BillingState;
            if (!STRUtils.IsNullOrEmpty(Order.BillingStateName)) dataOrder.BillingStateName = Order.BillingStateName;
            if (!STRUtils.IsNullOrEmpty(Order.BillingZipCode)) dataOrder.BillingZipCode = Order.BillingZipCode;
            if (!STRUtils.IsNullOrEmpty(Order.Language)) dataOrder.Language = Order.Language;
            // Payment status, progress state and the status date are each written only when
            // present, so an update that omits them leaves the stored payment state as it was.
            if (Order.PaymentStatusCode.HasValue) dataOrder.PaymentStatusCode = Order.PaymentStatusCode;
            if (Order.ProgressStateID.HasValue) dataOrder.ProgressStateID = Order.ProgressStateID;
            if (Order.PaymentStatusLastModifiedDate.HasValue) dataOrder.PaymentStatusLastModified = Order.PaymentStatusLastModifiedDate;
            if (!STRUtils.IsNullOrEmpty(Order.PaymentMethodName)) dataOrder.PaymentName = Order.PaymentMethodName;
            // PaymentTypeID is the one order field copied without a guard, so it is always
            // overwritten.
            dataOrder.PaymentTypeID = Order.PaymentMethodID;
            if (Order.PMProcessorCode.HasValue) dataOrder.PMProcessorCode = Order.PMProcessorCode;
            if (!STRUtils.IsNullOrEmpty(Order.RemoteIPAddr)) dataOrder.RemoteIPAddr = Order.RemoteIPAddr;
            if (!STRUtils.IsNullOrEmpty(Order.SalesRepCode)) dataOrder.SalesRepCode = Order.SalesRepCode;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddress)) dataOrder.ShippingAddress = Order.ShippingAddress;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressL1)) dataOrder.ShippingAddressL1 = Order.ShippingAddressL1;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressL2)) dataOrder.ShippingAddressL2 = Order.ShippingAddressL2;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressL3)) dataOrder.ShippingAddressL3 = Order.ShippingAddressL3;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressL4)) dataOrder.ShippingAddressL4 = Order.ShippingAddressL4;
            // The shipping address parts use the same length limits as the billing ones: floor and
            // building below 38 characters, street and other-info up to 50.
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressFloor) && Order.ShippingAddressFloor.Length < 38) dataOrder.ShippingAddressFloor = Order.ShippingAddressFloor;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressBuilding) && Order.ShippingAddressBuilding.Length < 38) dataOrder.ShippingAddressBuilding = Order.ShippingAddressBuilding;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressStreet) && Order.ShippingAddressStreet.Length <= 50) dataOrder.ShippingAddressStreet = Order.ShippingAddressStreet;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingAddressOtherInfo) && Order.ShippingAddressOtherInfo.Length <= 50) dataOrder.ShippingAddressOtherInfo = Order.ShippingAddressOtherInfo;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingCity)) dataOrder.ShippingCity = Order.ShippingCity;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingCompany)) dataOrder.ShippingCompany = Order.ShippingCompany;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingCountryISOCode)) dataOrder.ShippingCountryISOCode = Order.ShippingCountryISOCode;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingCountryName)) dataOrder.ShippingCountryName = Order.ShippingCountryName;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingFirstName)) dataOrder.ShippingFirstName = Order.ShippingFirstName;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingInfo)) dataOrder.ShippingInfo = Order.ShippingInfo;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingLastName)) dataOrder.ShippingLastName = Order.ShippingLastName;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingMethodName)) dataOrder.ShippingMethodName = Order.ShippingMethodName;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingPhone)) dataOrder.ShippingPhone = Order.ShippingPhone;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingState)) dataOrder.ShippingState = Order.ShippingState;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingStateName)) dataOrder.ShippingStateName = Order.ShippingStateName;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingZipCode)) dataOrder.ShippingZipCode = Order.ShippingZipCode;
            if (!STRUtils.IsNullOrEmpty(Order.SpecialInstructions)) dataOrder.SpecialInstructions = Order.SpecialInstructions;
            // VATIncluded and EcoTaxIncluded are nullable flags. A false value is still a value
            // and is written, while null leaves the stored flag unchanged.
            if (Order.VATIncluded.HasValue) dataOrder.VATIncluded = Order.VATIncluded;
            if (Order.EcoTaxIncluded.HasValue) dataOrder.EcotaxIncluded = Order.EcoTaxIncluded;
            if (!STRUtils.IsNullOrEmpty(Order.CompanyVATNumber)) dataOrder.CompanyVATNumber = Order.CompanyVATNumber;
            if (Order.LogisticsServiceProviderAccess.HasValue) dataOrder.LogisticsServiceProviderAccess = Order.LogisticsServiceProviderAccess;
            if (!STRUtils.IsNullOrEmpty(Order.LogisticsServiceProviderInstructions)) dataOrder.LogisticsServiceProviderInstructions = Order.LogisticsServiceProviderInstructions;
            // The names cross over here: SubTotalNet maps to SubTotalGrossLines and
            // SubTotalNetDiscounted maps to SubTotalNetLines. The reverse mapping in
            // CopyDataOrderToOrderEntity pairs them the same way.
            if (Order.SubTotalNet.HasValue) dataOrder.SubTotalGrossLines = Order.SubTotalNet;
            if (Order.SubTotalNetDiscounted.HasValue) dataOrder.SubTotalNetLines = Order.SubTotalNetDiscounted;
            if (Order.GlobalDiscountRate.HasValue) dataOrder.GlobalDiscountRate = Order.GlobalDiscountRate;
            if (Order.GlobalDiscountAmount.HasValue) dataOrder.GlobalDiscountAmount = Order.GlobalDiscountAmount;
            if (Order.SubTotalVAT.HasValue) dataOrder.SubTotalVAT = Order.SubTotalVAT;
            if (Order.ShippingTaxRate.HasValue) dataOrder.ShippingTaxRate = Order.ShippingTaxRate;
            if (Order.ShippingPriceTaxExcl.HasValue) dataOrder.ShippingPriceTaxExcl = Order.ShippingPriceTaxExcl;
            if (Order.ShippingPriceTaxIncl.HasValue) dataOrder.ShippingPriceTaxIncl = Order.ShippingPriceTaxIncl;
            if (Order.ShippingVATAmount.HasValue) dataOrder.ShippingVATAmount = Order.ShippingVATAmount;
            if (Order.EcoTaxAmountTaxIncl.HasValue) dataOrder.EcoTaxAmountTaxIncl = Order.EcoTaxAmountTaxIncl;
            if (Order.NetAmountDue.HasValue) dataOrder.NetAmountDue = Order.NetAmountDue;
            if (Order.TotalWeight.HasValue) dataOrder.TotalWeight = Order.TotalWeight;
            // Reference fields from here on are tested with != null rather than IsNullOrEmpty, so
            // an empty string does overwrite the stored value.
            if (Order.CartCoupon != null) dataOrder.CartCoupon = Order.CartCoupon;
            if (Order.InternalNote != null) dataOrder.InternalNote = Order.InternalNote;
            // InvoiceDate sits among the null-checked strings but, being nullable, is guarded with
            // HasValue.
            if (Order.InvoiceDate.HasValue) dataOrder.InvoiceDate = Order.InvoiceDate;
            if (Order.InvoiceID != null) dataOrder.InvoiceID = Order.InvoiceID;
            if (Order.InvoiceFileName != null) dataOrder.InvoiceFileName = Order.InvoiceFileName;
            if (Order.FollowUp.HasValue) dataOrder.FollowUp = Order.FollowUp;
            if (Order.FiscalCode != null) dataOrder.FiscalCode = Order.FiscalCode;
            if (Order.BillingTitle != null) dataOrder.BillingTitle = Order.BillingTitle;
            if (Order.ShippingTitle != null) dataOrder.ShippingTitle = Order.ShippingTitle;
            if (Order.TrackingNumber != null) dataOrder.TrackingNumber = Order.TrackingNumber;
            if (Order.TrackingNumberReturn != null) dataOrder.TrackingNumberReturn = Order.TrackingNumberReturn;
            if (Order.TransportName != null) dataOrder.TransportName = Order.TransportName;
            if (Order.TrackingUrl != null) dataOrder.TrackingUrl = Order.TrackingUrl;
            // From here the guards go back to HasValue and IsNullOrEmpty. Only ShippingParam3 and
            // the two amount tax lists further down are tested against null again.
            if (Order.SourceTypeID.HasValue) dataOrder.SourceTypeID = Order.SourceTypeID;
            if (!STRUtils.IsNullOrEmpty(Order.SourceOrderID)) dataOrder.SourceOrderID = Order.SourceOrderID;
            // An empty CurrencyCode leaves the stored currency untouched, so an update without a
            // currency keeps the order's existing one.
            if (!STRUtils.IsNullOrEmpty(Order.CurrencyCode)) dataOrder.CurrencyISOCode = Order.CurrencyCode;
            if (Order.ShippingProcessorCode.HasValue) dataOrder.ShippingProcessorCode = Order.ShippingProcessorCode;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingParam1)) dataOrder.ShippingParam1 = Order.ShippingParam1;
            if (!STRUtils.IsNullOrEmpty(Order.ShippingParam2)) dataOrder.ShippingParam2 = Order.ShippingParam2;
            if (Order.ShippingID.HasValue) dataOrder.ShippingID = Order.ShippingID;
            if (!STRUtils.IsNullOrEmpty(Order.PointOfSales)) dataOrder.PointOfSales = Order.PointOfSales;
            if (Order.DateOfDelivery.HasValue) dataOrder.DateOfDelivery = Order.DateOfDelivery;
            if (Order.DateOfPicking.HasValue) dataOrder.DateOfPicking = Order.DateOfPicking;
            if (Order.Shipped.HasValue) dataOrder.Shipped = Order.Shipped;
            if (Order.CustomFieldDate.HasValue) dataOrder.CustomFieldDate = Order.CustomFieldDate;
            if (Order.CustomFieldNumeric1.HasValue) dataOrder.CustomFieldNumeric1 = Order.CustomFieldNumeric1;
            if (Order.CustomFieldNumeric2.HasValue) dataOrder.CustomFieldNumeric2 = Order.CustomFieldNumeric2;
            if (!STRUtils.IsNullOrEmpty(Order.CustomFieldText1)) dataOrder.CustomFieldText1 = Order.CustomFieldText1;
            if (!STRUtils.IsNullOrEmpty(Order.CustomFieldText2)) dataOrder.CustomFieldText2 = Order.CustomFieldText2;
            if (!STRUtils.IsNullOrEmpty(Order.CustomFieldText3)) dataOrder.CustomFieldText3 = Order.CustomFieldText3;
            if (!STRUtils.IsNullOrEmpty(Order.CustomFieldText4)) dataOrder.CustomFieldText4 = Order.CustomFieldText4;
            if (Order.ShippingUserAddressID.HasValue) dataOrder.ShippingUserAddressID = Order.ShippingUserAddressID;
            // ShippingUserAddressLabel is stored in the row column ShippingAddrLabel.
            if (!STRUtils.IsNullOrEmpty(Order.ShippingUserAddressLabel)) dataOrder.ShippingAddrLabel = Order.ShippingUserAddressLabel;
            if (Order.PaymentFeesVATAmount.HasValue) dataOrder.PaymentFeesVATAmount = Order.PaymentFeesVATAmount;
            if (Order.PaymentFeesTaxRate.HasValue) dataOrder.PaymentFeesTaxRate = Order.PaymentFeesTaxRate;
            if (Order.PaymentFeesTaxExc.HasValue) dataOrder.PaymentFeesTaxExc = Order.PaymentFeesTaxExc;
            if (Order.PaymentFeesTaxInc.HasValue) dataOrder.PaymentFeesTaxInc = Order.PaymentFeesTaxInc;

            if (Order.CashOnDelivery.HasValue) dataOrder.CashOnDelivery = Order.CashOnDelivery;
            if (!STRUtils.IsNullOrEmpty(Order.PMPTransactionID)) dataOrder.PMPTransactionID = Order.PMPTransactionID;
            if (Order.LoyaltyPointsEarned.HasValue) dataOrder.LoyaltyPointsEarned = Order.LoyaltyPointsEarned;
            if (Order.LoyaltyPointsUsed.HasValue) dataOrder.LoyaltyPointsUsed = Order.LoyaltyPointsUsed;
            // ShippingParam3 is tested against null, so an empty string replaces a stored value,
            // whereas ShippingParam1 and ShippingParam2 need non-empty input.
            if (Order.ShippingParam3 != null) dataOrder.ShippingParam3 = Order.ShippingParam3;
            if (Order.AmountTaxesVATExc.HasValue) dataOrder.AmountTaxesVATExc = Order.AmountTaxesVATExc;
            if (Order.AmountTaxesVATInc.HasValue) dataOrder.AmountTaxesVATInc = Order.AmountTaxesVATInc;
            if (Order.AmountTaxesVATAmount.HasValue) dataOrder.AmountTaxesVATAmount = Order.AmountTaxesVATAmount;
            // Both amount tax lists are copied whenever they are not null. Any non-null value,
            // empty included, replaces the stored one.
            if (Order.ShippingAmountTaxList != null) dataOrder.ShippingAmountTaxList = Order.ShippingAmountTaxList;
            if (Order.PMTFeesAmountTaxList != null) dataOrder.PMTFeesAmountTaxList = Order.PMTFeesAmountTaxList;
            if (Order.OrderFlags.HasValue) dataOrder.OrderFlags = Order.OrderFlags;
            // CampaignTrackingID is stored in the row column AffID.
            if (Order.CampaignTrackingID.HasValue) dataOrder.AffID = Order.CampaignTrackingID;
            if (Order.UserTypology.HasValue) dataOrder.UserTypology = Order.UserTypology;
            if (!STRUtils.IsNullOrEmpty(Order.LegalForm)) dataOrder.LegalForm = Order.LegalForm;
            if (!STRUtils.IsNullOrEmpty(Order.NAFCode)) dataOrder.NAFCode = Order.NAFCode;

            if (!STRUtils.IsNullOrEmpty(Order.CustomerCode)) dataOrder.CustomerCode = Order.CustomerCode;
            if (!STRUtils.IsNullOrEmpty(Order.Comment)) dataOrder.Comment = Order.Comment;
            if (Order.Gift.HasValue) dataOrder.Gift = Order.Gift;
            if (!STRUtils.IsNullOrEmpty(Order.GiftMessage)) dataOrder.GiftMessage = Order.GiftMessage;
        }
        /// <summary>
        /// Copies one order line entity onto a new DataOrderDetail row just before AddOrderDetail
        /// inserts it. Fields are written only when present, apart from the line ID. The entity is
        /// modified too: its AmountTaxList is rebuilt from OrderTaxAmountList when that list has
        /// entries.
        /// </summary>
        private static void CopyOrderDetailEntityToDataOrderDetail(DataOrderDetail dataOrderDetail, IOrderDetailV2Entity orderDetailEntity)
        {
            // ItemOxID is written only when present, so a fresh row keeps its initial value when
            // the entity has none.
            if (orderDetailEntity.ItemOxID.HasValue) dataOrderDetail.ItemOxID = orderDetailEntity.ItemOxID;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.ItemSKU)) dataOrderDetail.ItemSKU = orderDetailEntity.ItemSKU;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.ItemSKUOriginal)) dataOrderDetail.ItemSKUOriginal = orderDetailEntity.ItemSKUOriginal;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.ItemName)) dataOrderDetail.ItemName = orderDetailEntity.ItemName;
            if (orderDetailEntity.Quantity.HasValue) dataOrderDetail.Quantity = orderDetailEntity.Quantity;
            if (orderDetailEntity.GrossPrice.HasValue) dataOrderDetail.GrossPrice = orderDetailEntity.GrossPrice;
            if (orderDetailEntity.GrossAmount.HasValue) dataOrderDetail.GrossAmount = orderDetailEntity.GrossAmount;
            if (orderDetailEntity.TaxRate.HasValue) dataOrderDetail.TaxRate = orderDetailEntity.TaxRate;
            if (orderDetailEntity.DiscountRate.HasValue) dataOrderDetail.DiscountRate = orderDetailEntity.DiscountRate;
            if (orderDetailEntity.NetPrice.HasValue) dataOrderDetail.NetPrice = orderDetailEntity.NetPrice;
            if (orderDetailEntity.NetAmount.HasValue) dataOrderDetail.NetAmount = orderDetailEntity.NetAmount;
            if (orderDetailEntity.VATAmount.HasValue) dataOrderDetail.VATAmount = orderDetailEntity.VATAmount;
            // The casing differs here: EcoTaxValueTaxIncl on the entity, EcotaxValueTaxIncl on the
            // row.
            if (orderDetailEntity.EcoTaxValueTaxIncl.HasValue) dataOrderDetail.EcotaxValueTaxIncl = orderDetailEntity.EcoTaxValueTaxIncl;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Attribute1Name)) dataOrderDetail.Attribute1Name = orderDetailEntity.Attribute1Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Attribute1Value)) dataOrderDetail.Attribute1Value = orderDetailEntity.Attribute1Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Attribute2Name)) dataOrderDetail.Attribute2Name = orderDetailEntity.Attribute2Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Attribute2Value)) dataOrderDetail.Attribute2Value = orderDetailEntity.Attribute2Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.AttributeTextName)) dataOrderDetail.AttributeTextName = orderDetailEntity.AttributeTextName;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.AttributeTextValue)) dataOrderDetail.AttributeTextValue = orderDetailEntity.AttributeTextValue;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.DiscountCoupon)) dataOrderDetail.DiscountCoupon = orderDetailEntity.DiscountCoupon;
            if (orderDetailEntity.PdtOptID.HasValue) dataOrderDetail.PdtOptID = orderDetailEntity.PdtOptID;
            // The entity's Offered flag is stored in the row's Free column.
            if (orderDetailEntity.Offered.HasValue) dataOrderDetail.Free = orderDetailEntity.Offered;
            // Option names and values swap word order between the two sides: Option1Name on the
            // entity is OptionName1 on the row, and so on for options 2 and 3.
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option1Name)) dataOrderDetail.OptionName1 = orderDetailEntity.Option1Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option1Value)) dataOrderDetail.OptionValue1 = orderDetailEntity.Option1Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option2Name)) dataOrderDetail.OptionName2 = orderDetailEntity.Option2Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option2Value)) dataOrderDetail.OptionValue2 = orderDetailEntity.Option2Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option3Name)) dataOrderDetail.OptionName3 = orderDetailEntity.Option3Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.Option3Value)) dataOrderDetail.OptionValue3 = orderDetailEntity.Option3Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailEntity.PackagingName)) dataOrderDetail.PackagingName = orderDetailEntity.PackagingName;
            if (orderDetailEntity.PackagingQty.HasValue) dataOrderDetail.PackagingQty = orderDetailEntity.PackagingQty;
            // LinkedTo is copied only when it has a value.
            if (orderDetailEntity.LinkedTo.HasValue) dataOrderDetail.LinkedTo = orderDetailEntity.LinkedTo;
            // Assigned unconditionally, unlike the other fields. A null OxId on the entity clears
            // the line ID on the data row.
            dataOrderDetail.ValnetiaLineID = orderDetailEntity.OxId;
            // TaxFormula is tested against null, so an empty formula string is still written to
            // the row.
            if (orderDetailEntity.TaxFormula != null) dataOrderDetail.TaxFormula = orderDetailEntity.TaxFormula;
            if (orderDetailEntity.ItemDeliveryDate.HasValue) dataOrderDetail.ItemDeliveryDate = orderDetailEntity.ItemDeliveryDate;

            // OrderTaxAmountList must not be null here, because Length is read without a null
            // check. If the list is empty, AmountTaxList keeps whatever value the entity already
            // had.
            if (orderDetailEntity.OrderTaxAmountList.Length > 0)
            {
                // The bare catch absorbs any failure in the two statements below. If serialization
                // fails, AmountTaxList keeps its earlier value. If only the rename fails, it holds
                // the serialized XML with its original root name. In both cases the line is still
                // copied and inserted.
                try
                {
                    // Serializes the per-line tax list to XML and stores it on the entity, not on
                    // the data row. Line 362 then copies it across.
                    orderDetailEntity.AmountTaxList = SerializationUtils.SaveXMLToStr(orderDetailEntity.OrderTaxAmountList.GetType(), orderDetailEntity.OrderTaxAmountList);
                    // Renames the serializer's default root element to "taxes", so the stored XML
                    // uses that element name. The last argument is passed as true to
                    // StringReplace.
                    orderDetailEntity.AmountTaxList = STRUtils.StringReplace(orderDetailEntity.AmountTaxList, "ArrayOfTax", "taxes", true);
                }
                catch { }
            }
            // Runs after the serialization step so a freshly built tax list reaches the row. A
            // null AmountTaxList leaves the row's column as NewDataOrderDetail created it.
            if (orderDetailEntity.AmountTaxList != null) dataOrderDetail.AmountTaxList = orderDetailEntity.AmountTaxList;
            // Weight and the three dimensions are copied whenever they are not null.
            if (orderDetailEntity.Weight != null) dataOrderDetail.Weight = orderDetailEntity.Weight;
            if (orderDetailEntity.DimensionWidth != null) dataOrderDetail.DimensionWidth = orderDetailEntity.DimensionWidth;
            if (orderDetailEntity.DimensionHeight != null) dataOrderDetail.DimensionHeight = orderDetailEntity.DimensionHeight;
            if (orderDetailEntity.DimensionLength != null) dataOrderDetail.DimensionLength = orderDetailEntity.DimensionLength;
        }
        /// <summary>
        /// Builds one bundle row from a pair of entities. The parent order line supplies the
        /// bundle's own item ID and SKU, and the bundled item supplies the component's ID, SKU,
        /// name, options, quantity and price. AddOrderBundleDetails calls it once per bundled item
        /// and then sets the order and line keys.
        /// </summary>
        private static void CopyOrderBundleDetailsEntityToDataOrderBundleDetails(DataOrderBundleDetails dataOrderBundleDetails, IOrderDetailV2Entity orderDetailEntity, IOrderDetailBundledItemV2Entity orderDetailBundledItemsEntity)
        {
            if (orderDetailEntity.ItemOxID.HasValue) dataOrderBundleDetails.BundleItemOxID = orderDetailEntity.ItemOxID;
            // The bundle SKU is taken from the parent line's ItemSKUOriginal, but it is only
            // written when the bundled item has an SKU of its own.
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.ItemSKU)) dataOrderBundleDetails.BundleItemSKU = orderDetailEntity.ItemSKUOriginal;//on push l'origin car en v2 l'ItemSKU dans les bundle contien une concatenation
            // From here on every value comes from the bundled item itself, each guarded by
            // HasValue or IsNullOrEmpty.
            if (orderDetailBundledItemsEntity.ItemOxID.HasValue) dataOrderBundleDetails.BundledItemOxID = orderDetailBundledItemsEntity.ItemOxID;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.ItemSKU)) dataOrderBundleDetails.BundledItemSKU = orderDetailBundledItemsEntity.ItemSKU;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.ItemName)) dataOrderBundleDetails.BundledItemName = orderDetailBundledItemsEntity.ItemName;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option1Name)) dataOrderBundleDetails.BundledItemOptionName1 = orderDetailBundledItemsEntity.Option1Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option1Value)) dataOrderBundleDetails.BundledItemOptionValue1 = orderDetailBundledItemsEntity.Option1Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option2Name)) dataOrderBundleDetails.BundledItemOptionName2 = orderDetailBundledItemsEntity.Option2Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option2Value)) dataOrderBundleDetails.BundledItemOptionValue2 = orderDetailBundledItemsEntity.Option2Value;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option3Name)) dataOrderBundleDetails.BundledItemOptionName3 = orderDetailBundledItemsEntity.Option3Name;
            if (!STRUtils.IsNullOrEmpty(orderDetailBundledItemsEntity.Option3Value)) dataOrderBundleDetails.BundledItemOptionValue3 = orderDetailBundledItemsEntity.Option3Value;
            // Only quantity and gross price are recorded for a bundled component. No net, discount
            // or tax amounts are copied onto bundle rows.
            if (orderDetailBundledItemsEntity.Quantity.HasValue) dataOrderBundleDetails.Quantity = orderDetailBundledItemsEntity.Quantity;
            if (orderDetailBundledItemsEntity.GrossPrice.HasValue) dataOrderBundleDetails.GrossPrice = orderDetailBundledItemsEntity.GrossPrice;
        }
        /// <summary>
        /// Copies one tax summary entity onto a DataOrderTaxDetail row for AddOrderTaxDetail. The
        /// names change on the way: TotalNetTaxExcl becomes TotalNetVATExcl and TotalNetVATAmount
        /// becomes VATAmount.
        /// </summary>
        private static void CopyOrderTaxDetailEntityToDataOrderTaxDetail(DataOrderTaxDetail dataOrderTaxDetail, IOrderTaxDetailEntity orderTaxDetailEntity)
        {
            // Rate and amounts are unwrapped with .Value. The target fields stay at their defaults
            // when the source is null.
            if (orderTaxDetailEntity.TaxRate.HasValue) dataOrderTaxDetail.TaxRate = orderTaxDetailEntity.TaxRate.Value;
            if (orderTaxDetailEntity.TotalNetTaxExcl.HasValue) dataOrderTaxDetail.TotalNetVATExcl = orderTaxDetailEntity.TotalNetTaxExcl.Value;
            if (orderTaxDetailEntity.TotalNetVATAmount.HasValue) dataOrderTaxDetail.VATAmount = orderTaxDetailEntity.TotalNetVATAmount.Value;
            // Unlike the rate and amounts above, TaxRateID is assigned without .Value, so the row
            // keeps it as a nullable value.
            if (orderTaxDetailEntity.TaxRateID.HasValue) dataOrderTaxDetail.TaxRateID = orderTaxDetailEntity.TaxRateID;
            // A name made only of whitespace is treated like an empty one and is not copied.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(orderTaxDetailEntity.TaxRateName)) dataOrderTaxDetail.TaxRateName = orderTaxDetailEntity.TaxRateName;
            // TaxType is copied only when present.
            if (orderTaxDetailEntity.TaxType.HasValue) dataOrderTaxDetail.TaxType = orderTaxDetailEntity.TaxType;
        }

        /// <summary>
        /// Recherche l'état de la commande dans la base locale à partir de l'OxId et le renvoi à jour.
        /// </summary>
        public IResult View(DataPlugOrderEntity OrderEntity, IWSIdentity identity)
        {
            // Obtained from InnerServicesHelper and handed back through FreeService in the finally
            // block below, rather than disposed by a using statement.
            OrderCRUDService lOrderService = InnerServicesHelper.OrderCRUDService();
            try
            {
                // Starts empty and gains content only in the error branch. The caller checks
                // IsError and, on success, reads the refreshed values from OrderEntity itself.
                ResultService lResult = new ResultService();
                // The new row is created for the caller's identity and is used only as a search
                // template whose Id is filled in below.
                IDataOrder lDataOrder = lOrderService.NewDataOrder(identity);
                // The stored order is looked up by Id alone. Any other values on the entity are
                // replaced by the stored ones on success.
                lDataOrder.Id = OrderEntity.Id;
                // Select receives the prepared row. On success, result.Data is cast to DataOrder
                // for the copy, so the service must return that concrete type.
                IDataResult<IDataOrder> result = lOrderService.Select(lDataOrder);
                if (!result.IsError)
                {
                    // On success the data is written into the caller's entity, and the returned
                    // result carries no data. On error only the error is returned and the entity
                    // is left untouched.
                    CopyDataOrderToOrderEntity((DataOrder)result.Data, OrderEntity);
                }
                else
                {
                    // The error from Select is transferred into the result that View returns.
                    lResult.SetResult(result);
                }

                return lResult;
            }
            finally
            {
                // Released in finally so the service is freed even when Select or the copy throws.
                Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderService);
            }

        }

        /// <summary>
        /// Inserts the order header only. AddOrders calls it after opening a session and aborts
        /// that session if the returned result is an error. The later line, bundle and tax inserts
        /// cast OrderEntity.OxId to int, so the entity must carry one.
        /// </summary>
        public IDataResult<int> AddOrder(IWSIdentity identity, IOrderV2Entity OrderEntity)
        {
            // Here the service is disposed by the using block instead of being handed to
            // FreeService.
            using (OrderCRUDService lOrderService = InnerServicesHelper.OrderCRUDService())
            {
                // The cast is needed because the copy method takes the concrete DataOrder, while
                // NewDataOrder returns the interface.
                DataOrder lDataOrder = (DataOrder)lOrderService.NewDataOrder(identity);
                CopyOrderEntityToDataOrder(lDataOrder, OrderEntity);

                // On success, Add's result is returned with its Data as the service set it.
                IDataResult<int> result = lOrderService.Add(lDataOrder);
                // The error state kept on the identity is checked as well as the result. Either
                // one makes the identity's error the returned result.
                if (result.IsError || WinApplicationServices.IsError(identity))
                {
                    result.SetResult(WinApplicationServices.Result(identity));
                }
                return result;
            }
        }

        /// <summary>
        /// Merges OrderEntity into an order already loaded from the store and saves it. The passed
        /// row must be a DataOrder because of the cast below. Fields the entity leaves empty keep
        /// the values that were loaded.
        /// </summary>
        public IDataResult<int> UpdateOrder(IWSIdentity identity, IDataOrder dataOrder, IOrderV2Entity OrderEntity)
        {
            using (OrderCRUDService lOrderService = InnerServicesHelper.OrderCRUDService())
            {
                CopyOrderEntityToDataOrder((DataOrder)dataOrder, OrderEntity);

                // Update receives the same object that was just modified, so the merged values are
                // the ones written.
                IDataResult<int> lResult = lOrderService.Update(dataOrder);
                if (lResult.IsError || WinApplicationServices.IsError(identity))
                {
                    lResult.SetResult(WinApplicationServices.Result(identity));
                }
                return lResult;
            }
        }

        /// <summary>
        /// Inserts every line of the order and, after each line, its bundle rows, all through one
        /// OrderDetailCRUDService. It runs inside the session opened by AddOrders, which aborts
        /// that session when this method reports an error.
        /// </summary>
        public IDataResult<int> AddOrderDetail(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            OrderDetailCRUDService lOrderDetailServices = InnerServicesHelper.OrderDetailCRUDService();
            // The -1 placeholder is returned unchanged when the order has no lines.
            IDataResult<int> lResult = new DataResultService<int>(-1);
            // Each element is cast to OrderDetailV2Entity as the loop reads it, so the collection
            // must hold that concrete type.
            foreach (OrderDetailV2Entity orderDetailEntity in orderEntity.OrderDetails)
            {
                // Ecriture des lignes de la commande
                using (DataOrderDetail dataOrderDetail = (DataOrderDetail)lOrderDetailServices.NewDataOrderDetail(identity))
                {
                    CopyOrderDetailEntityToDataOrderDetail(dataOrderDetail, orderDetailEntity);
                    // The cast throws if the order's OxId is null. Every line is keyed to the
                    // order through this value.
                    dataOrderDetail.ValnetiaId = (int)orderEntity.OxId;
                    // Each Add replaces lResult. The loop stops at the first failure; otherwise it
                    // reflects the last line or bundle written, and with no lines it stays at -1.
                    lResult = lOrderDetailServices.Add(dataOrderDetail);
                    // The identity's error replaces the result only when both report an error. A
                    // clean Add alongside an identity error does not stop the loop.
                    if (lResult.IsError && WinApplicationServices.IsError(identity))
                        lResult.SetResult(WinApplicationServices.Result(identity));
                    if (lResult.IsError)
                        break;
                    // A line with no bundled items skips the bundle step, and lResult keeps the
                    // line insert's result.
                    if (orderDetailEntity.OrderDetailBundledItems.Length > 0)
                    {
                        // lResult.Data from the line insert is taken as the new line's ID and
                        // becomes the parent key of its bundle rows. Bundle rows must therefore be
                        // written after their line.
                        lResult = AddOrderBundleDetails(identity, orderEntity, orderDetailEntity,lResult.Data);
                        if (lResult.IsError)
                            break;
                    }
                }
            }
            // The service is released once the loop ends or breaks on the first error.
            Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderDetailServices);
            return lResult;
        }

        /// <summary>
        /// Ajout des bundles details
        /// </summary>
        public IDataResult<int> AddOrderBundleDetails(IWSIdentity identity, IOrderV2Entity orderEntity, IOrderDetailV2Entity orderDetail,int orderDetailID)
        {
            // A separate service is created per call, so each line that has bundled items gets its
            // own bundle service, which is freed after its loop.
            OrderBundleDetailsCRUDService lOrderBundleDetailsServices = InnerServicesHelper.OrderBundleDetailsCRUDService();
            // The -1 placeholder is returned when the line has no bundled items to write.
            IDataResult<int> lResult = new DataResultService<int>(-1);
            // Each element is cast to the CommonApplicationServices bundled-item entity type.
            foreach (Ox.CommonApplicationServices.OrderDetailBundledItemV2Entity orderDetailBundleEntity in orderDetail.OrderDetailBundleItems)
            {
                // Ecriture des bundledetail parents
                using (DataOrderBundleDetails dataOrderBundleDetails = (DataOrderBundleDetails)lOrderBundleDetailsServices.NewDataOrderBundleDetails(identity))
                {
                    CopyOrderBundleDetailsEntityToDataOrderBundleDetails(dataOrderBundleDetails, orderDetail, orderDetailBundleEntity);
                    // Bundle rows carry both the order key and the key of their parent line.
                    dataOrderBundleDetails.ValnetiaId = (int)(orderEntity.OxId);
                    // orderDetailID is whatever the line insert returned as Data. Wrapping it in
                    // Nullable<int> means the column is always set on these rows.
                    dataOrderBundleDetails.OrderDetailID = new Nullable<int>(orderDetailID);
                    // As with the lines, the first failing insert ends the loop, and its result is
                    // what AddOrderDetail sees.
                    lResult = lOrderBundleDetailsServices.Add(dataOrderBundleDetails);
                    if (lResult.IsError && WinApplicationServices.IsError(identity))
                        lResult.SetResult(WinApplicationServices.Result(identity));
                    if (lResult.IsError)
                        break;
                }
            }
            Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderBundleDetailsServices);
            return lResult;
        }

        /// <summary>
        /// Inserts the order's tax summary rows after the lines. It is the last step AddOrders runs
        /// before committing, and it returns -1 when there are no tax rows.
        /// </summary>
        public IDataResult<int> AddOrderTaxDetail(IWSIdentity identity, IOrderV2Entity OrderEntity)
        {
            OrderTaxDetailCRUDService lOrderTaxDetailService = InnerServicesHelper.OrderTaxDetailCRUDService();
            IDataResult<int> lResult = new DataResultService<int>(-1);
            // Each element is cast to OrderTaxDetailEntity, so the list must hold that concrete
            // type.
            foreach (OrderTaxDetailEntity orderTaxDetailEntity in OrderEntity.OrderTaxDetails)
            {
                // Ecriture des lignes de la TVA
                using (DataOrderTaxDetail lDataOrderTaxDetail = (DataOrderTaxDetail)lOrderTaxDetailService.NewDataOrderTaxDetail(identity))
                {
                    CopyOrderTaxDetailEntityToDataOrderTaxDetail(lDataOrderTaxDetail, orderTaxDetailEntity);
                    // Tax rows are keyed to the order only, not to a line.
                    lDataOrderTaxDetail.ValnetiaId = (int)OrderEntity.OxId;
                    // The first error ends the loop. Otherwise the last tax insert's result is
                    // returned.
                    lResult = lOrderTaxDetailService.Add(lDataOrderTaxDetail);
                    if (lResult.IsError && WinApplicationServices.IsError(identity))
                        lResult.SetResult(WinApplicationServices.Result(identity));
                    if (lResult.IsError)
                        break;
                }
            }
            Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderTaxDetailService);
            return lResult;
        }

        /// <summary>
        /// Adds a complete order, meaning the header, lines, bundle rows and tax rows, but only
        /// when no stored order matches predicates. This makes a repeated call with the same
        /// predicates write nothing the second time.
        /// </summary>
        public IDataResult<int> AddOrders(IWSIdentity identity, IITCCritere predicates, IOrderV2Entity OrderEntity)
        {
            // Both services are released in the finally block below.
            OrderCRUDService lOrderServices = InnerServicesHelper.OrderCRUDService();
            OrderDetailCRUDService lOrderDetailServices = InnerServicesHelper.OrderDetailCRUDService();
            try
            {
                // Created with no Data. It stays that way when a matching order already exists,
                // and gets Data 1 only after a commit.
                Ox.Sys.OxServices.DataResultService<int> lResult = new DataResultService<int>();
                // Adding goes ahead only when no stored order matches the predicates. If one
                // already exists, nothing is written and the result comes back without errors and
                // with Data unset.
                IList<IDataOrder> lDataOrders = lOrderServices.Select(identity, predicates);
                if (!CollectionUtils.IsElementListe(lDataOrders))
                {
                    // Header, lines and taxes are written inside one session. Any failing step
                    // aborts it, so a partial order is never committed.
                    WinApplicationServices.StartSession(identity, true);

                    // The header goes in first, because the later steps key their rows to the
                    // order's OxId.
                    IDataResult<int> lAddOrderResult = AddOrder(identity, OrderEntity);
                    if (!(lAddOrderResult).IsError)
                    {

                        // Lines and bundles go in after the header and before the tax rows. A
                        // failure at any step skips the steps that follow.
                        IDataResult<int> lAddOrderDetailResult = AddOrderDetail(identity, OrderEntity);
                        if (lAddOrderDetailResult.IsError)
                        {
                            // The failing step's result is copied into lResult before the session
                            // is aborted, so the caller receives that step's error.
                            lResult.SetResult(lAddOrderDetailResult);
                            WinApplicationServices.AbortSession(identity);
                        }
                        else
                        {
                            // Tax rows are written last, and only after every line and bundle
                            // insert has succeeded.
                            IDataResult<int> lAddOrderTaxDetailResult = AddOrderTaxDetail(identity, OrderEntity);
                            if (!(lAddOrderTaxDetailResult).IsError)
                            {
                                // Committing the session here is what makes the header, lines,
                                // bundles and taxes visible together.
                                WinApplicationServices.EndSession(identity);
                                // Data is 1 only after a successful commit, so callers can tell a
                                // new insert from a skipped duplicate.
                                lResult.Data = 1;
                            }
                            else
                            {
                                lResult.SetResult(lAddOrderTaxDetailResult);
                                WinApplicationServices.AbortSession(identity);
                            }
                        }
                    }
                    else
                    {
                        // A failed header insert aborts the session before any line is attempted.
                        lResult.SetResult(lAddOrderResult);
                        WinApplicationServices.AbortSession(identity);
                    }
                }

                // Returned in three states: Data 1 after a commit, an error after an abort, or no
                // Data and no error when a matching order already existed.
                return lResult;
            }
            finally
            {
                // Both services are released even when one of the steps above throws.
                Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderServices);
                Ox.Sys.OxServices.OxAbstractService.FreeService(lOrderDetailServices);
            }
        }

        /// <summary>
        /// Recupere la commande de la base locale pour la mettre é jour avec les nouvelles info.
        /// </summary>
        public IDataResult<int> UpdateOrder(IWSIdentity identity, IITCCritere predicates, IOrderV2Entity OrderEntity)
        {
            // Disposed by the using block once the update has finished.
            using (OrderCRUDService lOrderServices = InnerServicesHelper.OrderCRUDService())
            {
                // Created without Data. It gets Data 1 only after a successful update and commit.
                Ox.Sys.OxServices.DataResultService<int> lResult = new DataResultService<int>();
                // Only the first matching order is updated. When nothing matches, no session
                // starts and the result returns with Data unset.
                IList<IDataOrder> lDataOrders = lOrderServices.Select(identity, predicates);
                if (CollectionUtils.IsElementListe(lDataOrders))
                {
                    // The update runs inside its own session, which is committed or aborted below.
                    WinApplicationServices.StartSession(identity, true);

                    // Only the header is updated. Lines, bundles and tax rows already stored are
                    // left as they are.
                    IDataResult<int> lUpdateOrderResult = UpdateOrder(identity, lDataOrders[0], OrderEntity);
                    // The header update's error state alone decides between commit and abort.
                    if (!(lUpdateOrderResult).IsError)
                    {

                        WinApplicationServices.EndSession(identity);
                        lResult.Data = 1;
                    }
                    else
                    {
                        // The update's error is copied into lResult before the session is aborted.
                        lResult.SetResult(lUpdateOrderResult);
                        WinApplicationServices.AbortSession(identity);
                    }
                }
                // Returns an empty result when no order matched, Data 1 after a commit, or the
                // update's error.
                return lResult;
            }
        }


        /// <summary>
        /// Récupère les items associés é la commande et les rajoute é l'orderEntitiy.
        /// </summary>
        public static void GetOrderDetails(IWSIdentity identity, IDataOrder dataOrder, DataPlugOrderEntity orderEntity, bool addBundleDetail)
        {
            // This service is created directly with new rather than through InnerServicesHelper,
            // and it is disposed by the using block along with the predicate.
            using (OrderDetailCRUDService orderDetailCRUDService = new OrderDetailCRUDService())
            using (ITCEqualExpression predicates = new ITCEqualExpression("ValnetiaID", dataOrder.ValnetiaId))
            {
                // Loads every line row whose ValnetiaID equals the order's ValnetiaId.
                // addBundleDetail is passed to the helper unchanged.
                IList<IDataOrderDetail> dataOrderDetails = orderDetailCRUDService.Select(identity, predicates);
                try
                {
                    // The fetched rows are disposed right after this call. The helper must copy
                    // what it needs into orderEntity rather than keep references to them.
                    InnerOrderDetailHelper.DataOrderDetailAddRange(identity, orderEntity, dataOrderDetails, addBundleDetail);
                }
                finally
                {
                    // Disposed in finally so the rows are released even if the copy throws.
                    CollectionUtils.DisposeAll(dataOrderDetails);
                }
            }
        }
        /// <summary>
        /// Récupère les taxes associées é la commande et les rajoute é l'orderEntitiy.
        /// </summary>
        public static void GetOrderTaxDetails(IWSIdentity identity, IDataOrder dataOrder, DataPlugOrderEntity orderEntity)
        {
            // As for the lines, the service is created with new and disposed together with the
            // ValnetiaID predicate.
            using (OrderTaxDetailCRUDService orderTaxDetailCRUDService = new OrderTaxDetailCRUDService())
            using (ITCEqualExpression predicates = new ITCEqualExpression("ValnetiaID", dataOrder.ValnetiaId))
            {
                // Loads every tax row stored for the order's ValnetiaId. An order without tax rows
                // gives the helper an empty list.
                IList<IDataOrderTaxDetail> dataOrderTaxDetails = orderTaxDetailCRUDService.Select(identity, predicates);
                try
                {
                    // As with the lines, the tax rows are disposed afterwards, so only copied
                    // values survive in orderEntity.
                    InnerOrderDetailTaxHelper.DataOrderTaxDetailsAddRange(orderEntity, dataOrderTaxDetails);
                }
                finally
                {
                    // Each fetched tax row is disposed in the finally block, even when the helper
                    // throws.
                    CollectionUtils.DisposeAll(dataOrderTaxDetails);
                }
            }
        }
    }
}
