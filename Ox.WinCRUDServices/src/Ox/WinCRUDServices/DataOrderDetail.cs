/*
 * Represents one order line of the OrdersDetail table: each private field or private property is
 * tied to a column by FieldMapping and exposed to the contract layer by ContratDataMemberCIL with
 * Strict, Get and Set filters and case-insensitive names. Before insert and update, both
 * TriggerInfosData and TriggerCheckValnetiaData handlers are declared; before select and delete,
 * only TriggerCheckValnetiaData is. Most public properties just read and write a mapped backing
 * field. The auto-properties in the IDataOrderDetail region carry no mapping attributes and share
 * no storage with similarly named mapped members. Only the second internal constructor passes an
 * identity to the base class and records a document type.
 */
using System;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Représente l'objet OrderDetail à acceder en base
    /// </summary>
    [MapInfosOR(
        "OrdersDetail", Isolation = TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryInsert(
        typeof (TriggerInfosData),
        StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(
        typeof (TriggerInfosData),
        StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(
        typeof (TriggerCheckValnetiaData),
        StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(
        typeof (TriggerCheckValnetiaData),
        StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(
        typeof (TriggerCheckValnetiaData),
        StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(
        typeof (TriggerCheckValnetiaData),
        StepMode = StepExecuteMode.Before)]
    public class DataOrderDetail : BaseInfosData, IDataOrderDetail
    {
        /// <summary>
        /// identifiant de la soft
        /// </summary>
        [FieldMapping("ItemOxID"),
         ContratDataMemberCIL("ItemOxID", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private int? itemOxID = null;

        /// <summary>
        /// Référence du produit
        /// </summary>
        [FieldMapping("ItemSKU"),
         ContratDataMemberCIL("ItemSKU", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                  FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string itemSKU = null;

        /// <summary>
        /// Référence du produit sous aucune option de rupture appliquée
        /// </summary>
        [FieldMapping("ItemSKUOriginal"),
         ContratDataMemberCIL("ItemSKUOriginal", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                  FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string itemSKUOriginal = null;

        /// <summary>
        /// Nom du produit
        /// </summary>
        [FieldMapping("ItemName"),
         ContratDataMemberCIL("ItemName", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string itemName = null;

        /// <summary>
        /// Quantité du produit
        /// </summary>
        [FieldMapping("Quantity"),
         ContratDataMemberCIL("Quantity", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? quantity = null;

        /// <summary>
        /// Prix brut unitaire HT du produit
        /// </summary>
        [FieldMapping("GrossPrice"),
         ContratDataMemberCIL("GrossPrice", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? grossPrice = null;

        /// <summary>
        /// Montant brut de la ligne de la commande HT
        /// </summary>
        [FieldMapping("GrossAmount"),
         ContratDataMemberCIL("GrossAmount", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? grossAmount = null;

        /// <summary>
        /// Taux de TVA du produit
        /// </summary>
        [FieldMapping("TaxRate"),
         ContratDataMemberCIL("TaxRate", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? taxRate = null;

        /// <summary>
        /// Taux de remise du produit si "%" (@Price < 100) ou valeur en € de la remise (@Price >= 100)
        /// </summary>
        [FieldMapping("DiscountRate"),
         ContratDataMemberCIL("DiscountRate", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? discountRate = null;

        /// <summary>
        /// Prix unitaire Net HT du produit
        /// </summary>
        [FieldMapping("NetPrice"),
         ContratDataMemberCIL("NetPrice", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? netPrice = null;

        /// <summary>
        /// Montant Net de la ligne de la commande HT
        /// </summary>
        [FieldMapping("NetAmount"),
         ContratDataMemberCIL("NetAmount", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? netAmount = null;

        /// <summary>
        /// Montant de la TVA de la ligne de la commande
        /// </summary>
        [FieldMapping("VATAmount"),
         ContratDataMemberCIL("VATAmount", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? vATAmount = null;

        /// <summary>
        /// Montant de l'éco participation TTC associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("EcotaxValueTaxIncl"),
         ContratDataMemberCIL("EcotaxValueTaxIncl", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? ecotaxValueTaxIncl = null;

        /// <summary>
        /// Nom de l'attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("Attribute1Name"),
         ContratDataMemberCIL("Attribute1Name", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attribute1Name = null;

        /// <summary>
        /// Valeur de l'attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("Attribute1Value"),
         ContratDataMemberCIL("Attribute1Value", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attribute1Value = null;

        /// <summary>
        /// Nom du deuxième attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("Attribute2Name"),
         ContratDataMemberCIL("Attribute2Name", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attribute2Name = null;

        /// <summary>
        /// Valeur du deuxième attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("Attribute2Value"),
         ContratDataMemberCIL("Attribute2Value", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attribute2Value = null;

        /// <summary>
        /// Nom complémentaire de l'attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("AttributeTextName"),
         ContratDataMemberCIL("AttributeTextName", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attributeTextName = null;

        /// <summary>
        /// Valeur complémentaire de l'attribut associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("AttributeTextValue"),
         ContratDataMemberCIL("AttributeTextValue", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string attributeTextValue = null;

        /// <summary>
        /// Nom du code promotion associé au produit pour la ligne de la commande
        /// </summary>
        [FieldMapping("DiscountCoupon"),
         ContratDataMemberCIL("DiscountCoupon", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string discountCoupon = null;

        /// <summary>
        /// Platform's option product unique identifier
        /// </summary>
		[FieldMapping("PdtOptID"),
         ContratDataMemberCIL("PdtOptID", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private int? pdtOptID = null;

        /// <summary>
        /// Indique si l'option de produit est gratuite ou non
        /// </summary>
		[FieldMapping("Free"),
         ContratDataMemberCIL("Free", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private Nullable<bool> free = null;

        /// <summary>
        /// Libellé de l'option du produit
        /// </summary>
		[FieldMapping("OptionName1"),
         ContratDataMemberCIL("OptionName1", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionName1 = null;

        /// <summary>
        /// Valeur de l'option du produit
        /// </summary>
		[FieldMapping("OptionValue1"),
         ContratDataMemberCIL("OptionValue1", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionValue1 = null;

        /// <summary>
        /// Libellé de la deuxième option du produit
        /// </summary>
		[FieldMapping("OptionName2"),
         ContratDataMemberCIL("OptionName2", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionName2 = null;

        /// <summary>
        /// Valeur de la deuxième option du produit
        /// </summary>
		[FieldMapping("OptionValue2"),
         ContratDataMemberCIL("OptionValue2", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionValue2 = null;

        /// <summary>
        /// Libellé de la troisième option du produit
        /// </summary>
		[FieldMapping("OptionName3"),
         ContratDataMemberCIL("OptionName3", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionName3 = null;

        /// <summary>
        /// Valeur de la troisième option du produit
        /// </summary>
		[FieldMapping("OptionValue3"),
         ContratDataMemberCIL("OptionValue3", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string optionValue3 = null;


        /// <summary>
        /// Quantité de conditionnement du produit
        /// </summary>
		[FieldMapping("PackagingQty"),
         ContratDataMemberCIL("PackagingQty", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? packagingQty = null;

        /// <summary>
        /// Nom de conditionnement du produit
        /// </summary>
		[FieldMapping("PackagingName"),
         ContratDataMemberCIL("PackagingName", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private string packagingName = null;

        /// <summary>
        /// Identifiant de la ligne de commande liée
        /// </summary>
		[FieldMapping("LinkedTo"),
         ContratDataMemberCIL("LinkedTo", Filter = FiltreContratDataMemberType.Strict | FiltreContratDataMemberType.Get |
                                                   FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private int? linkedTo = null;

        /// <summary>
        /// Identifiant de la ligne de commande dans la plateforme
        /// </summary>
        [FieldMapping("ValnetiaLineID"),
         ContratDataMemberCIL("ValnetiaLineID", Filter = 
             FiltreContratDataMemberType.Strict | 
             FiltreContratDataMemberType.Get | 
             FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private int? valnetiaLineID = null;

        /// <summary>
        /// Type du document
        /// </summary>
        [FieldMapping("DocType"),
        ContratDataMemberCIL("DocType", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        public byte DocType { get; set; }

        /// <summary>
        /// Formula du taux de TVA
        /// </summary>
        [FieldMapping("TaxFormula"),
        ContratDataMemberCIL("TaxFormula", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        public string TaxFormula { get; set; }

        /// <summary>
        /// Tableau CSV contenant le montant par code de TVA utilisé
        /// </summary>
        [FieldMapping("AmountTaxList"),
        ContratDataMemberCIL("AmountTaxList", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        public string AmountTaxList { get; set; }

        /// <summary>
        /// Date de livraison du produit.
        /// </summary>
        [FieldMapping("ItemDeliveryDate"),
        ContratDataMemberCIL("ItemDeliveryDate", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        public DateTime? ItemDeliveryDate { get; set; }

        /// <summary>
        /// Poids du produit.
        /// </summary>
        [FieldMapping("Weight"),
        ContratDataMemberCIL("Weight", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        public double? Weight { get; set; }

        /// <summary>
        /// Hauteur du produit.
        /// </summary>
        [FieldMapping("DimensionHeight"),
        ContratDataMemberCIL("DimensionHeight", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? height { get; set; }

        /// <summary>
        /// Largeur du produit.
        /// </summary>
        [FieldMapping("DimensionWidth"),
        ContratDataMemberCIL("DimensionWidth", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? width { get; set; }

        /// <summary>
        /// Longueur du produit.
        /// </summary>
        [FieldMapping("DimensionLength"),
        ContratDataMemberCIL("DimensionLength", Filter =
            FiltreContratDataMemberType.Strict |
            FiltreContratDataMemberType.Get |
            FiltreContratDataMemberType.Set, IgnoreCase = true)]
        private double? length { get; set; }

        /// <inheritdoc />
        public string OptionName2
        {
            // Reads the optionName2 field, which holds the OptionName2 column mapping; the
            // property itself has no mapping attribute, so the field is where the mapped value is
            // kept.
            get { return optionName2; }
            // Stores the value unchanged, null included, with no check against OptionValue2, so a
            // label can exist without a value and the reverse.
            set { optionName2 = value; }
        }

        /// <inheritdoc />
        public string OptionValue2
        {
            // Paired with OptionName2 only by naming; nothing in this class keeps the two in step
            // or requires both to be filled.
            get { return optionValue2; }
            set { optionValue2 = value; }
        }

        /// <inheritdoc />
        public string OptionName3
        {
            // Third-option label, stored exactly like the first and second; there is no ordering
            // rule, so option 3 may be set while options 1 and 2 stay null.
            get { return optionName3; }
            set { optionName3 = value; }
        }

        /// <inheritdoc />
        public string OptionValue3
        {
            // Returns null until assigned because its backing field starts at null, which keeps an
            // option never filled apart from one set to an empty string.
            get { return optionValue3; }
            set { optionValue3 = value; }
        }

        /// <inheritdoc />
        public string OptionName1
        {
            // This is the mapped first-option label; the auto-property Option1Name further down is
            // a different member, and assigning one leaves the other unchanged.
            get { return optionName1; }
            set { optionName1 = value; }
        }

        /// <inheritdoc />
        public string OptionValue1
        {
            // Likewise OptionValue1 and Option1Value share no storage, so code that reads one
            // after writing the other gets the old or null value.
            get { return optionValue1; }
            set { optionValue1 = value; }
        }

        /// <inheritdoc />
        public Nullable<bool> Free
        {
            // Three-state flag: null means it was never set on this object, which differs from an
            // explicit false.
            get { return free; }
            set { free = value; }
        }

        /// <inheritdoc />
        public Nullable<int> PdtOptID
        {
            // Wraps the mapped pdtOptID field; it is independent of the unmapped ProductID,
            // ParentID and BundleID auto-properties.
            get { return pdtOptID; }
            set { pdtOptID = value; }
        }

        /// <inheritdoc />
        public Nullable<Int32> ItemOxID
        {
            // Exposes the mapped ItemOxID column as a nullable int, null until assigned; no range
            // or existence check is made here.
            get { return itemOxID; }
            set { itemOxID = value; }
        }

        /// <inheritdoc />
        public string ItemSKU
        {
            // ItemSKU and ItemSKUOriginal live in separate fields mapped to separate columns;
            // setting one never updates the other, so a caller that changes the SKU decides alone
            // whether the original must also be written.
            get { return itemSKU; }
            set { itemSKU = value; }
        }

        /// <summary>
        /// Written on one line but behaves like the other wrappers: it reads and writes the mapped
        /// itemSKUOriginal field without any conversion.
        /// </summary>
        public string ItemSKUOriginal { get { return itemSKUOriginal; } set { itemSKUOriginal = value; } }

        /// <inheritdoc />
        public string ItemName
        {
            // Mapped product name; the auto-property Name in the IDataOrderDetail region is a
            // separate member without a column mapping.
            get { return itemName; }
            set { itemName = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> Quantity
        {
            // As a nullable double it can hold fractional quantities or null; there is no range
            // check, so zero or negative values pass through unchanged.
            get { return quantity; }
            set { quantity = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> GrossPrice
        {
            // GrossPrice and NetPrice are stored independently; the class computes neither from
            // the other nor from DiscountRate, and neither is linked to PriceBrut, PriceNet or
            // Price.
            get { return grossPrice; }
            set { grossPrice = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> GrossAmount
        {
            // Stored as given, not derived: with Quantity 3 and GrossPrice 10, GrossAmount stays
            // null until a caller assigns 30 or any other figure.
            get { return grossAmount; }
            // No rounding is applied, so binary floating-point representation errors in the
            // assigned double are kept as they are.
            set { grossAmount = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> TaxRate
        {
            // TaxRate is unrelated in this class to TaxRateValue and to the string TaxFormula;
            // changing one leaves the others as they were.
            get { return taxRate; }
            set { taxRate = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> DiscountRate
        {
            // Returns the raw stored number; the percent-or-amount reading described on the field
            // is applied nowhere in this class, so every consumer must interpret it.
            get { return discountRate; }
            set { discountRate = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> NetPrice
        {
            // Net unit price kept separately from GrossPrice; setting it does not update
            // NetAmount, which must be assigned on its own.
            get { return netPrice; }
            set { netPrice = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> NetAmount
        {
            // NetAmount is not recomputed from NetPrice and Quantity and is independent of the
            // unmapped LineAmountNet auto-property.
            get { return netAmount; }
            set { netAmount = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> VATAmount
        {
            // Per-line tax amount stored as assigned; it is not checked against NetAmount times
            // TaxRate, nor against the per-code amounts in AmountTaxList.
            get { return vATAmount; }
            set { vATAmount = value; }
        }

        /// <inheritdoc />
        public Nullable<Double> EcotaxValueTaxIncl
        {
            // Mapped tax-included eco-participation amount; the unmapped auto-property EcoTaxTI
            // holds its own value and is never synchronised with this one.
            get { return ecotaxValueTaxIncl; }
            set { ecotaxValueTaxIncl = value; }
        }

        /// <inheritdoc />
        public string Attribute1Name
        {
            // First attribute name; like every attribute and option pair here, name and value are
            // independent nullable strings.
            get { return attribute1Name; }
            set { attribute1Name = value; }
        }

        /// <inheritdoc />
        public string Attribute1Value
        {
            // Attribute1Value is returned as stored, with no trimming or empty-string
            // normalisation.
            get { return attribute1Value; }
            set { attribute1Value = value; }
        }

        /// <inheritdoc />
        public string Attribute2Name
        {
            // Second attribute name, mapped to its own column; it can be filled while the first
            // attribute pair stays null.
            get { return attribute2Name; }
            set { attribute2Name = value; }
        }

        /// <inheritdoc />
        public string Attribute2Value
        {
            // Second attribute value, stored exactly as assigned.
            get { return attribute2Value; }
            set { attribute2Value = value; }
        }

        /// <inheritdoc />
        public string AttributeTextName
        {
            // Free-text attribute name, separate from the two numbered attribute pairs above.
            get { return attributeTextName; }
            set { attributeTextName = value; }
        }

        /// <inheritdoc />
        public string AttributeTextValue
        {
            // Free-text attribute value; any string, including empty, is kept as is.
            get { return attributeTextValue; }
            set { attributeTextValue = value; }
        }

        /// <inheritdoc />
        public string DiscountCoupon
        {
            // Coupon name stored per line; nothing here ties it to Discount or DiscountRate.
            get { return discountCoupon; }
            set { discountCoupon = value; }
        }

        #region IDataOrderDetail Membres

        /// <summary>
        /// Plain auto-property with no FieldMapping or ContratDataMemberCIL attribute, so unlike
        /// the members above it is not declared against any OrdersDetail column.
        /// </summary>
        public string CustomFieldName { get; set; }

        /// <summary>
        /// Unmapped companion of CustomFieldName; the two are kept only in memory on this object.
        /// </summary>
        public string CustomFieldValue { get; set; }

        /// <summary>
        /// Unmapped and separate from the mapped DiscountRate; assigning Discount leaves
        /// DiscountRate untouched.
        /// </summary>
        public Nullable<Double> Discount { get; set; }

        /// <summary>
        /// Separate from EcotaxValueTaxIncl, which carries the column mapping.
        /// </summary>
        public Nullable<Double> EcoTaxTI { get; set; }

        /// <summary>
        /// Separate from the mapped GrossAmount; the two may hold different values.
        /// </summary>
        public Nullable<Double> LineAmountBrut { get; set; }

        /// <summary>
        /// Separate from the mapped NetAmount; no derivation links them.
        /// </summary>
        public Nullable<Double> LineAmountNet { get; set; }

        /// <summary>
        /// Separate from the mapped VATAmount.
        /// </summary>
        public Nullable<Double> LineVATAmount { get; set; }

        /// <summary>
        /// Separate from the mapped ItemName.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Separate from the mapped OptionName1; there is no third-option counterpart among these
        /// auto-properties.
        /// </summary>
        public string Option1Name { get; set; }

        /// <summary>
        /// Separate from the mapped OptionValue1.
        /// </summary>
        public string Option1Value { get; set; }

        /// <summary>
        /// Separate from the mapped OptionName2.
        /// </summary>
        public string Option2Name { get; set; }

        /// <summary>
        /// Separate from the mapped OptionValue2.
        /// </summary>
        public string Option2Value { get; set; }

        /// <summary>
        /// Unmapped price; neither PriceBrut nor PriceNet is computed from it.
        /// </summary>
        public Nullable<Double> Price { get; set; }

        /// <summary>
        /// Separate from the mapped GrossPrice.
        /// </summary>
        public Nullable<Double> PriceBrut { get; set; }

        /// <summary>
        /// Separate from the mapped NetPrice.
        /// </summary>
        public Nullable<Double> PriceNet { get; set; }

        /// <summary>
        /// Unmapped product identifier, independent of ItemOxID and PdtOptID.
        /// </summary>
        public Nullable<int> ProductID { get; set; }

        /// <summary>
        /// Unmapped SKU, independent of both ItemSKU and ItemSKUOriginal.
        /// </summary>
        public string SKUDefault { get; set; }

        /// <summary>
        /// Separate from the mapped TaxRate.
        /// </summary>
        public Nullable<Double> TaxRateValue { get; set; }

        /// <summary>
        /// Order identifier with no column mapping in this class; nothing here sets it from the
        /// row.
        /// </summary>
        public Nullable<int> OrdersID { get; set; }

        /// <summary>
        /// Unmapped option description, unrelated in this class to the three option name and value
        /// pairs.
        /// </summary>
        public string PdtOptDesc { get; set; }

        /// <summary>
        /// Unmapped parent identifier, separate from the mapped LinkedTo.
        /// </summary>
        public Nullable<int> ParentID { get; set; }

        /// <summary>
        /// Nullable byte rather than bool, unlike the mapped Free flag; the two are not kept in
        /// step.
        /// </summary>
        public Nullable<byte> Offered { get; set; }

        /// <summary>
        /// Unmapped bundle identifier, with no link to PdtOptID or LinkedTo here.
        /// </summary>
        public Nullable<int> BundleID { get; set; }

        /// <inheritdoc />
        public Nullable<double> PackagingQty
        {
            // Mapped packaging quantity, a nullable double; it is not multiplied into Quantity or
            // any amount in this class.
            get { return packagingQty; }
            set { packagingQty = value; }
        }

        /// <inheritdoc />
        public string PackagingName
        {
            // Mapped packaging label, stored independently of PackagingQty.
            get { return packagingName; }
            set { packagingName = value; }
        }

        /// <inheritdoc />
        public int? LinkedTo
        {
            // Mapped link to another line's identifier; it is not checked here to exist or to
            // differ from this line's own identifier.
            get { return linkedTo; }
            set { linkedTo = value; }
        }

        #endregion

        /// <inheritdoc />
        public int? ValnetiaLineID
        {
            // Mapped platform line identifier, null until assigned; no uniqueness is enforced in
            // this class.
            get { return valnetiaLineID; }
            set { valnetiaLineID = value; }
        }

        /// <inheritdoc />
        public double? DimensionHeight { get { return height; } set { height = value; } }
        /// <inheritdoc />
        public double? DimensionWidth { get { return width; } set { width = value; } }
        /// <inheritdoc />
        public double? DimensionLength { get { return length; } set { length = value; } }

        /// <inheritdoc />
        internal DataOrderDetail()
        {
        }

        /// <summary>
        /// Constructeur internal pour générer l'objet en inserant le type de document
        /// </summary>
        /// <param name="identity">identity du webservice</param>
        /// <param name="docType">Type de document</param>
        internal DataOrderDetail(IWSIdentity identity, DocType docType)
            : base(identity)
        {
            // The enum is stored as its numeric value in the byte-typed DocType property mapped to
            // the DocType column; the parameterless constructor never sets it, so objects built
            // that way keep DocType at 0.
            DocType = (byte)docType;
        }
    }
}
