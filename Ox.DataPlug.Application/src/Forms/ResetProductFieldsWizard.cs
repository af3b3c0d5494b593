/*
 * Runs a three-page wizard that clears the chosen product fields across the whole catalogue. The
 * welcome page's check boxes pick the field groups, and EnableNextButton keeps Next disabled until
 * at least one is ticked. Leaving the welcome page loads every product into _DataProductList and
 * sizes the progress bar. Leaving the processing page forwards runs ResetProductFields, which
 * nulls the chosen fields, saves both records per product inside a session and reports progress
 * through the wizard control. The result list travels in the event argument to AfterSwitchPages
 * and ResultsPage, which show it with the _UpdateRecords count.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys.ITCData.Data.Expression; // for ITCEqualExpression
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxServices;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Utils;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using DordeVel.UI;
using Ox.WinApplicationServices.WinEntity;

#endregion

namespace Ox.DataPlug.Application.Forms
{
	public class ResetProductFieldsWizard : OxForm
	{
		/// <summary>
		/// Both services are created with the form and serve every select and update of a run, so
		/// one wizard instance talks to one pair of services.
		/// </summary>
		private ProductCRUDService _ProductCRUDService = new ProductCRUDService();
		private ProductExtCRUDService _ProductExtCRUDService = new ProductExtCRUDService();
		/// <summary>
		/// Stays null until the welcome page is left. ResetProductFields iterates it, and its count
		/// is the progress maximum.
		/// </summary>
		private IList<IDataProduct> _DataProductList;
		/// <summary>
		/// Counts products whose extension and product updates both succeeded. Its incremented
		/// value is also what ReportProgress passes to the progress handler.
		/// </summary>
		private int _UpdateRecords = 0;
		/// <summary>
		/// Holds the SKU of the latest product taken up for update. The progress handler copies it
		/// into currentDataLabel.
		/// </summary>
		private string datarecord;
		private IContainer components;
		/// <summary>
		/// Its Pages collection holds welcome, process and finish in that order. The handlers
		/// compare Pages[index] against these page fields, so they depend on that order.
		/// </summary>
		private DordeVel.UI.Wizard.OxWizard resetProductFieldsWizardCtrl;
		private DordeVel.UI.Wizard.OxWizardPage resetProductFieldsWelcomePage;
		private FolderBrowserDialog imagefolderBrowserDialog;
		private DordeVel.UI.Wizard.OxWizardPage resetDatabaseFinishPage;
		private DordeVel.UI.Wizard.OxWizardPage thumbnailImageWizardPage;
		private DordeVel.UI.Wizard.OxWizardPage otherImageWizardPage;
		private BindingSource resultServiceBindingSource;
		private OxLabel resultsLabel;
		private OxGroupBox oxGroupBox1;
		private MiroVanGridView resultDataGridView;
		private DordeVel.UI.Wizard.OxWizardPage resetProductFieldsProcessPage;
		private OxLabel dataResetProductFieldLabel;
		private DataGridViewTextBoxColumn valueStatusWarningDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn valueStatusErrorDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn valueStatusOkDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn;
		private BindingSource imageFileListBindingSource;
		private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn1;
		private OxGroupBox choicceGroupBox;
		private OxCheckBox SEOCheckBox;
		private OxCheckBox shortDescriptionCheckBox;
		private OxCheckBox detailedDescriptionCheckBox;
		private OxCheckBox characteristicsCheckBox;
		private OxCheckBox secondCategoryCheckBox;
		private DordeVel.Scheduling.SyncScheduleTaskComponent syncScheduleTaskComponent;
		private OxCheckBox firstCategoryCheckBox;
		private OxCheckBox fourthCategoryCheckBox;
		private DevExpress.XtraEditors.MarqueeProgressBarControl dataProgressBarMarquee;
		private DevExpress.XtraEditors.ProgressBarControl dataProgressBar;
		private OxLabel currentDataLabel;
		private OxLabel dataCounterLabel;
		private OxCheckBox thirdCategoryCheckBox;
		private OxCheckBox tenthCategoryCheckBox;
		private OxCheckBox eighthCategoryCheckBox;
		private OxCheckBox ninethCategoryCheckBox;
		private OxCheckBox sixthCategoryCheckBox;
		private OxCheckBox seventhCategoryCheckBox;
		private OxCheckBox fifthCategoryCheckBox;
		private OxCheckBox UpCrossSellingCheckBox;
		private OxCheckBox imagesCheckBox;
		private OxCheckBox urlExternalLinkCheckBox;

		public ResetProductFieldsWizard()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs from BeforeSwitchPages when leaving the processing page forwards. It returns the
		/// errors or the cancel notice, and it returns an empty list when every product was saved
		/// or the list holds no elements.
		/// </summary>
		public List<IResult> ResetProductFields()
		{
			// Reset here because the finish page reads this counter to choose its message.
			_UpdateRecords = 0;
			List<IResult> results = new List<IResult>();

			// On récupère la liste des produits
			if (CollectionUtils.IsElementListe<IDataProduct>(_DataProductList))
			{
				// Each product is handled on its own: fetch its extension row, null the chosen
				// fields on both objects in memory, then save both.
				foreach (IDataProduct dataproduct in _DataProductList)
				{
					// The criteria expression is disposable and is released after each product's
					// lookup.
					using (ITCEqualExpression exprData = new ITCEqualExpression("ProductID", dataproduct.Id))
					{
						// One query per product, so the run makes one select and two updates for
						// each catalogue item.
						IList<IDataProductExt> _productExtList =
							_ProductExtCRUDService.Select(InnerServicesHelper.Identity,
														  exprData);

						// Products with no extension row are skipped entirely: they are not
						// updated, counted or reported. Only the first extension row is changed
						// when several match.
						if (CollectionUtils.IsElementListe<IDataProductExt>(_productExtList))
						{
							// datarecord is written on the processing thread and read by the
							// progress handler. The SKU shown there is the one most recently
							// stored when the handler runs, which may be a later product.
							datarecord = dataproduct.ItemSKU;

							// Si images
							if (imagesCheckBox.Checked)
							{
								((DataProductExt) _productExtList[0]).BigImgFileName = ((DataProductExt) _productExtList[0]).SmallImgFileName = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName1 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName1 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName1 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName2 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName2 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName2 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName3 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName3 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName3 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName4 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName4 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName4 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName5 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName5 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName5 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName6 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName6 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName6 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName7 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName7 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName7 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName8 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName8 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName8 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName9 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName9 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName9 = ((DataProductExt) _productExtList[0]).AdditionalImageImgFileName10 = ((DataProductExt) _productExtList[0]).AdditionalImageThumbnailImgFileName10 = ((DataProductExt) _productExtList[0]).AdditionalImageZoomImgFileName10 = null;
							}

							// The four link lists and their matching NeedToUpdate flags are
							// cleared together. Keep each list paired with its flag if this block
							// changes.
							if (UpCrossSellingCheckBox.Checked)
							{
								((DataProduct) dataproduct).RelatedItemOf = ((DataProduct) dataproduct).LowerEndItems = ((DataProduct) dataproduct).HigherEndItems = ((DataProduct) dataproduct).RelatedItems = null;
								((DataProduct) dataproduct).RelatedItemOfNeedToUpdate = ((DataProduct) dataproduct).RelatedItemsNeedToUpdate = ((DataProduct) dataproduct).LowerEndItemsNeedToUpdate = ((DataProduct) dataproduct).HigherEndItemsNeedToUpdate = false;
							}

							// Descriptions, SEO metadata and image names live on the extension
							// record. Facets, categories, related items and links live on the
							// product record, so a box's target decides which of the two saves
							// carries its change.
							if(shortDescriptionCheckBox.Checked)
							{
								((DataProductExt) _productExtList[0]).Description = null;
							}

							if(detailedDescriptionCheckBox.Checked)
							{
								((DataProductExt) _productExtList[0]).LongDescription = null;
							}

							if (SEOCheckBox.Checked)
							{
								((DataProductExt) _productExtList[0]).MetaTitle = ((DataProductExt) _productExtList[0]).MetaDescription = ((DataProductExt) _productExtList[0]).MetaKeywords = null;
							}

							//Si caractéristiques
							if (characteristicsCheckBox.Checked)
							{
								((DataProduct) dataproduct).Facets = null;
							}
							// Each category box maps to exactly one CategoryNName property, so any
							// combination of the ten can be cleared independently.
							if (firstCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category1Name = null;
							}
							if (secondCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category2Name = null;
							}
							if (thirdCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category3Name = null;
							}
							if (fourthCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category4Name = null;
							}
							if (fifthCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category5Name = null;
							}
							if (sixthCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category6Name = null;
							}
							if (seventhCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category7Name = null;
							}
							if (eighthCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category8Name = null;
							}
							if (ninethCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category9Name = null;
							}
							if (tenthCategoryCheckBox.Checked)
							{
								((DataProduct) dataproduct).Category10Name = null;
							}
							
							// Both link properties are nulled and the remote URL update flag is
							// lowered in the same step.
							if (urlExternalLinkCheckBox.Checked)
							{
								((DataProduct) dataproduct).RemoteURL=((DataProduct) dataproduct).UrlExternalLink=null;
								((DataProduct)dataproduct).RemoteURLNeedToUpdate = false;
							}

							// The extension record is saved before the product itself. If either
							// save fails, the loop stops at once and returns only that error.
							// Products already saved earlier stay changed, and _UpdateRecords
							// still holds their count.
							Ox.CRUDServices.Helpers.SessionHelper.StartSession(InnerServicesHelper.Identity);
							// The extension row is the first element returned by the select above,
							// the same object whose fields were just nulled.
							IResult result = _ProductExtCRUDService.Update(_productExtList[0]);
							if (result.IsError)
							{
								// The session started above is aborted on this failure path,
								// mirroring EndSession on the success path.
								Ox.CRUDServices.Helpers.SessionHelper.AbortSession(InnerServicesHelper.Identity);
								results.Add(result);
								return results;
							}

							// Reached only when the extension update reported no error, so the
							// product record is never saved after a failed extension save.
							result = _ProductCRUDService.Update(dataproduct);
							if (result.IsError)
							{
								Ox.CRUDServices.Helpers.SessionHelper.AbortSession(InnerServicesHelper.Identity);
								results.Add(result);
								return results;
							}
							// Reached only when both updates succeeded. This is the one place a
							// product's session is ended normally.
							Ox.CRUDServices.Helpers.SessionHelper.EndSession(InnerServicesHelper.Identity);

							// Update du report status & check abort
							resetProductFieldsWizardCtrl.ReportProgress(++_UpdateRecords);
							if (resetProductFieldsWizardCtrl.CancellationPending)
							{
								ResultService cancelResult = new ResultService(200, SR.TaskCanceled);
								// Cancellation is checked only after both updates for a product
								// have been saved, so a cancel never leaves a product
								// half-written. Status 200 marks the run as stopped on request, as
								// opposed to the error results returned above.
								results.Add(cancelResult);
								return results;
							}
						}
					}
				}
			}

			// Reached after the loop finishes without error or cancel. The list is still empty,
			// which ResultsPage shows as an empty grid.
			return results;
		}

		/// <summary>
		/// Fills the finish page. It is called from AfterSwitchPages only when the page just
		/// entered is the finish page.
		/// </summary>
		private void ResultsPage(DordeVel.UI.Wizard.AfterSwitchPagesEventArgs e)
		{
			// A null or non-list argument leaves the grid bound to its designer binding source.
			List<IResult> results = e.Argument as List<IResult>;
			if (results != null)
			{
				resultDataGridView.DataSource = results;
			}

			// Zero also results when every product lacked an extension row, or when the catalogue
			// was empty but the first or third category box let the wizard proceed.
			if (_UpdateRecords == 0)
			{
				resultsLabel.Text = SR.NoRecordsToUdate.Format();
			}
			else
			{
				// This appends to the label's existing text, while the zero case replaces it.
				resultsLabel.Text += SR.UpdatedRecords.Format(_UpdateRecords);
			}

			// On modifie le texte du bouton Terminer
			resetProductFieldsWizardCtrl.CancelText = SR.Wizard_Finish;
			// The finish page is the last entry in Pages, so Next is turned off and only the
			// renamed button remains for leaving the wizard.
			resetProductFieldsWizardCtrl.NextEnabled = false;
		}

		/// <summary>
		/// Dispatches on the page being left, taken from e.OldIndex, rather than on the page being
		/// entered.
		/// </summary>
		private void resetDataWizardCtrl_BeforeSwitchPages(object sender, DordeVel.UI.Wizard.BeforeSwitchPagesEventArgs e)
		{
			// OldIndex indexes the wizard's Pages collection, the same collection the page fields
			// are compared against.
			DordeVel.UI.Wizard.OxWizardPage currentPage = resetProductFieldsWizardCtrl.Pages[e.OldIndex];
			if (currentPage == resetProductFieldsWelcomePage)
			{
				// The full product list is loaded when leaving the welcome page. Its count becomes
				// the progress bar maximum, so the bar steps once per product.
				_DataProductList = _ProductCRUDService.Select(InnerServicesHelper.Identity, null);
				dataProgressBar.Properties.Maximum = _DataProductList.Count;
				// The warning and the block on moving forward apply only to an empty catalogue,
				// and only when neither the first nor the third category box is ticked. In either
				// of those two cases the wizard proceeds with zero records.
				if (dataProgressBar.Properties.Maximum == 0 && !firstCategoryCheckBox.Checked && !thirdCategoryCheckBox.Checked)
				{
					MessageBox.Show(SR.NoRecordFound, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					e.Cancel = true;
				}
				// The count is written even when the switch was cancelled above. In that case it
				// shows zero on the welcome page's process label.
				dataResetProductFieldLabel.Text = SR.RecordsToUpdate.Format(dataProgressBar.Properties.Maximum);
			}
			else if (currentPage == resetProductFieldsProcessPage && e.NewIndex > e.OldIndex)
			{
				// ResetProductFields returns before this handler does. e.Argument is therefore set
				// only once every product has been processed or the loop has stopped.
				List<IResult> results = ResetProductFields();
				// The results travel through the event argument to AfterSwitchPages and then to
				// ResultsPage.
				e.Argument = results;    
			}
		}

		/// <summary>
		/// Raised for each ReportProgress call made by ResetProductFields. e.ProgressPercentage
		/// carries the updated-record count, not a percentage.
		/// </summary>
		private void resetDataWizardControlProgressChanged(object sender, DordeVel.UI.Wizard.ProgressChangedPagesEventArgs e)
		{
			// Updates are applied only while the new page is the finish page and the reported
			// count is below the maximum. With 50 products, reports 1 to 49 step the bar and the
			// 50th does not.
			if (resetProductFieldsWizardCtrl.Pages[e.NewIndex] == resetDatabaseFinishPage && e.ProgressPercentage < dataProgressBar.Properties.Maximum)
			{
				// The first qualifying report swaps the marquee for the determinate bar. Later
				// reports find it already visible and leave it unchanged.
				if (!dataProgressBar.Visible)
				{
					dataProgressBar.Visible = true;
				}
				dataProgressBarMarquee.Visible = false;
				// The chained assignment makes the counter, current-record and process labels
				// visible together.
				dataCounterLabel.Visible = currentDataLabel.Visible = dataResetProductFieldLabel.Visible = true;
				dataResetProductFieldLabel.Text = SR.ResetitngProductFieldsProcess;
				// PerformStep adds Step (1) per report. The bar position therefore follows the
				// number of reports rather than the reported value.
				dataProgressBar.PerformStep();
				// Formats the reported count against the maximum. With 12 products saved out of
				// 50, the arguments are 12 and 50.
				dataCounterLabel.Text = SR.FileCounter.Format(e.ProgressPercentage, dataProgressBar.Properties.Maximum);
				// Shows the SKU most recently stored by ResetProductFields.
				currentDataLabel.Text = datarecord;
	   }
		}

		/// <summary>
		/// Recomputed from every box on each change, so the result does not depend on the order in
		/// which boxes were ticked or cleared.
		/// </summary>
		private void EnableNextButton()
		{
			// Next is enabled only while at least one field box is ticked, so the reset never runs
			// with nothing selected.
			resetProductFieldsWizardCtrl.NextEnabled = (shortDescriptionCheckBox.Checked || detailedDescriptionCheckBox.Checked ||
			SEOCheckBox.Checked || characteristicsCheckBox.Checked || fourthCategoryCheckBox.Checked || secondCategoryCheckBox.Checked || firstCategoryCheckBox.Checked || thirdCategoryCheckBox.Checked || fourthCategoryCheckBox.Checked || fifthCategoryCheckBox.Checked || sixthCategoryCheckBox.Checked || seventhCategoryCheckBox.Checked || eighthCategoryCheckBox.Checked || ninethCategoryCheckBox.Checked|| tenthCategoryCheckBox.Checked || UpCrossSellingCheckBox.Checked || imagesCheckBox.Checked || urlExternalLinkCheckBox.Checked);
		}

		/// <summary>
		/// Called on load so that Next starts disabled when every box begins unchecked.
		/// </summary>
		private void ResetProductFieldsWizard_Load(object sender, EventArgs e)
		{
			EnableNextButton();
		}


		/// <summary>
		/// Setting DialogResult on a form shown modally closes it and returns OK to the code that
		/// opened it.
		/// </summary>
		private void resetDatabaseWizardCtrl_Finish(object sender, EventArgs e)
		{
			// Reports OK to the caller on Finish, whatever the results contained.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// This and each other CheckedChanged handler below only re-evaluate the Next button, so
		/// ticking or clearing any field box updates it at once.
		/// </summary>
		private void shortDescriptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void detailedDescriptionCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void SEOCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void characteristicsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void firstCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void secondCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void thirdCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void fourthCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void fifthCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void sixthCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void seventhCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void eighthCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void ninethCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void tenthCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void UpCrossSellingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		/// <summary>
		/// Receives the same event argument that BeforeSwitchPages filled, and hands it on to
		/// ResultsPage unchanged.
		/// </summary>
		private void resetProductFieldsWizardCtrl_AfterSwitchPages(object sender, DordeVel.UI.Wizard.AfterSwitchPagesEventArgs e)
		{
			if (resetProductFieldsWizardCtrl.Pages[e.NewIndex] == resetDatabaseFinishPage)
				// Page resetDatabaseFinishPage
			{
				// e.Argument is null when the finish page is reached without leaving the
				// processing page forwards, and ResultsPage then keeps the grid's existing
				// binding.
				ResultsPage(e);
			}
		}

		private void imagesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableNextButton();
		}

		private void urlExternalLinkCheckBox_CheckedChanged(object sender, EventArgs e)
		{
		   EnableNextButton();
		}

		/// <summary>
		/// Disposes the designer's component container when disposing is true, then lets the base
		/// form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Builds the wizard and its pages, binds the result grid to a single ErrorDetails column,
		/// and wires the progress, page-switch, finish and load handlers plus each field box's
		/// CheckedChanged handler. The progress bar's Step is set to 1 here, which the progress
		/// handler relies on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetProductFieldsWizard));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.imagefolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.valueStatusWarningDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueStatusErrorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueStatusOkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.isErrorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.statusCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errorDetailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.detailsExceptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resetProductFieldsWizardCtrl = new DordeVel.UI.Wizard.OxWizard();
			this.resetProductFieldsWelcomePage = new DordeVel.UI.Wizard.OxWizardPage();
			this.choicceGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
			this.urlExternalLinkCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.imagesCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.UpCrossSellingCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.tenthCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.eighthCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.ninethCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.sixthCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.seventhCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.fifthCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.thirdCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.fourthCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.firstCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.secondCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.characteristicsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.SEOCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.shortDescriptionCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.detailedDescriptionCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.resetDatabaseFinishPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.resultsLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
			this.resultDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
			this.errorDetailsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resultServiceBindingSource = new System.Windows.Forms.BindingSource();
			this.resetProductFieldsProcessPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.dataProgressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.dataProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.currentDataLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.dataCounterLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.dataResetProductFieldLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.thumbnailImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.otherImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent();
			this.imageFileListBindingSource = new System.Windows.Forms.BindingSource();
			this.resetProductFieldsWizardCtrl.SuspendLayout();
			this.resetProductFieldsWelcomePage.SuspendLayout();
			this.choicceGroupBox.SuspendLayout();
			this.resetDatabaseFinishPage.SuspendLayout();
			this.oxGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).BeginInit();
			this.resetProductFieldsProcessPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataProgressBarMarquee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataProgressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageFileListBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// imagefolderBrowserDialog
			// 
			resources.ApplyResources(this.imagefolderBrowserDialog, "imagefolderBrowserDialog");
			// 
			// valueStatusWarningDataGridViewTextBoxColumn
			// 
			this.valueStatusWarningDataGridViewTextBoxColumn.DataPropertyName = "ValueStatusWarning";
			resources.ApplyResources(this.valueStatusWarningDataGridViewTextBoxColumn, "valueStatusWarningDataGridViewTextBoxColumn");
			this.valueStatusWarningDataGridViewTextBoxColumn.Name = "valueStatusWarningDataGridViewTextBoxColumn";
			this.valueStatusWarningDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// valueStatusErrorDataGridViewTextBoxColumn
			// 
			this.valueStatusErrorDataGridViewTextBoxColumn.DataPropertyName = "ValueStatusError";
			resources.ApplyResources(this.valueStatusErrorDataGridViewTextBoxColumn, "valueStatusErrorDataGridViewTextBoxColumn");
			this.valueStatusErrorDataGridViewTextBoxColumn.Name = "valueStatusErrorDataGridViewTextBoxColumn";
			this.valueStatusErrorDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// valueStatusOkDataGridViewTextBoxColumn
			// 
			this.valueStatusOkDataGridViewTextBoxColumn.DataPropertyName = "ValueStatusOk";
			resources.ApplyResources(this.valueStatusOkDataGridViewTextBoxColumn, "valueStatusOkDataGridViewTextBoxColumn");
			this.valueStatusOkDataGridViewTextBoxColumn.Name = "valueStatusOkDataGridViewTextBoxColumn";
			this.valueStatusOkDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// isErrorDataGridViewCheckBoxColumn
			// 
			this.isErrorDataGridViewCheckBoxColumn.DataPropertyName = "IsError";
			resources.ApplyResources(this.isErrorDataGridViewCheckBoxColumn, "isErrorDataGridViewCheckBoxColumn");
			this.isErrorDataGridViewCheckBoxColumn.Name = "isErrorDataGridViewCheckBoxColumn";
			this.isErrorDataGridViewCheckBoxColumn.ReadOnly = true;
			// 
			// statusCodeDataGridViewTextBoxColumn
			// 
			this.statusCodeDataGridViewTextBoxColumn.DataPropertyName = "StatusCode";
			resources.ApplyResources(this.statusCodeDataGridViewTextBoxColumn, "statusCodeDataGridViewTextBoxColumn");
			this.statusCodeDataGridViewTextBoxColumn.Name = "statusCodeDataGridViewTextBoxColumn";
			this.statusCodeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// errorDetailsDataGridViewTextBoxColumn
			// 
			this.errorDetailsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.errorDetailsDataGridViewTextBoxColumn.DataPropertyName = "ErrorDetails";
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.errorDetailsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn, "errorDetailsDataGridViewTextBoxColumn");
			this.errorDetailsDataGridViewTextBoxColumn.Name = "errorDetailsDataGridViewTextBoxColumn";
			this.errorDetailsDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// detailsExceptionDataGridViewTextBoxColumn
			// 
			this.detailsExceptionDataGridViewTextBoxColumn.DataPropertyName = "DetailsException";
			resources.ApplyResources(this.detailsExceptionDataGridViewTextBoxColumn, "detailsExceptionDataGridViewTextBoxColumn");
			this.detailsExceptionDataGridViewTextBoxColumn.Name = "detailsExceptionDataGridViewTextBoxColumn";
			this.detailsExceptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// resetProductFieldsWizardCtrl
			// 
			this.resetProductFieldsWizardCtrl.Controls.Add(this.resetProductFieldsWelcomePage);
			this.resetProductFieldsWizardCtrl.Controls.Add(this.resetDatabaseFinishPage);
			this.resetProductFieldsWizardCtrl.Controls.Add(this.resetProductFieldsProcessPage);
			this.resetProductFieldsWizardCtrl.Controls.Add(this.thumbnailImageWizardPage);
			this.resetProductFieldsWizardCtrl.Controls.Add(this.otherImageWizardPage);
			resources.ApplyResources(this.resetProductFieldsWizardCtrl, "resetProductFieldsWizardCtrl");
			this.resetProductFieldsWizardCtrl.EnabledBackgroundWorker = true;
			this.resetProductFieldsWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
			this.resetProductFieldsWizardCtrl.Name = "resetProductFieldsWizardCtrl";
			this.resetProductFieldsWizardCtrl.Pages.AddRange(new DordeVel.UI.Wizard.OxWizardPage[] {
            this.resetProductFieldsWelcomePage,
            this.resetProductFieldsProcessPage,
            this.resetDatabaseFinishPage});
			this.resetProductFieldsWizardCtrl.ProgressChanged += new DordeVel.UI.Wizard.OxWizard.ProgressChangedPagesEventHandler(this.resetDataWizardControlProgressChanged);
			this.resetProductFieldsWizardCtrl.BeforeSwitchPages += new DordeVel.UI.Wizard.OxWizard.BeforeSwitchPagesEventHandler(this.resetDataWizardCtrl_BeforeSwitchPages);
			this.resetProductFieldsWizardCtrl.AfterSwitchPages += new DordeVel.UI.Wizard.OxWizard.AfterSwitchPagesEventHandler(this.resetProductFieldsWizardCtrl_AfterSwitchPages);
			this.resetProductFieldsWizardCtrl.Finish += new System.EventHandler(this.resetDatabaseWizardCtrl_Finish);
			// 
			// resetProductFieldsWelcomePage
			// 
			this.resetProductFieldsWelcomePage.Controls.Add(this.choicceGroupBox);
			resources.ApplyResources(this.resetProductFieldsWelcomePage, "resetProductFieldsWelcomePage");
			this.resetProductFieldsWelcomePage.Name = "resetProductFieldsWelcomePage";
			this.resetProductFieldsWelcomePage.Style = DordeVel.UI.Wizard.OxWizardPageStyle.Welcome;
			// 
			// choicceGroupBox
			// 
			resources.ApplyResources(this.choicceGroupBox, "choicceGroupBox");
			this.choicceGroupBox.BackColor = System.Drawing.SystemColors.Window;
			this.choicceGroupBox.Controls.Add(this.urlExternalLinkCheckBox);
			this.choicceGroupBox.Controls.Add(this.imagesCheckBox);
			this.choicceGroupBox.Controls.Add(this.UpCrossSellingCheckBox);
			this.choicceGroupBox.Controls.Add(this.tenthCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.eighthCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.ninethCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.sixthCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.seventhCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.fifthCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.thirdCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.fourthCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.firstCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.secondCategoryCheckBox);
			this.choicceGroupBox.Controls.Add(this.characteristicsCheckBox);
			this.choicceGroupBox.Controls.Add(this.SEOCheckBox);
			this.choicceGroupBox.Controls.Add(this.shortDescriptionCheckBox);
			this.choicceGroupBox.Controls.Add(this.detailedDescriptionCheckBox);
			this.choicceGroupBox.CurrentIndex = 0;
			this.choicceGroupBox.Name = "choicceGroupBox";
			this.choicceGroupBox.TabStop = false;
			// 
			// urlExternalLinkCheckBox
			// 
			resources.ApplyResources(this.urlExternalLinkCheckBox, "urlExternalLinkCheckBox");
			this.urlExternalLinkCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.urlExternalLinkCheckBox.Name = "urlExternalLinkCheckBox";
			this.urlExternalLinkCheckBox.UseVisualStyleBackColor = false;
			this.urlExternalLinkCheckBox.CheckedChanged += new System.EventHandler(this.urlExternalLinkCheckBox_CheckedChanged);
			// 
			// imagesCheckBox
			// 
			resources.ApplyResources(this.imagesCheckBox, "imagesCheckBox");
			this.imagesCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.imagesCheckBox.Name = "imagesCheckBox";
			this.imagesCheckBox.UseVisualStyleBackColor = false;
			this.imagesCheckBox.CheckedChanged += new System.EventHandler(this.imagesCheckBox_CheckedChanged);
			// 
			// UpCrossSellingCheckBox
			// 
			resources.ApplyResources(this.UpCrossSellingCheckBox, "UpCrossSellingCheckBox");
			this.UpCrossSellingCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.UpCrossSellingCheckBox.Name = "UpCrossSellingCheckBox";
			this.UpCrossSellingCheckBox.UseVisualStyleBackColor = false;
			this.UpCrossSellingCheckBox.CheckedChanged += new System.EventHandler(this.UpCrossSellingCheckBox_CheckedChanged);
			// 
			// tenthCategoryCheckBox
			// 
			resources.ApplyResources(this.tenthCategoryCheckBox, "tenthCategoryCheckBox");
			this.tenthCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.tenthCategoryCheckBox.Name = "tenthCategoryCheckBox";
			this.tenthCategoryCheckBox.UseVisualStyleBackColor = false;
			this.tenthCategoryCheckBox.CheckedChanged += new System.EventHandler(this.tenthCategoryCheckBox_CheckedChanged);
			// 
			// eighthCategoryCheckBox
			// 
			resources.ApplyResources(this.eighthCategoryCheckBox, "eighthCategoryCheckBox");
			this.eighthCategoryCheckBox.Name = "eighthCategoryCheckBox";
			this.eighthCategoryCheckBox.UseVisualStyleBackColor = true;
			this.eighthCategoryCheckBox.CheckedChanged += new System.EventHandler(this.eighthCategoryCheckBox_CheckedChanged);
			// 
			// ninethCategoryCheckBox
			// 
			resources.ApplyResources(this.ninethCategoryCheckBox, "ninethCategoryCheckBox");
			this.ninethCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.ninethCategoryCheckBox.Name = "ninethCategoryCheckBox";
			this.ninethCategoryCheckBox.UseVisualStyleBackColor = false;
			this.ninethCategoryCheckBox.CheckedChanged += new System.EventHandler(this.ninethCategoryCheckBox_CheckedChanged);
			// 
			// sixthCategoryCheckBox
			// 
			resources.ApplyResources(this.sixthCategoryCheckBox, "sixthCategoryCheckBox");
			this.sixthCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.sixthCategoryCheckBox.Name = "sixthCategoryCheckBox";
			this.sixthCategoryCheckBox.UseVisualStyleBackColor = false;
			this.sixthCategoryCheckBox.CheckedChanged += new System.EventHandler(this.sixthCategoryCheckBox_CheckedChanged);
			// 
			// seventhCategoryCheckBox
			// 
			resources.ApplyResources(this.seventhCategoryCheckBox, "seventhCategoryCheckBox");
			this.seventhCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.seventhCategoryCheckBox.Name = "seventhCategoryCheckBox";
			this.seventhCategoryCheckBox.UseVisualStyleBackColor = false;
			this.seventhCategoryCheckBox.CheckedChanged += new System.EventHandler(this.seventhCategoryCheckBox_CheckedChanged);
			// 
			// fifthCategoryCheckBox
			// 
			resources.ApplyResources(this.fifthCategoryCheckBox, "fifthCategoryCheckBox");
			this.fifthCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.fifthCategoryCheckBox.Name = "fifthCategoryCheckBox";
			this.fifthCategoryCheckBox.UseVisualStyleBackColor = false;
			this.fifthCategoryCheckBox.CheckedChanged += new System.EventHandler(this.fifthCategoryCheckBox_CheckedChanged);
			// 
			// thirdCategoryCheckBox
			// 
			resources.ApplyResources(this.thirdCategoryCheckBox, "thirdCategoryCheckBox");
			this.thirdCategoryCheckBox.Name = "thirdCategoryCheckBox";
			this.thirdCategoryCheckBox.UseVisualStyleBackColor = true;
			this.thirdCategoryCheckBox.CheckedChanged += new System.EventHandler(this.thirdCategoryCheckBox_CheckedChanged);
			// 
			// fourthCategoryCheckBox
			// 
			resources.ApplyResources(this.fourthCategoryCheckBox, "fourthCategoryCheckBox");
			this.fourthCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.fourthCategoryCheckBox.Name = "fourthCategoryCheckBox";
			this.fourthCategoryCheckBox.UseVisualStyleBackColor = false;
			this.fourthCategoryCheckBox.CheckedChanged += new System.EventHandler(this.fourthCategoryCheckBox_CheckedChanged);
			// 
			// firstCategoryCheckBox
			// 
			resources.ApplyResources(this.firstCategoryCheckBox, "firstCategoryCheckBox");
			this.firstCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.firstCategoryCheckBox.Name = "firstCategoryCheckBox";
			this.firstCategoryCheckBox.UseVisualStyleBackColor = false;
			this.firstCategoryCheckBox.CheckedChanged += new System.EventHandler(this.firstCategoryCheckBox_CheckedChanged);
			// 
			// secondCategoryCheckBox
			// 
			resources.ApplyResources(this.secondCategoryCheckBox, "secondCategoryCheckBox");
			this.secondCategoryCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.secondCategoryCheckBox.Name = "secondCategoryCheckBox";
			this.secondCategoryCheckBox.UseVisualStyleBackColor = false;
			this.secondCategoryCheckBox.CheckedChanged += new System.EventHandler(this.secondCategoryCheckBox_CheckedChanged);
			// 
			// characteristicsCheckBox
			// 
			resources.ApplyResources(this.characteristicsCheckBox, "characteristicsCheckBox");
			this.characteristicsCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.characteristicsCheckBox.Name = "characteristicsCheckBox";
			this.characteristicsCheckBox.UseVisualStyleBackColor = false;
			this.characteristicsCheckBox.CheckedChanged += new System.EventHandler(this.characteristicsCheckBox_CheckedChanged);
			// 
			// SEOCheckBox
			// 
			resources.ApplyResources(this.SEOCheckBox, "SEOCheckBox");
			this.SEOCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.SEOCheckBox.Name = "SEOCheckBox";
			this.SEOCheckBox.UseVisualStyleBackColor = false;
			this.SEOCheckBox.CheckedChanged += new System.EventHandler(this.SEOCheckBox_CheckedChanged);
			// 
			// shortDescriptionCheckBox
			// 
			resources.ApplyResources(this.shortDescriptionCheckBox, "shortDescriptionCheckBox");
			this.shortDescriptionCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.shortDescriptionCheckBox.Name = "shortDescriptionCheckBox";
			this.shortDescriptionCheckBox.UseVisualStyleBackColor = false;
			this.shortDescriptionCheckBox.CheckedChanged += new System.EventHandler(this.shortDescriptionCheckBox_CheckedChanged);
			// 
			// detailedDescriptionCheckBox
			// 
			resources.ApplyResources(this.detailedDescriptionCheckBox, "detailedDescriptionCheckBox");
			this.detailedDescriptionCheckBox.BackColor = System.Drawing.SystemColors.Window;
			this.detailedDescriptionCheckBox.Name = "detailedDescriptionCheckBox";
			this.detailedDescriptionCheckBox.UseVisualStyleBackColor = false;
			this.detailedDescriptionCheckBox.CheckedChanged += new System.EventHandler(this.detailedDescriptionCheckBox_CheckedChanged);
			// 
			// resetDatabaseFinishPage
			// 
			this.resetDatabaseFinishPage.Controls.Add(this.resultsLabel);
			this.resetDatabaseFinishPage.Controls.Add(this.oxGroupBox1);
			resources.ApplyResources(this.resetDatabaseFinishPage, "resetDatabaseFinishPage");
			this.resetDatabaseFinishPage.Name = "resetDatabaseFinishPage";
			// 
			// resultsLabel
			// 
			resources.ApplyResources(this.resultsLabel, "resultsLabel");
			this.resultsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.resultsLabel.Name = "resultsLabel";
			// 
			// oxGroupBox1
			// 
			resources.ApplyResources(this.oxGroupBox1, "oxGroupBox1");
			this.oxGroupBox1.Controls.Add(this.resultDataGridView);
			this.oxGroupBox1.CurrentIndex = 0;
			this.oxGroupBox1.Name = "oxGroupBox1";
			this.oxGroupBox1.TabStop = false;
			// 
			// resultDataGridView
			// 
			resources.ApplyResources(this.resultDataGridView, "resultDataGridView");
			this.resultDataGridView.AllowUserToDeleteRows = false;
			this.resultDataGridView.AutoGenerateColumns = false;
			this.resultDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.resultDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.resultDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.resultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.resultDataGridView.ColumnHeadersVisible = false;
			this.resultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.errorDetailsDataGridViewTextBoxColumn1});
			this.resultDataGridView.DataSource = this.resultServiceBindingSource;
			this.resultDataGridView.GridColor = System.Drawing.Color.Black;
			this.resultDataGridView.Name = "resultDataGridView";
			this.resultDataGridView.ReadOnly = true;
			this.resultDataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.resultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// errorDetailsDataGridViewTextBoxColumn1
			// 
			this.errorDetailsDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.errorDetailsDataGridViewTextBoxColumn1.DataPropertyName = "ErrorDetails";
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
			this.errorDetailsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn1, "errorDetailsDataGridViewTextBoxColumn1");
			this.errorDetailsDataGridViewTextBoxColumn1.Name = "errorDetailsDataGridViewTextBoxColumn1";
			this.errorDetailsDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// resultServiceBindingSource
			// 
			this.resultServiceBindingSource.DataSource = typeof(Ox.Sys.OxServices.ResultService);
			// 
			// resetProductFieldsProcessPage
			// 
			this.resetProductFieldsProcessPage.Controls.Add(this.dataProgressBarMarquee);
			this.resetProductFieldsProcessPage.Controls.Add(this.dataProgressBar);
			this.resetProductFieldsProcessPage.Controls.Add(this.currentDataLabel);
			this.resetProductFieldsProcessPage.Controls.Add(this.dataCounterLabel);
			this.resetProductFieldsProcessPage.Controls.Add(this.dataResetProductFieldLabel);
			this.resetProductFieldsProcessPage.EnabledBackgroundWorkerNext = DordeVel.UI.Wizard.WizardPageBackgroundWorker.World;
			resources.ApplyResources(this.resetProductFieldsProcessPage, "resetProductFieldsProcessPage");
			this.resetProductFieldsProcessPage.Name = "resetProductFieldsProcessPage";
			// 
			// dataProgressBarMarquee
			// 
			resources.ApplyResources(this.dataProgressBarMarquee, "dataProgressBarMarquee");
			this.dataProgressBarMarquee.Name = "dataProgressBarMarquee";
			this.dataProgressBarMarquee.Properties.AccessibleDescription = resources.GetString("dataProgressBarMarquee.Properties.AccessibleDescription");
			this.dataProgressBarMarquee.Properties.AccessibleName = resources.GetString("dataProgressBarMarquee.Properties.AccessibleName");
			this.dataProgressBarMarquee.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dataProgressBarMarquee.Properties.Appearance.Font")));
			this.dataProgressBarMarquee.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("dataProgressBarMarquee.Properties.Appearance.ForeColor")));
			this.dataProgressBarMarquee.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataProgressBarMarquee.Properties.Appearance.GradientMode")));
			this.dataProgressBarMarquee.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dataProgressBarMarquee.Properties.Appearance.Image")));
			this.dataProgressBarMarquee.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.dataProgressBarMarquee.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.dataProgressBarMarquee.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.dataProgressBarMarquee.Properties.AutoHeight = ((bool)(resources.GetObject("dataProgressBarMarquee.Properties.AutoHeight")));
			this.dataProgressBarMarquee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dataProgressBarMarquee.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(146)))), ((int)(((byte)(202)))));
			this.dataProgressBarMarquee.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.dataProgressBarMarquee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dataProgressBarMarquee.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
			this.dataProgressBarMarquee.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
			this.dataProgressBarMarquee.Properties.ShowTitle = true;
			this.dataProgressBarMarquee.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(146)))), ((int)(((byte)(202)))));
			this.dataProgressBarMarquee.ShowToolTips = false;
			this.dataProgressBarMarquee.UseWaitCursor = true;
			// 
			// dataProgressBar
			// 
			resources.ApplyResources(this.dataProgressBar, "dataProgressBar");
			this.dataProgressBar.Name = "dataProgressBar";
			this.dataProgressBar.Properties.AccessibleDescription = resources.GetString("dataProgressBar.Properties.AccessibleDescription");
			this.dataProgressBar.Properties.AccessibleName = resources.GetString("dataProgressBar.Properties.AccessibleName");
			this.dataProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("dataProgressBar.Properties.Appearance.Font")));
			this.dataProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("dataProgressBar.Properties.Appearance.ForeColor")));
			this.dataProgressBar.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataProgressBar.Properties.Appearance.GradientMode")));
			this.dataProgressBar.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dataProgressBar.Properties.Appearance.Image")));
			this.dataProgressBar.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataProgressBar.Properties.AppearanceDisabled.GradientMode")));
			this.dataProgressBar.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("dataProgressBar.Properties.AppearanceDisabled.Image")));
			this.dataProgressBar.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataProgressBar.Properties.AppearanceFocused.GradientMode")));
			this.dataProgressBar.Properties.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("dataProgressBar.Properties.AppearanceFocused.Image")));
			this.dataProgressBar.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dataProgressBar.Properties.AppearanceReadOnly.GradientMode")));
			this.dataProgressBar.Properties.AppearanceReadOnly.Image = ((System.Drawing.Image)(resources.GetObject("dataProgressBar.Properties.AppearanceReadOnly.Image")));
			this.dataProgressBar.Properties.AutoHeight = ((bool)(resources.GetObject("dataProgressBar.Properties.AutoHeight")));
			this.dataProgressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.dataProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.dataProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.dataProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dataProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
			this.dataProgressBar.Properties.ShowTitle = true;
			this.dataProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.dataProgressBar.Properties.Step = 1;
			// 
			// currentDataLabel
			// 
			resources.ApplyResources(this.currentDataLabel, "currentDataLabel");
			this.currentDataLabel.AutoEllipsis = true;
			this.currentDataLabel.BackColor = System.Drawing.Color.White;
			this.currentDataLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.currentDataLabel.Name = "currentDataLabel";
			// 
			// dataCounterLabel
			// 
			resources.ApplyResources(this.dataCounterLabel, "dataCounterLabel");
			this.dataCounterLabel.AutoEllipsis = true;
			this.dataCounterLabel.BackColor = System.Drawing.Color.White;
			this.dataCounterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.dataCounterLabel.Name = "dataCounterLabel";
			// 
			// dataResetProductFieldLabel
			// 
			resources.ApplyResources(this.dataResetProductFieldLabel, "dataResetProductFieldLabel");
			this.dataResetProductFieldLabel.BackColor = System.Drawing.Color.Transparent;
			this.dataResetProductFieldLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.dataResetProductFieldLabel.Name = "dataResetProductFieldLabel";
			this.dataResetProductFieldLabel.UseCompatibleTextRendering = true;
			// 
			// thumbnailImageWizardPage
			// 
			resources.ApplyResources(this.thumbnailImageWizardPage, "thumbnailImageWizardPage");
			this.thumbnailImageWizardPage.Name = "thumbnailImageWizardPage";
			// 
			// otherImageWizardPage
			// 
			resources.ApplyResources(this.otherImageWizardPage, "otherImageWizardPage");
			this.otherImageWizardPage.Name = "otherImageWizardPage";
			// 
			// syncScheduleTaskComponent
			// 
			this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
			resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
			this.syncScheduleTaskComponent.Owner = this;
			this.syncScheduleTaskComponent.PaternCaption = null;
			this.syncScheduleTaskComponent.PaternMessage = null;
			this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.Synchronizer;
			// 
			// imageFileListBindingSource
			// 
			this.imageFileListBindingSource.DataSource = typeof(Ox.WinApplicationServices.WinEntity.ImageFileList);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.resetProductFieldsWizardCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ResetProductFieldsWizard";
			this.Load += new System.EventHandler(this.ResetProductFieldsWizard_Load);
			this.resetProductFieldsWizardCtrl.ResumeLayout(false);
			this.resetProductFieldsWelcomePage.ResumeLayout(false);
			this.choicceGroupBox.ResumeLayout(false);
			this.choicceGroupBox.PerformLayout();
			this.resetDatabaseFinishPage.ResumeLayout(false);
			this.oxGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).EndInit();
			this.resetProductFieldsProcessPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataProgressBarMarquee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataProgressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageFileListBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
