/*
 * Imports image files from up to three configured source folders into an image gallery, and can
 * link the generated images to products per language. Leaving Welcome counts the files, compares
 * each folder with its reference path and fills a checkable list of new, updated and unchanged
 * files. The Product page collects link, rename and category options into imageProductSettings.
 * Leaving Process runs ProcessImage on the wizard's background worker, which calls
 * SaveTransformation once per file and language. The transformation's DoStart, DoProgress and
 * DoCompleted callbacks then import each generated mode through the shared _currentProduct,
 * currentLanguage and imageCurrentFileInfo fields, and gather errors in result for the Finish
 * page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DordeVel.Helpers;
using DordeVel.Scheduling;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Wizard;
using Ox.CallBackLibrary;
using Ox.CommonApplicationServices;
using Ox.CRUDServices;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.OxDrawing;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;

namespace Ox.DataPlug.Application.Forms
{
	/// <summary>
	/// The designer-built controls are declared first. They are followed by the run state that the
	/// page handlers and the transformation callbacks share.
	/// </summary>
	public class ImportImageWizard : OxForm
	{
		#region DESIGNER_VARIABLES

		#region COMPONENTS

		private System.ComponentModel.IContainer components;

		#endregion

		#region COMPONENTS_RESOURCES

		private OxWizard imageWizardCtrl;

		private OxWizardPage imageWizardWelcomePage;

		//FolderBrowserDlg
		private FolderBrowserDialog imagefolderBrowserDialog;
		private OxWizardPage imageWizardFinishPage;
		private OxWizardPage thumbnailImageWizardPage;
		private OxWizardPage otherImageWizardPage;

		private BindingSource resultServiceBindingSource;

		private ProgressBar countFilesImageProgressBar;
		private OxLabel countCurrentFileLabel;
		private OxLabel resultsLabel;
		private OxGroupBox oxGroupBox1;
		private MiroVanGridView resultDataGridView;
		private OxLabel countFileCounterLabel;
		private OxLabel countImagesToImportLabel;
		private OxWizardPage imageWizardFileListPage;
		private MiroVanGridView imageFileListDataGridView;
		private DataGridViewTextBoxColumn valueStatusWarningDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn valueStatusErrorDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn valueStatusOkDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn;
		private DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn;
		private BindingSource imageFileListBindingSource;

		#endregion

		#endregion

		private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn1;
		private OxButton copyToClipBoardButton;
		private OxFactoryProxyService oxFactoryProxyService;
		private OxWizardPage imageWizardProcessPage;
		private OxLabel fileNameLabel;
		private OxLabel imagesToImportLabel;
		private SyncScheduleTaskComponent syncScheduleTaskComponent;
		private OxPictureBox previewPictureBox;
		private GroupBox groupBoxProductOption;
		private Label lblSelectedLanguages;
		private OxGroupBox oxGroupBox5;
		private OxComboBox secondValueComboBox;
		private OxComboBox firstValueComboBox;
		private OxCheckBox imagePrefixNameCheckBox;
		private OxTextBox secondValueTextBox;
		private OxTextBox firstValueTextBox;
		private OxComboBox thirdValueComboBox;
		private OxCheckBox ckbDeletePreviousImage;
		private OxGroupBox assignCategoryGroupBox;
		private OxRadioButton categoryRadioButton;
		private OxComboBox categoryComboBox;
		private OxCheckBox assignCategoryCheckBox;
		private OxRadioButton directoryRadioButton;
		private FolderBrowserDialog fbdRefPath;
		private CheckedListBox clbLanguage;
		private GroupBox grpProcessChoice;
		private RadioButton rdbImageOnly;
		private RadioButton rdbImageProduct;
		private OxCheckBox ckbProductLink;
		private Label lblProductOptions;
		private ToolTip tltForbiddenChar;
		private ComboBox cbbSuffixeSeparator;
		private Label lblSuffixeSeparator;
		private Ox.CallBackLibrary.UserControls.ImageSettings imageSettings;
		private CheckBox ckbSelectAll;
		private Label lblExplanation;
		private Button butInvertSelection;
		private DataGridViewCheckBoxColumn selectedColumn;
		private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
		private ProgressBarControl filesImageProgressBar;
		private OxLabel currentImageNameLabel;
		private OxLabel fileCounterLabel;

		/// <summary>
		/// Counts the checked files that ProcessImage has started. It is reported as progress, so
		/// the Finish page shows it as the current file number.
		/// </summary>
		private int _counter;
		/// <summary>
		/// The last progress value that stepped the import bar. It starts at 0, so the first report
		/// of 1 steps the bar once.
		/// </summary>
		private int _lastStep;
		private OxWizardPage imageWizardPageProduct;

		/// <summary>
		/// The product link being built for the current file. ProcessImage replaces it for each
		/// file when products are linked, and the SaveImage callback writes the generated file
		/// names into it.
		/// </summary>
		private LinkedImageProduct _currentProduct;
		/// <summary>
		/// The DicImageList and ImageListEntities key of the SaveTransformation call now running.
		/// The SaveImage callback uses it to pick the product entry for this language.
		/// </summary>
		private string currentLanguage;

		/// <summary>
		/// The number of matching files in all enabled folders. It is the maximum of the scan bar,
		/// and a zero here skips straight to the results.
		/// </summary>
		private int _imagesCount;
		/// <summary>
		/// Counts the previews shown during the import. ResultsPage compares it with the checked
		/// file count to decide whether to add the generated-files line.
		/// </summary>
		private int _generatedImages;

		/// <summary>
		/// Set only when the wizard was opened with ControlFiles. ResultsPage then closes the form
		/// if nothing was imported or updated.
		/// </summary>
		private bool closeWizard;

		/// <summary>
		/// Filled by CheckUniqueFileName and shown in the duplicate-name dialog before the wizard
		/// leaves the file list.
		/// </summary>
		private List<ImageFileList> imageDuplicateFileList = new List<ImageFileList>();

		/// <summary>
		/// The destination files already imported by this wizard instance. The SaveImage callback
		/// checks it before importing each mode.
		/// </summary>
		private List<ImageFileList> imagesImported = new List<ImageFileList>();

		/// <summary>
		/// The rows of the file list grid. Only rows whose IsChecked is set are processed, and the
		/// list is replaced each time Welcome is left with images found.
		/// </summary>
		private List<ChekedImageFileList> checkedImageFileLists = new List<ChekedImageFileList>();

		private bool controlFiles;
		/// <summary>
		/// The source file entry for the transformation now running. In directory-category mode,
		/// its SourceRefFilePath supplies the category name.
		/// </summary>
		private ImageFileList imageCurrentFileInfo;
		/// <summary>
		/// Loaded in InitProductOption, written by SetSettings and the option handlers, and read
		/// throughout processing and the callbacks.
		/// </summary>
		private ImageProductSettings imageProductSettings;
		/// <summary>
		/// A lock taken in TransformationImage_DoStart and released in
		/// TransformationImage_DoCompleted, so it is held for the length of one transformation.
		/// </summary>
		private object ObjectSync = new object();
		/// <summary>
		/// The owner passed to OxAImage when a preview is loaded and disposed. ExpliciteDipose
		/// frees it.
		/// </summary>
		private ITCObject ownerImage = new ITCObject();

		/// <summary>
		/// Results shown in the Finish page grid, such as per-file errors, failed transformations
		/// and cancellation notices. The copy button appears only when it holds entries.
		/// </summary>
		private List<IResult> result = new List<IResult>();

		/// <summary>
		/// The value ImportImageFile returned for the last imported mode. The progress handler
		/// previews it when it names an existing file, and shows it in the labels.
		/// </summary>
		private string imageTrans;
		
		/// <summary>
		/// Holds the ItemSKU identifier when the product entity exposes that member. SetSettings
		/// requires one rename combo to match it.
		/// </summary>
		private string itemCodeSKU;
		/// <summary>
		/// Best-practice SEO member names ordered by BestPosition. Entries 0, 1 and 2 are the
		/// defaults for the first, second and third rename combos.
		/// </summary>
		private List<string> bestPracticeSEO = new List<string>();
		/// <summary>
		/// The SEO product members, sorted, with an empty entry at index 0. It is the shared data
		/// source of the three rename combos.
		/// </summary>
		private List<MappingEntityMember> productColumns;

		/// <summary>
		/// The languages checked when processing starts, with the "no language" entry turned into
		/// an empty string. It is passed to each LinkedImageProduct, and entry 0 selects the
		/// product category.
		/// </summary>
		private string[] langageDataArray;
		/// <summary>
		/// Together with setGrpProcessVisibility, lets page-switch code that may run on the worker
		/// reach the radio buttons and group box through Invoke or BeginInvoke. Both are assigned
		/// in imageWizardCtrl_Load.
		/// </summary>
		private GetCheckBoxValueDel getRdbImageOnlyValue;
		private SetVisibilityDel setGrpProcessVisibility;

		public ImportImageWizard()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// Set after InitializeComponent, so this size replaces any client size the resources
			// applied to the form.
			ClientSize = new System.Drawing.Size(714, 487);
		}

		/// <summary>
		/// Must be set before the window handle is created, because OnHandleCreated reads the flag
		/// once and then clears it.
		/// </summary>
		public bool ControlFiles
		{
			get { return controlFiles; }
			set { controlFiles = value; }
		}

		/// <summary>
		/// The target of setGrpProcessVisibility. It is queued with BeginInvoke when the wizard
		/// leaves Welcome.
		/// </summary>
		private void SetGrpProcessVisibility(bool input)
		{
			grpProcessChoice.Visible = input;
		}

		/// <summary>
		/// The target of getRdbImageOnlyValue. It is read through Invoke from the page-switch
		/// handler and directly from SetSettings and InitProductOption.
		/// </summary>
		private bool GetRdbImageOnlyValue()
		{
			return rdbImageOnly.Checked;
		}

		/// <summary>
		/// Deletes the temporary image files from the desktop data temp folder when the form is
		/// disposed.
		/// </summary>
		protected override void ExpliciteDipose()
		{
			// The finally block makes sure base disposal runs even if freeing the preview owner or
			// deleting the temp images throws.
			try
			{
				ClassUtils.FreeAndNull(ref ownerImage);
				// Only files that match the supported image patterns are deleted from the temp
				// folder.
				DirUtils.DeleteFiles(
					new DirectoryInfo(
						Misc.DeskTopDataPathTempFileName(
							InnerServicesHelper.Identity,
							true)),
					ImageHelper.GetSearchPatternImageSupported(),
					true,
					null);
			}
			finally
			{
				base.ExpliciteDipose();
			}
		}
		/// <summary>
		/// After switch page.
		/// </summary>
		/// <param name="e"></param>
		protected void OnAfterSwitchPages(AfterSwitchPagesEventArgs e)
		{
			// The results are refreshed whenever the page just shown is the Finish page.
			if (imageWizardCtrl.Pages[e.NewIndex] == imageWizardFinishPage)
			{
				ResultsPage(e);
			}
		}

		#region WINDOWS_EVENTS

		/// <summary>
		/// When ControlFiles is set, the wizard moves past Welcome straight away and is marked to
		/// close itself if nothing was imported. The flag is always reset after use.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			try
			{
				if (controlFiles)
				{
					// Advancing from Welcome starts the file count and folder compare in
					// imageWizardCtrl_BeforeSwitchPages, just as the Next button does.
					imageWizardCtrl.Next();
					closeWizard = true;
				}
			}
			finally
			{
				controlFiles = false;
			}
		}

		/// <summary>
		/// Walks the entity's members recursively and keeps the browsable ones marked SEOuseful.
		/// Best-practice members are inserted at BestPosition into bestPracticeSEO. A position past
		/// the end appends instead, so with 1 entry, position 3 lands at index 1.
		/// </summary>
		private List<MappingEntityMember> GetStrSEOMembersEntity(IDescriptionEntity descriptionEntity)
		{
			var descriptionMemberEntityCollection = new List<MappingEntityMember>();
			foreach (IDescriptionMemberEntity memberEntity in descriptionEntity)
			{
				// A member that is itself an entity is searched recursively, so its SEO members
				// join the same flat list.
				if (!memberEntity.DescriptionType.IsEntity)
				{
					var useful = false;
					SEOusefulAttribute useInSEO = null;
					var attributes = memberEntity.MemberInfos.GetCustomAttributes(typeof(SEOusefulAttribute), true);
					if (attributes.Length != 0)
					{
						useful = true;
						useInSEO = attributes[0] as SEOusefulAttribute;
					}
					// A member is kept only when it has the attribute and is also browsable. Only
					// kept members can be added to bestPracticeSEO.
					if (useful && InnerServicesHelper.Browsable(memberEntity))
					{
						var def = new MappingEntityMember(
							memberEntity.Infos.Name,
							memberEntity.Infos.FieldName);
						descriptionMemberEntityCollection.Add(def);
						if (useInSEO != null && useInSEO.BestPractice)
						{
							if (useInSEO.BestPosition >= bestPracticeSEO.Count)
							{
								bestPracticeSEO.Add(def.IdentifName);
							}
							else
							{
								bestPracticeSEO.Insert(useInSEO.BestPosition, def.IdentifName);
							}
						}
					}
				}
				else
				{
					descriptionMemberEntityCollection.AddRange(GetStrSEOMembersEntity((IDescriptionEntity)memberEntity.DescriptionType));
				}
			}
			return descriptionMemberEntityCollection;
		}

		#endregion

		#region PROCESS_EVENTS

		private void assignCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The category choices follow the checkbox. When it is switched on with neither radio
			// selected, product category becomes the default, so a category source is always
			// chosen.
			categoryComboBox.Enabled = categoryRadioButton.Enabled = directoryRadioButton.Enabled = assignCategoryCheckBox.Checked;

			if (assignCategoryCheckBox.Checked)
			{
				if (!directoryRadioButton.Checked
					&& !categoryRadioButton.Checked)
				{
					categoryRadioButton.Checked = true;
				}
			}
		}

		private void bindCombobox(OxComboBox combo)
		{
			// Each combo gets its own BindingContext. Without it, the three combos bound to the
			// same productColumns list would share one position and change selection together.
			combo.BindingContext = new BindingContext();
			combo.DataSource = productColumns;
			combo.ValueMember = "IdentifName";
			combo.DisplayMember = "MemberName";
		}

		private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The key is stored only for product-category mode. Directory mode takes its category
			// from the folder path instead.
			if (categoryRadioButton.Checked)
			{
				imageProductSettings.SelectedCategory = categoryComboBox.SelectedValue.ToString();
			}
		}

		/// <summary>
		/// Rebuilds the new, updated and unchanged file lists by comparing each enabled source
		/// folder with its reference path. An error or a cancel in any folder cancels the page
		/// switch, but the later folders are still compared.
		/// </summary>
		private void CheckRepositories(BeforeSwitchPagesEventArgs e)
		{
			// The three shared lists are created once and emptied before each compare.
			// imageWizardCtrl_BeforeSwitchPages reads them right after this method returns.
			if (InnerServicesHelper.NewImageFiles == null)
			{
				InnerServicesHelper.NewImageFiles = new List<ImageFileList>();
			}
			else
			{
				InnerServicesHelper.NewImageFiles.Clear();
			}
			if (InnerServicesHelper.UpdateImageFiles == null)
			{
				InnerServicesHelper.UpdateImageFiles = new List<ImageFileList>();
			}
			else
			{
				InnerServicesHelper.UpdateImageFiles.Clear();
			}
			if (InnerServicesHelper.NoModificationFiles == null)
			{
				InnerServicesHelper.NoModificationFiles = new List<ImageFileList>();
			}
			else
			{
				InnerServicesHelper.NoModificationFiles.Clear();
			}
			// Outside dynamic mode, the main image mode's suffix is passed to the compare. In
			// dynamic mode an empty string is passed.
			var doNull = string.Empty;
			if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages != true)
			{
				var mainin = imageSettings.SetTransformationImage.TransformationImage.FindByTag("mainImageMode");
				if (mainin != null)
				{
					doNull = mainin.Suffix;
				}
			}
			// The first folder needs no activation flag. The second and third are used only when
			// their Activate flag is set.
			if (!InnerServicesHelper.DataAccount.FirstSourceImagesPath.IsNullOrEmpty()
				&& DirUtils.Exists(InnerServicesHelper.DataAccount.FirstSourceImagesPath))
			{
				var imageInfo = GetFileInfo(InnerServicesHelper.DataAccount.FirstSourceImagesPath, InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.FirstSourceImageJPG, InnerServicesHelper.DataAccount.FirstSourceImageGIF, InnerServicesHelper.DataAccount.FirstSourceImagePNG));
				// Each folder is compared with its own reference path. An error or a pending
				// cancel marks the switch as cancelled without stopping the other folders.
				if (InnerServicesHelper.CompareImagesSourceFiles(imageWizardCtrl.OxBackgroundWorker, imageInfo, InnerServicesHelper.DataAccount.FirstSourceImagesRefPath, InnerServicesHelper.DataAccount.FirstSourceImagesPath, null, doNull).IsError
					|| imageWizardCtrl.OxBackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
				}
			}
			if (!InnerServicesHelper.DataAccount.SecondSourceImagesPath.IsNullOrEmpty() && InnerServicesHelper.DataAccount.ActivateSecondImagesPath
				&& DirUtils.Exists(InnerServicesHelper.DataAccount.SecondSourceImagesPath))
			{
				var imageInfo = GetFileInfo(InnerServicesHelper.DataAccount.SecondSourceImagesPath, InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.SecondSourceImageJPG, InnerServicesHelper.DataAccount.SecondSourceImageGIF, InnerServicesHelper.DataAccount.SecondSourceImagePNG));
				if (InnerServicesHelper.CompareImagesSourceFiles(imageWizardCtrl.OxBackgroundWorker, imageInfo, InnerServicesHelper.DataAccount.SecondSourceImagesRefPath, InnerServicesHelper.DataAccount.SecondSourceImagesPath, null, doNull).IsError
					|| imageWizardCtrl.OxBackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
				}
			}
			if (!InnerServicesHelper.DataAccount.ThirdSourceImagesPath.IsNullOrEmpty() && InnerServicesHelper.DataAccount.ActivateThirdImagesPath
				&& DirUtils.Exists(InnerServicesHelper.DataAccount.ThirdSourceImagesPath))
			{
				var imageInfo = GetFileInfo(InnerServicesHelper.DataAccount.ThirdSourceImagesPath, InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.ThirdSourceImageJPG, InnerServicesHelper.DataAccount.ThirdSourceImageGIF, InnerServicesHelper.DataAccount.ThirdSourceImagePNG));
				if (InnerServicesHelper.CompareImagesSourceFiles(imageWizardCtrl.OxBackgroundWorker, imageInfo, InnerServicesHelper.DataAccount.ThirdSourceImagesRefPath, InnerServicesHelper.DataAccount.ThirdSourceImagesPath, null, doNull).IsError
					|| imageWizardCtrl.OxBackgroundWorker.CancellationPending)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Lists files whose names match without their directory. Each match adds both files, so a
		/// name found three times adds four entries: one pair from the second file and two pairs
		/// from the third.
		/// </summary>
		private void CheckUniqueFileName()
		{
			var newImportedFiles = InnerServicesHelper.NewImageFiles;
			IList<ImageFileList> currentFilesBase = new List<ImageFileList>();
			imageDuplicateFileList.Clear();
			// Each file is compared with all the files before it. The file is added to
			// currentFilesBase only after that comparison, so it never matches itself.
			for (var i = 0; i < newImportedFiles.Count; i++)
			{
				if (currentFilesBase.Count != 0)
				{
					for (var j = 0; j < currentFilesBase.Count; j++)
					{
						if (FilesUtils.ExtractFileName(currentFilesBase[j].FileName) == FilesUtils.ExtractFileName(newImportedFiles[i].FileName))
						{
							imageDuplicateFileList.Add(newImportedFiles[i]);
							imageDuplicateFileList.Add(currentFilesBase[j]);
						}
					}
				}
				currentFilesBase.Add(newImportedFiles[i]);
			}
		}

		private void ckbProductLink_CheckedChanged(object sender, EventArgs e)
		{
			// The product options are enabled only while linking is on.
			assignCategoryCheckBox.Enabled = clbLanguage.Enabled = imagePrefixNameCheckBox.Enabled = ckbDeletePreviousImage.Enabled = ckbProductLink.Checked;

			if (!ckbProductLink.Checked)
			{
				// Unchecking the link also clears these options, so SetSettings never saves them
				// as on for an unlinked import.
				assignCategoryCheckBox.Checked = imagePrefixNameCheckBox.Checked = ckbDeletePreviousImage.Checked = false;
			}
		}

		private void copyToClipBoardButton_Click(object sender, EventArgs e)
		{
			resultDataGridView.CopyClipboard(false, true);
		}

		/// <summary>
		/// Scans subfolders up to depth 5, the same depth GetFileInfo uses. Each folder's own
		/// JPG/GIF/PNG flags build the search pattern for that folder.
		/// </summary>
		private void CountFilesAllDirectories()
		{
			// The counters are reset so that a new scan, after going back to Welcome, does not add
			// to the previous totals.
			_counter = _generatedImages = _imagesCount = 0;
			// This pattern is used only for the first folder. The second and third folders build
			// their own patterns inline.
			var searchPattern = InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.FirstSourceImageJPG,
																  InnerServicesHelper.DataAccount.FirstSourceImageGIF,
																  InnerServicesHelper.DataAccount.FirstSourceImagePNG);
			if (!InnerServicesHelper.DataAccount.FirstSourceImagesPath.IsNullOrEmpty() &&
				DirUtils.Exists(InnerServicesHelper.DataAccount.FirstSourceImagesPath))
			{
				var depthDir = DirUtils.GetDepthDirectoryInfo(InnerServicesHelper.DataAccount.FirstSourceImagesPath);
				_imagesCount += depthDir.CountFile(5, searchPattern);
			}

			if (!InnerServicesHelper.DataAccount.SecondSourceImagesPath.IsNullOrEmpty()
				&& InnerServicesHelper.DataAccount.ActivateSecondImagesPath
				&& DirUtils.Exists(InnerServicesHelper.DataAccount.SecondSourceImagesPath))
			{
				var depthDir = DirUtils.GetDepthDirectoryInfo(InnerServicesHelper.DataAccount.SecondSourceImagesPath);
				_imagesCount += depthDir.CountFile(5, InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.SecondSourceImageJPG, InnerServicesHelper.DataAccount.SecondSourceImageGIF, InnerServicesHelper.DataAccount.SecondSourceImagePNG));
			}

			if (!InnerServicesHelper.DataAccount.ThirdSourceImagesPath.IsNullOrEmpty()
				&& InnerServicesHelper.DataAccount.ActivateThirdImagesPath
				&& DirUtils.Exists(InnerServicesHelper.DataAccount.ThirdSourceImagesPath))
			{
				var depthDir = DirUtils.GetDepthDirectoryInfo(InnerServicesHelper.DataAccount.ThirdSourceImagesPath);
				_imagesCount += depthDir.CountFile(5, InnerServicesHelper.SearchPattern(InnerServicesHelper.DataAccount.ThirdSourceImageJPG, InnerServicesHelper.DataAccount.ThirdSourceImageGIF, InnerServicesHelper.DataAccount.ThirdSourceImagePNG));
			}
		}

		private void DisplayImageCount()
		{
			// The maximum is the number of checked files, so one PerformStep per file fills the
			// bar. For example, 4 checked files give a maximum of 4 and 4 steps.
			filesImageProgressBar.Properties.Maximum = checkedImageFileLists.Count(c => c.IsChecked);
		}

		/// <summary>
		/// Depth 5 matches the depth used for counting, so the number of files listed agrees with
		/// _imagesCount.
		/// </summary>
		private FileInfo[] GetFileInfo(string Path, string searchPattern)
		{
			var depthDir = DirUtils.GetDepthDirectoryInfo(Path);
			return depthDir.GetFileInfo(5, searchPattern);
		}

		private void imagePrefixNameCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			thirdValueComboBox.Enabled = secondValueTextBox.Enabled = firstValueTextBox.Enabled = secondValueComboBox.Enabled = firstValueComboBox.Enabled = imagePrefixNameCheckBox.Checked;
		}

		/// <summary>
		/// Drives two progress displays. On the file list page it shows the scan of source files
		/// against _imagesCount. On the finish page it shows the import against the checked file
		/// count and previews the last imported image.
		/// </summary>
		private void imageWizardControlProgressChanged(object sender, ProgressChangedPagesEventArgs e)
		{
			var curWizPage = imageWizardCtrl.Pages[e.NewIndex];
			if (curWizPage == imageWizardFileListPage)
			{
				// The bar's visibility marks the first report on this page. The setup below runs
				// only once per scan.
				if (!countFilesImageProgressBar.Visible)
				{
					countFilesImageProgressBar.Maximum = _imagesCount;

					countFilesImageProgressBar.Value = 0;
					countFilesImageProgressBar.Visible = true;

					countCurrentFileLabel.Visible = true;

					countFileCounterLabel.Visible = true;
					countImagesToImportLabel.Visible = true;
					countImagesToImportLabel.Text = SR.AnalyzingDirFiles;
				}
				// Here the progress value is the number of files scanned. The label shows it
				// against _imagesCount, for example 12 of 40.
				countFilesImageProgressBar.Value = e.ProgressPercentage;
				countFileCounterLabel.Text = SR.FileCounter.Format(e.ProgressPercentage, _imagesCount);
				countCurrentFileLabel.Text = SR.FileName.Format(InnerServicesHelper.FileName);
				return;
			}
			if (curWizPage == imageWizardFinishPage)
			{
				if (!filesImageProgressBar.Visible)
				{
					// The settings control is hidden so the preview and counters can use its space
					// while the import runs.
					imageSettings.Visible = false;
					filesImageProgressBar.Visible = true;
					previewPictureBox.Visible = true;
					imagesToImportLabel.Visible = true;
					fileCounterLabel.Visible = true;
					currentImageNameLabel.Visible = true;
					fileNameLabel.Visible = true;
					imagesToImportLabel.Text = SR.UpdatingImageProcess;
					imageWizardFileListPage.Description = "";
					imageWizardProcessPage.Title = SR.ImagesImportProcess;
					DisplayImageCount();
				}
				// Several reports can share one file index, one per image mode, so the bar steps
				// only when the index changes.
				if (_lastStep != e.ProgressPercentage)
				{
					filesImageProgressBar.PerformStep();
					_lastStep = e.ProgressPercentage;
				}
				// The counter shows the current file number against the checked total. For
				// example, the third of 5 checked files reads 3 of 5.
				fileCounterLabel.Text = SR.FileCounter.Format(e.ProgressPercentage, checkedImageFileLists.Count(c => c.IsChecked));
				if (!imageTrans.IsNullOrEmpty()
					&& FilesUtils.Exists(imageTrans))
				{
					// The image is loaded with ownerImage and disposed right after it is assigned
					// to the picture box.
					var imageAi = OxAImage.LoadImage(ownerImage, imageTrans);
					previewPictureBox.Image = imageAi.ImageSource;
					// Each previewed output counts as a generated image, so one source file with
					// three modes adds three.
					_generatedImages++;
					imageAi.Dispose(ownerImage);
				}
				currentImageNameLabel.Text = imageTrans;
				fileNameLabel.Text = SR.FileName.Format(imageTrans);
				return;
			}
		}

		/// <summary>
		/// With no images found, or none left checked when leaving the file list, the wizard skips
		/// straight to the results.
		/// </summary>
		private void imageWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
		{
			var curWizPage = imageWizardCtrl.Pages[e.NewIndex];
			if (curWizPage == imageWizardFileListPage)
			{
				// The list is bound only when files were found. Binding here shows the list built
				// while Welcome was left.
				if (_imagesCount != 0)
				{
					imageFileListBindingSource.DataSource = checkedImageFileLists;
				}
				else
				{
					// With no images at all, the file list is skipped and the Finish page shows
					// "no files imported".
					imageWizardCtrl.SelectedPage = imageWizardFinishPage;
					ResultsPage(e);
					return;
				}
			}
			if (curWizPage == imageWizardFinishPage)
			{
				ResultsPage(e);
				return;
			}
			// The Next button stays disabled until at least one language is checked. The check
			// happens only while the language list is visible, and the list is hidden when just
			// one language exists.
			if (curWizPage == imageWizardPageProduct && clbLanguage.Visible)
			{
				imageWizardCtrl.CancelText = SR.Cancel;
				imageWizardCtrl.NextEnabled = false;
				if (clbLanguage.CheckedItems != null)
				{
					imageWizardCtrl.NextEnabled = clbLanguage.CheckedItems.Count > 0;
				}
			}
			else
			{
				imageWizardCtrl.CancelText = SR.Cancel;
				imageWizardCtrl.NextEnabled = true;
			}
			// The check now moves to the page that was left. Leaving the file list with every row
			// unchecked ends the wizard on the results.
			curWizPage = imageWizardCtrl.Pages[e.OldIndex];
			if (curWizPage == imageWizardFileListPage)
			{
				if (checkedImageFileLists.Count(c => c.IsChecked) == 0)
				{
					imageWizardCtrl.SelectedPage = imageWizardFinishPage;
					ResultsPage(e);
					return;
				}
			}
		}

		/// <summary>
		/// The page order is Welcome, FileList, Product, Process, Finish. In image-only mode,
		/// FileList jumps straight to Process and Process goes back to FileList, so the Product
		/// page is skipped both ways.
		/// </summary>
		private void imageWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
		{
			var curWizPage = imageWizardCtrl.Pages[e.OldIndex];
			if (curWizPage == imageWizardFileListPage
				&& e.NewIndex > e.OldIndex)
			{
				// The duplicate dialog only warns. The switch goes on whatever the user does in
				// it.
				CheckUniqueFileName();
				if (imageDuplicateFileList.Count != 0)
				{
					using (var imageDuplicate = new DuplicateImageFileName(imageDuplicateFileList))
					{
						imageDuplicate.ShowDialog();
					}
				}
				// This handler may run off the UI thread, so the radio button is read through
				// Invoke, which runs the delegate at once when already on the UI thread. The
				// matching call at the end of this method invokes the delegate directly.
				if ((bool)Invoke(getRdbImageOnlyValue))
				{
					// Raising NewIndex by one skips the Product page.
					++e.NewIndex;
				}
			}
			else if (curWizPage == imageWizardFileListPage
				&& e.NewIndex < e.OldIndex)
			{
				// Going back from the file list hides the scan display and shows the mode choice
				// again, so a new mode can be chosen before the next scan.
				countFilesImageProgressBar.Visible = false;
				countCurrentFileLabel.Visible = false;

				countFileCounterLabel.Visible = false;
				countImagesToImportLabel.Visible = false;
				fileNameLabel.Visible = false;

				grpProcessChoice.Visible = true;
			}
			else if (curWizPage == imageWizardWelcomePage
				&& e.NewIndex > e.OldIndex)
			{
				// Hides the mode choice once scanning starts, so the mode cannot change while the
				// file list is built.
				BeginInvoke(setGrpProcessVisibility, false);
				// Counts files first. CheckRepositories runs only when at least one image exists,
				// so with zero images the three file lists keep their old contents.
				using (oxFactoryProxyService.NewService<ImageGalleryCRUDServices>(this))
				{
					CountFilesAllDirectories();
					if (_imagesCount != 0)
					{
						// CheckRepositories may set e.Cancel. The list below is still built from
						// whatever the compare produced.
						CheckRepositories(e);
						// The list shows new files, then updated files, then unchanged files, each
						// sorted by name. Only new and updated files start checked.
						checkedImageFileLists = new List<ChekedImageFileList>();
						InnerServicesHelper.NewImageFiles.Sort((x, y) =>
						{
							// Null names sort first. Two nulls compare as equal.
							return (x.FileInfo.Name != null || y.FileInfo.Name != null) ? ((x.FileInfo.Name != null) ? ((y.FileInfo.Name != null) ? x.FileInfo.Name.CompareTo(y.FileInfo.Name) : 1) : -1) : 0;
						});
						foreach (var image in InnerServicesHelper.NewImageFiles)
						{
							checkedImageFileLists.Add(new ChekedImageFileList { InnerObject = image, IsChecked = true });
						}

						InnerServicesHelper.UpdateImageFiles.Sort((x, y) =>
						{
							return (x.FileInfo.Name != null || y.FileInfo.Name != null) ? ((x.FileInfo.Name != null) ? ((y.FileInfo.Name != null) ? x.FileInfo.Name.CompareTo(y.FileInfo.Name) : 1) : -1) : 0;
						});
						foreach (var image in InnerServicesHelper.UpdateImageFiles)
						{
							checkedImageFileLists.Add(new ChekedImageFileList { InnerObject = image, IsChecked = true });
						}

						InnerServicesHelper.NoModificationFiles.Sort((x, y) =>
						{
							return (x.FileInfo.Name != null || y.FileInfo.Name != null) ? ((x.FileInfo.Name != null) ? ((y.FileInfo.Name != null) ? x.FileInfo.Name.CompareTo(y.FileInfo.Name) : 1) : -1) : 0;
						});
						foreach (var image in InnerServicesHelper.NoModificationFiles)
						{
							checkedImageFileLists.Add(new ChekedImageFileList { InnerObject = image, IsChecked = false });
						}
						// Updates the page title with the checked count and syncs the select-all
						// box with the new list.
						TitleRefresh();
						imageWizardFileListPage.Description = SR.WizImagesFileListDescription;
					}
				}
			}
			else if (curWizPage == imageWizardProcessPage)
			{
				// Only a forward move from Process runs the import. Going back from Process runs
				// nothing.
				if (e.NewIndex > e.OldIndex)
				{
					// The transformation runs synchronously on this worker thread. The settings
					// are saved afterwards on the UI thread through BeginInvoke.
					ProcessImage(imageWizardCtrl);
					BeginInvoke(new MethodInvoker(() =>
					{
						if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages != true)
						{
							var resultWrapper = imageSettings.SaveTransformationImage();
							if (resultWrapper.IsError)
							{
								MessageBox.Show(this, resultWrapper.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}));
				}
				else
				{
					if ((bool)Invoke(getRdbImageOnlyValue))
					{
						--e.NewIndex;
					}
				}
			}
			// Settings are validated and saved when leaving the Product page, or when leaving
			// Welcome in image-only mode because Product is then skipped. If they fail, for
			// example when no rename part is ItemSKU, the page does not change.
			if (curWizPage == imageWizardPageProduct || ((curWizPage == imageWizardWelcomePage) && getRdbImageOnlyValue.Invoke()))
			{
				if ((e.NewIndex > e.OldIndex) && !SetSettings())
				{
					e.Cancel = true;
				}
			}
		}

		private void imageWizardCtrl_Cancel(object sender, CancelActionEventArgs e)
		{
			// While background work is pending, Cancel does not close the form. It stops the
			// wizard and jumps to the results.
			if (imageWizardCtrl.CancellationPending)
			{
				e.Cancel = true;
				imageWizardCtrl.SelectedPage = imageWizardFinishPage;
				ResultsPage(e);
			}
		}

		/// <summary>
		/// The delegates must be assigned before InitProductOption, because it calls
		/// getRdbImageOnlyValue.
		/// </summary>
		private void imageWizardCtrl_Load(object sender, EventArgs e)
		{
			getRdbImageOnlyValue = GetRdbImageOnlyValue;
			setGrpProcessVisibility = SetGrpProcessVisibility;

			// The account's dynamic-image setting is copied into the static flag that the compare,
			// the page switch and the SaveImage callback read.
			Ox.Sys.OxServices.Helpers.General.IsDynamicImages = InnerServicesHelper.DataAccount.EnableDynamicImages;
			if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
			{
				imageSettings.SettingsTransformationImageFile = Misc.DynamicImagesTransformationSettingsPathFileName(InnerServicesHelper.Identity.AccountId);
				Ox.WinApplicationServices.Helpers.Misc.VerifyDynamicImagesSettings(InnerServicesHelper.Identity);
				// In dynamic mode the transformation settings come from the dynamic settings file
				// and cannot be edited here.
				imageSettings.Enabled = false;
				imageWizardProcessPage.Title = SR.ImportingDynamicImages;

				var resultWrapper = imageSettings.InitTransformationImage();
				if (resultWrapper.IsError)
				{
					MessageBox.Show(this, resultWrapper.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				imageSettings.SettingsTransformationImageFile = Misc.ImagesGlobalImportTransformationSettingsPathFileName(InnerServicesHelper.Identity.AccountId);
				imageSettings.GlobalToWrapTransformationImageMerge();
				var resultWrapper = imageSettings.InitTransformationImage();
				// Only the editable, non-dynamic settings can replace their transformation object.
				// Only this mode subscribes to rewire the transformation events.
				imageSettings.PropertyChanged += ImageSettings_PropertyChanged;
				if (resultWrapper.IsError)
				{
					MessageBox.Show(this, resultWrapper.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			if (imageSettings.SetTransformationImage != null && imageSettings.SetTransformationImage.TransformationImage != null)
			{
				// The transformation events are wired here and rewired in
				// ImageSettings_PropertyChanged whenever the settings object is replaced.
				imageSettings.SetTransformationImage.TransformationImage.DoProgress += TransformationImage_DoProgress;
				imageSettings.SetTransformationImage.TransformationImage.DoCompleted += TransformationImage_DoCompleted;
				imageSettings.SetTransformationImage.TransformationImage.DoStart += TransformationImage_DoStart;
			}

			// These static counters survive between wizard runs, so they are reset for each new
			// wizard.
			ImportImageHelper.UpdatedImagesCount = ImportImageHelper.ImportedImagesCount = 0;

			InitProductOption();

			// Any change in the language list re-evaluates whether Next is allowed.
			clbLanguage.SelectedValueChanged += ClbLanguage_ItemCheck;
		}

		private void ClbLanguage_ItemCheck(object sender, EventArgs e)
		{
			// Acts only on the Product page. Next is enabled exactly when at least one language is
			// checked.
			if (imageWizardCtrl.SelectedPage == imageWizardPageProduct)
			{
				imageWizardCtrl.NextEnabled = false;
				if (this.clbLanguage != null && this.clbLanguage.CheckedItems != null)
				{
					imageWizardCtrl.NextEnabled = this.clbLanguage.CheckedItems.Count > 0;
				}
			}
		}

		private void ImageSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Removing the handlers before adding them keeps each handler attached once, even when
			// this event fires again for the same object.
			if (e.PropertyName == typeof(SettingTransformationImage).ToString()
				&& imageSettings.SetTransformationImage != null && imageSettings.SetTransformationImage.TransformationImage != null)
			{
				imageSettings.SetTransformationImage.TransformationImage.DoProgress -= TransformationImage_DoProgress;
				imageSettings.SetTransformationImage.TransformationImage.DoCompleted -= TransformationImage_DoCompleted;
				imageSettings.SetTransformationImage.TransformationImage.DoStart -= TransformationImage_DoStart;
				imageSettings.SetTransformationImage.TransformationImage.DoProgress += TransformationImage_DoProgress;
				imageSettings.SetTransformationImage.TransformationImage.DoCompleted += TransformationImage_DoCompleted;
				imageSettings.SetTransformationImage.TransformationImage.DoStart += TransformationImage_DoStart;
			}
		}

		/// <summary>
		/// Restores the saved product options. Everything is skipped in image-only mode, which
		/// leaves the languages and combos empty.
		/// </summary>
		private void InitProductOption()
		{
			imageProductSettings = new ImageProductSettings();
			// The settings are loaded before the mode check below, so they exist even in
			// image-only mode for SetSettings and the rdbImageOnly handler.
			imageProductSettings.LoadSettings(InnerServicesHelper.Identity);
			if (!getRdbImageOnlyValue())
			{
				#region PROCESS

				// Both the product radio and the link checkbox start from the saved
				// AssociateImageToProduct value.
				rdbImageProduct.Checked = ckbProductLink.Checked = imageProductSettings.AssociateImageToProduct;
				assignCategoryCheckBox.Enabled = clbLanguage.Enabled = imagePrefixNameCheckBox.Enabled = ckbDeletePreviousImage.Enabled = ckbProductLink.Checked;
				cbbSuffixeSeparator.SelectedItem = Settings.Default.ImageSuffixeSeparator;

				categoryComboBox.Enabled = categoryRadioButton.Enabled = directoryRadioButton.Enabled = assignCategoryCheckBox.Checked;
				ckbDeletePreviousImage.Checked = imageProductSettings.DeletingExistingImage;
				imagePrefixNameCheckBox.Checked = imageProductSettings.RenameImage;

				#region CHECK ALL LAGUAGE IN PRODUCT
				// Lists the distinct product languages for this account. Blank languages collapse
				// into a single "no language" entry, and an account with no products still gets
				// that entry.
				var sql = "SELECT Distinct [Language] "
					+ " FROM [Products] where ([Products].[AccountsID] = @AccountID)";

				var languageList = new List<string>();
				var dt = new DataTable();
				// The account ID is passed as a parameter, so only this account's product
				// languages are read.
				Ox.Sys.OxServices.Data.DataHelper.LoadDataTable(this, sql, dt, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
				var noDefinedLanguage = false;
				foreach (DataRow dr in dt.Rows)
				{
					// The value is trimmed only to test for blanks. Non-blank languages are added
					// exactly as stored.
					if (Convert.ToString(dr["Language"]).Trim().IsNullOrEmpty())
					{
						if (!noDefinedLanguage)
						{
							languageList.Add(SR.NoLanguage);
							noDefinedLanguage = true;
						}
					}
					else
					{
						languageList.Add(Convert.ToString(dr["Language"]));
					}
				}
				if (!noDefinedLanguage
					&& dt.Rows.Count == 0)
				{
					languageList.Add(SR.NoLanguage);
					noDefinedLanguage = true;
				}
				foreach (var item in languageList)
				{
					clbLanguage.Items.Add(item);
				}
				// With just one language, it is checked and the list is hidden. The saved language
				// selection applies only when there are several.
				if (clbLanguage.Items.Count > 1)
				{
					for (var i = 0; i < clbLanguage.Items.Count; i++)
					{
						var item = clbLanguage.Items[i];
						// A language is checked when the saved selection contains its display
						// text.
						if (imageProductSettings.SelectedLanguage.Contains(item.ToString()))
						{
							clbLanguage.SetItemChecked(i, true);
						}
					}
				}
				else
				{
					clbLanguage.SetItemChecked(0, true);
					clbLanguage.Visible = false;
					lblSelectedLanguages.Visible = false;
				}
				#endregion

				productColumns = GetStrSEOMembersEntity(Ox.Sys.OxServices.Helpers.ServicePropertyInfosHelper.GetDescriptionMemberEntity(typeof(WinApplicationServices.WinEntity.DataPlugProductEntity)));
				// The list is sorted before the empty entry is added, so that entry always stays
				// at index 0.
				productColumns.Sort();
				// The empty first entry lets a combo mean "no value".
				productColumns.Insert(0, new MappingEntityMember(string.Empty, string.Empty));

				foreach (MappingEntityMember m in productColumns)
				{
					// Records ItemSKU only when the member list contains it.
					if (m.IdentifName == "ItemSKU")
					{
						itemCodeSKU = m.IdentifName;
					}
				}

				bindCombobox(firstValueComboBox);
				string selectedValue = imageProductSettings.RenamingParam1;
				if (string.IsNullOrEmpty(selectedValue) && bestPracticeSEO.Count > 0)
				{
					// An unset rename part falls back to the best-practice SEO member at the same
					// position, when there is one.
					selectedValue = bestPracticeSEO[0];
				}
				// A saved or default value that matches no combo item leaves the combo's selection
				// as it is.
				SelectItemCombo(firstValueComboBox, selectedValue);

				firstValueTextBox.Text = imageProductSettings.RenamingParam2;

				bindCombobox(secondValueComboBox);
				selectedValue = imageProductSettings.RenamingParam3;
				if (string.IsNullOrEmpty(selectedValue) && bestPracticeSEO.Count > 1)
				{
					selectedValue = bestPracticeSEO[1];
				}
				SelectItemCombo(secondValueComboBox, selectedValue);

				secondValueTextBox.Text = imageProductSettings.RenamingParam4;

				bindCombobox(thirdValueComboBox);
				selectedValue = imageProductSettings.RenamingParam5;
				if (string.IsNullOrEmpty(selectedValue) && bestPracticeSEO.Count > 2)
				{
					selectedValue = bestPracticeSEO[2];
				}
				SelectItemCombo(thirdValueComboBox, selectedValue);

				thirdValueComboBox.Enabled = secondValueTextBox.Enabled = firstValueTextBox.Enabled = secondValueComboBox.Enabled = firstValueComboBox.Enabled = imagePrefixNameCheckBox.Checked;

				assignCategoryCheckBox.Checked = imageProductSettings.AssignCategory;
				directoryRadioButton.Checked = imageProductSettings.UseRefPathCategory;
				categoryRadioButton.Checked = imageProductSettings.UseProductCategory;
				// The keys Cat1, Cat2 and Cat3 are what SelectedCategory stores. The values are
				// the labels the user sees.
				var dataSourceCategory = new Dictionary<string, string>
						{
							{"Cat1", SR.Category1},
							{"Cat2", SR.Category2},
							{"Cat3", SR.Category3}
						};
				// The handler is detached while the data source is bound, so binding cannot
				// overwrite SelectedCategory before the saved category is restored.
				categoryComboBox.SelectedIndexChanged -= categoryComboBox_SelectedIndexChanged;
				categoryComboBox.DataSource = new BindingSource(dataSourceCategory, null);
				categoryComboBox.DisplayMember = "Value";
				categoryComboBox.ValueMember = "Key";
				categoryComboBox.SelectedIndexChanged += categoryComboBox_SelectedIndexChanged;
				if (categoryRadioButton.Checked)
				{
					var i = 0;
					// The saved key is looked up by scanning Items, and the index of the matching
					// pair is selected.
					foreach (KeyValuePair<string, string> pair in categoryComboBox.Items)
					{
						if (pair.Key == imageProductSettings.SelectedCategory)
						{
							categoryComboBox.SelectedIndex = i;
						}
						i++;
					}
				}
				#endregion
			}
		}

		/// <summary>
		/// Runs on the wizard's background worker. It transforms every checked file, one
		/// SaveTransformation per language when linking to products. The finally block always saves
		/// the links made so far and removes temp files, even after a cancel or an error.
		/// </summary>
		private void ProcessImage(IOxBackgroundWorker backgroundWorker)
		{
			ImportImageHelper.ImportedImagesCount = 0;
			// Index i keeps the order of the checked items. The "no language" entry becomes an
			// empty string, which is passed on as the language value.
			langageDataArray = new string[clbLanguage.CheckedItems.Count];
			// The "no language" entry becomes an empty string. For example, checked items "FR" and
			// the no-language entry give { "FR", "" }.
			for (var i = 0; i < clbLanguage.CheckedItems.Count; i++)
			{
				var name = clbLanguage.CheckedItems[i] as string;
				if (name != SR.NoLanguage)
				{
					langageDataArray[i] = name;
				}
				else
				{
					langageDataArray[i] = string.Empty;
				}
			}

			// linkedImages collects the links to save in the finally block. linkedImageProducts
			// keeps the same products so their temp files can be deleted.
			var linkedImages = new LinkImageProductCollection();
			var linkedImageProducts = new List<LinkedImageProduct>();
			try
			{
				foreach (ChekedImageFileList cil in checkedImageFileLists)
				{
					if (cil.IsChecked)
					{
						// Cancellation is checked before each file. Files already done stay
						// imported, and their links are still saved by the finally block.
						if (backgroundWorker.CancellationPending)
						{
							result.Add(new ResultService(200, SR.TaskCanceled));
							return;
						}
						// This counts files started, not files that succeeded, so a file that
						// throws still advances the progress count.
						_counter++;

						try
						{
							if (imageProductSettings.AssociateImageToProduct)
							{
								var stringArray = new string[0];
								if (imagePrefixNameCheckBox.Checked)
								{
									// Five rename parts, in order: combo, text, combo, text,
									// combo. SetSettings requires one of the combos to be ItemSKU.
									stringArray = new[] { imageProductSettings.RenamingParam1, imageProductSettings.RenamingParam2, imageProductSettings.RenamingParam3, imageProductSettings.RenamingParam4, imageProductSettings.RenamingParam5 };
								}
								_currentProduct = new LinkedImageProduct(InnerServicesHelper.Identity, langageDataArray, 
									cil.InnerObject, stringArray, imageProductSettings, Settings.Default.ImageSuffixeSeparator);
								// One transformation runs for each language key of the product, so
								// each language gets its own generated files and product entry.
								foreach (string k in _currentProduct.DicImageList.Keys)
								{
									currentLanguage = k;
									imageCurrentFileInfo = (ImageFileList)_currentProduct.DicImageList[k];
									imageSettings.SetTransformationImage.TransformationImage.PathFileName = ((ImageFileList)_currentProduct.DicImageList[k]).FileName;
									// imageCurrentFileInfo and currentLanguage must be set before
									// this call. The progress callbacks it raises read them to
									// pick the category and the product field.
									imageSettings.SetTransformationImage.TransformationImage.SaveTransformation(this);
								}
								// The product is queued for saving only after every language has
								// been transformed.
								linkedImages.Add(_currentProduct);
								linkedImageProducts.Add(_currentProduct);
								if (imageWizardCtrl.CancellationPending)
								{
									var resultCancel = new ResultService(200, SR.TaskCanceled);
									result.Add(resultCancel);
									return;
								}
							}
							else
							{
								imageCurrentFileInfo = cil.InnerObject;
								imageSettings.SetTransformationImage.TransformationImage.PathFileName = cil.FileName;
								imageSettings.SetTransformationImage.TransformationImage.SaveTransformation(this);
							}
						}
						catch (Exception ex)
						{
							// A failure on one file is logged and the loop moves on to the next
							// file.
							result.Add(Ox.Sys.OxServices.Helpers.ResultServiceHelper.GetDataResultError<object>(cil.InnerObject.FileInfo.FullName + " : " + ex.Message, ex));
						}
					}
				}
				// Normal completion also runs the finally block, so saving and cleanup happen on
				// every exit path.
				return;
			}
			finally
			{
				// Category assignment follows the checkbox as it stands at save time.
				linkedImages.Save(InnerServicesHelper.Identity, assignCategoryCheckBox.Checked);
				// Releases the last source file used by the transformation once the loop has
				// ended.
				imageSettings.SetTransformationImage.TransformationImage.ReleaseSourceFile();
				foreach (LinkedImageProduct item in linkedImageProducts)
				{
					item.DeleteTempFile();
				}
			}
		}

		/// <summary>
		/// The import counters come from ImportImageHelper. When nothing was imported or updated, a
		/// wizard launched with ControlFiles closes itself.
		/// </summary>
		private void ResultsPage(AfterSwitchPagesEventArgs e)
		{
			if (result.Count != 0)
			{
				// The grid is bound only when there are entries, so an empty run keeps the grid
				// unbound.
				resultDataGridView.DataSource = result;
			}

			if (ImportImageHelper.ImportedImagesCount != 0)
			{
				// Imported and updated runs show the same summary. The count shown is the number
				// of checked files, not the number of images imported.
				resultsLabel.Text = SR.ProcessedFiles.Format(checkedImageFileLists.Count(c => c.IsChecked));
				// The generated-file line appears only when more images were produced than files
				// were checked, as happens with several modes per file.
				if (_generatedImages > checkedImageFileLists.Count(c => c.IsChecked))
				{
					resultsLabel.Text += "\n" + SR.GeneratedFiles.Format(_generatedImages);
				}
			}
			else if (ImportImageHelper.UpdatedImagesCount != 0)
			{
				resultsLabel.Text = SR.ProcessedFiles.Format(checkedImageFileLists.Count(c => c.IsChecked));
				if (_generatedImages > checkedImageFileLists.Count(c => c.IsChecked))
				{
					resultsLabel.Text += "\n" + SR.GeneratedFiles.Format(_generatedImages);
				}
			}
			else
			{
				if (closeWizard)
				{
					// Closes a wizard launched with ControlFiles when nothing changed. The label
					// below is still set as the method finishes.
					Close();
				}
				resultsLabel.Text = SR.NoFilesImported.Format();
			}
			// The cancel button becomes the Finish button and Next is disabled, so the wizard ends
			// on this page.
			imageWizardCtrl.CancelText=SR.Wizard_Finish;
			imageWizardCtrl.NextEnabled = false;
			if (result.Count != 0)
			{
				copyToClipBoardButton.Visible = true;
			}
			else
			{
				copyToClipBoardButton.Visible = false;
			}
		}

		/// <summary>
		/// Selects the item whose IdentifName equals the value. The empty first entry matches an
		/// empty string, while null matches nothing and leaves the selection unchanged.
		/// </summary>
		private void SelectItemCombo(ComboBox combo, string selecteValue)
		{
			var index = 0;
			foreach (MappingEntityMember item in combo.Items)
			{
				if (item.IdentifName == selecteValue)
				{
					combo.SelectedIndex = index;
				}
				index++;
			}
		}

		private bool SetSettings()
		{
			// In image-only mode no control is read. The settings are saved as they stand, with
			// AssociateImageToProduct already cleared by the rdbImageOnly handler.
			if (!getRdbImageOnlyValue())
			{
				imageProductSettings.AssociateImageToProduct = ckbProductLink.Checked;
				imageProductSettings.DeletingExistingImage = ckbDeletePreviousImage.Checked;
	
				// An empty selection keeps the previously saved languages.
				if (clbLanguage.CheckedItems.Count != 0)
				{
					imageProductSettings.SelectedLanguage.Clear();
					foreach (var item in clbLanguage.CheckedItems)
					{
						imageProductSettings.SelectedLanguage.Add(item.ToString());
					}
				}

				imageProductSettings.RenameImage = imagePrefixNameCheckBox.Checked;
				if (imagePrefixNameCheckBox.Checked)
				{
					// A combo with nothing selected keeps the parameter saved earlier, not an
					// empty value.
					var item = firstValueComboBox.SelectedItem as MappingEntityMember;
					if (item != null)
					{
						imageProductSettings.RenamingParam1 = item.IdentifName;
					}
					imageProductSettings.RenamingParam2 = firstValueTextBox.Text;
					item = secondValueComboBox.SelectedItem as MappingEntityMember;
					if (item != null)
					{
						imageProductSettings.RenamingParam3 = item.IdentifName;
					}
					imageProductSettings.RenamingParam4 = secondValueTextBox.Text;
					item = thirdValueComboBox.SelectedItem as MappingEntityMember;
					if (item != null)
					{
						imageProductSettings.RenamingParam5 = item.IdentifName;
					}

					// Renaming needs ItemSKU in at least one of the three combos. Otherwise the
					// user is warned and settings are not saved.
					if (imageProductSettings.RenamingParam1 != itemCodeSKU
						&& imageProductSettings.RenamingParam3 != itemCodeSKU
						&& imageProductSettings.RenamingParam5 != itemCodeSKU)
					{
						MessageBox.Show(this, SR.ItemSKUColumnMandatory, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}

				imageProductSettings.AssignCategory = assignCategoryCheckBox.Checked;
				imageProductSettings.UseProductCategory = categoryRadioButton.Checked;
				imageProductSettings.UseRefPathCategory = directoryRadioButton.Checked;
				if (imageProductSettings.UseProductCategory)
				{
					// SelectedValue is the category key, such as Cat2, which the SaveImage
					// callback passes to GetCategory.
					imageProductSettings.SelectedCategory = categoryComboBox.SelectedValue.ToString();
				}
			}

			// A save error is shown later on the UI thread, but the method still returns true, so
			// the page switch goes on.
			IResult saveResult = imageProductSettings.SaveSettings(InnerServicesHelper.Identity);
			if (saveResult.IsError)
				BeginInvoke(new MethodInvoker(() => MessageBox.Show(this, saveResult.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning)));
			// Persists application settings such as the suffix separator chosen on the Product
			// page.
			Settings.Default.Save();
			return true;
		}

		private void TransformationImage_DoCompleted(object sender, DoCompletedEventArgs args)
		{
			// Argument is the object ProcessImage passes to SaveTransformation, which is this
			// wizard. Any other argument records nothing, but the lock is still released.
			var importImagePageComponent = args.Argument as ImportImageWizard;
			if (importImagePageComponent != null)
			{
				if (args.isError || args.Cancelled)
				{
					// Only the first entry of ResultArray is kept, so a failed or cancelled
					// transformation adds exactly one row to the results grid.
					importImagePageComponent.result.Add(args.ResultArray[0]);
				}
			}
			// Releases the lock taken in TransformationImage_DoStart. An extra DoCompleted with no
			// matching DoStart would make this Exit throw.
			Monitor.Exit(ObjectSync);
		}

		private void TransformationImage_DoProgress(object sender, DoProgressTransformationImageArgs args)
		{
			switch (args.CurrentAction)
			{
				case TransformationImageAction.GenerateImageMode:
					// Makes the output path computed for this mode its destination, so the
					// SaveImage step can locate the generated file.
					args.CurrentTransformationImageMode.PathFileNameDestination = args.PathFileName;
					break;

				// Runs once per generated image mode, such as thumbnail, main or zoom. It copies
				// the source to the desktop data folder, imports the output into the gallery and
				// records its file name on the current product for the current language.
				case TransformationImageAction.SaveImage:
					var importImagePageComponent = args.Argument as ImportImageWizard;
					if (importImagePageComponent != null)
					{
						// The temp copy goes into the desktop data folder under the source file's
						// own name.
						var tempPathFileName = Misc.DeskTopDataPathFileName(InnerServicesHelper.Identity) + FilesUtils.ExtractFileName(args.PathFileName);
						FileInfo tempFileInfo = null;
						var imageFileInfo = new FileInfo(args.PathFileName);
						if (FilesUtils.Exists(tempPathFileName))
						{
							tempFileInfo = new FileInfo(tempPathFileName);
						}
						// Looks in the desktop data folder for a gallery file with the name
						// derived from this mode's destination. An empty result means the gallery
						// has no such file yet.
						var arrFileInfo = DirUtils.GetFilesCurrentDirectory(Misc.DeskTopDataPathFileName(InnerServicesHelper.Identity), FilesUtils.ExtractFileName(ImageGalleryHelper.ImageCRUDFileName(InnerServicesHelper.Identity, args.CurrentTransformationImageMode.PathFileNameDestination)));
						var isEqual = false;
						if (_currentProduct != null && _currentProduct.DicImageList.Count > 0)
						{
							// The DicImageList entry for currentLanguage is the source file for
							// this language. A match means this source belongs to the product
							// being linked.
							isEqual = ((ImageFileList)_currentProduct.DicImageList[currentLanguage]).FileName == imageFileInfo.FullName;
						}
						var imageExist = false;
						// imagesImported is never cleared, so a destination already imported in
						// this run is never imported again, even for a second language.
						imageExist = imagesImported.Count(ifli => ifli.FileName == args.CurrentTransformationImageMode.PathFileNameDestination) > 0;
						// The image is imported when any of these holds: no earlier copy exists,
						// the copy differs from the source, no gallery file matches outside
						// dynamic mode, or the source is the current product's file for this
						// language. In every case the same destination must not have been imported
						// already in this run.
						if ((tempFileInfo == null || !Ox.WinApplicationServices.Helpers.Misc.ImagesAreEqual(tempFileInfo.FullName, imageFileInfo.FullName) || (arrFileInfo.Length == 0 && Ox.Sys.OxServices.Helpers.General.IsDynamicImages != true) || isEqual) && !imageExist)
						{
							// Skips the copy when the source already is the temp copy, so a file
							// is never copied onto itself.
							if (tempPathFileName != args.PathFileName)
							{
								DirUtils.CopyFile(args.PathFileName, tempPathFileName, true);
							}
							// The import entry describes the generated destination file, with the
							// desktop temp folder as its reference path.
							var imageFileList = new ImageFileList(new FileInfo(args.CurrentTransformationImageMode.PathFileNameDestination),
																  Misc.DeskTopDataPathTempFileName(InnerServicesHelper.Identity, true), FilesUtils.ExtractDirFileName(args.CurrentTransformationImageMode.PathFileNameDestination));
							// add import by category
							string categoryPath = null;
							// Without category assignment, categoryPath stays null and the image
							// is imported with no category.
							if (imageProductSettings.AssignCategory)
							{
								if (imageProductSettings.UseProductCategory)
								{
									if (langageDataArray != null && langageDataArray.Length != 0 && importImagePageComponent._currentProduct != null)
									{
										// The category is always looked up with the first checked
										// language, even while a later language is being
										// processed.
										categoryPath = importImagePageComponent._currentProduct.GetCategory(imageProductSettings.SelectedCategory, langageDataArray[0]);
									}
								}
								else if (importImagePageComponent.imageCurrentFileInfo != null && !importImagePageComponent.imageCurrentFileInfo.SourceRefFilePath.IsNullOrEmpty() && string.IsNullOrEmpty(categoryPath))
								{
									// In directory mode the category name is derived from the
									// source reference path and the generated file's path.
									categoryPath = ImportImageHelper.GetCategoryName(importImagePageComponent.imageCurrentFileInfo.SourceRefFilePath, args.PathFileName);
								}
							}
							// Errors from the import are added to this wizard's result list. The
							// returned value becomes the preview shown by the progress handler.
							imageTrans = ImportImageHelper.ImportImageFile(imageFileList, FilesUtils.ExtractFileName(args.PathFileName), categoryPath, importImagePageComponent.result, true);
							imagesImported.Add(imageFileList);

							// Reports the count of checked files started so far, not the image
							// count. Several modes of one file report the same value, which is why
							// the progress handler steps only when the value changes.
							imageWizardCtrl.ReportProgress(_counter);
						}
						// Even a mode that was not re-imported still records its file name on the
						// product, so the link stays complete.
						if (importImagePageComponent._currentProduct != null)
						{
							// The tag names must match the ones in the transformation settings. A
							// mode with any other tag is imported but not linked to a product
							// field.
							if (args.CurrentTransformationImageMode.TagName == "globalTransformation_thumbnailMode" || args.CurrentTransformationImageMode.TagName == "thumbnailMode")
							{
								importImagePageComponent._currentProduct.ImageListEntities[currentLanguage].ThumbnailImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
							}
							else if (args.CurrentTransformationImageMode.TagName == "globalTransformation" || args.CurrentTransformationImageMode.TagName == "mainImageMode")
							{
								importImagePageComponent._currentProduct.ImageListEntities[currentLanguage].ImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
							}
							else if (args.CurrentTransformationImageMode.TagName == "globalTransformation_largeImageMode" || args.CurrentTransformationImageMode.TagName == "largeImageMode")
							{
								importImagePageComponent._currentProduct.ImageListEntities[currentLanguage].ZoomImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
							}
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Pairs with TransformationImage_DoCompleted, which releases ObjectSync. Monitor is per
		/// thread, so DoStart and DoCompleted must fire on the same thread, or Monitor.Exit throws
		/// SynchronizationLockException.
		/// </summary>
		private void TransformationImage_DoStart(object sender, DoStartTransformationImageArgs args)
		{
			// Held until DoCompleted, so two transformations never overlap on this wizard.
			Monitor.Enter(ObjectSync);
		}

		#endregion

		#region OTHER_EVENTS

		private void rdbImageProduct_CheckedChanged(object sender, EventArgs e)
		{
			// The product radio mirrors into the link checkbox, whose handler enables or clears
			// the product options.
			ckbProductLink.Checked = rdbImageProduct.Checked;
		}

		private void cbbSuffixeSeparator_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The chosen separator is kept in application settings. SetSettings saves it, and
			// ProcessImage passes it to each LinkedImageProduct.
			Settings.Default.ImageSuffixeSeparator = Convert.ToString(cbbSuffixeSeparator.SelectedItem);
		}

		private void imageFileListDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Refreshes the title count and select-all state after each check change in the grid.
			TitleRefresh();
		}

		private void ckbSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			foreach (var c in checkedImageFileLists)
			{ 
			   c.IsChecked=ckbSelectAll.Checked;
			}
			// ResetBindings redraws the grid, because changing IsChecked in code does not update
			// the bound cells by itself.
			imageFileListBindingSource.ResetBindings(false);
			TitleRefresh();
		}

		/// <summary>
		/// Commits a checkbox edit at once, so CellValueChanged fires on the click and not when the
		/// cell loses focus.
		/// </summary>
		private void imageFileListDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (imageFileListDataGridView.IsCurrentCellDirty)
			{
				imageFileListDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		private void butInvertSelection_Click(object sender, EventArgs e)
		{
			foreach (var c in checkedImageFileLists)
			{
				// Flips every row. For example, 2 of 5 checked becomes 3 of 5 checked.
				c.IsChecked = !c.IsChecked;
			}
			imageFileListBindingSource.ResetBindings(false);
			TitleRefresh();
		}

		private void rdbImageOnly_CheckedChanged(object sender, EventArgs e)
		{
			// Only clears the flag. Choosing the product radio again restores the link through
			// ckbProductLink, and SetSettings copies it back.
			imageProductSettings.AssociateImageToProduct = false;
		}

		/// <summary>
		/// The select-all handler is detached so that updating the checkbox does not re-check or
		/// uncheck every file.
		/// </summary>
		private void TitleRefresh()
		{
			// For example, 3 of 5 rows checked shows 3 in the title and unchecks select-all. 5 of
			// 5 checks it, and an empty list also counts as all checked.
			var cb = checkedImageFileLists.Count(c => c.IsChecked);
			imageWizardFileListPage.Title = SR.WizImagesFileListTitle.Format(cb);
			ckbSelectAll.CheckedChanged -= ckbSelectAll_CheckedChanged;
			if (cb != checkedImageFileLists.Count)
			{
				ckbSelectAll.Checked = false;
			}
			else
			{
				ckbSelectAll.Checked = true;
			}
			ckbSelectAll.CheckedChanged += ckbSelectAll_CheckedChanged;
		}

		private void xxValueTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			var txt = sender as TextBox;
			if (txt != null && !string.IsNullOrEmpty(txt.Text))
			{
				// These characters cannot appear in Windows file names, and the text becomes part
				// of the renamed image file name.
				var forbiddenChar = new[] { '/', '\\', ':', '*', '?', '"', '>', '<', '|' };
				var ret = 0;
				var displayFC = false;
				// Removes every forbidden file-name character one at a time, then shows the
				// tooltip once if anything was removed.
				while (ret != -1)
				{
					// The loop repeats until no forbidden character is left. For example, "a/b:c"
					// becomes "abc" after two removals.
					ret = txt.Text.IndexOfAny(forbiddenChar);
					if (ret != -1)
					{
						displayFC = true;
						txt.Text = txt.Text.Remove(ret, 1);
					}
				}
				if (displayFC)
				{
					// The tooltip is placed 21 pixels below the text box's top-left corner.
					tltForbiddenChar.Show(SR.ForbiddenChar, txt, 0, 21);
				}
			}
		}

		#endregion

		#region DISPOSE

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The designer components are disposed only on an explicit Dispose, not during
				// finalization.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportImageWizard));
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
		    System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
		    this.imagefolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		    this.valueStatusWarningDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.valueStatusErrorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.valueStatusOkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.isErrorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		    this.statusCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.errorDetailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.detailsExceptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.imageWizardCtrl = new DordeVel.UI.Wizard.OxWizard();
		    this.imageWizardWelcomePage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.grpProcessChoice = new System.Windows.Forms.GroupBox();
		    this.rdbImageProduct = new System.Windows.Forms.RadioButton();
		    this.rdbImageOnly = new System.Windows.Forms.RadioButton();
		    this.countFileCounterLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.countCurrentFileLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.countImagesToImportLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.countFilesImageProgressBar = new System.Windows.Forms.ProgressBar();
		    this.imageWizardFileListPage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.lblExplanation = new System.Windows.Forms.Label();
		    this.butInvertSelection = new System.Windows.Forms.Button();
		    this.ckbSelectAll = new System.Windows.Forms.CheckBox();
		    this.imageFileListDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
		    this.selectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		    this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.imageFileListBindingSource = new System.Windows.Forms.BindingSource(this.components);
		    this.imageWizardFinishPage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.copyToClipBoardButton = new DordeVel.UI.CommonControls.OxButton();
		    this.resultsLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
		    this.resultDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
		    this.errorDetailsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		    this.thumbnailImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.otherImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.resultServiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
		    this.oxFactoryProxyService = new DordeVel.UI.OxFactoryProxyService();
		    this.imageWizardProcessPage = new DordeVel.UI.Wizard.OxWizardPage();
		    this.filesImageProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
		    this.currentImageNameLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.fileCounterLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.previewPictureBox = new DordeVel.UI.CommonControls.OxPictureBox();
		    this.fileNameLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.imagesToImportLabel = new DordeVel.UI.CommonControls.OxLabel();
		    this.imageSettings = new Ox.CallBackLibrary.UserControls.ImageSettings();
		    this.imageWizardPageProduct = new DordeVel.UI.Wizard.OxWizardPage();
		    this.groupBoxProductOption = new System.Windows.Forms.GroupBox();
		    this.lblSuffixeSeparator = new System.Windows.Forms.Label();
		    this.cbbSuffixeSeparator = new System.Windows.Forms.ComboBox();
		    this.lblProductOptions = new System.Windows.Forms.Label();
		    this.clbLanguage = new System.Windows.Forms.CheckedListBox();
		    this.ckbDeletePreviousImage = new DordeVel.UI.CommonControls.OxCheckBox();
		    this.assignCategoryGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
		    this.categoryRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
		    this.categoryComboBox = new DordeVel.UI.CommonControls.OxComboBox();
		    this.assignCategoryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
		    this.directoryRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
		    this.oxGroupBox5 = new DordeVel.UI.CommonControls.OxGroupBox();
		    this.secondValueComboBox = new DordeVel.UI.CommonControls.OxComboBox();
		    this.firstValueComboBox = new DordeVel.UI.CommonControls.OxComboBox();
		    this.imagePrefixNameCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
		    this.secondValueTextBox = new DordeVel.UI.CommonControls.OxTextBox();
		    this.firstValueTextBox = new DordeVel.UI.CommonControls.OxTextBox();
		    this.thirdValueComboBox = new DordeVel.UI.CommonControls.OxComboBox();
		    this.lblSelectedLanguages = new System.Windows.Forms.Label();
		    this.ckbProductLink = new DordeVel.UI.CommonControls.OxCheckBox();
		    this.fbdRefPath = new System.Windows.Forms.FolderBrowserDialog();
		    this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent(this.components);
		    this.tltForbiddenChar = new System.Windows.Forms.ToolTip(this.components);
		    this.imageWizardCtrl.SuspendLayout();
		    this.imageWizardWelcomePage.SuspendLayout();
		    this.grpProcessChoice.SuspendLayout();
		    this.imageWizardFileListPage.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.imageFileListDataGridView)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.imageFileListBindingSource)).BeginInit();
		    this.imageWizardFinishPage.SuspendLayout();
		    this.oxGroupBox1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).BeginInit();
		    this.imageWizardProcessPage.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.filesImageProgressBar.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
		    this.imageWizardPageProduct.SuspendLayout();
		    this.groupBoxProductOption.SuspendLayout();
		    this.assignCategoryGroupBox.SuspendLayout();
		    this.oxGroupBox5.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
		    this.SuspendLayout();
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
		    // imageWizardCtrl
		    // 
		    this.imageWizardCtrl.Controls.Add(this.imageWizardWelcomePage);
		    this.imageWizardCtrl.Controls.Add(this.imageWizardFileListPage);
		    this.imageWizardCtrl.Controls.Add(this.imageWizardFinishPage);
		    this.imageWizardCtrl.Controls.Add(this.thumbnailImageWizardPage);
		    this.imageWizardCtrl.Controls.Add(this.otherImageWizardPage);
		    this.imageWizardCtrl.Controls.Add(this.imageWizardProcessPage);
		    this.imageWizardCtrl.Controls.Add(this.imageWizardPageProduct);
		    this.imageWizardCtrl.EnabledBackgroundWorker = true;
		    this.imageWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
		    resources.ApplyResources(this.imageWizardCtrl, "imageWizardCtrl");
		    this.imageWizardCtrl.Name = "imageWizardCtrl";
		    this.imageWizardCtrl.Pages.Add(this.imageWizardWelcomePage);
		    this.imageWizardCtrl.Pages.Add(this.imageWizardFileListPage);
		    this.imageWizardCtrl.Pages.Add(this.imageWizardPageProduct);
		    this.imageWizardCtrl.Pages.Add(this.imageWizardProcessPage);
		    this.imageWizardCtrl.Pages.Add(this.imageWizardFinishPage);
		    this.imageWizardCtrl.ProgressChanged += new DordeVel.UI.Wizard.OxWizard.ProgressChangedPagesEventHandler(this.imageWizardControlProgressChanged);
		    this.imageWizardCtrl.BeforeSwitchPages += new DordeVel.UI.Wizard.OxWizard.BeforeSwitchPagesEventHandler(this.imageWizardCtrl_BeforeSwitchPages);
		    this.imageWizardCtrl.AfterSwitchPages += new DordeVel.UI.Wizard.OxWizard.AfterSwitchPagesEventHandler(this.imageWizardCtrl_AfterSwitchPages);
		    this.imageWizardCtrl.Cancel += new DordeVel.UI.Wizard.OxWizard.CancelActionEventHandler(this.imageWizardCtrl_Cancel);
		    this.imageWizardCtrl.Load += new System.EventHandler(this.imageWizardCtrl_Load);
		    // 
		    // imageWizardWelcomePage
		    // 
		    this.imageWizardWelcomePage.Controls.Add(this.grpProcessChoice);
		    this.imageWizardWelcomePage.Controls.Add(this.countFileCounterLabel);
		    this.imageWizardWelcomePage.Controls.Add(this.countCurrentFileLabel);
		    this.imageWizardWelcomePage.Controls.Add(this.countImagesToImportLabel);
		    this.imageWizardWelcomePage.Controls.Add(this.countFilesImageProgressBar);
		    this.imageWizardWelcomePage.Cursor = System.Windows.Forms.Cursors.Arrow;
		    resources.ApplyResources(this.imageWizardWelcomePage, "imageWizardWelcomePage");
		    this.imageWizardWelcomePage.EnabledBackgroundWorkerNext = DordeVel.UI.Wizard.WizardPageBackgroundWorker.Next;
		    this.imageWizardWelcomePage.Name = "imageWizardWelcomePage";
		    this.imageWizardWelcomePage.Style = DordeVel.UI.Wizard.OxWizardPageStyle.Interior;
		    // 
		    // grpProcessChoice
		    // 
		    this.grpProcessChoice.BackColor = System.Drawing.SystemColors.ControlLightLight;
		    this.grpProcessChoice.Controls.Add(this.rdbImageProduct);
		    this.grpProcessChoice.Controls.Add(this.rdbImageOnly);
		    resources.ApplyResources(this.grpProcessChoice, "grpProcessChoice");
		    this.grpProcessChoice.Name = "grpProcessChoice";
		    this.grpProcessChoice.TabStop = false;
		    // 
		    // rdbImageProduct
		    // 
		    resources.ApplyResources(this.rdbImageProduct, "rdbImageProduct");
		    this.rdbImageProduct.Name = "rdbImageProduct";
		    this.rdbImageProduct.TabStop = true;
		    this.rdbImageProduct.UseVisualStyleBackColor = true;
		    this.rdbImageProduct.CheckedChanged += new System.EventHandler(this.rdbImageProduct_CheckedChanged);
		    // 
		    // rdbImageOnly
		    // 
		    resources.ApplyResources(this.rdbImageOnly, "rdbImageOnly");
		    this.rdbImageOnly.Name = "rdbImageOnly";
		    this.rdbImageOnly.TabStop = true;
		    this.rdbImageOnly.UseVisualStyleBackColor = true;
		    this.rdbImageOnly.CheckedChanged += new System.EventHandler(this.rdbImageOnly_CheckedChanged);
		    // 
		    // countFileCounterLabel
		    // 
		    resources.ApplyResources(this.countFileCounterLabel, "countFileCounterLabel");
		    this.countFileCounterLabel.BackColor = System.Drawing.SystemColors.Window;
		    this.countFileCounterLabel.Name = "countFileCounterLabel";
		    // 
		    // countCurrentFileLabel
		    // 
		    resources.ApplyResources(this.countCurrentFileLabel, "countCurrentFileLabel");
		    this.countCurrentFileLabel.BackColor = System.Drawing.SystemColors.Window;
		    this.countCurrentFileLabel.Name = "countCurrentFileLabel";
		    // 
		    // countImagesToImportLabel
		    // 
		    resources.ApplyResources(this.countImagesToImportLabel, "countImagesToImportLabel");
		    this.countImagesToImportLabel.BackColor = System.Drawing.SystemColors.Window;
		    this.countImagesToImportLabel.Name = "countImagesToImportLabel";
		    // 
		    // countFilesImageProgressBar
		    // 
		    resources.ApplyResources(this.countFilesImageProgressBar, "countFilesImageProgressBar");
		    this.countFilesImageProgressBar.Name = "countFilesImageProgressBar";
		    this.countFilesImageProgressBar.Step = 1;
		    // 
		    // imageWizardFileListPage
		    // 
		    this.imageWizardFileListPage.Controls.Add(this.lblExplanation);
		    this.imageWizardFileListPage.Controls.Add(this.butInvertSelection);
		    this.imageWizardFileListPage.Controls.Add(this.ckbSelectAll);
		    this.imageWizardFileListPage.Controls.Add(this.imageFileListDataGridView);
		    resources.ApplyResources(this.imageWizardFileListPage, "imageWizardFileListPage");
		    this.imageWizardFileListPage.Name = "imageWizardFileListPage";
		    // 
		    // lblExplanation
		    // 
		    resources.ApplyResources(this.lblExplanation, "lblExplanation");
		    this.lblExplanation.Name = "lblExplanation";
		    // 
		    // butInvertSelection
		    // 
		    resources.ApplyResources(this.butInvertSelection, "butInvertSelection");
		    this.butInvertSelection.Name = "butInvertSelection";
		    this.butInvertSelection.UseVisualStyleBackColor = true;
		    this.butInvertSelection.Click += new System.EventHandler(this.butInvertSelection_Click);
		    // 
		    // ckbSelectAll
		    // 
		    resources.ApplyResources(this.ckbSelectAll, "ckbSelectAll");
		    this.ckbSelectAll.Name = "ckbSelectAll";
		    this.ckbSelectAll.UseVisualStyleBackColor = true;
		    this.ckbSelectAll.CheckedChanged += new System.EventHandler(this.ckbSelectAll_CheckedChanged);
		    // 
		    // imageFileListDataGridView
		    // 
		    this.imageFileListDataGridView.AllowUserToAddRows = false;
		    this.imageFileListDataGridView.AllowUserToDeleteRows = false;
		    this.imageFileListDataGridView.AllowUserToOrderColumns = true;
		    resources.ApplyResources(this.imageFileListDataGridView, "imageFileListDataGridView");
		    this.imageFileListDataGridView.AutoGenerateColumns = false;
		    this.imageFileListDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		    this.imageFileListDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
		    this.imageFileListDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
		    this.imageFileListDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
		    this.imageFileListDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
		    this.imageFileListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		    this.imageFileListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
		            this.selectedColumn,
		            this.fileNameDataGridViewTextBoxColumn});
		    this.imageFileListDataGridView.DataSource = this.imageFileListBindingSource;
		    this.imageFileListDataGridView.Name = "imageFileListDataGridView";
		    this.imageFileListDataGridView.RowHeadersVisible = false;
		    this.imageFileListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    this.imageFileListDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.imageFileListDataGridView_CellValueChanged);
		    this.imageFileListDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.imageFileListDataGridView_CurrentCellDirtyStateChanged);
		    // 
		    // selectedColumn
		    // 
		    this.selectedColumn.DataPropertyName = "IsChecked";
		    this.selectedColumn.FillWeight = 5F;
		    resources.ApplyResources(this.selectedColumn, "selectedColumn");
		    this.selectedColumn.Name = "selectedColumn";
		    // 
		    // fileNameDataGridViewTextBoxColumn
		    // 
		    this.fileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
		    this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
		    dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		    dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
		    dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
		    dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
		    this.fileNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
		    resources.ApplyResources(this.fileNameDataGridViewTextBoxColumn, "fileNameDataGridViewTextBoxColumn");
		    this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
		    this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
		    // 
		    // imageFileListBindingSource
		    // 
		    this.imageFileListBindingSource.DataSource = typeof(Ox.DataPlug.Application.Classes.ChekedImageFileList);
		    // 
		    // imageWizardFinishPage
		    // 
		    this.imageWizardFinishPage.Controls.Add(this.copyToClipBoardButton);
		    this.imageWizardFinishPage.Controls.Add(this.resultsLabel);
		    this.imageWizardFinishPage.Controls.Add(this.oxGroupBox1);
		    resources.ApplyResources(this.imageWizardFinishPage, "imageWizardFinishPage");
		    this.imageWizardFinishPage.Name = "imageWizardFinishPage";
		    // 
		    // copyToClipBoardButton
		    // 
		    this.copyToClipBoardButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
		    this.copyToClipBoardButton.Cursor = System.Windows.Forms.Cursors.Hand;
		    resources.ApplyResources(this.copyToClipBoardButton, "copyToClipBoardButton");
		    this.copyToClipBoardButton.Name = "copyToClipBoardButton";
		    this.copyToClipBoardButton.UseVisualStyleBackColor = true;
		    this.copyToClipBoardButton.Click += new System.EventHandler(this.copyToClipBoardButton_Click);
		    // 
		    // resultsLabel
		    // 
		    resources.ApplyResources(this.resultsLabel, "resultsLabel");
		    this.resultsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.resultsLabel.Name = "resultsLabel";
		    // 
		    // oxGroupBox1
		    // 
		    this.oxGroupBox1.Controls.Add(this.resultDataGridView);
		    resources.ApplyResources(this.oxGroupBox1, "oxGroupBox1");
		    this.oxGroupBox1.CurrentIndex = 0;
		    this.oxGroupBox1.Name = "oxGroupBox1";
		    this.oxGroupBox1.TabStop = false;
		    // 
		    // resultDataGridView
		    // 
		    this.resultDataGridView.AllowUserToAddRows = false;
		    this.resultDataGridView.AllowUserToDeleteRows = false;
		    dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
		    dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
		    dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
		    dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
		    this.resultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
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
		    dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		    dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
		    dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
		    dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
		    dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		    dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		    dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		    this.resultDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
		    this.resultDataGridView.GridColor = System.Drawing.Color.Black;
		    resources.ApplyResources(this.resultDataGridView, "resultDataGridView");
		    this.resultDataGridView.MultiSelect = false;
		    this.resultDataGridView.Name = "resultDataGridView";
		    this.resultDataGridView.ReadOnly = true;
		    this.resultDataGridView.RowHeadersVisible = false;
		    dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		    this.resultDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle7;
		    this.resultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		    // 
		    // errorDetailsDataGridViewTextBoxColumn1
		    // 
		    this.errorDetailsDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
		    this.errorDetailsDataGridViewTextBoxColumn1.DataPropertyName = "ErrorDetails";
		    dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Red;
		    dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
		    dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Red;
		    this.errorDetailsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
		    resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn1, "errorDetailsDataGridViewTextBoxColumn1");
		    this.errorDetailsDataGridViewTextBoxColumn1.Name = "errorDetailsDataGridViewTextBoxColumn1";
		    this.errorDetailsDataGridViewTextBoxColumn1.ReadOnly = true;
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
		    // resultServiceBindingSource
		    // 
		    this.resultServiceBindingSource.DataSource = typeof(Ox.Sys.OxServices.ResultService);
		    // 
		    // imageWizardProcessPage
		    // 
		    this.imageWizardProcessPage.Controls.Add(this.filesImageProgressBar);
		    this.imageWizardProcessPage.Controls.Add(this.currentImageNameLabel);
		    this.imageWizardProcessPage.Controls.Add(this.fileCounterLabel);
		    this.imageWizardProcessPage.Controls.Add(this.previewPictureBox);
		    this.imageWizardProcessPage.Controls.Add(this.fileNameLabel);
		    this.imageWizardProcessPage.Controls.Add(this.imagesToImportLabel);
		    this.imageWizardProcessPage.Controls.Add(this.imageSettings);
		    this.imageWizardProcessPage.EnabledBackgroundWorkerNext = DordeVel.UI.Wizard.WizardPageBackgroundWorker.Next;
		    resources.ApplyResources(this.imageWizardProcessPage, "imageWizardProcessPage");
		    this.imageWizardProcessPage.Name = "imageWizardProcessPage";
		    // 
		    // filesImageProgressBar
		    // 
		    resources.ApplyResources(this.filesImageProgressBar, "filesImageProgressBar");
		    this.filesImageProgressBar.Name = "filesImageProgressBar";
		    this.filesImageProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("filesImageProgressBar.Properties.Appearance.BackColor")));
		    this.filesImageProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filesImageProgressBar.Properties.Appearance.Font")));
		    this.filesImageProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("filesImageProgressBar.Properties.Appearance.ForeColor")));
		    this.filesImageProgressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		    this.filesImageProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.filesImageProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
		    this.filesImageProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
		    this.filesImageProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
		    this.filesImageProgressBar.Properties.ShowTitle = true;
		    this.filesImageProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.filesImageProgressBar.Properties.Step = 1;
		    // 
		    // currentImageNameLabel
		    // 
		    this.currentImageNameLabel.AutoEllipsis = true;
		    this.currentImageNameLabel.BackColor = System.Drawing.Color.White;
		    resources.ApplyResources(this.currentImageNameLabel, "currentImageNameLabel");
		    this.currentImageNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.currentImageNameLabel.Name = "currentImageNameLabel";
		    // 
		    // fileCounterLabel
		    // 
		    this.fileCounterLabel.AutoEllipsis = true;
		    this.fileCounterLabel.BackColor = System.Drawing.Color.White;
		    resources.ApplyResources(this.fileCounterLabel, "fileCounterLabel");
		    this.fileCounterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.fileCounterLabel.Name = "fileCounterLabel";
		    // 
		    // previewPictureBox
		    // 
		    this.previewPictureBox.CloneImage = true;
		    resources.ApplyResources(this.previewPictureBox, "previewPictureBox");
		    this.previewPictureBox.Name = "previewPictureBox";
		    this.previewPictureBox.PreviewImageEnabled = false;
		    this.previewPictureBox.TabStop = false;
		    // 
		    // fileNameLabel
		    // 
		    resources.ApplyResources(this.fileNameLabel, "fileNameLabel");
		    this.fileNameLabel.Name = "fileNameLabel";
		    // 
		    // imagesToImportLabel
		    // 
		    this.imagesToImportLabel.BackColor = System.Drawing.Color.Transparent;
		    resources.ApplyResources(this.imagesToImportLabel, "imagesToImportLabel");
		    this.imagesToImportLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
		    this.imagesToImportLabel.Name = "imagesToImportLabel";
		    this.imagesToImportLabel.UseCompatibleTextRendering = true;
		    // 
		    // imageSettings
		    // 
		    this.imageSettings.CurrentTransformationMode = null;
		    this.imageSettings.Image = null;
		    resources.ApplyResources(this.imageSettings, "imageSettings");
		    this.imageSettings.Name = "imageSettings";
		    this.imageSettings.SelectedObject = null;
		    this.imageSettings.SettingsTransformationImageFile = null;
		    this.imageSettings.SetTransformationImage = null;
		    // 
		    // imageWizardPageProduct
		    // 
		    this.imageWizardPageProduct.Controls.Add(this.groupBoxProductOption);
		    resources.ApplyResources(this.imageWizardPageProduct, "imageWizardPageProduct");
		    this.imageWizardPageProduct.Name = "imageWizardPageProduct";
		    // 
		    // groupBoxProductOption
		    // 
		    this.groupBoxProductOption.Controls.Add(this.lblSuffixeSeparator);
		    this.groupBoxProductOption.Controls.Add(this.cbbSuffixeSeparator);
		    this.groupBoxProductOption.Controls.Add(this.lblProductOptions);
		    this.groupBoxProductOption.Controls.Add(this.clbLanguage);
		    this.groupBoxProductOption.Controls.Add(this.ckbDeletePreviousImage);
		    this.groupBoxProductOption.Controls.Add(this.assignCategoryGroupBox);
		    this.groupBoxProductOption.Controls.Add(this.oxGroupBox5);
		    this.groupBoxProductOption.Controls.Add(this.lblSelectedLanguages);
		    this.groupBoxProductOption.Controls.Add(this.ckbProductLink);
		    resources.ApplyResources(this.groupBoxProductOption, "groupBoxProductOption");
		    this.groupBoxProductOption.Name = "groupBoxProductOption";
		    this.groupBoxProductOption.TabStop = false;
		    // 
		    // lblSuffixeSeparator
		    // 
		    this.lblSuffixeSeparator.BackColor = System.Drawing.Color.Transparent;
		    resources.ApplyResources(this.lblSuffixeSeparator, "lblSuffixeSeparator");
		    this.lblSuffixeSeparator.Name = "lblSuffixeSeparator";
		    // 
		    // cbbSuffixeSeparator
		    // 
		    this.cbbSuffixeSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    this.cbbSuffixeSeparator.FormattingEnabled = true;
		    this.cbbSuffixeSeparator.Items.AddRange(new object[] {
		            resources.GetString("cbbSuffixeSeparator.Items"),
		            resources.GetString("cbbSuffixeSeparator.Items1"),
		            resources.GetString("cbbSuffixeSeparator.Items2"),
		            resources.GetString("cbbSuffixeSeparator.Items3"),
		            resources.GetString("cbbSuffixeSeparator.Items4")});
		    resources.ApplyResources(this.cbbSuffixeSeparator, "cbbSuffixeSeparator");
		    this.cbbSuffixeSeparator.Name = "cbbSuffixeSeparator";
		    this.cbbSuffixeSeparator.SelectedIndexChanged += new System.EventHandler(this.cbbSuffixeSeparator_SelectedIndexChanged);
		    // 
		    // lblProductOptions
		    // 
		    resources.ApplyResources(this.lblProductOptions, "lblProductOptions");
		    this.lblProductOptions.Name = "lblProductOptions";
		    // 
		    // clbLanguage
		    // 
		    this.clbLanguage.CheckOnClick = true;
		    this.clbLanguage.FormattingEnabled = true;
		    resources.ApplyResources(this.clbLanguage, "clbLanguage");
		    this.clbLanguage.Name = "clbLanguage";
		    // 
		    // ckbDeletePreviousImage
		    // 
		    resources.ApplyResources(this.ckbDeletePreviousImage, "ckbDeletePreviousImage");
		    this.ckbDeletePreviousImage.Name = "ckbDeletePreviousImage";
		    this.ckbDeletePreviousImage.UseVisualStyleBackColor = true;
		    // 
		    // assignCategoryGroupBox
		    // 
		    this.assignCategoryGroupBox.BackColor = System.Drawing.Color.Transparent;
		    this.assignCategoryGroupBox.Controls.Add(this.categoryRadioButton);
		    this.assignCategoryGroupBox.Controls.Add(this.categoryComboBox);
		    this.assignCategoryGroupBox.Controls.Add(this.assignCategoryCheckBox);
		    this.assignCategoryGroupBox.Controls.Add(this.directoryRadioButton);
		    this.assignCategoryGroupBox.CurrentIndex = 0;
		    resources.ApplyResources(this.assignCategoryGroupBox, "assignCategoryGroupBox");
		    this.assignCategoryGroupBox.Name = "assignCategoryGroupBox";
		    this.assignCategoryGroupBox.TabStop = false;
		    // 
		    // categoryRadioButton
		    // 
		    this.categoryRadioButton.BackColor = System.Drawing.Color.Transparent;
		    this.categoryRadioButton.Checked = true;
		    this.assignCategoryGroupBox.SetIndex(this.categoryRadioButton, 0);
		    resources.ApplyResources(this.categoryRadioButton, "categoryRadioButton");
		    this.categoryRadioButton.Name = "categoryRadioButton";
		    this.categoryRadioButton.OffColor = System.Drawing.Color.Empty;
		    this.categoryRadioButton.OnColor = System.Drawing.Color.Empty;
		    this.categoryRadioButton.TabStop = true;
		    this.categoryRadioButton.UseVisualStyleBackColor = false;
		    // 
		    // categoryComboBox
		    // 
		    this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
		    this.categoryComboBox.FormattingEnabled = true;
		    this.categoryComboBox.Name = "categoryComboBox";
		    this.categoryComboBox.Sorted = true;
		    this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.categoryComboBox_SelectedIndexChanged);
		    // 
		    // assignCategoryCheckBox
		    // 
		    resources.ApplyResources(this.assignCategoryCheckBox, "assignCategoryCheckBox");
		    this.assignCategoryCheckBox.Name = "assignCategoryCheckBox";
		    this.assignCategoryCheckBox.UseVisualStyleBackColor = true;
		    this.assignCategoryCheckBox.CheckedChanged += new System.EventHandler(this.assignCategoryCheckBox_CheckedChanged);
		    // 
		    // directoryRadioButton
		    // 
		    this.directoryRadioButton.BackColor = System.Drawing.Color.Transparent;
		    this.assignCategoryGroupBox.SetIndex(this.directoryRadioButton, 0);
		    resources.ApplyResources(this.directoryRadioButton, "directoryRadioButton");
		    this.directoryRadioButton.Name = "directoryRadioButton";
		    this.directoryRadioButton.OffColor = System.Drawing.Color.Empty;
		    this.directoryRadioButton.OnColor = System.Drawing.Color.Empty;
		    this.directoryRadioButton.UseVisualStyleBackColor = false;
		    // 
		    // oxGroupBox5
		    // 
		    this.oxGroupBox5.Controls.Add(this.secondValueComboBox);
		    this.oxGroupBox5.Controls.Add(this.firstValueComboBox);
		    this.oxGroupBox5.Controls.Add(this.imagePrefixNameCheckBox);
		    this.oxGroupBox5.Controls.Add(this.secondValueTextBox);
		    this.oxGroupBox5.Controls.Add(this.firstValueTextBox);
		    this.oxGroupBox5.Controls.Add(this.thirdValueComboBox);
		    this.oxGroupBox5.CurrentIndex = 0;
		    resources.ApplyResources(this.oxGroupBox5, "oxGroupBox5");
		    this.oxGroupBox5.Name = "oxGroupBox5";
		    this.oxGroupBox5.TabStop = false;
		    // 
		    // secondValueComboBox
		    // 
		    this.secondValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    resources.ApplyResources(this.secondValueComboBox, "secondValueComboBox");
		    this.secondValueComboBox.FormattingEnabled = true;
		    this.secondValueComboBox.Name = "secondValueComboBox";
		    // 
		    // firstValueComboBox
		    // 
		    this.firstValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    resources.ApplyResources(this.firstValueComboBox, "firstValueComboBox");
		    this.firstValueComboBox.FormattingEnabled = true;
		    this.firstValueComboBox.Name = "firstValueComboBox";
		    // 
		    // imagePrefixNameCheckBox
		    // 
		    resources.ApplyResources(this.imagePrefixNameCheckBox, "imagePrefixNameCheckBox");
		    this.imagePrefixNameCheckBox.Name = "imagePrefixNameCheckBox";
		    this.imagePrefixNameCheckBox.UseVisualStyleBackColor = true;
		    this.imagePrefixNameCheckBox.CheckedChanged += new System.EventHandler(this.imagePrefixNameCheckBox_CheckedChanged);
		    // 
		    // secondValueTextBox
		    // 
		    resources.ApplyResources(this.secondValueTextBox, "secondValueTextBox");
		    this.secondValueTextBox.Name = "secondValueTextBox";
		    this.secondValueTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.xxValueTextBox_KeyUp);
		    // 
		    // firstValueTextBox
		    // 
		    resources.ApplyResources(this.firstValueTextBox, "firstValueTextBox");
		    this.firstValueTextBox.Name = "firstValueTextBox";
		    this.firstValueTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.xxValueTextBox_KeyUp);
		    // 
		    // thirdValueComboBox
		    // 
		    this.thirdValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		    resources.ApplyResources(this.thirdValueComboBox, "thirdValueComboBox");
		    this.thirdValueComboBox.FormattingEnabled = true;
		    this.thirdValueComboBox.Name = "thirdValueComboBox";
		    // 
		    // lblSelectedLanguages
		    // 
		    resources.ApplyResources(this.lblSelectedLanguages, "lblSelectedLanguages");
		    this.lblSelectedLanguages.Name = "lblSelectedLanguages";
		    // 
		    // ckbProductLink
		    // 
		    resources.ApplyResources(this.ckbProductLink, "ckbProductLink");
		    this.ckbProductLink.Checked = true;
		    this.ckbProductLink.CheckState = System.Windows.Forms.CheckState.Checked;
		    this.ckbProductLink.Name = "ckbProductLink";
		    this.ckbProductLink.UseVisualStyleBackColor = true;
		    this.ckbProductLink.CheckedChanged += new System.EventHandler(this.ckbProductLink_CheckedChanged);
		    // 
		    // syncScheduleTaskComponent
		    // 
		    this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
		    this.syncScheduleTaskComponent.MBoxStyle = DordeVel.Helpers.MessageBoxStyle.OK;
		    resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
		    this.syncScheduleTaskComponent.Owner = this;
		    this.syncScheduleTaskComponent.PaternCaption = null;
		    this.syncScheduleTaskComponent.PaternMessage = null;
		    this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.Caption;
		    // 
		    // $this
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		    this.Controls.Add(this.imageWizardCtrl);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.MaximizeBox = false;
		    this.Name = "ImportImageWizard";
		    this.ShowInTaskbar = false;
		    this.imageWizardCtrl.ResumeLayout(false);
		    this.imageWizardWelcomePage.ResumeLayout(false);
		    this.grpProcessChoice.ResumeLayout(false);
		    this.grpProcessChoice.PerformLayout();
		    this.imageWizardFileListPage.ResumeLayout(false);
		    this.imageWizardFileListPage.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.imageFileListDataGridView)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.imageFileListBindingSource)).EndInit();
		    this.imageWizardFinishPage.ResumeLayout(false);
		    this.oxGroupBox1.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).EndInit();
		    this.imageWizardProcessPage.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.filesImageProgressBar.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
		    this.imageWizardPageProduct.ResumeLayout(false);
		    this.groupBoxProductOption.ResumeLayout(false);
		    this.groupBoxProductOption.PerformLayout();
		    this.assignCategoryGroupBox.ResumeLayout(false);
		    this.assignCategoryGroupBox.PerformLayout();
		    this.oxGroupBox5.ResumeLayout(false);
		    this.oxGroupBox5.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
		    this.ResumeLayout(false);

		}

		#endregion

    }
}
