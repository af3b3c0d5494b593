namespace Ox.DataPlug.Application.UserControls {

    public partial class ProductUserControl : DordeVel.UI.OxViewUserControl {
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUserControl));
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            resources.ApplyResources(this.splitContainer3.Panel1, "splitContainer3.Panel1");
            this.splitContainer3.Panel1.Controls.Add(this.searchLabel);
            this.splitContainer3.Panel1.Controls.Add(this.filterTransfertProductCheckBox);
            imageToolTip.SetToolTip(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.ToolTip"));
            // 
            // splitContainer3.Panel2
            // 
            resources.ApplyResources(this.splitContainer3.Panel2, "splitContainer3.Panel2");
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer6);
            imageToolTip.SetToolTip(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.ToolTip"));
            imageToolTip.SetToolTip(this.splitContainer3, resources.GetString("splitContainer3.ToolTip"));
            resources.ApplyResources(this.searchLabel, "searchLabel");
            this.searchLabel.Controls.Add(this.searchTextBox);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.TabStop = false;
            imageToolTip.SetToolTip(this.searchLabel, resources.GetString("searchLabel.ToolTip"));
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.Name = "searchTextBox";
            imageToolTip.SetToolTip(this.searchTextBox, resources.GetString("searchTextBox.ToolTip"));
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            resources.ApplyResources(this.filterTransfertProductCheckBox, "filterTransfertProductCheckBox");
            this.filterTransfertProductCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.filterTransfertProductCheckBox.Name = "filterTransfertProductCheckBox";
            imageToolTip.SetToolTip(this.filterTransfertProductCheckBox, resources.GetString("filterTransfertProductCheckBox.ToolTip"));
            this.filterTransfertProductCheckBox.UseVisualStyleBackColor = false;
            this.filterTransfertProductCheckBox.CheckedChanged += new System.EventHandler(this.filterTransfertProductCheckBox_CheckedChanged);
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            resources.ApplyResources(this.splitContainer6.Panel1, "splitContainer6.Panel1");
            this.splitContainer6.Panel1.Controls.Add(this.productDataGridView);
            imageToolTip.SetToolTip(this.splitContainer6.Panel1, resources.GetString("splitContainer6.Panel1.ToolTip"));
            // 
            // splitContainer6.Panel2
            // 
            resources.ApplyResources(this.splitContainer6.Panel2, "splitContainer6.Panel2");
            this.splitContainer6.Panel2.Controls.Add(this.pageLabel);
            this.splitContainer6.Panel2.Controls.Add(this.pagesComboBox);
            imageToolTip.SetToolTip(this.splitContainer6.Panel2, resources.GetString("splitContainer6.Panel2.ToolTip"));
            imageToolTip.SetToolTip(this.splitContainer6, resources.GetString("splitContainer6.ToolTip"));
            resources.ApplyResources(this.productDataGridView, "productDataGridView");
            this.productDataGridView.DataSource = this.productsBindingSource;
            // 
            // productDataGridView.EmbeddedNavigator
            // 
            this.productDataGridView.EmbeddedNavigator.AccessibleDescription = resources.GetString("productDataGridView.EmbeddedNavigator.AccessibleDescription");
            this.productDataGridView.EmbeddedNavigator.AccessibleName = resources.GetString("productDataGridView.EmbeddedNavigator.AccessibleName");
            this.productDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("productDataGridView.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.productDataGridView.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("productDataGridView.EmbeddedNavigator.Anchor")));
            this.productDataGridView.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("productDataGridView.EmbeddedNavigator.BackgroundImage")));
            this.productDataGridView.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("productDataGridView.EmbeddedNavigator.BackgroundImageLayout")));
            this.productDataGridView.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("productDataGridView.EmbeddedNavigator.ImeMode")));
            this.productDataGridView.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("productDataGridView.EmbeddedNavigator.MaximumSize")));
            this.productDataGridView.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("productDataGridView.EmbeddedNavigator.TextLocation")));
            this.productDataGridView.EmbeddedNavigator.ToolTip = resources.GetString("productDataGridView.EmbeddedNavigator.ToolTip");
            this.productDataGridView.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("productDataGridView.EmbeddedNavigator.ToolTipIconType")));
            this.productDataGridView.EmbeddedNavigator.ToolTipTitle = resources.GetString("productDataGridView.EmbeddedNavigator.ToolTipTitle");
            this.productDataGridView.MainView = this.gridView1;
            this.productDataGridView.Name = "productDataGridView";
            imageToolTip.SetToolTip(this.productDataGridView, resources.GetString("productDataGridView.ToolTip"));
            this.productDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.productsBindingSource.DataMember = "Products";
            this.productsBindingSource.DataSource = this.productDataSet;
            this.productDataSet.DataSetName = "ProductDataSet";
            this.productDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.gridView1.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.GroupPanel.BackColor")));
            this.gridView1.Appearance.GroupPanel.Font = ((System.Drawing.Font)(resources.GetObject("gridView1.Appearance.GroupPanel.Font")));
            this.gridView1.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView1.Appearance.GroupPanel.GradientMode")));
            this.gridView1.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridView1.Appearance.GroupPanel.Image")));
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.GroupPanel.Options.UseFont = true;
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colAccountsID,
            this.colItemSKU,
            this.colName,
            this.colQuantityInStock,
            this.colQuantityReorder,
            this.colWeight,
            this.colDimensionHeight,
            this.colDimensionWidth,
            this.colDimensionLength,
            this.colShowInStockNote,
            this.colShowStockLevel,
            this.colShow4OutOfStockonly,
            this.colSaleIfOutOfStock,
            this.colShowDaysToship,
            this.colCategory1Name,
            this.colCategory2Name,
            this.colCategory3Name,
            this.colValnetiaID,
            this.colCreated,
            this.colModified,
            this.colSentToValnetia,
            this.colProductID,
            this.colDescription,
            this.colLongDescription,
            this.colAdditionalImageImgFileName1,
            this.colAdditionalImageThumbnailImgFileName1,
            this.colAdditionalImageZoomImgFileName1,
            this.colAdditionalImageThumbnailImgFileName2,
            this.colAdditionalImageImgFileName2,
            this.colAdditionalImageZoomImgFileName2,
            this.colAdditionalImageImgFileName3,
            this.colAdditionalImageThumbnailImgFileName3,
            this.colAdditionalImageZoomImgFileName3,
            this.colAdditionalImageImgFileName4,
            this.colAdditionalImageThumbnailImgFileName4,
            this.colAdditionalImageZoomImgFileName4,
            this.colAdditionalImageImgFileName5,
            this.colAdditionalImageThumbnailImgFileName5,
            this.colAdditionalImageZoomImgFileName5,
            this.colAdditionalImageImgFileName6,
            this.colAdditionalImageThumbnailImgFileName6,
            this.colAdditionalImageZoomImgFileName6,
            this.colAdditionalImageImgFileName7,
            this.colAdditionalImageThumbnailImgFileName7,
            this.colAdditionalImageZoomImgFileName7,
            this.colAdditionalImageImgFileName8,
            this.colAdditionalImageThumbnailImgFileName8,
            this.colAdditionalImageZoomImgFileName8,
            this.colAdditionalImageThumbnailImgFileName9,
            this.colAdditionalImageImgFileName9,
            this.colAdditionalImageZoomImgFileName9,
            this.colAdditionalImageImgFileName10,
            this.colAdditionalImageThumbnailImgFileName10,
            this.colAdditionalImageZoomImgFileName10,
            this.colBundlesNeedToUpdate,
            this.colFacetsNeedToUpdate,
            this.colRemoteURLNeedToUpdate,
            this.colRelatedItemsNeedToUpdate,
            this.colRelatedItemOfNeedToUpdate,
            this.colLowerEndItemsNeedToUpdate,
            this.colHigherEndItemsNeedToUpdate,
            this.colQtyInStockToAppend,
            this.colQtyReorderToAppend,
            this.colSaleIfOutOfStockScenario,
            this.colBrandName,
            this.colExternalCategoryID,
            this.colExternalCategoryID1,
            this.colExternalCategoryID2,
            this.colCategoryID,
            this.colCategoryID1,
            this.colCategoryID2,
            this.colProductType,
            this.colZoomPosition,
            this.colImgHeight,
            this.colThumbnailChangeMode,
            this.colThumbnailImgWidth,
            this.colZoomHeight,
            this.colZoomWidth,
            this.colImgWidth,
            this.colOptionIsDefault,
            this.colOptionValueID1,
            this.colOptionValueID2,
            this.colOptionValueID3,
            this.colOptionTypeID1,
            this.colOptionTypeID2,
            this.colOptionTypeID3,
            this.colOptionValueCode1,
            this.colOptionValueCode2,
            this.colOptionValueCode3,
            this.colParentItemSKU,
            this.colParentID,
            this.colSageNoGamme1,
            this.colSageNoGamme2,
            this.colEANCode,
            this.colCondition,
            this.colWarranty,
            this.colCostPrice,
            this.colVisible,
            this.colTempCategory1Name,
            this.colTempCategory2Name,
            this.colTempCategory3Name,
            this.colRelatedItems,
            this.colRelatedItemOf,
            this.colHigherEndItems,
            this.colLowerEndItems,
            this.colPosition,
            this.colMPN,
            this.colCategory1NameExt,
            this.colAccountNumber,
            this.colObsoletePackagingQty,
            this.colExternalItemID,
            this.colLinkedItemID,
            this.colLinkedItemLanguage,
            this.colLinkedItemSKU,
            this.colAppID,
            this.colFacets,
            this.colCategoryParentID,
            this.colCategoryParentID1,
            this.colCategoryParentID2,
            this.colRemoteURL,
            this.colRemoteURLNeedToUpdate1,
            this.colCanonicalURL,
            this.colTaxCountryISOCode,
            this.colBundles,
            this.colFamilyName,
            this.colUrl,
            this.colObsoletePrice4VATExcluded,
            this.colObsoletePrice4VATIncluded,
            this.colObsoletePrice5VATExcluded,
            this.colObsoletePrice5VATIncluded,
            this.colObsoletePrice1VATExcluded,
            this.colObsoletePrice1VATIncluded,
            this.colObsoletePrice2VATExcluded,
            this.colObsoletePrice2VATIncluded,
            this.colObsoletePrice3VATExcluded,
            this.colObsoletePrice3VATIncluded,
            this.colObsoleteTaxRateValue,
            this.colHandlingSurcharge1ST,
            this.colHandlingSurchargeOthers,
            this.colSmallImgFileName,
            this.colBigImgFileName,
            this.colDimensionLength1,
            this.colDaysToShip,
            this.colMetaKeywords,
            this.colMetaTitle,
            this.colMetaDescription,
            this.colEcoTaxTI,
            this.colDiscountPrice,
            this.colShipPrice,
            this.colDiscountGridCode,
            this.colSentToValnetia1,
            this.colOptionValueName1,
            this.colOptionValueName2,
            this.colOptionValueName3,
            this.colOptionTypeName1,
            this.colOptionTypeName2,
            this.colOptionTypeName3,
            this.colOptionTypeSystemName1,
            this.colOptionTypeSystemName2,
            this.colOptionTypeSystemName3,
            this.colAttribute1Values,
            this.colAttribute1Type,
            this.colAttribute1Name,
            this.colAttribute2Name,
            this.colAttribute2Values,
            this.colAttribute2Type,
            this.colDescriptionWebBlock,
            this.colLongDescriptionWebBlock,
            this.colZoomImgFileName,
            this.colLanguage,
            this.colTaxClassID,
            this.colTaxClassName});
            this.gridView1.GridControl = this.productDataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsLayout.Columns.StoreAllOptions = true;
            this.gridView1.OptionsLayout.Columns.StoreAppearance = true;
            this.gridView1.OptionsLayout.StoreAllOptions = true;
            this.gridView1.OptionsLayout.StoreAppearance = true;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colAccountsID
            // 
            resources.ApplyResources(this.colAccountsID, "colAccountsID");
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
            // 
            // colItemSKU
            // 
            resources.ApplyResources(this.colItemSKU, "colItemSKU");
            this.colItemSKU.FieldName = "ItemSKU";
            this.colItemSKU.Name = "colItemSKU";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colQuantityInStock
            // 
            resources.ApplyResources(this.colQuantityInStock, "colQuantityInStock");
            this.colQuantityInStock.FieldName = "QuantityInStock";
            this.colQuantityInStock.Name = "colQuantityInStock";
            // 
            // colQuantityReorder
            // 
            resources.ApplyResources(this.colQuantityReorder, "colQuantityReorder");
            this.colQuantityReorder.FieldName = "QuantityReorder";
            this.colQuantityReorder.Name = "colQuantityReorder";
            // 
            // colWeight
            // 
            resources.ApplyResources(this.colWeight, "colWeight");
            this.colWeight.FieldName = "Weight";
            this.colWeight.Name = "colWeight";
            // 
            // colDimensionHeight
            // 
            resources.ApplyResources(this.colDimensionHeight, "colDimensionHeight");
            this.colDimensionHeight.FieldName = "DimensionHeight";
            this.colDimensionHeight.Name = "colDimensionHeight";
            // 
            // colDimensionWidth
            // 
            resources.ApplyResources(this.colDimensionWidth, "colDimensionWidth");
            this.colDimensionWidth.FieldName = "DimensionWidth";
            this.colDimensionWidth.Name = "colDimensionWidth";
            // 
            // colDimensionLength
            // 
            resources.ApplyResources(this.colDimensionLength, "colDimensionLength");
            this.colDimensionLength.FieldName = "DimensionLength";
            this.colDimensionLength.Name = "colDimensionLength";
            // 
            // colShowInStockNote
            // 
            resources.ApplyResources(this.colShowInStockNote, "colShowInStockNote");
            this.colShowInStockNote.FieldName = "ShowInStockNote";
            this.colShowInStockNote.Name = "colShowInStockNote";
            // 
            // colShowStockLevel
            // 
            resources.ApplyResources(this.colShowStockLevel, "colShowStockLevel");
            this.colShowStockLevel.FieldName = "ShowStockLevel";
            this.colShowStockLevel.Name = "colShowStockLevel";
            // 
            // colShow4OutOfStockonly
            // 
            resources.ApplyResources(this.colShow4OutOfStockonly, "colShow4OutOfStockonly");
            this.colShow4OutOfStockonly.FieldName = "Show4OutOfStockonly";
            this.colShow4OutOfStockonly.Name = "colShow4OutOfStockonly";
            // 
            // colSaleIfOutOfStock
            // 
            resources.ApplyResources(this.colSaleIfOutOfStock, "colSaleIfOutOfStock");
            this.colSaleIfOutOfStock.FieldName = "SaleIfOutOfStock";
            this.colSaleIfOutOfStock.Name = "colSaleIfOutOfStock";
            // 
            // colShowDaysToship
            // 
            resources.ApplyResources(this.colShowDaysToship, "colShowDaysToship");
            this.colShowDaysToship.FieldName = "ShowDaysToship";
            this.colShowDaysToship.Name = "colShowDaysToship";
            // 
            // colCategory1Name
            // 
            resources.ApplyResources(this.colCategory1Name, "colCategory1Name");
            this.colCategory1Name.FieldName = "Category1Name";
            this.colCategory1Name.Name = "colCategory1Name";
            // 
            // colCategory2Name
            // 
            resources.ApplyResources(this.colCategory2Name, "colCategory2Name");
            this.colCategory2Name.FieldName = "Category2Name";
            this.colCategory2Name.Name = "colCategory2Name";
            // 
            // colCategory3Name
            // 
            resources.ApplyResources(this.colCategory3Name, "colCategory3Name");
            this.colCategory3Name.FieldName = "Category3Name";
            this.colCategory3Name.Name = "colCategory3Name";
            // 
            // colValnetiaID
            // 
            resources.ApplyResources(this.colValnetiaID, "colValnetiaID");
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            // 
            // colCreated
            // 
            resources.ApplyResources(this.colCreated, "colCreated");
            this.colCreated.DisplayFormat.FormatString = "g";
            this.colCreated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colCreated.FieldName = "Created";
            this.colCreated.Name = "colCreated";
            // 
            // colModified
            // 
            resources.ApplyResources(this.colModified, "colModified");
            this.colModified.DisplayFormat.FormatString = "g";
            this.colModified.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colModified.FieldName = "Modified";
            this.colModified.Name = "colModified";
            // 
            // colSentToValnetia
            // 
            resources.ApplyResources(this.colSentToValnetia, "colSentToValnetia");
            this.colSentToValnetia.DisplayFormat.FormatString = "g";
            this.colSentToValnetia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSentToValnetia.FieldName = "SentToValnetia";
            this.colSentToValnetia.Name = "colSentToValnetia";
            // 
            // colProductID
            // 
            resources.ApplyResources(this.colProductID, "colProductID");
            this.colProductID.FieldName = "ProductID";
            this.colProductID.Name = "colProductID";
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colLongDescription
            // 
            resources.ApplyResources(this.colLongDescription, "colLongDescription");
            this.colLongDescription.FieldName = "LongDescription";
            this.colLongDescription.Name = "colLongDescription";
            // 
            // colAdditionalImageImgFileName1
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName1, "colAdditionalImageImgFileName1");
            this.colAdditionalImageImgFileName1.FieldName = "AdditionalImageImgFileName1";
            this.colAdditionalImageImgFileName1.Name = "colAdditionalImageImgFileName1";
            // 
            // colAdditionalImageThumbnailImgFileName1
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName1, "colAdditionalImageThumbnailImgFileName1");
            this.colAdditionalImageThumbnailImgFileName1.FieldName = "AdditionalImageThumbnailImgFileName1";
            this.colAdditionalImageThumbnailImgFileName1.Name = "colAdditionalImageThumbnailImgFileName1";
            // 
            // colAdditionalImageZoomImgFileName1
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName1, "colAdditionalImageZoomImgFileName1");
            this.colAdditionalImageZoomImgFileName1.FieldName = "AdditionalImageZoomImgFileName1";
            this.colAdditionalImageZoomImgFileName1.Name = "colAdditionalImageZoomImgFileName1";
            // 
            // colAdditionalImageThumbnailImgFileName2
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName2, "colAdditionalImageThumbnailImgFileName2");
            this.colAdditionalImageThumbnailImgFileName2.FieldName = "AdditionalImageThumbnailImgFileName2";
            this.colAdditionalImageThumbnailImgFileName2.Name = "colAdditionalImageThumbnailImgFileName2";
            // 
            // colAdditionalImageImgFileName2
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName2, "colAdditionalImageImgFileName2");
            this.colAdditionalImageImgFileName2.FieldName = "AdditionalImageImgFileName2";
            this.colAdditionalImageImgFileName2.Name = "colAdditionalImageImgFileName2";
            // 
            // colAdditionalImageZoomImgFileName2
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName2, "colAdditionalImageZoomImgFileName2");
            this.colAdditionalImageZoomImgFileName2.FieldName = "AdditionalImageZoomImgFileName2";
            this.colAdditionalImageZoomImgFileName2.Name = "colAdditionalImageZoomImgFileName2";
            // 
            // colAdditionalImageImgFileName3
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName3, "colAdditionalImageImgFileName3");
            this.colAdditionalImageImgFileName3.FieldName = "AdditionalImageImgFileName3";
            this.colAdditionalImageImgFileName3.Name = "colAdditionalImageImgFileName3";
            // 
            // colAdditionalImageThumbnailImgFileName3
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName3, "colAdditionalImageThumbnailImgFileName3");
            this.colAdditionalImageThumbnailImgFileName3.FieldName = "AdditionalImageThumbnailImgFileName3";
            this.colAdditionalImageThumbnailImgFileName3.Name = "colAdditionalImageThumbnailImgFileName3";
            // 
            // colAdditionalImageZoomImgFileName3
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName3, "colAdditionalImageZoomImgFileName3");
            this.colAdditionalImageZoomImgFileName3.FieldName = "AdditionalImageZoomImgFileName3";
            this.colAdditionalImageZoomImgFileName3.Name = "colAdditionalImageZoomImgFileName3";
            // 
            // colAdditionalImageImgFileName4
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName4, "colAdditionalImageImgFileName4");
            this.colAdditionalImageImgFileName4.FieldName = "AdditionalImageImgFileName4";
            this.colAdditionalImageImgFileName4.Name = "colAdditionalImageImgFileName4";
            // 
            // colAdditionalImageThumbnailImgFileName4
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName4, "colAdditionalImageThumbnailImgFileName4");
            this.colAdditionalImageThumbnailImgFileName4.FieldName = "AdditionalImageThumbnailImgFileName4";
            this.colAdditionalImageThumbnailImgFileName4.Name = "colAdditionalImageThumbnailImgFileName4";
            // 
            // colAdditionalImageZoomImgFileName4
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName4, "colAdditionalImageZoomImgFileName4");
            this.colAdditionalImageZoomImgFileName4.FieldName = "AdditionalImageZoomImgFileName4";
            this.colAdditionalImageZoomImgFileName4.Name = "colAdditionalImageZoomImgFileName4";
            // 
            // colAdditionalImageImgFileName5
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName5, "colAdditionalImageImgFileName5");
            this.colAdditionalImageImgFileName5.FieldName = "AdditionalImageImgFileName5";
            this.colAdditionalImageImgFileName5.Name = "colAdditionalImageImgFileName5";
            // 
            // colAdditionalImageThumbnailImgFileName5
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName5, "colAdditionalImageThumbnailImgFileName5");
            this.colAdditionalImageThumbnailImgFileName5.FieldName = "AdditionalImageThumbnailImgFileName5";
            this.colAdditionalImageThumbnailImgFileName5.Name = "colAdditionalImageThumbnailImgFileName5";
            // 
            // colAdditionalImageZoomImgFileName5
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName5, "colAdditionalImageZoomImgFileName5");
            this.colAdditionalImageZoomImgFileName5.FieldName = "AdditionalImageZoomImgFileName5";
            this.colAdditionalImageZoomImgFileName5.Name = "colAdditionalImageZoomImgFileName5";
            // 
            // colAdditionalImageImgFileName6
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName6, "colAdditionalImageImgFileName6");
            this.colAdditionalImageImgFileName6.FieldName = "AdditionalImageImgFileName6";
            this.colAdditionalImageImgFileName6.Name = "colAdditionalImageImgFileName6";
            // 
            // colAdditionalImageThumbnailImgFileName6
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName6, "colAdditionalImageThumbnailImgFileName6");
            this.colAdditionalImageThumbnailImgFileName6.FieldName = "AdditionalImageThumbnailImgFileName6";
            this.colAdditionalImageThumbnailImgFileName6.Name = "colAdditionalImageThumbnailImgFileName6";
            // 
            // colAdditionalImageZoomImgFileName6
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName6, "colAdditionalImageZoomImgFileName6");
            this.colAdditionalImageZoomImgFileName6.FieldName = "AdditionalImageZoomImgFileName6";
            this.colAdditionalImageZoomImgFileName6.Name = "colAdditionalImageZoomImgFileName6";
            // 
            // colAdditionalImageImgFileName7
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName7, "colAdditionalImageImgFileName7");
            this.colAdditionalImageImgFileName7.FieldName = "AdditionalImageImgFileName7";
            this.colAdditionalImageImgFileName7.Name = "colAdditionalImageImgFileName7";
            // 
            // colAdditionalImageThumbnailImgFileName7
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName7, "colAdditionalImageThumbnailImgFileName7");
            this.colAdditionalImageThumbnailImgFileName7.FieldName = "AdditionalImageThumbnailImgFileName7";
            this.colAdditionalImageThumbnailImgFileName7.Name = "colAdditionalImageThumbnailImgFileName7";
            // 
            // colAdditionalImageZoomImgFileName7
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName7, "colAdditionalImageZoomImgFileName7");
            this.colAdditionalImageZoomImgFileName7.FieldName = "AdditionalImageZoomImgFileName7";
            this.colAdditionalImageZoomImgFileName7.Name = "colAdditionalImageZoomImgFileName7";
            // 
            // colAdditionalImageImgFileName8
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName8, "colAdditionalImageImgFileName8");
            this.colAdditionalImageImgFileName8.FieldName = "AdditionalImageImgFileName8";
            this.colAdditionalImageImgFileName8.Name = "colAdditionalImageImgFileName8";
            // 
            // colAdditionalImageThumbnailImgFileName8
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName8, "colAdditionalImageThumbnailImgFileName8");
            this.colAdditionalImageThumbnailImgFileName8.FieldName = "AdditionalImageThumbnailImgFileName8";
            this.colAdditionalImageThumbnailImgFileName8.Name = "colAdditionalImageThumbnailImgFileName8";
            // 
            // colAdditionalImageZoomImgFileName8
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName8, "colAdditionalImageZoomImgFileName8");
            this.colAdditionalImageZoomImgFileName8.FieldName = "AdditionalImageZoomImgFileName8";
            this.colAdditionalImageZoomImgFileName8.Name = "colAdditionalImageZoomImgFileName8";
            // 
            // colAdditionalImageThumbnailImgFileName9
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName9, "colAdditionalImageThumbnailImgFileName9");
            this.colAdditionalImageThumbnailImgFileName9.FieldName = "AdditionalImageThumbnailImgFileName9";
            this.colAdditionalImageThumbnailImgFileName9.Name = "colAdditionalImageThumbnailImgFileName9";
            // 
            // colAdditionalImageImgFileName9
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName9, "colAdditionalImageImgFileName9");
            this.colAdditionalImageImgFileName9.FieldName = "AdditionalImageImgFileName9";
            this.colAdditionalImageImgFileName9.Name = "colAdditionalImageImgFileName9";
            // 
            // colAdditionalImageZoomImgFileName9
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName9, "colAdditionalImageZoomImgFileName9");
            this.colAdditionalImageZoomImgFileName9.FieldName = "AdditionalImageZoomImgFileName9";
            this.colAdditionalImageZoomImgFileName9.Name = "colAdditionalImageZoomImgFileName9";
            // 
            // colAdditionalImageImgFileName10
            // 
            resources.ApplyResources(this.colAdditionalImageImgFileName10, "colAdditionalImageImgFileName10");
            this.colAdditionalImageImgFileName10.FieldName = "AdditionalImageImgFileName10";
            this.colAdditionalImageImgFileName10.Name = "colAdditionalImageImgFileName10";
            // 
            // colAdditionalImageThumbnailImgFileName10
            // 
            resources.ApplyResources(this.colAdditionalImageThumbnailImgFileName10, "colAdditionalImageThumbnailImgFileName10");
            this.colAdditionalImageThumbnailImgFileName10.FieldName = "AdditionalImageThumbnailImgFileName10";
            this.colAdditionalImageThumbnailImgFileName10.Name = "colAdditionalImageThumbnailImgFileName10";
            // 
            // colAdditionalImageZoomImgFileName10
            // 
            resources.ApplyResources(this.colAdditionalImageZoomImgFileName10, "colAdditionalImageZoomImgFileName10");
            this.colAdditionalImageZoomImgFileName10.FieldName = "AdditionalImageZoomImgFileName10";
            this.colAdditionalImageZoomImgFileName10.Name = "colAdditionalImageZoomImgFileName10";
            // 
            // colBundlesNeedToUpdate
            // 
            resources.ApplyResources(this.colBundlesNeedToUpdate, "colBundlesNeedToUpdate");
            this.colBundlesNeedToUpdate.FieldName = "BundlesNeedToUpdate";
            this.colBundlesNeedToUpdate.Name = "colBundlesNeedToUpdate";
            // 
            // colFacetsNeedToUpdate
            // 
            resources.ApplyResources(this.colFacetsNeedToUpdate, "colFacetsNeedToUpdate");
            this.colFacetsNeedToUpdate.FieldName = "FacetsNeedToUpdate";
            this.colFacetsNeedToUpdate.Name = "colFacetsNeedToUpdate";
            // 
            // colRemoteURLNeedToUpdate
            // 
            resources.ApplyResources(this.colRemoteURLNeedToUpdate, "colRemoteURLNeedToUpdate");
            this.colRemoteURLNeedToUpdate.FieldName = "RemoteURLNeedToUpdate";
            this.colRemoteURLNeedToUpdate.Name = "colRemoteURLNeedToUpdate";
            // 
            // colRelatedItemsNeedToUpdate
            // 
            resources.ApplyResources(this.colRelatedItemsNeedToUpdate, "colRelatedItemsNeedToUpdate");
            this.colRelatedItemsNeedToUpdate.FieldName = "RelatedItemsNeedToUpdate";
            this.colRelatedItemsNeedToUpdate.Name = "colRelatedItemsNeedToUpdate";
            // 
            // colRelatedItemOfNeedToUpdate
            // 
            resources.ApplyResources(this.colRelatedItemOfNeedToUpdate, "colRelatedItemOfNeedToUpdate");
            this.colRelatedItemOfNeedToUpdate.FieldName = "RelatedItemOfNeedToUpdate";
            this.colRelatedItemOfNeedToUpdate.Name = "colRelatedItemOfNeedToUpdate";
            // 
            // colLowerEndItemsNeedToUpdate
            // 
            resources.ApplyResources(this.colLowerEndItemsNeedToUpdate, "colLowerEndItemsNeedToUpdate");
            this.colLowerEndItemsNeedToUpdate.FieldName = "LowerEndItemsNeedToUpdate";
            this.colLowerEndItemsNeedToUpdate.Name = "colLowerEndItemsNeedToUpdate";
            // 
            // colHigherEndItemsNeedToUpdate
            // 
            resources.ApplyResources(this.colHigherEndItemsNeedToUpdate, "colHigherEndItemsNeedToUpdate");
            this.colHigherEndItemsNeedToUpdate.FieldName = "HigherEndItemsNeedToUpdate";
            this.colHigherEndItemsNeedToUpdate.Name = "colHigherEndItemsNeedToUpdate";
            // 
            // colQtyInStockToAppend
            // 
            resources.ApplyResources(this.colQtyInStockToAppend, "colQtyInStockToAppend");
            this.colQtyInStockToAppend.FieldName = "QtyInStockToAppend";
            this.colQtyInStockToAppend.Name = "colQtyInStockToAppend";
            // 
            // colQtyReorderToAppend
            // 
            resources.ApplyResources(this.colQtyReorderToAppend, "colQtyReorderToAppend");
            this.colQtyReorderToAppend.FieldName = "QtyReorderToAppend";
            this.colQtyReorderToAppend.Name = "colQtyReorderToAppend";
            // 
            // colSaleIfOutOfStockScenario
            // 
            resources.ApplyResources(this.colSaleIfOutOfStockScenario, "colSaleIfOutOfStockScenario");
            this.colSaleIfOutOfStockScenario.FieldName = "SaleIfOutOfStockScenario";
            this.colSaleIfOutOfStockScenario.Name = "colSaleIfOutOfStockScenario";
            // 
            // colBrandName
            // 
            resources.ApplyResources(this.colBrandName, "colBrandName");
            this.colBrandName.FieldName = "BrandName";
            this.colBrandName.Name = "colBrandName";
            // 
            // colExternalCategoryID
            // 
            resources.ApplyResources(this.colExternalCategoryID, "colExternalCategoryID");
            this.colExternalCategoryID.FieldName = "ExternalCategoryID";
            this.colExternalCategoryID.Name = "colExternalCategoryID";
            // 
            // colExternalCategoryID1
            // 
            resources.ApplyResources(this.colExternalCategoryID1, "colExternalCategoryID1");
            this.colExternalCategoryID1.FieldName = "ExternalCategoryID1";
            this.colExternalCategoryID1.Name = "colExternalCategoryID1";
            // 
            // colExternalCategoryID2
            // 
            resources.ApplyResources(this.colExternalCategoryID2, "colExternalCategoryID2");
            this.colExternalCategoryID2.FieldName = "ExternalCategoryID2";
            this.colExternalCategoryID2.Name = "colExternalCategoryID2";
            // 
            // colCategoryID
            // 
            resources.ApplyResources(this.colCategoryID, "colCategoryID");
            this.colCategoryID.FieldName = "CategoryID";
            this.colCategoryID.Name = "colCategoryID";
            // 
            // colCategoryID1
            // 
            resources.ApplyResources(this.colCategoryID1, "colCategoryID1");
            this.colCategoryID1.FieldName = "CategoryID1";
            this.colCategoryID1.Name = "colCategoryID1";
            // 
            // colCategoryID2
            // 
            resources.ApplyResources(this.colCategoryID2, "colCategoryID2");
            this.colCategoryID2.FieldName = "CategoryID2";
            this.colCategoryID2.Name = "colCategoryID2";
            // 
            // colProductType
            // 
            resources.ApplyResources(this.colProductType, "colProductType");
            this.colProductType.FieldName = "ProductType";
            this.colProductType.Name = "colProductType";
            // 
            // colZoomPosition
            // 
            resources.ApplyResources(this.colZoomPosition, "colZoomPosition");
            this.colZoomPosition.FieldName = "ZoomPosition";
            this.colZoomPosition.Name = "colZoomPosition";
            // 
            // colImgHeight
            // 
            resources.ApplyResources(this.colImgHeight, "colImgHeight");
            this.colImgHeight.FieldName = "ImgHeight";
            this.colImgHeight.Name = "colImgHeight";
            // 
            // colThumbnailChangeMode
            // 
            resources.ApplyResources(this.colThumbnailChangeMode, "colThumbnailChangeMode");
            this.colThumbnailChangeMode.FieldName = "ThumbnailChangeMode";
            this.colThumbnailChangeMode.Name = "colThumbnailChangeMode";
            // 
            // colThumbnailImgWidth
            // 
            resources.ApplyResources(this.colThumbnailImgWidth, "colThumbnailImgWidth");
            this.colThumbnailImgWidth.FieldName = "ThumbnailImgWidth";
            this.colThumbnailImgWidth.Name = "colThumbnailImgWidth";
            // 
            // colZoomHeight
            // 
            resources.ApplyResources(this.colZoomHeight, "colZoomHeight");
            this.colZoomHeight.FieldName = "ZoomHeight";
            this.colZoomHeight.Name = "colZoomHeight";
            // 
            // colZoomWidth
            // 
            resources.ApplyResources(this.colZoomWidth, "colZoomWidth");
            this.colZoomWidth.FieldName = "ZoomWidth";
            this.colZoomWidth.Name = "colZoomWidth";
            // 
            // colImgWidth
            // 
            resources.ApplyResources(this.colImgWidth, "colImgWidth");
            this.colImgWidth.FieldName = "ImgWidth";
            this.colImgWidth.Name = "colImgWidth";
            // 
            // colOptionIsDefault
            // 
            resources.ApplyResources(this.colOptionIsDefault, "colOptionIsDefault");
            this.colOptionIsDefault.FieldName = "OptionIsDefault";
            this.colOptionIsDefault.Name = "colOptionIsDefault";
            // 
            // colOptionValueID1
            // 
            resources.ApplyResources(this.colOptionValueID1, "colOptionValueID1");
            this.colOptionValueID1.FieldName = "OptionValueID1";
            this.colOptionValueID1.Name = "colOptionValueID1";
            // 
            // colOptionValueID2
            // 
            resources.ApplyResources(this.colOptionValueID2, "colOptionValueID2");
            this.colOptionValueID2.FieldName = "OptionValueID2";
            this.colOptionValueID2.Name = "colOptionValueID2";
            // 
            // colOptionValueID3
            // 
            resources.ApplyResources(this.colOptionValueID3, "colOptionValueID3");
            this.colOptionValueID3.FieldName = "OptionValueID3";
            this.colOptionValueID3.Name = "colOptionValueID3";
            // 
            // colOptionTypeID1
            // 
            resources.ApplyResources(this.colOptionTypeID1, "colOptionTypeID1");
            this.colOptionTypeID1.FieldName = "OptionTypeID1";
            this.colOptionTypeID1.Name = "colOptionTypeID1";
            // 
            // colOptionTypeID2
            // 
            resources.ApplyResources(this.colOptionTypeID2, "colOptionTypeID2");
            this.colOptionTypeID2.FieldName = "OptionTypeID2";
            this.colOptionTypeID2.Name = "colOptionTypeID2";
            // 
            // colOptionTypeID3
            // 
            resources.ApplyResources(this.colOptionTypeID3, "colOptionTypeID3");
            this.colOptionTypeID3.FieldName = "OptionTypeID3";
            this.colOptionTypeID3.Name = "colOptionTypeID3";
            // 
            // colOptionValueCode1
            // 
            resources.ApplyResources(this.colOptionValueCode1, "colOptionValueCode1");
            this.colOptionValueCode1.FieldName = "OptionValueCode1";
            this.colOptionValueCode1.Name = "colOptionValueCode1";
            // 
            // colOptionValueCode2
            // 
            resources.ApplyResources(this.colOptionValueCode2, "colOptionValueCode2");
            this.colOptionValueCode2.FieldName = "OptionValueCode2";
            this.colOptionValueCode2.Name = "colOptionValueCode2";
            // 
            // colOptionValueCode3
            // 
            resources.ApplyResources(this.colOptionValueCode3, "colOptionValueCode3");
            this.colOptionValueCode3.FieldName = "OptionValueCode3";
            this.colOptionValueCode3.Name = "colOptionValueCode3";
            // 
            // colParentItemSKU
            // 
            resources.ApplyResources(this.colParentItemSKU, "colParentItemSKU");
            this.colParentItemSKU.FieldName = "ParentItemSKU";
            this.colParentItemSKU.Name = "colParentItemSKU";
            // 
            // colParentID
            // 
            resources.ApplyResources(this.colParentID, "colParentID");
            this.colParentID.FieldName = "ParentID";
            this.colParentID.Name = "colParentID";
            // 
            // colSageNoGamme1
            // 
            resources.ApplyResources(this.colSageNoGamme1, "colSageNoGamme1");
            this.colSageNoGamme1.FieldName = "SageNoGamme1";
            this.colSageNoGamme1.Name = "colSageNoGamme1";
            // 
            // colSageNoGamme2
            // 
            resources.ApplyResources(this.colSageNoGamme2, "colSageNoGamme2");
            this.colSageNoGamme2.FieldName = "SageNoGamme2";
            this.colSageNoGamme2.Name = "colSageNoGamme2";
            // 
            // colEANCode
            // 
            resources.ApplyResources(this.colEANCode, "colEANCode");
            this.colEANCode.FieldName = "EANCode";
            this.colEANCode.Name = "colEANCode";
            // 
            // colCondition
            // 
            resources.ApplyResources(this.colCondition, "colCondition");
            this.colCondition.FieldName = "Condition";
            this.colCondition.Name = "colCondition";
            // 
            // colWarranty
            // 
            resources.ApplyResources(this.colWarranty, "colWarranty");
            this.colWarranty.FieldName = "Warranty";
            this.colWarranty.Name = "colWarranty";
            //
            // colCostPrice
            // 
            resources.ApplyResources(this.colCostPrice, "colCostPrice");
            this.colCostPrice.FieldName = "CostPrice";
            this.colCostPrice.Name = "colCostPrice";
            // 
            // colVisible
            // 
            resources.ApplyResources(this.colVisible, "colVisible");
            this.colVisible.FieldName = "Visible";
            this.colVisible.Name = "colVisible";
            // 
            // colTempCategory1Name
            // 
            resources.ApplyResources(this.colTempCategory1Name, "colTempCategory1Name");
            this.colTempCategory1Name.FieldName = "TempCategory1Name";
            this.colTempCategory1Name.Name = "colTempCategory1Name";
            // 
            // colTempCategory2Name
            // 
            resources.ApplyResources(this.colTempCategory2Name, "colTempCategory2Name");
            this.colTempCategory2Name.FieldName = "TempCategory2Name";
            this.colTempCategory2Name.Name = "colTempCategory2Name";
            // 
            // colTempCategory3Name
            // 
            resources.ApplyResources(this.colTempCategory3Name, "colTempCategory3Name");
            this.colTempCategory3Name.FieldName = "TempCategory3Name";
            this.colTempCategory3Name.Name = "colTempCategory3Name";
            // 
            // colRelatedItems
            // 
            resources.ApplyResources(this.colRelatedItems, "colRelatedItems");
            this.colRelatedItems.FieldName = "RelatedItems";
            this.colRelatedItems.Name = "colRelatedItems";
            // 
            // colRelatedItemOf
            // 
            resources.ApplyResources(this.colRelatedItemOf, "colRelatedItemOf");
            this.colRelatedItemOf.FieldName = "RelatedItemOf";
            this.colRelatedItemOf.Name = "colRelatedItemOf";
            // 
            // colHigherEndItems
            // 
            resources.ApplyResources(this.colHigherEndItems, "colHigherEndItems");
            this.colHigherEndItems.FieldName = "HigherEndItems";
            this.colHigherEndItems.Name = "colHigherEndItems";
            // 
            // colLowerEndItems
            // 
            resources.ApplyResources(this.colLowerEndItems, "colLowerEndItems");
            this.colLowerEndItems.FieldName = "LowerEndItems";
            this.colLowerEndItems.Name = "colLowerEndItems";
            // 
            // colPosition
            // 
            resources.ApplyResources(this.colPosition, "colPosition");
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            // 
            // colMPN
            // 
            resources.ApplyResources(this.colMPN, "colMPN");
            this.colMPN.FieldName = "MPN";
            this.colMPN.Name = "colMPN";
            // 
            // colCategory1NameExt
            // 
            resources.ApplyResources(this.colCategory1NameExt, "colCategory1NameExt");
            this.colCategory1NameExt.FieldName = "Category1NameExt";
            this.colCategory1NameExt.Name = "colCategory1NameExt";
            // 
            // colAccountNumber
            // 
            resources.ApplyResources(this.colAccountNumber, "colAccountNumber");
            this.colAccountNumber.FieldName = "AccountNumber";
            this.colAccountNumber.Name = "colAccountNumber";
            // 
            // colObsoletePackagingQty
            // 
            resources.ApplyResources(this.colObsoletePackagingQty, "colObsoletePackagingQty");
            this.colObsoletePackagingQty.FieldName = "ObsoletePackagingQty";
            this.colObsoletePackagingQty.Name = "colObsoletePackagingQty";
            // 
            // colExternalItemID
            // 
            resources.ApplyResources(this.colExternalItemID, "colExternalItemID");
            this.colExternalItemID.FieldName = "ExternalItemID";
            this.colExternalItemID.Name = "colExternalItemID";
            // 
            // colLinkedItemID
            // 
            resources.ApplyResources(this.colLinkedItemID, "colLinkedItemID");
            this.colLinkedItemID.FieldName = "LinkedItemID";
            this.colLinkedItemID.Name = "colLinkedItemID";
            // 
            // colLinkedItemLanguage
            // 
            resources.ApplyResources(this.colLinkedItemLanguage, "colLinkedItemLanguage");
            this.colLinkedItemLanguage.FieldName = "LinkedItemLanguage";
            this.colLinkedItemLanguage.Name = "colLinkedItemLanguage";
            // 
            // colLinkedItemSKU
            // 
            resources.ApplyResources(this.colLinkedItemSKU, "colLinkedItemSKU");
            this.colLinkedItemSKU.FieldName = "LinkedItemSKU";
            this.colLinkedItemSKU.Name = "colLinkedItemSKU";
            // 
            // colAppID
            // 
            resources.ApplyResources(this.colAppID, "colAppID");
            this.colAppID.FieldName = "AppID";
            this.colAppID.Name = "colAppID";
            // 
            // colFacets
            // 
            resources.ApplyResources(this.colFacets, "colFacets");
            this.colFacets.FieldName = "Facets";
            this.colFacets.Name = "colFacets";
            // 
            // colCategoryParentID
            // 
            resources.ApplyResources(this.colCategoryParentID, "colCategoryParentID");
            this.colCategoryParentID.FieldName = "CategoryParentID";
            this.colCategoryParentID.Name = "colCategoryParentID";
            // 
            // colCategoryParentID1
            // 
            resources.ApplyResources(this.colCategoryParentID1, "colCategoryParentID1");
            this.colCategoryParentID1.FieldName = "CategoryParentID1";
            this.colCategoryParentID1.Name = "colCategoryParentID1";
            // 
            // colCategoryParentID2
            // 
            resources.ApplyResources(this.colCategoryParentID2, "colCategoryParentID2");
            this.colCategoryParentID2.FieldName = "CategoryParentID2";
            this.colCategoryParentID2.Name = "colCategoryParentID2";
            // 
            // colRemoteURL
            // 
            resources.ApplyResources(this.colRemoteURL, "colRemoteURL");
            this.colRemoteURL.FieldName = "RemoteURL";
            this.colRemoteURL.Name = "colRemoteURL";
            // 
            // colRemoteURLNeedToUpdate1
            // 
            resources.ApplyResources(this.colRemoteURLNeedToUpdate1, "colRemoteURLNeedToUpdate1");
            this.colRemoteURLNeedToUpdate1.FieldName = "RemoteURLNeedToUpdate1";
            this.colRemoteURLNeedToUpdate1.Name = "colRemoteURLNeedToUpdate1";
            // 
            // colCanonicalURL
            // 
            resources.ApplyResources(this.colCanonicalURL, "colCanonicalURL");
            this.colCanonicalURL.FieldName = "CanonicalURL";
            this.colCanonicalURL.Name = "colCanonicalURL";
            // 
            // colTaxCountryISOCode
            // 
            resources.ApplyResources(this.colTaxCountryISOCode, "colTaxCountryISOCode");
            this.colTaxCountryISOCode.FieldName = "TaxCountryISOCode";
            this.colTaxCountryISOCode.Name = "colTaxCountryISOCode";
            // 
            // colBundles
            // 
            resources.ApplyResources(this.colBundles, "colBundles");
            this.colBundles.FieldName = "Bundles";
            this.colBundles.Name = "colBundles";
            // 
            // colFamilyName
            // 
            resources.ApplyResources(this.colFamilyName, "colFamilyName");
            this.colFamilyName.FieldName = "FamilyName";
            this.colFamilyName.Name = "colFamilyName";
            // 
            // colUrl
            // 
            resources.ApplyResources(this.colUrl, "colUrl");
            this.colUrl.FieldName = "Url";
            this.colUrl.Name = "colUrl";
            // 
            // colObsoletePrice4VATExcluded
            // 
            resources.ApplyResources(this.colObsoletePrice4VATExcluded, "colObsoletePrice4VATExcluded");
            this.colObsoletePrice4VATExcluded.FieldName = "ObsoletePrice4VATExcluded";
            this.colObsoletePrice4VATExcluded.Name = "colObsoletePrice4VATExcluded";
            // 
            // colObsoletePrice4VATIncluded
            // 
            resources.ApplyResources(this.colObsoletePrice4VATIncluded, "colObsoletePrice4VATIncluded");
            this.colObsoletePrice4VATIncluded.FieldName = "ObsoletePrice4VATIncluded";
            this.colObsoletePrice4VATIncluded.Name = "colObsoletePrice4VATIncluded";
            // 
            // colObsoletePrice5VATExcluded
            // 
            resources.ApplyResources(this.colObsoletePrice5VATExcluded, "colObsoletePrice5VATExcluded");
            this.colObsoletePrice5VATExcluded.FieldName = "ObsoletePrice5VATExcluded";
            this.colObsoletePrice5VATExcluded.Name = "colObsoletePrice5VATExcluded";
            // 
            // colObsoletePrice5VATIncluded
            // 
            resources.ApplyResources(this.colObsoletePrice5VATIncluded, "colObsoletePrice5VATIncluded");
            this.colObsoletePrice5VATIncluded.FieldName = "ObsoletePrice5VATIncluded";
            this.colObsoletePrice5VATIncluded.Name = "colObsoletePrice5VATIncluded";
            // 
            // colObsoletePrice1VATExcluded
            // 
            resources.ApplyResources(this.colObsoletePrice1VATExcluded, "colObsoletePrice1VATExcluded");
            this.colObsoletePrice1VATExcluded.FieldName = "ObsoletePrice1VATExcluded";
            this.colObsoletePrice1VATExcluded.Name = "colObsoletePrice1VATExcluded";
            // 
            // colObsoletePrice1VATIncluded
            // 
            resources.ApplyResources(this.colObsoletePrice1VATIncluded, "colObsoletePrice1VATIncluded");
            this.colObsoletePrice1VATIncluded.FieldName = "ObsoletePrice1VATIncluded";
            this.colObsoletePrice1VATIncluded.Name = "colObsoletePrice1VATIncluded";
            // 
            // colObsoletePrice2VATExcluded
            // 
            resources.ApplyResources(this.colObsoletePrice2VATExcluded, "colObsoletePrice2VATExcluded");
            this.colObsoletePrice2VATExcluded.FieldName = "ObsoletePrice2VATExcluded";
            this.colObsoletePrice2VATExcluded.Name = "colObsoletePrice2VATExcluded";
            // 
            // colObsoletePrice2VATIncluded
            // 
            resources.ApplyResources(this.colObsoletePrice2VATIncluded, "colObsoletePrice2VATIncluded");
            this.colObsoletePrice2VATIncluded.FieldName = "ObsoletePrice2VATIncluded";
            this.colObsoletePrice2VATIncluded.Name = "colObsoletePrice2VATIncluded";
            // 
            // colObsoletePrice3VATExcluded
            // 
            resources.ApplyResources(this.colObsoletePrice3VATExcluded, "colObsoletePrice3VATExcluded");
            this.colObsoletePrice3VATExcluded.FieldName = "ObsoletePrice3VATExcluded";
            this.colObsoletePrice3VATExcluded.Name = "colObsoletePrice3VATExcluded";
            // 
            // colObsoletePrice3VATIncluded
            // 
            resources.ApplyResources(this.colObsoletePrice3VATIncluded, "colObsoletePrice3VATIncluded");
            this.colObsoletePrice3VATIncluded.FieldName = "ObsoletePrice3VATIncluded";
            this.colObsoletePrice3VATIncluded.Name = "colObsoletePrice3VATIncluded";
            // 
            // colObsoleteTaxRateValue
            // 
            resources.ApplyResources(this.colObsoleteTaxRateValue, "colObsoleteTaxRateValue");
            this.colObsoleteTaxRateValue.FieldName = "ObsoleteTaxRateValue";
            this.colObsoleteTaxRateValue.Name = "colObsoleteTaxRateValue";
            // 
            // colHandlingSurcharge1ST
            // 
            resources.ApplyResources(this.colHandlingSurcharge1ST, "colHandlingSurcharge1ST");
            this.colHandlingSurcharge1ST.FieldName = "HandlingSurcharge1ST";
            this.colHandlingSurcharge1ST.Name = "colHandlingSurcharge1ST";
            // 
            // colHandlingSurchargeOthers
            // 
            resources.ApplyResources(this.colHandlingSurchargeOthers, "colHandlingSurchargeOthers");
            this.colHandlingSurchargeOthers.FieldName = "HandlingSurchargeOthers";
            this.colHandlingSurchargeOthers.Name = "colHandlingSurchargeOthers";
            // 
            // colSmallImgFileName
            // 
            resources.ApplyResources(this.colSmallImgFileName, "colSmallImgFileName");
            this.colSmallImgFileName.FieldName = "SmallImgFileName";
            this.colSmallImgFileName.Name = "colSmallImgFileName";
            // 
            // colBigImgFileName
            // 
            resources.ApplyResources(this.colBigImgFileName, "colBigImgFileName");
            this.colBigImgFileName.FieldName = "BigImgFileName";
            this.colBigImgFileName.Name = "colBigImgFileName";
            // 
            // colDimensionLength1
            // 
            resources.ApplyResources(this.colDimensionLength1, "colDimensionLength1");
            this.colDimensionLength1.FieldName = "DimensionLength1";
            this.colDimensionLength1.Name = "colDimensionLength1";
            // 
            // colDaysToShip
            // 
            resources.ApplyResources(this.colDaysToShip, "colDaysToShip");
            this.colDaysToShip.FieldName = "DaysToShip";
            this.colDaysToShip.Name = "colDaysToShip";
            // 
            // colMetaKeywords
            // 
            resources.ApplyResources(this.colMetaKeywords, "colMetaKeywords");
            this.colMetaKeywords.FieldName = "MetaKeywords";
            this.colMetaKeywords.Name = "colMetaKeywords";
            // 
            // colMetaTitle
            // 
            resources.ApplyResources(this.colMetaTitle, "colMetaTitle");
            this.colMetaTitle.FieldName = "MetaTitle";
            this.colMetaTitle.Name = "colMetaTitle";
            // 
            // colMetaDescription
            // 
            resources.ApplyResources(this.colMetaDescription, "colMetaDescription");
            this.colMetaDescription.FieldName = "MetaDescription";
            this.colMetaDescription.Name = "colMetaDescription";
            // 
            // colEcoTaxTI
            // 
            resources.ApplyResources(this.colEcoTaxTI, "colEcoTaxTI");
            this.colEcoTaxTI.FieldName = "EcoTaxTI";
            this.colEcoTaxTI.Name = "colEcoTaxTI";
            // 
            // colDiscountPrice
            // 
            resources.ApplyResources(this.colDiscountPrice, "colDiscountPrice");
            this.colDiscountPrice.FieldName = "DiscountPrice";
            this.colDiscountPrice.Name = "colDiscountPrice";
            // 
            // colShipPrice
            // 
            resources.ApplyResources(this.colShipPrice, "colShipPrice");
            this.colShipPrice.FieldName = "ShipPrice";
            this.colShipPrice.Name = "colShipPrice";
            // 
            // colDiscountGridCode
            // 
            resources.ApplyResources(this.colDiscountGridCode, "colDiscountGridCode");
            this.colDiscountGridCode.FieldName = "DiscountGridCode";
            this.colDiscountGridCode.Name = "colDiscountGridCode";
            // 
            // colSentToValnetia1
            // 
            resources.ApplyResources(this.colSentToValnetia1, "colSentToValnetia1");
            this.colSentToValnetia1.FieldName = "SentToValnetia1";
            this.colSentToValnetia1.Name = "colSentToValnetia1";
            // 
            // colOptionValueName1
            // 
            resources.ApplyResources(this.colOptionValueName1, "colOptionValueName1");
            this.colOptionValueName1.FieldName = "OptionValueName1";
            this.colOptionValueName1.Name = "colOptionValueName1";
            // 
            // colOptionValueName2
            // 
            resources.ApplyResources(this.colOptionValueName2, "colOptionValueName2");
            this.colOptionValueName2.FieldName = "OptionValueName2";
            this.colOptionValueName2.Name = "colOptionValueName2";
            // 
            // colOptionValueName3
            // 
            resources.ApplyResources(this.colOptionValueName3, "colOptionValueName3");
            this.colOptionValueName3.FieldName = "OptionValueName3";
            this.colOptionValueName3.Name = "colOptionValueName3";
            // 
            // colOptionTypeName1
            // 
            resources.ApplyResources(this.colOptionTypeName1, "colOptionTypeName1");
            this.colOptionTypeName1.FieldName = "OptionTypeName1";
            this.colOptionTypeName1.Name = "colOptionTypeName1";
            // 
            // colOptionTypeName2
            // 
            resources.ApplyResources(this.colOptionTypeName2, "colOptionTypeName2");
            this.colOptionTypeName2.FieldName = "OptionTypeName2";
            this.colOptionTypeName2.Name = "colOptionTypeName2";
            // 
            // colOptionTypeName3
            // 
            resources.ApplyResources(this.colOptionTypeName3, "colOptionTypeName3");
            this.colOptionTypeName3.FieldName = "OptionTypeName3";
            this.colOptionTypeName3.Name = "colOptionTypeName3";
            // 
            // colOptionTypeSystemName1
            // 
            resources.ApplyResources(this.colOptionTypeSystemName1, "colOptionTypeSystemName1");
            this.colOptionTypeSystemName1.FieldName = "OptionTypeSystemName1";
            this.colOptionTypeSystemName1.Name = "colOptionTypeSystemName1";
            // 
            // colOptionTypeSystemName2
            // 
            resources.ApplyResources(this.colOptionTypeSystemName2, "colOptionTypeSystemName2");
            this.colOptionTypeSystemName2.FieldName = "OptionTypeSystemName2";
            this.colOptionTypeSystemName2.Name = "colOptionTypeSystemName2";
            // 
            // colOptionTypeSystemName3
            // 
            resources.ApplyResources(this.colOptionTypeSystemName3, "colOptionTypeSystemName3");
            this.colOptionTypeSystemName3.FieldName = "OptionTypeSystemName3";
            this.colOptionTypeSystemName3.Name = "colOptionTypeSystemName3";
            // 
            // colAttribute1Values
            // 
            resources.ApplyResources(this.colAttribute1Values, "colAttribute1Values");
            this.colAttribute1Values.FieldName = "Attribute1Values";
            this.colAttribute1Values.Name = "colAttribute1Values";
            // 
            // colAttribute1Type
            // 
            resources.ApplyResources(this.colAttribute1Type, "colAttribute1Type");
            this.colAttribute1Type.FieldName = "Attribute1Type";
            this.colAttribute1Type.Name = "colAttribute1Type";
            // 
            // colAttribute1Name
            // 
            resources.ApplyResources(this.colAttribute1Name, "colAttribute1Name");
            this.colAttribute1Name.FieldName = "Attribute1Name";
            this.colAttribute1Name.Name = "colAttribute1Name";
            // 
            // colAttribute2Name
            // 
            resources.ApplyResources(this.colAttribute2Name, "colAttribute2Name");
            this.colAttribute2Name.FieldName = "Attribute2Name";
            this.colAttribute2Name.Name = "colAttribute2Name";
            // 
            // colAttribute2Values
            // 
            resources.ApplyResources(this.colAttribute2Values, "colAttribute2Values");
            this.colAttribute2Values.FieldName = "Attribute2Values";
            this.colAttribute2Values.Name = "colAttribute2Values";
            // 
            // colAttribute2Type
            // 
            resources.ApplyResources(this.colAttribute2Type, "colAttribute2Type");
            this.colAttribute2Type.FieldName = "Attribute2Type";
            this.colAttribute2Type.Name = "colAttribute2Type";
            // 
            // colDescriptionWebBlock
            // 
            resources.ApplyResources(this.colDescriptionWebBlock, "colDescriptionWebBlock");
            this.colDescriptionWebBlock.FieldName = "DescriptionWebBlock";
            this.colDescriptionWebBlock.Name = "colDescriptionWebBlock";
            // 
            // colLongDescriptionWebBlock
            // 
            resources.ApplyResources(this.colLongDescriptionWebBlock, "colLongDescriptionWebBlock");
            this.colLongDescriptionWebBlock.FieldName = "LongDescriptionWebBlock";
            this.colLongDescriptionWebBlock.Name = "colLongDescriptionWebBlock";
            // 
            // colZoomImgFileName
            // 
            resources.ApplyResources(this.colZoomImgFileName, "colZoomImgFileName");
            this.colZoomImgFileName.FieldName = "ZoomImgFileName";
            this.colZoomImgFileName.Name = "colZoomImgFileName";
            // 
            // colLanguage
            // 
            resources.ApplyResources(this.colLanguage, "colLanguage");
            this.colLanguage.FieldName = "Language";
            this.colLanguage.Name = "colLanguage";
            // 
            // colTaxClassID
            // 
            resources.ApplyResources(this.colTaxClassID, "colTaxClassID");
            this.colTaxClassID.FieldName = "TaxClassID";
            this.colTaxClassID.Name = "colTaxClassID";
            // 
            // colTaxClassName
            // 
            resources.ApplyResources(this.colTaxClassName, "colTaxClassName");
            this.colTaxClassName.FieldName = "TaxClassName";
            this.colTaxClassName.Name = "colTaxClassName";
            // 
            // pageLabel
            // 
            resources.ApplyResources(this.pageLabel, "pageLabel");
            this.pageLabel.Name = "pageLabel";
            imageToolTip.SetToolTip(this.pageLabel, resources.GetString("pageLabel.ToolTip"));
            // 
            // pagesComboBox
            // 
            resources.ApplyResources(this.pagesComboBox, "pagesComboBox");
            this.pagesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pagesComboBox.FormattingEnabled = true;
            this.pagesComboBox.Name = "pagesComboBox";
            imageToolTip.SetToolTip(this.pagesComboBox, resources.GetString("pagesComboBox.ToolTip"));
            this.pagesComboBox.SelectedIndexChanged += new System.EventHandler(this.pagesComboBox_SelectedIndexChanged);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            imageToolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.itemTabControl);
            imageToolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            imageToolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            //
            // itemTabControl
            // 
            resources.ApplyResources(this.itemTabControl, "itemTabControl");
            this.itemTabControl.Name = "itemTabControl";
            this.itemTabControl.SelectedTabPage = this.generalTabPage;
            this.itemTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTabPage,
            this.pricesTabPage,
            this.discountRulesTabPage,
            this.stockPage,
            this.categoriesPage,
            this.packagingTabPage,
            this.upCrossSellingPage,
            this.LinkedItemTabPage,
            this.imagesPage,
            this.additionalImagePropertiesTabPage,
            this.sEOPage,
            this.weightDimensionsTabPage,
            this.externalReferenceTabPage});
            imageToolTip.SetToolTip(this.itemTabControl, resources.GetString("itemTabControl.ToolTip"));
            // 
            // generalTabPage
            // 
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.commentTextBox);
            this.generalTabPage.Controls.Add(this.oxLabel7);
            this.generalTabPage.Controls.Add(this.oxGroupBox1);
            this.generalTabPage.Controls.Add(this.optionTypeName3GroupBox);
            this.generalTabPage.Controls.Add(this.optionTypeName2GroupBox);
            this.generalTabPage.Controls.Add(this.defaultOptionCheckBox);
            this.generalTabPage.Controls.Add(this.optionTypeName1GroupBox);
            this.generalTabPage.Controls.Add(this.displayLanguageTextBox);
            this.generalTabPage.Controls.Add(this.parentValnetiaIDTextBox);
            this.generalTabPage.Controls.Add(this.mpnTextBox);
            this.generalTabPage.Controls.Add(this.eanTextBox);
            this.generalTabPage.Controls.Add(this.parentItemTextBox);
            this.generalTabPage.Controls.Add(this.valnetiaIDTextBox);
            this.generalTabPage.Controls.Add(this.descriptionRichTextBox);
            this.generalTabPage.Controls.Add(this.detailedDescriptionRichTextBox);
            this.generalTabPage.Controls.Add(this.codeTextBox);
            this.generalTabPage.Controls.Add(this.nameTextBox);
            this.generalTabPage.Controls.Add(this.displayLanguageLabel);
            this.generalTabPage.Controls.Add(this.oxLabel16);
            this.generalTabPage.Controls.Add(this.oxLabel15);
            this.generalTabPage.Controls.Add(this.eanCodeLabel);
            this.generalTabPage.Controls.Add(this.parentItemLabel);
            this.generalTabPage.Controls.Add(this.oxLabel3);
            this.generalTabPage.Controls.Add(this.detailedDescriptionLabel);
            this.generalTabPage.Controls.Add(this.descriptionLabel);
            this.generalTabPage.Controls.Add(this.nameLabel);
            this.generalTabPage.Controls.Add(this.codeLabel);
            this.generalTabPage.Name = "generalTabPage";
            imageToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.ReadOnly = true;
            imageToolTip.SetToolTip(this.commentTextBox, resources.GetString("commentTextBox.ToolTip"));
            // 
            // oxLabel7
            // 
            resources.ApplyResources(this.oxLabel7, "oxLabel7");
            this.oxLabel7.Name = "oxLabel7";
            imageToolTip.SetToolTip(this.oxLabel7, resources.GetString("oxLabel7.ToolTip"));
            // 
            // oxGroupBox1
            // 
            resources.ApplyResources(this.oxGroupBox1, "oxGroupBox1");
            this.oxGroupBox1.Controls.Add(this.oxLabel21);
            this.oxGroupBox1.Controls.Add(this.oxLabel10);
            this.oxGroupBox1.Controls.Add(this.oxLabel20);
            this.oxGroupBox1.Controls.Add(this.linkedItemIDTextBox);
            this.oxGroupBox1.Controls.Add(this.linkedItemCodeTextBox);
            this.oxGroupBox1.Controls.Add(this.linkedItemLanguageTextBox);
            this.oxGroupBox1.CurrentIndex = 0;
            this.oxGroupBox1.Name = "oxGroupBox1";
            this.oxGroupBox1.TabStop = false;
            imageToolTip.SetToolTip(this.oxGroupBox1, resources.GetString("oxGroupBox1.ToolTip"));
            // 
            // oxLabel21
            // 
            resources.ApplyResources(this.oxLabel21, "oxLabel21");
            this.oxLabel21.Name = "oxLabel21";
            imageToolTip.SetToolTip(this.oxLabel21, resources.GetString("oxLabel21.ToolTip"));
            this.oxLabel21.UseMnemonic = false;
            // 
            // oxLabel10
            // 
            resources.ApplyResources(this.oxLabel10, "oxLabel10");
            this.oxLabel10.Name = "oxLabel10";
            imageToolTip.SetToolTip(this.oxLabel10, resources.GetString("oxLabel10.ToolTip"));
        }
    }
}
