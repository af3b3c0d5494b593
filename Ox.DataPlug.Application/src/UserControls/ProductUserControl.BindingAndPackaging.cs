/*
 * Shows a product entity in an edit form and lists its packaging prices. Each editable product
 * property is bound to its own control, including nested values such as category, option and
 * quantity sub-objects. The price-packaging table gets one tab per row, and each tab's Tag keeps
 * the row's first value. That Tag is later used as a 1-based index into
 * productPrices._ProductPrices to load packaging rows into the shared _productPackagingDataTable.
 * Those rows appear in a read-only grid that CreateNewProductPackagingGridView builds. The first
 * tab's grid is filled during the refresh, and the other tabs get theirs when the selected page
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordeVel.UI;
using DevExpress.XtraTab;
using System.Data;
using Ox.Sys.OxServices.Data;
using DordeVel;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.UserControls
{
	public partial class ProductUserControl : OxViewUserControl
	{
		#region Businness constructor

		/// <summary>
		/// Binds only when the event carries a DataPlugProductEntity; for any other entity type no
		/// control gets a binding. Each call adds one binding from a control to a property path on
		/// e.BindingSourceEntity, and a dotted path such as "Category1.Name" reads through the
		/// nested object. The check-box bindings pass an extra false argument that the text and
		/// number bindings leave out.
		/// </summary>
		protected override void OnBindindControls(EntityViewEventArgs e)
		{
			if (e.GetEntity<Ox.WinApplicationServices.WinEntity.DataPlugProductEntity>() != null)
			{
				codeTextBox.DataBindings.Add(OxBinding.NewBinding(codeTextBox, e.BindingSourceEntity, "ItemSKU"));
				nameTextBox.DataBindings.Add(OxBinding.NewBinding(nameTextBox, e.BindingSourceEntity, "Name"));
				discountGridCodeTextBox.DataBindings.Add(OxBinding.NewBinding(discountGridCodeTextBox, e.BindingSourceEntity, "DiscountGridCode"));
				ecoTaxCalcEdit.DataBindings.Add(OxBinding.NewBinding(ecoTaxCalcEdit, e.BindingSourceEntity, "EcoTaxTI"));
				costHandling1stUnitCalcEdit.DataBindings.Add(OxBinding.NewBinding(costHandling1stUnitCalcEdit, e.BindingSourceEntity, "HandlingSurcharge1ST"));
				costHandlingFurtherUnitsCalcEdit.DataBindings.Add(OxBinding.NewBinding(costHandlingFurtherUnitsCalcEdit, e.BindingSourceEntity, "HandlingSurchargeOthers"));
				// QuantityInStock is split across two controls: its Value goes to the calc edit
				// and its Append flag to the check box on the next line. QuantityReorder is split
				// the same way just below.
				quantityInStockCalcEdit.DataBindings.Add(OxBinding.NewBinding(quantityInStockCalcEdit, e.BindingSourceEntity, "QuantityInStock.Value"));
				qtyInStockCheckBox.DataBindings.Add(OxBinding.NewBinding(qtyInStockCheckBox, e.BindingSourceEntity, "QuantityInStock.Append", false));
				reorderThresholdCalcEdit.DataBindings.Add(OxBinding.NewBinding(reorderThresholdCalcEdit, e.BindingSourceEntity, "QuantityReorder.Value"));
				qtyReorderCheckBox.DataBindings.Add(OxBinding.NewBinding(qtyReorderCheckBox, e.BindingSourceEntity, "QuantityReorder.Append", false));
				daysToShipCalcEdit.DataBindings.Add(OxBinding.NewBinding(daysToShipCalcEdit, e.BindingSourceEntity, "DaysToShip"));
				itemIsInstockCheckBox.DataBindings.Add(OxBinding.NewBinding(itemIsInstockCheckBox, e.BindingSourceEntity, "ShowInStockNote", false));
				displayStockLevelCheckBox.DataBindings.Add(OxBinding.NewBinding(displayStockLevelCheckBox, e.BindingSourceEntity, "ShowStockLevel", false));
				showItemIfUnavailableCheckBox.DataBindings.Add(OxBinding.NewBinding(showItemIfUnavailableCheckBox, e.BindingSourceEntity, "ShowIfOutOfStock", false));
				proposeItemForSaleIfUnavailableCheckBox.DataBindings.Add(OxBinding.NewBinding(proposeItemForSaleIfUnavailableCheckBox, e.BindingSourceEntity, "SaleIfOutOfStock", false));
				showDaysToShipCheckBox.DataBindings.Add(OxBinding.NewBinding(showDaysToShipCheckBox, e.BindingSourceEntity, "ShowDaysToship", false));
				metaDescriptionTextBox.DataBindings.Add(OxBinding.NewBinding(metaDescriptionTextBox, e.BindingSourceEntity, "MetaDescription"));
				metaKeywordsTextBox.DataBindings.Add(OxBinding.NewBinding(metaKeywordsTextBox, e.BindingSourceEntity, "MetaKeywords"));
				pageTitleTextBox.DataBindings.Add(OxBinding.NewBinding(pageTitleTextBox, e.BindingSourceEntity, "MetaTitle"));
				// Ten category slots, each bound to the Name of the matching CategoryN property,
				// so category N always appears in rich text box N.
				category1RichTextBox.DataBindings.Add(OxBinding.NewBinding(category1RichTextBox, e.BindingSourceEntity, "Category1.Name"));
				category2RichTextBox.DataBindings.Add(OxBinding.NewBinding(category2RichTextBox, e.BindingSourceEntity, "Category2.Name"));
				category3RichTextBox.DataBindings.Add(OxBinding.NewBinding(category3RichTextBox, e.BindingSourceEntity, "Category3.Name"));
				category4RichTextBox.DataBindings.Add(OxBinding.NewBinding(category4RichTextBox, e.BindingSourceEntity, "Category4.Name"));
				category5RichTextBox.DataBindings.Add(OxBinding.NewBinding(category5RichTextBox, e.BindingSourceEntity, "Category5.Name"));
				category6RichTextBox.DataBindings.Add(OxBinding.NewBinding(category6RichTextBox, e.BindingSourceEntity, "Category6.Name"));
				category7RichTextBox.DataBindings.Add(OxBinding.NewBinding(category7RichTextBox, e.BindingSourceEntity, "Category7.Name"));
				category8RichTextBox.DataBindings.Add(OxBinding.NewBinding(category8RichTextBox, e.BindingSourceEntity, "Category8.Name"));
				category9RichTextBox.DataBindings.Add(OxBinding.NewBinding(category9RichTextBox, e.BindingSourceEntity, "Category9.Name"));
				category10RichTextBox.DataBindings.Add(OxBinding.NewBinding(category10RichTextBox, e.BindingSourceEntity, "Category10.Name"));
				familyNameTextBox.DataBindings.Add(OxBinding.NewBinding(familyNameTextBox, e.BindingSourceEntity, "FamilyName"));
				weigthCalcEdit.DataBindings.Add(OxBinding.NewBinding(weigthCalcEdit, e.BindingSourceEntity, "Weight"));
				LengthCalcEdit.DataBindings.Add(OxBinding.NewBinding(LengthCalcEdit, e.BindingSourceEntity, "DimensionLength"));
				widthCalcEdit.DataBindings.Add(OxBinding.NewBinding(widthCalcEdit, e.BindingSourceEntity, "DimensionWidth"));
				heightCalcEdit.DataBindings.Add(OxBinding.NewBinding(heightCalcEdit, e.BindingSourceEntity, "DimensionHeight"));
				brandTextBox.DataBindings.Add(OxBinding.NewBinding(brandTextBox, e.BindingSourceEntity, "Brand.Name"));
				shippingChargesCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingChargesCalcEdit, e.BindingSourceEntity, "ShipPrice"));
				displayLanguageTextBox.DataBindings.Add(OxBinding.NewBinding(displayLanguageTextBox, e.BindingSourceEntity, "ProductLanguage"));
				valnetiaIDTextBox.DataBindings.Add(OxBinding.NewBinding(valnetiaIDTextBox, e.BindingSourceEntity, "ValnetiaID"));
				parentValnetiaIDTextBox.DataBindings.Add(OxBinding.NewBinding(parentValnetiaIDTextBox, e.BindingSourceEntity, "ParentItemID"));
				// Three option slots, each with a code box and a name box bound to
				// OptionValuesN.Code and OptionValuesN.Name.
				optionValueCode1TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueCode1TextBox, e.BindingSourceEntity, "OptionValues1.Code"));
				optionValueCode2TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueCode2TextBox, e.BindingSourceEntity, "OptionValues2.Code"));
				optionValueCode3TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueCode3TextBox, e.BindingSourceEntity, "OptionValues3.Code"));
				optionValueName1TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueName1TextBox, e.BindingSourceEntity, "OptionValues1.Name"));
				optionValueName2TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueName2TextBox, e.BindingSourceEntity, "OptionValues2.Name"));
				optionValueName3TextBox.DataBindings.Add(OxBinding.NewBinding(optionValueName3TextBox, e.BindingSourceEntity, "OptionValues3.Name"));
				parentItemTextBox.DataBindings.Add(OxBinding.NewBinding(parentItemTextBox, e.BindingSourceEntity, "ParentItemSKU"));
				accountNoTextBox.DataBindings.Add(OxBinding.NewBinding(accountNoTextBox, e.BindingSourceEntity, "AccountNumber"));
				imageWidthCalcEdit.DataBindings.Add(OxBinding.NewBinding(imageWidthCalcEdit, e.BindingSourceEntity, "AdditionalImagesWidth"));
				imageHeightCalcEdit.DataBindings.Add(OxBinding.NewBinding(imageHeightCalcEdit, e.BindingSourceEntity, "AdditionalImagesHeight"));
				thumbnailWidthCalcEdit.DataBindings.Add(OxBinding.NewBinding(thumbnailWidthCalcEdit, e.BindingSourceEntity, "AdditionalImagesThumbnailWidth"));
				imageReplacementCalcEdit.DataBindings.Add(OxBinding.NewBinding(imageReplacementCalcEdit, e.BindingSourceEntity, "AdditionalImagesThumbnailChangeMode"));
				zoomPositionCalcEdit.DataBindings.Add(OxBinding.NewBinding(imageReplacementCalcEdit, e.BindingSourceEntity, "AdditionalImagesZoomPosition"));
				zoomWidthCalcEdit.DataBindings.Add(OxBinding.NewBinding(zoomWidthCalcEdit, e.BindingSourceEntity, "AdditionalImagesZoomWidth"));
				zoomHeightCalcEdit.DataBindings.Add(OxBinding.NewBinding(zoomHeightCalcEdit, e.BindingSourceEntity, "AdditionalImagesZoomHeight"));
				eanTextBox.DataBindings.Add(OxBinding.NewBinding(eanTextBox, e.BindingSourceEntity, "EANCode"));
				costCalcEdit.DataBindings.Add(OxBinding.NewBinding(costCalcEdit, e.BindingSourceEntity, "Cost"));
				itemConditionTextBox.DataBindings.Add(OxBinding.NewBinding(itemConditionTextBox, e.BindingSourceEntity, "ItemCondition"));
				guaranteeTextBox.DataBindings.Add(OxBinding.NewBinding(guaranteeTextBox, e.BindingSourceEntity, "Guarantee"));
				defaultOptionCheckBox.DataBindings.Add(OxBinding.NewBinding(defaultOptionCheckBox, e.BindingSourceEntity, "OptionIsDefault", false));
				// These labels show the SystemName of each option type. DisplayOptionTypeName puts
				// the display Name of the same three types into the group box captions.
				optionTypeSystemName1Label.DataBindings.Add(OxBinding.NewBinding(optionTypeSystemName1Label, e.BindingSourceEntity, "OptionTypes1.SystemName"));
				optionTypeSystemName2Label.DataBindings.Add(OxBinding.NewBinding(optionTypeSystemName2Label, e.BindingSourceEntity, "OptionTypes2.SystemName"));
				optionTypeSystemName3Label.DataBindings.Add(OxBinding.NewBinding(optionTypeSystemName3Label, e.BindingSourceEntity, "OptionTypes3.SystemName"));
				positionTextBox.DataBindings.Add(OxBinding.NewBinding(positionTextBox, e.BindingSourceEntity, "Position"));
				visibleCheckBox.DataBindings.Add(OxBinding.NewBinding(visibleCheckBox, e.BindingSourceEntity, "Visible", false));
				relatedItemsRichTextBox.DataBindings.Add(OxBinding.NewBinding(relatedItemsRichTextBox, e.BindingSourceEntity, "RelatedItems"));
				relatedItemOfRichTextBox.DataBindings.Add(OxBinding.NewBinding(relatedItemOfRichTextBox, e.BindingSourceEntity, "RelatedItemOf"));
				higherEndItemsRichTextBox.DataBindings.Add(OxBinding.NewBinding(higherEndItemsRichTextBox, e.BindingSourceEntity, "HigherEndItems"));
				lowerEndRichTextBox.DataBindings.Add(OxBinding.NewBinding(lowerEndRichTextBox, e.BindingSourceEntity, "LowerEndItems"));
				mpnTextBox.DataBindings.Add(OxBinding.NewBinding(mpnTextBox, e.BindingSourceEntity, "MPN"));
				descriptionWebBlockTextBox.DataBindings.Add(OxBinding.NewBinding(descriptionWebBlockTextBox, e.BindingSourceEntity, "DescriptionWebBlock"));
				longDescriptionWebBlockTextBox.DataBindings.Add(OxBinding.NewBinding(longDescriptionWebBlockTextBox, e.BindingSourceEntity, "LongDescriptionWebBlock"));
				linkedItemIDTextBox.DataBindings.Add(OxBinding.NewBinding(linkedItemIDTextBox, e.BindingSourceEntity, "LinkedItemID"));
				linkedItemLanguageTextBox.DataBindings.Add(OxBinding.NewBinding(linkedItemLanguageTextBox, e.BindingSourceEntity, "LinkedItemLanguage"));
				linkedItemCodeTextBox.DataBindings.Add(OxBinding.NewBinding(linkedItemCodeTextBox, e.BindingSourceEntity, "LinkedItemSKU"));
				characteristicsRichTextBox.DataBindings.Add(OxBinding.NewBinding(characteristicsRichTextBox, e.BindingSourceEntity, "Facets"));
				remoteURLTextBox.DataBindings.Add(OxBinding.NewBinding(remoteURLTextBox, e.BindingSourceEntity, "RemoteURL"));
				canonicalURLTextBox.DataBindings.Add(OxBinding.NewBinding(canonicalURLTextBox, e.BindingSourceEntity, "CanonicalURLCustomizedContent"));
				urlExternalLinkTextBox.DataBindings.Add(OxBinding.NewBinding(urlExternalLinkTextBox, e.BindingSourceEntity, "UrlExternalLink"));
				itemCodeTextBox.DataBindings.Add(OxBinding.NewBinding(itemCodeTextBox, e.BindingSourceEntity, "ExternalItemID"));
				categoryCodeTextBox.DataBindings.Add(OxBinding.NewBinding(categoryCodeTextBox, e.BindingSourceEntity, "ExternalCategoryID"));
				taxCountryISOCodeTextBox.DataBindings.Add(OxBinding.NewBinding(taxCountryISOCodeTextBox, e.BindingSourceEntity, "TaxCountryISOCode"));
				bundleRichTextBox.DataBindings.Add(OxBinding.NewBinding(bundleRichTextBox, e.BindingSourceEntity, "Bundle"));
				textAttributeTextBox.DataBindings.Add(OxBinding.NewBinding(textAttributeTextBox, e.BindingSourceEntity, "TextAttribute.Text"));
				externalItemOption1CodeTextBox.DataBindings.Add(OxBinding.NewBinding(externalItemOption1CodeTextBox, e.BindingSourceEntity, "SageMuranoOption1Code"));
				externalItemOption2CodeTextBox.DataBindings.Add(OxBinding.NewBinding(externalItemOption2CodeTextBox, e.BindingSourceEntity, "SageMuranoOption2Code"));
				taxClassTextBox.DataBindings.Add(OxBinding.NewBinding(taxClassTextBox, e.BindingSourceEntity, "TaxClass.Name"));
				availabilityDateTimePicker.DataBindings.Add(OxBinding.NewBinding(availabilityDateTimePicker, e.BindingSourceEntity, "DateOfAvailability"));
				commentTextBox.DataBindings.Add(OxBinding.NewBinding(commentTextBox, e.BindingSourceEntity, "Comment"));
			}
		}
		#endregion

		#region Method

		/// <summary>
		/// Copies the Name of OptionTypes1 to OptionTypes3 into the three group box captions.
		/// product and all three option types must be non-null, or the member access throws before
		/// later captions are set.
		/// </summary>
		private void DisplayOptionTypeName()
		{
			optionTypeName1GroupBox.Text = product.OptionTypes1.Name;
			optionTypeName2GroupBox.Text = product.OptionTypes2.Name;
			optionTypeName3GroupBox.Text = product.OptionTypes3.Name;
		}

		/// <summary>
		/// Rebuilds the packaging-price tabs from _productPricePackagingDataTable, then loads and
		/// shows the packaging rows for the first tab. If the table is null or has no rows, nothing
		/// changes, and the tabs from an earlier refresh stay in place.
		/// </summary>
		private void RefreshProductPackagingPricestabControl()
		{
			// Any exception in the steps below is swallowed. The tab control is left as it was
			// when the failure happened, so its pages may already be cleared or only partly added.
			try
			{
				//refresh product packaging quantities tabcontrol
				if (_productPricePackagingDataTable != null && _productPricePackagingDataTable.Rows.Count > 0)
				{
					this.ProductPackagingPricestabControl.TabPages.Clear();
					// The handler is removed before it is added, so repeated refreshes leave
					// exactly one subscription. Removing a delegate that is not subscribed does
					// nothing.
					this.ProductPackagingPricestabControl.SelectedPageChanged -= new TabPageChangedEventHandler(ProductPackagingPricestabControl_SelectedPageChanged);
					this.ProductPackagingPricestabControl.SelectedPageChanged += new TabPageChangedEventHandler(ProductPackagingPricestabControl_SelectedPageChanged);
					foreach (DataRow row in _productPricePackagingDataTable.Rows)
					{
						XtraTabPage tabPage1 = new XtraTabPage();
						// The first column of the row gives the tab caption. For example, a value
						// of 2 gives the localized price word followed by " 2".
						tabPage1.Text = SR.Price + " " + row.ItemArray[0].ToString();
						// The raw value is kept in Tag so the selection handler can turn it back
						// into a 1-based price index.
						tabPage1.Tag = row.ItemArray[0];
						this.ProductPackagingPricestabControl.TabPages.Add(tabPage1);
					}

					int id;
					try
					{
						// Takes the first row's value as the price number and accepts only 1 to
						// 10. For example, "3" stays 3 and later selects _ProductPrices[2]. "0" or
						// "12" falls back to 1, and text that won't convert throws inside Convert
						// and is caught, also giving 1.
						id = Convert.ToInt32(_productPricePackagingDataTable.Rows[0].ItemArray[0].ToString());
						if (id > 10 || id < 1)
							id = 1;
					}
					catch
					{
						id = 1;
					}

					// Fills _productPackagingDataTable with the packaging rows for this account,
					// this product and the chosen price. The price ID comes from the 0-based entry
					// id - 1.
					DataHelper.LoadDataTable(this, cst_Req_ProductPackaging, _productPackagingDataTable
						, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId)
						, new KeyValuePair<string, object>("ProductID", product.Id)
						, new KeyValuePair<string, object>("ProductPriceID", productPrices._ProductPrices[id - 1].ID));

					// Only the first tab gets a grid here, and only when the load returned rows.
					// Other tabs get their grids from the selection handler.
					if (_productPackagingDataTable != null && _productPackagingDataTable.Rows.Count > 0)
					{
						DataGridView productPackagingDataTable = CreateNewProductPackagingGridView();
						ProductPackagingPricestabControl.TabPages[0].Controls.Add(productPackagingDataTable);
					}
				}
			}
			catch
			{
				//if there is a reference with a discontinued product packaging quantities tabcontrol is not refreshing and not showing
			}
		}

		/// <summary>
		/// Reloads the packaging rows for the price stored in the newly selected page's Tag. The
		/// Tag is unboxed as an int and shifted to a 0-based index, so Tag 1 reads
		/// _ProductPrices[0]. A null page, such as when no page is selected, is ignored.
		/// </summary>
		private void ProductPackagingPricestabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (e.Page != null)
			{
				// The load reuses the same shared table field that every grid built by
				// CreateNewProductPackagingGridView uses as its DataSource.
				DataHelper.LoadDataTable(this, cst_Req_ProductPackaging, _productPackagingDataTable
					, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId)
					, new KeyValuePair<string, object>("ProductID", product.Id)
					, new KeyValuePair<string, object>("ProductPriceID", productPrices._ProductPrices[(int)e.Page.Tag - 1].ID));
				// The page's grid is replaced only when the load returned rows. If it returned
				// none, any grid already on the page stays as it was.
				if (_productPackagingDataTable != null && _productPackagingDataTable.Rows.Count > 0)
				{
					// Walks the page's controls from the end, because disposing a WinForms control
					// removes it from its parent's collection. Going backwards keeps the remaining
					// indices valid while grids are removed, and non-grid controls on the page are
					// left alone.
					for (int i = e.Page.Controls.Count - 1; i >= 0; i--)
						if (e.Page.Controls[i] is DataGridView)
							e.Page.Controls[i].Dispose();
					// A fresh grid is built after the old ones are gone, so the page holds a
					// single packaging grid.
					DataGridView productPackagingDataTable = CreateNewProductPackagingGridView();
					e.Page.Controls.Add(productPackagingDataTable);
				}
			}
		}

		/// <summary>
		/// Builds a read-only, full-row, single-selection grid docked to fill its parent and bound
		/// to _productPackagingDataTable. AutoGenerateColumns is false, so only the four declared
		/// columns appear: code, name, quantity and pre-tax price. Any other column in the table is
		/// hidden.
		/// </summary>
		private DataGridView CreateNewProductPackagingGridView()
		{
			DataGridView productPackagingDataTable = new DataGridView
			{
				MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				ReadOnly = true,
				Dock = DockStyle.Fill,
				GridColor = System.Drawing.Color.DarkGray,
				BackgroundColor = System.Drawing.Color.White,
				BorderStyle = BorderStyle.FixedSingle,
				CellBorderStyle = DataGridViewCellBorderStyle.Single,
				ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single,
				RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single,
				AutoGenerateColumns = false,
				DataSource = _productPackagingDataTable,
				RowHeadersVisible = false,
				RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders,
				AutoSize = true,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
				Columns =
					{
						new DataGridViewTextBoxColumn { DataPropertyName ="ItemSKU", HeaderText=SR.Code },
						new DataGridViewTextBoxColumn { DataPropertyName ="Name", HeaderText=SR.Name },
						new DataGridViewTextBoxColumn { DataPropertyName ="Quantity", HeaderText=SR.Quantity },
						new DataGridViewTextBoxColumn { DataPropertyName ="Price", HeaderText=SR.PriceHT }
					}
			};
			// The grid is not attached to any parent here; the caller adds it to a tab page.
			return productPackagingDataTable;
		}
		#endregion
	}
}
