using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Scheduling;
using DordeVel.UI;
using DordeVel.UI.Wizard;


namespace Ox.DataPlug.Application.Forms
{
	/// <summary>
	/// Wizard form uploading the images
	/// </summary>
	public partial class UploadingImageWizard: OxForm
	{
		#region Fields

		private UploadingData uploadingData;
		private readonly AllSchedulersSync allSchedulersSync;
		private readonly bool displayImages;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public UploadingImageWizard()
		{
			// Created before InitializeComponent because the welcome label below reads ImagesCount
			// from it; it is never replaced, so the count it reports after a scheduled sync comes
			// from this same object.
			this.uploadingData = new UploadingData(false)
			{
				RelatedItemsSeparator = Settings.Default.RelatedItemsSeparator
			};

			this.displayImages = DataApplicationHelper.DisplayImages();

			this.InitializeComponent();

			// Appends to the caption loaded from resources by InitializeComponent, so this must
			// run after it.
			this.Text += InnerServicesHelper.DataAccount.Name;

			Settings.Default.Reload();

			this.imageWizardWelcomePage.Description = InnerServicesHelper.DataAccount.Name;
			this.imageCountsLabel.Text = SR.ImagesToUpload.Format(this.uploadingData.ImagesCount, InnerServicesHelper.DataAccount.Name);

			this.allSchedulersSync = new AllSchedulersSync(this);
			this.FormClosed += this.allSchedulersSync.Close;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// display results page
		/// </summary>
		/// <param name="e"></param>
		private void ResultsPage(AfterSwitchPagesEventArgs e)
		{
			var results = e.Argument as List<IResult>;
			if (results != null)
			{
				// Only replaced when the page switch carries a result list; otherwise the grid
				// keeps its previous source and only the label and buttons are refreshed.
				this.resultDataGridView.DataSource = results;
			}
			this.resultsLabel.Text = this.uploadingData.FormatResultImages();

			this.imageWizardCtrl.CancelText = SR.Wizard_Finish;
			this.imageWizardCtrl.NextEnabled = false;

			// The copy button is shown only when there is at least one result row; an empty or
			// missing list hides it.
			if ((results != null && results.Count > 0))
			{
				this.copyToClipBoardButton.Visible = true;
			}
			else
			{
				this.copyToClipBoardButton.Visible = false;
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when switching to new page
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void imageWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
		{
			// Only welcome, process and finish are in Pages, so the thumbnail and other pages
			// never reach this handler and fall to the Cancel text branch only through one of
			// these three.
			OxWizardPage newPage = this.imageWizardCtrl.Pages[e.NewIndex];
			if (newPage == this.imageWizardProcessPage)
			{
				this.imageWizardCtrl.BackEnabled = false;

				List<IResult> results = new List<IResult>();
				// The list created here is handed on through e.Argument so the finish page can
				// bind the same results that the upload fills.
				this.uploadingData.UploadImageFile(this.imageWizardCtrl, results, false);
				e.Argument = results;
			}
			else if (newPage == this.imageWizardFinishPage)
			{
				this.ResultsPage(e);
			}
			else
			{
				this.imageWizardCtrl.CancelText = SR.Cancel;
			}
		}

		/// <summary>
		/// Occurs when switching between pages 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void imageWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
		{
			// set value to progress bar
			this.filesImageProgressBar.Properties.Maximum = this.uploadingData.ImagesCount;
		}

		/// <summary>
		/// Occurs when cancel button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void imageWizardCtrl_Cancel(object sender, CancelActionEventArgs e)
		{
			// While the background upload is still running, closing is refused and the wizard
			// jumps to the finish page with whatever results exist so far.
			if (this.imageWizardCtrl.CancellationPending)
			{
				e.Cancel = true;
				this.imageWizardCtrl.SelectedPage = this.imageWizardFinishPage;
				this.ResultsPage(e);
			}
		}

		/// <summary>
		/// OnAfterSwitchPages
		/// </summary>
		/// <param name="e"></param>
		protected void OnAfterSwitchPages(AfterSwitchPagesEventArgs e)
		{
			// Not wired to any wizard event here; the finish page is handled by
			// imageWizardCtrl_AfterSwitchPages.
			if (this.imageWizardCtrl.Pages[e.NewIndex] == this.imageWizardFinishPage)
			{
				this.ResultsPage(e);
			}
		}

		/// <summary>
		/// Occurs when ProgressChanged is dispatched.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void imageWizardCtrl_ProgressChanged(object sender, ProgressChangedPagesEventArgs e)
		{
			// display the codes to run
			this.fileCounterLabel.Visible = this.currentFileLabel.Visible = this.filesImageProgressBar.Visible = true;

			// change the title
			this.imagesToImportLabel.Text = SR.UploadingImagesProcess;

			// perform the step of progress bar
			this.filesImageProgressBar.PerformStep();

			// display the file number
			this.fileCounterLabel.Text = SR.FileCounter.Format(e.ProgressPercentage, this.uploadingData.ImagesCount);

			// display the file name
			this.currentFileLabel.Text = this.uploadingData.DataToDisplay;

			this.imagesToImportLabel.Text = SR.UploadingImagesProcess;

			if (this.displayImages)
			{
				// void the memory
				if (this.imageFilePictureBox.Image != null)
				{
					// The previous preview is disposed before the next load so one bitmap per file
					// is not left in memory; Image is cleared to avoid drawing a disposed image.
					this.imageFilePictureBox.Image.Dispose();
					this.imageFilePictureBox.Image = null;
				}// load picture
				if (!this.uploadingData.FileNameToDisplay.IsNullOrEmpty())
				{
					this.imageFilePictureBox.ImageLocation = this.uploadingData.FileNameToDisplay;
					try
					{
						// A file that cannot be loaded as a picture leaves the preview empty
						// instead of stopping the upload progress.
						this.imageFilePictureBox.Load();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Occurs after completed switching between pages 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void imageWizardCtrl_CompleteSwitchPages(object sender, CompletedSwitchPagesEventArgs e)
		{
			if (this.imageWizardCtrl.Pages[e.NewIndex] == this.imageWizardProcessPage)
			{
				// When the process page completes, the wizard moves straight to the finish page
				// without user input.
				this.imageWizardCtrl.SelectedPage = this.imageWizardFinishPage;
				this.ResultsPage(e);
			}
		}

		private void copyToClipBoardButton_Click(object sender, EventArgs e)
		{
			this.resultDataGridView.CopyClipboard(false, true);
		}

		private void syncScheduleTaskComponent_SyncScheduleTaskCompleted(object sender, DordeVel.Scheduling.SyncScheduleTaskCompleted args)
		{
			// A cancelled sync leaves the count label as it was.
			if (!args.IsCancel)
			{
				//Maj label nb image à uploader
				this.imageCountsLabel.Text = SR.ImagesToUpload.Format(this.uploadingData.ImagesCount, InnerServicesHelper.DataAccount.Name);
			}
		}

		#endregion
	}
}
