/*
 * Backs a product entry view: the constructor picks the page size, loads account data, fills
 * localized labels into the discount-rule query and binds the discount-rule and linked-item grids
 * to their tables. The SQL texts all filter by an @AccountID parameter and select products with
 * their extension rows, prices, discount rules, sync ids, packaging and linked items. A delimited
 * tax-amount string is parsed into a table of tax labels and amounts for a separate grid, with
 * labels resolved through the tax-rate service. Disposal clears the product table, disposes the
 * grids, releases five helper tables and forces a garbage collection.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using Ox.WinApplicationServices.Helper;
using System.Data;
using Ox.WinCRUDServices.Services;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.DataSet;
using Ox.CommonCRUDServices.Contracts;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Ox.InternalConstants;
using Ox.InternalConstants.DataPlug;
using Ox.ExcelConnector;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// User control pour la saisie d'un produit
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public partial class ProductUserControl : DordeVel.UI.OxViewUserControl
    {
        /// <summary>
        /// Tax label and amount table shown in gridTaxAmountControl; it is released at the start of
        /// each ProductTaxAmountDataTable call and recreated only when the grid is made visible.
        /// </summary>
        private System.Data.DataTable _ProductTaxAmountDataTable = new System.Data.DataTable();
        /// <summary>
        /// bool permettant de savoir si on a le droit au menu context ou non
        /// </summary>
        public bool _EnableContextMenu = true;
        private bool main = true;
        /// <summary>
        /// Unpaged query: every product of the account joined to its ProductsExt row through
        /// PRODUCTID; because it is an inner join, products without an extension row are left out.
        /// </summary>
        private const string cst_Req = @"SELECT  *
                                   FROM Products INNER JOIN
                                   ProductsExt AS PEXT ON Products.ID = PEXT.PRODUCTID
                                   WHERE        (Products.AccountsID = @AccountID)";
        /// <summary>
        /// Paged variant: {0} is the number of rows to skip and {1} the page size, filled with
        /// string.Format; the order by Products.ID gives offset/fetch a stable order, so offset
        /// 50000 with 50000 rows returns the second page at the default page size.
        /// </summary>
        private string cst_ReqPaginated = @"SELECT  *
                                   FROM Products INNER JOIN
                                   ProductsExt AS PEXT ON Products.ID = PEXT.PRODUCTID
                                   WHERE        (Products.AccountsID = @AccountID) order by Products.ID offset {0} rows fetch next {1} rows only";
        /// <summary>
        /// requete pour le sql lite des prices
        /// </summary>
        private string cst_Req_ProductPrices = @"SELECT ID, PriceIndex, PriceVATExcluded, PriceVATIncluded, StrikethroughPriceVATExcluded, StrikethroughPriceVATIncluded, TaxRateValue, AccountsID, PackagingUnit, ProductID, DiscountRuleName
                                                FROM            ProductPrices
                                                WHERE        (AccountsID = @AccountID) AND (ProductID = @ProductID)";
        /// <summary>
        /// requete pour le sql lite des promo
        /// </summary>
        private string cst_Req_DiscountRules = @"SELECT *, CASE GridDiscountType WHEN 0 then '{0}' WHEN 1 THEN '{1}' WHEN 2 THEN '{2}' WHEN 3 THEN '{3}' ELSE '' END as GridDiscountTypeString 
,CASE DiscountType WHEN 0 then '{4}' WHEN 1 THEN '{5}' ELSE '' END as DiscountTypeString, StopProcessingDiscount, ShowStrikePrice
FROM DISCOUNTRULES  WHERE (AccountsID = @AccountID AND ProductID = @ProductID AND UserId is null)";
        /// <summary>
        /// Returns the ValnetiaId values recorded in SyncTables for one table name of the account.
        /// </summary>
        private string cst_Req_SyncProducts = @"SELECT ValnetiaId FROM SyncTables  WHERE  (AccountsID = @AccountID) AND (TableName = @TableName)";
        /// <summary>
        /// Packaging rows for one product and one of its prices, selected by ProductPriceID.
        /// </summary>
        private string cst_Req_ProductPackaging = @"SELECT Name, Quantity, Price, ItemSKU
                                                FROM            ProductPackaging
                                                WHERE        (AccountsID = @AccountID) AND (ProductID = @ProductID) AND (ProductPriceID = @ProductPriceID)";
        /// <summary>
        /// Each distinct PriceIndex that has packaging; joining on both price ID and product ID
        /// keeps packaging tied to a price of the same product.
        /// </summary>
        private string cst_Req_ProductPriceIndexPackaging = @"SELECT distinct ProductPrices.PriceIndex
                                                FROM            ProductPackaging INNER JOIN 
																ProductPrices ON  ProductPrices.ID = ProductPackaging.ProductPriceID 
																AND  ProductPrices.ProductID = ProductPackaging.ProductID
                                                WHERE        (ProductPackaging.AccountsID = @AccountID) AND (ProductPackaging.ProductID = @ProductID)";
        /// <summary>
        /// The inner join on Products drops links whose LinkedProductID has no product row, while
        /// the left join keeps linked products that lack a ProductsExt row, with their option
        /// values null.
        /// </summary>
        private string cst_Req_ProductLinkedItem = @"SELECT Products.ItemSKU as LinkedItemSKU, ProductsExt.OptionValueName1, ProductsExt.OptionValueName2, ProductsExt.OptionValueName3,
                                                            ProductLinkedItems.Compulsory, ProductLinkedItems.Deletable, ProductLinkedItems.Fixed,
                                                            ProductLinkedItems.Offered, ProductLinkedItems.Quantity, ProductLinkedItems.Position,
                                                            ProductLinkedItems.CREATED, ProductLinkedItems.MODIFIED, ProductLinkedItems.SENTTOVALNETIA
                                                FROM        ProductLinkedItems INNER JOIN Products ON ProductLinkedItems.LinkedProductID = Products.ID
                                                            LEFT JOIN ProductsExt ON Products.ID = ProductsExt.PRODUCTID                                                       
                                                WHERE       (ProductLinkedItems.AccountsID = @AccountID) AND (ProductLinkedItems.ProductID = @ProductID)";
        /// <summary>
        /// Bound to discountRulesDataGridView in the constructor and released in ExpliciteDipose.
        /// </summary>
        private System.Data.DataTable _discountRulesDataTable = new System.Data.DataTable();
        private System.Data.DataTable _syncProductsDataTable = new System.Data.DataTable();
        private System.Data.DataTable _productPackagingDataTable = new System.Data.DataTable();
        private System.Data.DataTable _productPricePackagingDataTable = new System.Data.DataTable();
        /// <summary>
        /// Bound to LinkedItemDataGridView in the constructor and released in ExpliciteDipose.
        /// </summary>
        private System.Data.DataTable _productLinkedItemDataTable = new System.Data.DataTable();
        /// <summary>
        /// Page size for the paginated query; it stays 50000 unless tech mode supplies a non-zero
        /// value in the constructor.
        /// </summary>
        private int _ItemsPerPage = 50000;
        /// <summary>
        /// Filter definitions over product query columns: StringFiltreCol for text columns, and
        /// NombreFiltreCol with TypeNombreFiltreCol.Egal for ids and NeedToUpdate flags, so those
        /// match one exact value.
        /// </summary>
        StringFiltreCol l_ItemSKU = new StringFiltreCol("ItemSKU", "ItemSKU");
        NombreFiltreCol l_ItemId = new NombreFiltreCol("ID", "ID", TypeNombreFiltreCol.Egal);
        StringFiltreCol l_Name = new StringFiltreCol("Name", "Name");
        StringFiltreCol l_Description = new StringFiltreCol("Description", "Description");
        StringFiltreCol l_LongDescription = new StringFiltreCol("LongDescription", "LongDescription");
        StringFiltreCol l_Category1 = new StringFiltreCol("Category1Name", "Category1Name");
        NombreFiltreCol l_OxID = new NombreFiltreCol("ValnetiaID", "ValnetiaID", TypeNombreFiltreCol.Egal);
        NombreFiltreCol l_OxParentID = new NombreFiltreCol("ParentID", "ParentID", TypeNombreFiltreCol.Egal);
        NombreFiltreCol l_BundlesNeedToUpdate = new NombreFiltreCol("BundlesNeedToUpdate", "BundlesNeedToUpdate", TypeNombreFiltreCol.Egal);

        NombreFiltreCol l_FacetsNeedToUpdate = new NombreFiltreCol("FacetsNeedToUpdate", "FacetsNeedToUpdate", TypeNombreFiltreCol.Egal);
        
        NombreFiltreCol l_RemoteURLNeedToUpdate = new NombreFiltreCol("RemoteURLNeedToUpdate", "RemoteURLNeedToUpdate", TypeNombreFiltreCol.Egal);

        NombreFiltreCol l_RelatedItemsNeedToUpdate = new NombreFiltreCol("RelatedItemsNeedToUpdate", "RelatedItemsNeedToUpdate", TypeNombreFiltreCol.Egal);
        NombreFiltreCol l_RelatedItemOfNeedToUpdate = new NombreFiltreCol("RelatedItemOfNeedToUpdate", "RelatedItemOfNeedToUpdate", TypeNombreFiltreCol.Egal);
        NombreFiltreCol l_LowerEndItemsNeedToUpdate = new NombreFiltreCol("LowerEndItemsNeedToUpdate", "LowerEndItemsNeedToUpdate", TypeNombreFiltreCol.Egal);
        NombreFiltreCol l_HigherEndItemsNeedToUpdate = new NombreFiltreCol("HigherEndItemsNeedToUpdate", "HigherEndItemsNeedToUpdate", TypeNombreFiltreCol.Egal);

        public ProductUserControl()
        {
            // The override applies only in tech mode, and a configured value of 0 keeps the
            // default.
            if (DataApplicationHelper.IsTechMode() && DataApplicationHelper.GetItemsPerPage() != 0)
            {
                _ItemsPerPage = DataApplicationHelper.GetItemsPerPage();
            }
            // Creates the designer controls, so it must come before the grids are configured
            // below.
            InitializeComponent();
            _DataAccount = DataPlug.Application.Helper.InnerServicesHelper.GetAccountData();
            // Placeholders {0} to {3} receive the GridDiscountType labels and {4} to {5} the
            // DiscountType labels; each single quote is doubled because the labels end up inside
            // SQL string literals, so a label l'achat becomes 'l''achat'. The formatted text
            // replaces the template in the field.
            cst_Req_DiscountRules = string.Format(cst_Req_DiscountRules, SR.GridDiscountType0.Replace("'","''"), SR.GridDiscountType1.Replace("'", "''"),
                    SR.GridDiscountType2.Replace("'", "''"), SR.GridDiscountType3.Replace("'", "''"), SR.DiscountType0.Replace("'", "''"),
                    SR.DiscountType1.Replace("'", "''"));

            // With AutoGenerateColumns off, only the columns defined on the grid are shown, not
            // every column of the bound table.
            discountRulesDataGridView.AutoGenerateColumns = false;
            discountRulesDataGridView.DataSource = _discountRulesDataTable;

            LinkedItemDataGridView.AutoGenerateColumns = false;
            LinkedItemDataGridView.DataSource = _productLinkedItemDataTable;

            // MainFormDefined is tested first so MainForm is read only when one exists; the type
            // test restricts the check to this application's Main form.
            if (DordeVel.OxApplication.CurrentApplication.ContextApplication.MainFormDefined
                && DordeVel.OxApplication.CurrentApplication.ContextApplication.MainForm is DataPlug.Application.Main)
            {
                Ox.DataPlug.Application.Main _Main = DordeVel.OxApplication.CurrentApplication.ContextApplication.MainForm as Main;
                if (_Main != null)
                {
                    // The transfer-product filter is enabled only while fewer than 40000 products
                    // await update; at 40000 or more it stays disabled.
                    filterTransfertProductCheckBox.Enabled = _Main.ProductsToUpdateCout < 40000;
                }
            }

            // Copies the account's EnableDynamicImages setting into a process-wide flag read by
            // the shared helpers.
            Ox.Sys.OxServices.Helpers.General.IsDynamicImages = InnerServicesHelper.DataAccount.EnableDynamicImages;

        }
        /// <summary>
        /// Parses pairs separated by [|], each a tax code and an amount separated by [/]. For
        /// example "T1[/]2.5[|]T2[/]0.8" yields rows T1 with 2.5 and T2 with 0.8 before label
        /// lookup. The grid is shown only when account data is loaded, TaxEngineVersion is above 0
        /// and the string contains [/]; otherwise it is hidden and the table is not rebuilt.
        /// </summary>
        private void ProductTaxAmountDataTable(String taxAmount)
        {
            using (TaxRatesCRUDService TaxRatesCRUDServ = new TaxRatesCRUDService())
            {
                if (_ProductTaxAmountDataTable != null)
                {
                    ClassUtils.FreeAndNull(ref _ProductTaxAmountDataTable);
                }

                if (_DataAccount != null && _DataAccount.TaxEngineVersion > 0 && !taxAmount.IsNullOrEmptyOrWhiteSpace() && taxAmount.Contains("[/]"))
                {
                    gridTaxAmountControl.Visible = true;
                    _ProductTaxAmountDataTable = new System.Data.DataTable();
                    _ProductTaxAmountDataTable.Columns.Add(new System.Data.DataColumn(SR.Tax, typeof(String)));
                    _ProductTaxAmountDataTable.Columns.Add(new System.Data.DataColumn(SR.TaxAmount, typeof(double)));
                    string[] lPaireTaxAmount = taxAmount.StringToArrayString("[|]");
                    if (lPaireTaxAmount.Length > 0)
                    {
                        foreach (string pSkuQty in lPaireTaxAmount)
                        {
                            string[] lSkuQty = pSkuQty.StringToArrayString("[/]");
                            // A piece without [/] splits into fewer than two parts and produces no
                            // row.
                            if (lSkuQty.Length > 1)
                            {
                                System.Data.DataRow lRow = _ProductTaxAmountDataTable.NewRow();
                                lRow[SR.Tax] = lSkuQty[0];
                                lRow[SR.TaxAmount] = Convert.ToDouble(lSkuQty[1]);
                                // The tax code is matched against ExternalID2 of the tax rates;
                                // when at least one rate matches, the first one's Name replaces
                                // the raw code as the label.
                                using (ITCEqualExpression l_ITCEqualExpression = new ITCEqualExpression("ExternalID2", lSkuQty[0]))
                                {
                                    var lCollBrandLabel = TaxRatesCRUDServ.Select(InnerServicesHelper.Identity, l_ITCEqualExpression);
                                    if (CollectionUtils.IsElementListe(lCollBrandLabel))
                                    {
                                        lRow[SR.Tax] = lCollBrandLabel[0].Name;


                                        // EBP gestion territorialité

                                        foreach (var item in EBPTerriTerritorialities.Territorialitylist)
                                        {
                                            // ExternalID2 is upper-cased and tested against each
                                            // territoriality key; a match makes the label the
                                            // key's value followed by the rate name in brackets,
                                            // and a later matching key overwrites an earlier one.
                                            if (STRUtils.UpperCase(lCollBrandLabel[0].ExternalID2).Contains(item.Key))
                                            {
                                                lRow[SR.Tax] = item.Value + " [" + lCollBrandLabel[0].Name + "]";
                                            }
                                        }

                                    }
                                }

                                // The row is added even when no tax rate matched, in which case
                                // the raw code stays as its label.
                                _ProductTaxAmountDataTable.Rows.Add(lRow);
                            }
                        }
                    }
                }
                else
                    gridTaxAmountControl.Visible = false;
            }
        }

        /// <summary>
        /// Clears and disposes the product table and grids, releases the helper tables, then forces
        /// a collection before the base disposal runs.
        /// </summary>
        protected override void ExpliciteDipose()
        {
            productDataSet.Products.Clear();
            productDataSet.Products.Dispose();
            gridView1.Dispose();
            discountRulesDataGridView.Dispose();
            LinkedItemDataGridView.Dispose();

            // Releases the tables built for discount rules, sync ids, packaging, price packaging
            // and linked items.
            ClassUtils.FreeAndNull(ref _discountRulesDataTable);
            ClassUtils.FreeAndNull(ref _syncProductsDataTable);
            ClassUtils.FreeAndNull(ref _productPackagingDataTable);
            ClassUtils.FreeAndNull(ref _productPricePackagingDataTable);
            ClassUtils.FreeAndNull(ref _productLinkedItemDataTable);

            // vider le cache de la mémoire pour éviter les faux out of memory reçus on meme si il y en a pas mais que le GC ne libere pas la mémoire automatiquement
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
            base.ExpliciteDipose();
        }
        /// <summary>
        /// retourner une nouvelle entité pour la saisie d'un produit
        /// </summary>
        protected override object OnNewEntity(EventArgs e)
        {
            // The new entity is stored in the product field as well as returned, so the control
            // and its caller work on the same instance.
            product = new Ox.WinApplicationServices.WinEntity.DataPlugProductEntity();
            return product;
        }
    }
}
