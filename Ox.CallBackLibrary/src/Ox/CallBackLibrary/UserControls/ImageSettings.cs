/*
 * Lets the user preview and edit image transformation settings: a property grid shows the settings
 * wrappers, and a picture box shows the source image after the chosen transformation mode is
 * applied to it. Selecting or editing a grid item goes through RefreshImageItem, which picks the
 * current mode, runs it on the settings' source image and displays the result. Brightness,
 * contrast and zoom track bars handed in by AttachCtrls change that current mode and apply it
 * again. Settings are loaded from and saved to the file in SettingsTransformationImageFile, and
 * the modes read back from it are kept in InitModes as the baseline that decides whether the
 * restore button is shown. Handlers are detached around programmatic changes so a refresh or a
 * track bar move does not re-enter the same handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ox.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.WinApplicationServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Interfaces;
using DordeVel.UI;
using DordeVel.UI.UIInterfaces;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Interfaces;

namespace Ox.CallBackLibrary.UserControls
{
    /// <summary>
    /// Usercontrol de gestion des paramètres transformation d'images
    /// </summary>
    [ToolboxItem(true)]
    public partial class ImageSettings : OxUserControl, IImageSettings, INotifyPropertyChanged
    {
        #region .Attributes

        /// <summary>
        /// Settings being edited: the source image plus the mode wrappers the grid displays. Most
        /// methods dereference it without a null check, so it must be loaded
        /// (InitTransformationImage) before the grid or track bars are used; it is freed on
        /// dispose.
        /// </summary>
        private SettingTransformationImage _SettingTransformationImage;

        /// <summary>
        /// Identifiant du Mode en cours
        /// </summary>
        private OxTransformationMode currentTransformationMode;

        /// <summary>
        /// Tags that identify the three per-image modes inside the settings file;
        /// SettingsTransformationImageHasChanged and GlobalToWrapTransformationImageMerge look
        /// modes up by these exact strings.
        /// </summary>
        public const string TagNamemMainImageMode = "mainImageMode";
        private const string TagNameLargeImageMode = "largeImageMode";
        private const string TagNameThumbnailMode = "thumbnailMode";
        /// <summary>
        /// The other two global tags begin with this one, so a Contains test on it matches all
        /// three global modes, while an equality test matches only this one.
        /// </summary>
        private const string TagNameGlobalTransformationMode = "globalTransformation";
        private const string TagNameGlobalLargeImageMode = "globalTransformation_largeImageMode";
        private const string TagNameGlobalThumbnailMode = "globalTransformation_thumbnailMode";

        #endregion

        #region .Destructors

        /// <summary>
        /// Libère les ressources managées que ce contrôle utiliserait
        /// </summary>
        protected override void ExpliciteDipose()
        {
            // The base dispose runs in finally, so it still runs if releasing either field throws.
            try
            {
                // Released before the base class cleans up, together with the owner token used for
                // global transformation results.
                ClassUtils.FreeAndNull(ref _SettingTransformationImage);

                ClassUtils.FreeAndNull(ref _OwnerImage);
            }
            finally
            {
                base.ExpliciteDipose();
            }
        }

        #endregion

        #region .Properties

        /// <summary>
        /// Mode de transformation en cours
        /// </summary>
        [Browsable(false)]
        public OxTransformationMode CurrentTransformationMode
        {
            // Set only by RefreshImageItem from the grid selection; null means no mode is chosen,
            // and then the track bar handlers do nothing.
            get { return currentTransformationMode; }
            set { currentTransformationMode = value; }
        }

        /// <summary>
        /// Affiche le bouton restore config image parametree
        /// </summary>
        public bool RestoreImageConfigurationBtnVisible
        {
            // Write-only from outside; the control itself also hides it after saving or reloading
            // and recomputes it after each grid edit.
            set { restoreImageConfigurationBtn.Visible = value; }
        }

        /// <summary>
        /// Fichier contenant les infos de transfromation pour chaque image BO
        /// </summary>
        [Browsable(false)]
        public string SettingsTransformationImageFile
        {
            // Path used both to load the settings and to read the saved modes back into InitModes;
            // it must be set before InitTransformationImage, InitDemoTransformationImage or
            // SaveTransformationImage is called.
            get { return _settingsTransformationImageFile; }
            set { _settingsTransformationImageFile = value; }
        }

        /// <summary>
        /// Paramètres de transformations d'image déscrit par l'UI
        /// </summary>
        public SettingTransformationImage SetTransformationImage
        {
            get { return _SettingTransformationImage; }
            set
            {
                // Only a different reference raises PropertyChanged; assigning the same object
                // again stays silent, while assigning null after dispose does raise it.
                if (value != _SettingTransformationImage)
                {
                    _SettingTransformationImage = value;

                    // The property name sent is the namespace-qualified type name of
                    // SettingTransformationImage, not the property's own name, so listeners must
                    // compare against that string.
                    OnPropertyChanged(typeof (SettingTransformationImage).ToString());
                }
            }
        }

        #endregion

        #region .Events

        /// <summary>
        /// Notify property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region .Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageSettings" /> class.
        /// </summary>
        public ImageSettings()
        {
            InitializeComponent();
            // Set after InitializeComponent because the dialog only exists from then on; it
            // replaces any filter applied from the resources.
            openImageFileDialog.Filter = ImageHelper.GetFilterImageSupported();
        }

        private void OnPropertyChanged(string name)
        {
            // The delegate is copied to a local first so that a handler removed between the null
            // check and the call cannot lead to invoking null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region .Method

        /// <summary>
        /// Gets or sets the selected object.
        /// </summary>
        /// <value>
        /// The selected object.
        /// </value>
        [Browsable(false)]
        public object SelectedObject
        {
            // Changing the grid's object decides what SettingsTransformationImageHasChanged
            // compares: it only compares when this is a WrapBatchTransformationModes.
            get { return imagesPropertyGrid.SelectedObject; }
            set { imagesPropertyGrid.SelectedObject = value; }
        }

        /// <summary>
        /// Image du contrôle
        /// </summary>
        [Browsable(false)]
        public Image Image
        {
            // Returns what is displayed, which after a selection or track bar move is the
            // transformed result rather than the settings' source image.
            get { return imageBoxScroll.Image; }
            set { SetNewImage(value); }
        }

        /// <summary>
        /// Owner token passed both when ApplyGlobalTransformation creates a result and when
        /// RefreshImageItem disposes that result; one instance lives for the control's lifetime and
        /// is freed in ExpliciteDipose.
        /// </summary>
        private OxObject _OwnerImage = new OxObject();
        /// <summary>
        /// Becomes true in AttachCtrls; until then SetEvents returns at once, so the track bar
        /// fields are not touched before they are assigned.
        /// </summary>
        private bool isAttachCtrls;
        private string _settingsTransformationImageFile;

        /// <summary>
        /// Attach une liste de controls
        /// </summary>
        public void AttachCtrls(TrackBar brightnessTrackBar,
            TrackBar contrastTrackBar,
            TrackBar zoomTrackBar,
            OxGroupBox brightnessGroupBox,
            OxGroupBox contrastGroupBox,
            OxGroupBox zoomGroupBox)
        {
            // The flag is set before SetEvents is called below, otherwise that call would return
            // without subscribing.
            isAttachCtrls = true;

            _brightnessGroupBox = brightnessGroupBox;

            _contrastTrackBar = contrastTrackBar;

            _zoomTrackBar = zoomTrackBar;

            _brightnessTrackBar = brightnessTrackBar;

            _contrastGroupBox = contrastGroupBox;

            _zoomGroupBox = zoomGroupBox;

            // The external groups start hidden; RefreshImageItem shows them only when a global
            // transformation item is selected.
            VisibleBC(false);

            VisibleZoom(false);

            SetEvents(true);
        }

        //Set Events du bloc Picture
        private void SetEvents(bool enable)
        {
            if (!isAttachCtrls)
            {
                return;
            }

            // Subscribing with += and unsubscribing with -= the same method groups lets each
            // handler detach all three scroll handlers while it works and reattach them
            // afterwards.
            if (enable)
            {
                _brightnessTrackBar.Scroll += BrightnessTrackBar_Scroll;
                _contrastTrackBar.Scroll += ContrastTrackBar_Scroll;
                _zoomTrackBar.Scroll += ZoomTrackBar_Scroll;
            }
            else
            {
                _brightnessTrackBar.Scroll -= BrightnessTrackBar_Scroll;
                _contrastTrackBar.Scroll -= ContrastTrackBar_Scroll;
                _zoomTrackBar.Scroll -= ZoomTrackBar_Scroll;
            }
        }

        /// <summary>
        /// Last zoom percent that applied without error; starts at 100 and is written back to the
        /// track bar and the mode whenever a zoom fails.
        /// </summary>
        int zoomTrackBarValue = 100;

        //Restriction sur l'utilisation de la souris seule
        private void ZoomTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Scroll handlers are detached for the duration and reattached in finally, even if
                // the transformation throws.
                SetEvents(false);

                if (CurrentTransformationMode != null)
                {
                    // Only a zoom mode reacts to this track bar; for any other current mode the
                    // move is ignored.
                    OxZoomInOutTransformationMode zoomInOut = CurrentTransformationMode as OxZoomInOutTransformationMode;
                    if (zoomInOut != null)
                    {
                        zoomInOut.Percent = _zoomTrackBar.Value;

                        // True here means the transformation failed, so the change is rolled back.
                        // Example: last good value 100, user drags to 400, processing errors, and
                        // both the track bar and Percent return to 100; had it succeeded, 400
                        // would become the new fallback.
                        if (ApplyCurrentTransformation())
                        {
                            _zoomTrackBar.Value = zoomTrackBarValue;
                            zoomInOut.Percent = zoomTrackBarValue;
                        }
                        else
                        {
                            zoomTrackBarValue = _zoomTrackBar.Value;
                        }
                    }
                }
            }
            finally
            {
                SetEvents(true);
            }
        }

        //Restriction sur l'utilisation de la souris seule
        private void ContrastTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                SetEvents(false);

                if (CurrentTransformationMode != null)
                {
                    // Unlike zoom there is no rollback: on failure the mode keeps the new contrast
                    // and the untouched source image is displayed.
                    CurrentTransformationMode.Contrast = _contrastTrackBar.Value;

                    ApplyCurrentTransformation();
                }
            }
            finally
            {
                SetEvents(true);
            }
        }

        //Restriction sur l'utilisation de la souris seule
        private void BrightnessTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                SetEvents(false);

                if (CurrentTransformationMode != null)
                {
                    // Same flow as contrast: the value is written to the current mode and applied,
                    // with the source image shown instead if processing reports an error.
                    CurrentTransformationMode.Brightness = _brightnessTrackBar.Value;

                    ApplyCurrentTransformation();
                }
            }
            finally
            {
                SetEvents(true);
            }
        }

        /// <summary>
        ///     Ferme la fenêtre prévisualisation
        /// </summary>
        public void ClosePreviewForm()
        {
            imageBoxScroll.ClosePreviewForm();
        }

        //Positionne une nouvelle image au Picture ROI
        private void SetNewImage(Image image)
        {
            // The single place that changes the displayed image; every preview path goes through
            // here.
            imageBoxScroll.Image = image;
        }

        /// <summary>
        /// Grid handlers are removed around RefreshImageItem and grid edits, so changes the refresh
        /// makes to the grid are not handled again while the first refresh is still running.
        /// </summary>
        private void SetEventsImagesPropertyGrid(bool enabled)
        {
            if (enabled)
            {
                //Permet de rafraichir ly le composant imageBoxScroll apres le changement d image dans l`onglet parametrage. 
                this.imagesPropertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(imagesPropertyGrid_SelectedGridItemChanged);
                this.imagesPropertyGrid.PropertyValueChanged += imagesPropertyGrid_PropertyValueChanged;
            }
            else
            {
                this.imagesPropertyGrid.PropertyValueChanged -= imagesPropertyGrid_PropertyValueChanged;
                // Removal with a newly built delegate works because delegates compare equal when
                // they wrap the same target and method.
                this.imagesPropertyGrid.SelectedGridItemChanged -= new SelectedGridItemChangedEventHandler(imagesPropertyGrid_SelectedGridItemChanged);
            }
        }

        private void imagesPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            try
            {
                SetEvents(false);
                SetEventsImagesPropertyGrid(false);

                // The edited item is mapped by FindParentGridItem to the item whose Value
                // RefreshImageItem compares, by reference, with the settings' mode objects.
                GridItem grItem = imagesPropertyGrid.FindParentGridItem(e.ChangedItem);
                RefreshImageItem(grItem);
            }
            finally
            {
                // Both groups of handlers are restored in finally, so an exception during the
                // refresh does not leave the grid or track bars unsubscribed.
                SetEvents(true);
                SetEventsImagesPropertyGrid(true);

                if (SelectedObject is WrapBatchTransformationModes && ((WrapBatchTransformationModes)SelectedObject) != null)
                {
                    // Recomputed after every edit against the baseline in InitModes, so undoing a
                    // change by hand hides the button again.
                    restoreImageConfigurationBtn.Visible = SettingsTransformationImageHasChanged();
                }
            }
        }

        /// <summary>
        /// Must be paired with EnabledEventsForInit; between the two calls neither grid edits nor
        /// track bar moves update the preview.
        /// </summary>
        public void DisabledbEventsForInit()
        {
            SetEvents(false);
            SetEventsImagesPropertyGrid(false);
        }

        public void EnabledEventsForInit()
        {
            SetEvents(true);
            SetEventsImagesPropertyGrid(true);
        }

        /// <summary>
        /// Returns true only when processing reports an error, in which case the unmodified source
        /// image is shown. On success the destination image is displayed and the mode is reset; a
        /// null mode just shows the source image and returns false. The processing result is
        /// disposed by the using block on every path.
        /// </summary>
        public bool ApplyValueTransformation(OxTransformationMode transformationMode)
        {
            if (transformationMode != null)
            {
                using (IResult result = transformationMode.Processing(_SettingTransformationImage.Image))
                {

                    if (!result.IsError)
                    {
                        // The result is handed to the picture box before Reset is called on the
                        // mode, so the display is set from the processed output first.
                        SetNewImage(transformationMode.DestinationImage);

                        transformationMode.Reset();
                    }
                    else
                    {
                        SetNewImage(_SettingTransformationImage.Image);

                        return true;
                    }
                }
            }
            else
            {
                SetNewImage(_SettingTransformationImage.Image);
            }
            return false;
        }

        /// <summary>
        /// Raffraichit la grille des paramètres de transformation
        /// </summary>
        public void PropertyGridRefresh()
        {
            imagesPropertyGrid.Refresh();
        }

        public bool ApplyCurrentTransformation()
        {
            // The grid is refreshed after applying so values the caller changed on the mode, such
            // as a rolled-back zoom Percent, show up; the error flag is passed through unchanged.
            var result = this.ApplyValueTransformation(currentTransformationMode);

            imagesPropertyGrid.Refresh();
            return result;
        }

        /// <summary>
        /// Controls owned by the host and handed in by AttachCtrls; they stay null until then,
        /// which is why VisibleBC and VisibleZoom test each one.
        /// </summary>
        private OxGroupBox _brightnessGroupBox;
        private OxGroupBox _contrastGroupBox;
        private OxGroupBox _zoomGroupBox;

        private TrackBar _brightnessTrackBar;
        private TrackBar _contrastTrackBar;
        private TrackBar _zoomTrackBar;

        private void VisibleBC(bool visible)
        {
            // Visible is assigned only when it differs from the requested value, so repeated calls
            // with the same value change nothing.
            if (_brightnessGroupBox != null && _brightnessGroupBox.Visible != visible)
                _brightnessGroupBox.Visible = visible;

            if (_brightnessTrackBar != null && _brightnessTrackBar.Visible != visible)
                _brightnessTrackBar.Visible = visible;

            if (_contrastGroupBox != null && _contrastGroupBox.Visible != visible)
                _contrastGroupBox.Visible = visible;

            if (_contrastTrackBar != null && _contrastTrackBar.Visible != visible)
                _contrastTrackBar.Visible = visible;
        }

        private void VisibleZoom(bool visible)
        {
            if (_zoomGroupBox != null && _zoomGroupBox.Visible != visible)
                _zoomGroupBox.Visible = visible;

            if (_zoomTrackBar != null && _zoomTrackBar.Visible != visible)
                _zoomTrackBar.Visible = visible;
        }

        /// <summary>
        /// Resets the current mode and the settings' transformation, then compares gridItem.Value
        /// by reference with each candidate in a fixed order; the first match picks the mode and
        /// the preview, and the rest are skipped. Requires a non-null gridItem and loaded settings.
        /// </summary>
        public virtual void RefreshImageItem(GridItem gridItem)
        {
            IOxAImage destinationImageTransformation = null;

            // If no candidate matches, the current mode stays null and later track bar moves do
            // nothing.
            currentTransformationMode = null;

            _SettingTransformationImage.TransformationImage.Reset();

            try
            {
                // Watermark item: when watermarks are enabled the global transformation runs and
                // the source image is shown; when disabled the global mode becomes current and
                // control falls through to the remaining comparisons.
                if (_SettingTransformationImage.WrapWatermarkerList != null && gridItem.Value == _SettingTransformationImage.WrapWatermarkerList.WaterMarkers)
                {
                    if (_SettingTransformationImage.WrapWatermarkerList.WaterMarkers.Enabled)
                    {
                        destinationImageTransformation = _SettingTransformationImage.ApplyGlobalTransformation(_OwnerImage);

                        SetNewImage(_SettingTransformationImage.Image);
                        // Early returns still pass through finally, which disposes the global
                        // transformation result.
                        return;
                    }
                    else
                    {
                        currentTransformationMode = _SettingTransformationImage.TransformationImage.GlobalTransformation;
                    }
                }

                if (_SettingTransformationImage.WrapWatermarkerList != null && gridItem.Value == _SettingTransformationImage.WrapWatermarkerList.GlobalTransformation)
                {
                    // The global transformation runs first; its result is only used below to
                    // decide whether the zoom track bar keeps the mode's Percent or falls back.
                    destinationImageTransformation = _SettingTransformationImage.ApplyGlobalTransformation(_OwnerImage);

                    currentTransformationMode = _SettingTransformationImage.TransformationImage.GlobalTransformation;

                    SetNewImage(_SettingTransformationImage.Image);

                    OxTransformationMode transformationMode = gridItem.Value as OxTransformationMode;

                    // Brightness and contrast controls are shown when the selected mode has
                    // ReadOnlyBCR set; a value that is not a mode hides them.
                    VisibleBC(transformationMode != null ? transformationMode.ReadOnlyBCR : false);

                    var zoomInOut = currentTransformationMode as OxZoomInOutTransformationMode;
                    if (zoomInOut != null)
                    {
                        try
                        {
                            VisibleZoom(true);

                            // Here _zoomTrackBar is used directly, so a zoom global mode requires
                            // AttachCtrls to have been called first; handlers stay detached while
                            // Value is set.
                            SetEvents(false);

                            // On error the last good zoom is put back into both the track bar and
                            // the mode; otherwise the track bar adopts the mode's value. Example:
                            // the mode holds 150 and applies fine, so the track bar shows 150 and
                            // 150 becomes the fallback.
                            if (destinationImageTransformation.IsError)
                            {
                                _zoomTrackBar.Value = zoomTrackBarValue;
                                zoomInOut.Percent = zoomTrackBarValue;
                            }
                            else
                            {
                                _zoomTrackBar.Value = zoomInOut.Percent;
                                zoomTrackBarValue = zoomInOut.Percent;
                            }
                        }
                        finally
                        { SetEvents(true); }
                    }
                    else
                    {
                        VisibleZoom(false);
                    }
                    return;
                }

                if (_SettingTransformationImage.WrapWatermarkerList != null && gridItem.Value == _SettingTransformationImage.WrapWatermarkerList)
                {
                    // Whole watermark list selected: global transformation runs and becomes
                    // current, but the source image is what gets displayed.
                    destinationImageTransformation = _SettingTransformationImage.ApplyGlobalTransformation(_OwnerImage);
                    currentTransformationMode = _SettingTransformationImage.TransformationImage.GlobalTransformation;

                    SetNewImage(_SettingTransformationImage.Image);
                    return;
                }

                if (_SettingTransformationImage.WrapTransformationModes != null && gridItem.Value == _SettingTransformationImage.WrapTransformationModes.MainImageMode)
                {
                    // The mode is applied from the argument before it is stored as current, so the
                    // stored value plays no part in this first render.
                    ApplyValueTransformation(_SettingTransformationImage.WrapTransformationModes.MainImageMode);
                    currentTransformationMode = _SettingTransformationImage.WrapTransformationModes.MainImageMode;
                    return;
                }

                if (_SettingTransformationImage.WrapTransformationModes != null && gridItem.Value == _SettingTransformationImage.WrapTransformationModes.LargeImageMode)
                {
                    ApplyValueTransformation(_SettingTransformationImage.WrapTransformationModes.LargeImageMode);
                    currentTransformationMode = _SettingTransformationImage.WrapTransformationModes.LargeImageMode;
                    return;
                }

                if (_SettingTransformationImage.WrapTransformationModes != null && gridItem.Value == _SettingTransformationImage.WrapTransformationModes.ThumbnailMode)
                {
                    ApplyValueTransformation(_SettingTransformationImage.WrapTransformationModes.ThumbnailMode);
                    currentTransformationMode = _SettingTransformationImage.WrapTransformationModes.ThumbnailMode;
                    return;
                }

                // The standalone global transformation wrapper is the last candidate; if it does
                // not match either, nothing is rendered and the current mode stays null.
                if (_SettingTransformationImage.WrapGlobalTransformationMode != null && gridItem.Value == _SettingTransformationImage.WrapGlobalTransformationMode.GlobalTransformation)
                {
                    ApplyValueTransformation(_SettingTransformationImage.WrapGlobalTransformationMode.GlobalTransformation);
                    currentTransformationMode = _SettingTransformationImage.WrapGlobalTransformationMode.GlobalTransformation;
                }
            }
            finally
            {
                if (destinationImageTransformation != null)
                {
                    // Disposed with the same owner token it was created with, on every exit path
                    // including the early returns above.
                    destinationImageTransformation.Dispose(_OwnerImage);
                    destinationImageTransformation = null;
                }
            }
        }

        #endregion

        private void imagesPropertyGrid_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            // The preview is recomputed only when IsParent returns false for the new and old
            // selections; otherwise the current mode and image stay as they are.
            if (!this.imagesPropertyGrid.IsParent(e.NewSelection, e.OldSelection))
            {
                try
                {
                    SetEventsImagesPropertyGrid(false);
                    GridItem newItem = this.imagesPropertyGrid.FindParentGridItem(e.NewSelection);
                    RefreshImageItem(newItem);
                }
                finally
                {
                    SetEventsImagesPropertyGrid(true);
                }
            }
        }

        private void selectAnImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void ImageSettings_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Modes read back from the settings file after a load or save, used as the baseline for
        /// SettingsTransformationImageHasChanged; it stays null when loading fails, and the
        /// comparison then reports no change.
        /// </summary>
        internal List<OxTransformationMode> InitModes { get; set; }

        /// <summary>
        ///  Permet de sauvegarder le paramétrage d'image dans son fichier.
        /// </summary>
        public IResult SaveTransformationImage()
        {
            // Saves the current settings to the file, reads that file back into InitModes so the
            // baseline matches what was just written, then hides the restore button. A null
            // SetTransformationImage raises an exception that is caught and returned as an error
            // result.
            IDataResult<FileStream> m_FileStream = null;
            try
            {
                // The save result is checked first; on failure the file is not read back and
                // InitModes keeps its earlier value.
                IResult resultTransformationimage = SetTransformationImage.SaveSettingTransformationImage(_settingsTransformationImageFile);
                if (resultTransformationimage.IsError)
                {
                    return ResultServiceHelper.NewError(resultTransformationimage.ErrorDetails);
                }

                DataResultService<OxTransformationImage> resultTransformationModes = new DataResultService<OxTransformationImage>();
                m_FileStream = OxFileUtils.GetFileStream(_settingsTransformationImageFile, FileMode.Open, FileAccess.Read);
                // When the file cannot be read, InitModes is left unchanged and the method still
                // returns OK.
                if (m_FileStream.IsError || m_FileStream.Data == null)
                {
                    resultTransformationModes.SetResult(m_FileStream);
                }
                else if (m_FileStream != null)
                {
                    InitModes = this.LoadTransformationImages(m_FileStream.Data);
                }
                else
                {
                    InitModes = new List<OxTransformationMode>();

                    InitModes.Add(SetTransformationImage.WrapTransformationModes.LargeImageMode);

                    InitModes.Add(SetTransformationImage.WrapTransformationModes.MainImageMode);

                    InitModes.Add(SetTransformationImage.WrapTransformationModes.ThumbnailMode);
                }

                // The method can run off the UI thread, so the button change is marshalled with
                // Invoke, which waits for the UI thread to run it.
                if (restoreImageConfigurationBtn.InvokeRequired)
                {
                    restoreImageConfigurationBtn.Invoke(new MethodInvoker(() => restoreImageConfigurationBtn.Visible = false));
                }
                else
                {
                    restoreImageConfigurationBtn.Visible = false;
                }

                return ResultServiceHelper.NewResultOK();
            }
            catch (Exception e)
            {
                return ResultServiceHelper.NewError(new string[] { e.Message });
            }
            finally
            {
                // The file stream result is disposed on every path, including when an exception is
                // caught.
                if (m_FileStream != null)
                {
                    m_FileStream.Dispose();
                    m_FileStream = null;
                }
            }
        }

        private void restoreImageConfigurationBtn_Click(object sender, EventArgs e)
        {
            // Restoring reloads the settings from the file with reset true, discarding unsaved
            // grid edits.
            InitTransformationImage(true);
        }

        /// <summary>
        /// Initialise les fichiers native de la demo
        /// </summary>
        public IResult InitDemoTransformationImage()
        {
            // Loads the settings, applies the user's default save mode, then either reads
            // InitModes from the settings file or creates it by saving. Unlike
            // InitTransformationImage it never touches the grid or picture box, and in finally it
            // resets, disposes and clears SetTransformationImage, which raises PropertyChanged.
            IDataResult<FileStream> m_FileStream = null;
            try
            {
                DataResultService<OxTransformationImage> resultTransformationModes = new DataResultService<OxTransformationImage>();

                using (IDataResult<SettingTransformationImage> resultSettingTransformationImage = SettingTransformationImage.BatchSettingTransformationImage(_settingsTransformationImageFile))
                {
                    if (resultSettingTransformationImage.IsError)
                    {
                        return ResultServiceHelper.NewError(resultSettingTransformationImage.ErrorDetails);
                    }
                    SetTransformationImage = resultSettingTransformationImage.ExtractData();

                    // Second file, chosen by the current account id; only its DefaultSaveMode is
                    // used, and a failure to load it is ignored.
                    using (IDataResult<SettingTransformationImage> resultUserSettingTransformationImage = SettingTransformationImage.BatchSettingTransformationImage(Misc.ImagesTransformationSettingsPathFileName(OxSecurityPrincipal.Principal.Identity.AccountId)))
                    {
                        if (!resultUserSettingTransformationImage.IsError)
                        {
                            // DefaultSaveMode is taken through Copy() before the user settings
                            // result is disposed at the end of this using block.
                            SetTransformationImage.TransformationImage.DefaultSaveMode = resultUserSettingTransformationImage.Data.TransformationImage.DefaultSaveMode.Copy();
                        }
                    }
                }

                // A missing file leaves the stream null, which sends control to
                // SaveTransformationImage below so the file is created.
                if (System.IO.File.Exists(_settingsTransformationImageFile))
                {
                    m_FileStream = OxFileUtils.GetFileStream(_settingsTransformationImageFile, FileMode.Open, FileAccess.Read);
                }

                if (m_FileStream != null)
                {
                    if (m_FileStream.IsError || m_FileStream.Data == null)
                    {
                        resultTransformationModes.SetResult(m_FileStream);
                    }
                    else
                    {
                        InitModes = this.LoadTransformationImages(m_FileStream.Data);
                    }
                }
                else
                {
                    // SaveTransformationImage still sees the settings loaded above, because they
                    // are only released in finally after this returns.
                    IResult result = SaveTransformationImage();
                    if (result.IsError)
                    {
                        return ResultServiceHelper.NewError(result.ErrorDetails);
                    }
                }

                return ResultServiceHelper.NewResultOK();
            }
            catch (Exception e)
            {
                return ResultServiceHelper.NewError(new string[] { e.Message });
            }
            finally
            {
                if (m_FileStream != null)
                {
                    m_FileStream.Dispose();
                    m_FileStream = null;
                }
                // Released on every path, so after this method the control holds no settings until
                // InitTransformationImage loads them again.
                if (SetTransformationImage != null && SetTransformationImage.TransformationImage != null)
                {
                    SetTransformationImage.TransformationImage.Reset();
                }
                if (SetTransformationImage != null)
                {
                    SetTransformationImage.Dispose();
                    SetTransformationImage = null;
                }
            }
        }

        /// <summary>
        ///  Permet d'initaliser le paramétrage native d'image depuis son fichier.
        /// </summary>
        public IResult InitTransformationImage(bool? reset = null)
        {
            IDataResult<FileStream> m_FileStream = null;
            try
            {
                if (reset != null)
                {
                    if (reset == true)
                    {
                        // Handlers are detached before the current settings are disposed, so grid
                        // or track bar events cannot reach RefreshImageItem while the settings are
                        // gone.
                        DisabledbEventsForInit();

                        if (SetTransformationImage != null && SetTransformationImage.TransformationImage != null)
                        {
                            SetTransformationImage.TransformationImage.Reset();
                        }
                        if (SetTransformationImage != null)
                        {
                            SetTransformationImage.Dispose();
                            SetTransformationImage = null;
                        }
                    }
                }

                using (IDataResult<SettingTransformationImage> resultSettingTransformationImage = SettingTransformationImage.BatchSettingTransformationImage(_settingsTransformationImageFile))
                {
                    if (resultSettingTransformationImage.IsError)
                    {
                        return ResultServiceHelper.NewError(resultSettingTransformationImage.ErrorDetails);
                    }
                    // Settings, displayed image and grid object are set together; on a non-reset
                    // call the grid handlers stay attached while the selected object changes.
                    SetTransformationImage = resultSettingTransformationImage.ExtractData();
                    this.Image = SetTransformationImage.Image;
                    SelectedObject = SetTransformationImage.WrapTransformationModes;

                    using (IDataResult<SettingTransformationImage> resultUserSettingTransformationImage = SettingTransformationImage.BatchSettingTransformationImage(Misc.ImagesTransformationSettingsPathFileName(OxSecurityPrincipal.Principal.Identity.AccountId)))
                    {
                        // The user's DefaultSaveMode is applied only when the per-user file loads
                        // without error; otherwise the one from the settings file stays.
                        if (!resultSettingTransformationImage.IsError && !resultUserSettingTransformationImage.IsError)
                        {
                            SetTransformationImage.TransformationImage.DefaultSaveMode = resultUserSettingTransformationImage.Data.TransformationImage.DefaultSaveMode.Copy();
                        }
                    }
                }

                if (reset != null)
                {
                    if (reset == true)
                    {
                        // The restore path keeps the existing InitModes, since the file just
                        // reloaded is the one that baseline was read from, so the button can be
                        // hidden.
                        PropertyGridRefresh();
                        EnabledEventsForInit();
                        restoreImageConfigurationBtn.Visible = false;
                        return ResultServiceHelper.NewResultOK();
                    }
                }

                DataResultService<OxTransformationImage> resultTransformationModes = new DataResultService<OxTransformationImage>();
                // Same as the demo path: an existing file refreshes InitModes, a missing one is
                // created by saving the loaded settings.
                if (System.IO.File.Exists(_settingsTransformationImageFile))
                {
                    m_FileStream = OxFileUtils.GetFileStream(_settingsTransformationImageFile, FileMode.Open, FileAccess.Read);
                }
                if (m_FileStream != null)
                {
                    if (m_FileStream.IsError || m_FileStream.Data == null)
                    {
                        resultTransformationModes.SetResult(m_FileStream);
                    }
                    else
                    {
                        InitModes = this.LoadTransformationImages(m_FileStream.Data);
                    }
                }
                else
                {
                    IResult result = SaveTransformationImage();
                    if (result.IsError)
                    {
                        return ResultServiceHelper.NewError(result.ErrorDetails);
                    }
                }
                restoreImageConfigurationBtn.Visible = false;
                return ResultServiceHelper.NewResultOK();
            }
            catch (Exception e)
            {
                return ResultServiceHelper.NewError(new string[] { e.Message });
            }
            finally
            {
                if (m_FileStream != null)
                {
                    m_FileStream.Dispose();
                    m_FileStream = null;
                }
            }
        }

        /// <summary>
        /// Chargement des modes de transfomration proprietes de l'image
        /// </summary>
        public List<OxTransformationMode> LoadTransformationImages(FileStream _fileStream)
        {
            try
            {
                OxTransformationMode[] transformationImages = new OxTransformationMode[3];

                transformationImages = new DataResultService<OxTransformationImage>() { Data = (OxTransformationImage)SerializationUtils.LoadObjectBinnary(_fileStream, true) }.Data.Modes;

                List<OxTransformationMode> list = new List<OxTransformationMode>();

                for (int i = 0; i < transformationImages.Length; i++)
                {
                    list.Add(transformationImages[i]);
                }

                return list;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Compare les donnees du fichier paramètres d'image initiales vs paramètres d'images selectionnée.
        /// </summary>
        /// <returns></returns>
        public bool SettingsTransformationImageHasChanged()
        {
            WrapBatchTransformationModes wrapBatchTransformationModes = this.SelectedObject as WrapBatchTransformationModes;

            if (wrapBatchTransformationModes != null && InitModes != null)
            {
                //1.
                OxTransformationMode imageModeInit = InitModes.Find(m => m.TagName == TagNameLargeImageMode);
                // When no baseline carries this tag the suffix check is skipped and the comparison
                // below receives a null baseline.
                if (imageModeInit != null)
                {
                    if (imageModeInit.Suffix != wrapBatchTransformationModes.LargeImageSuffix)
                    {
                        return true;
                    }
                }

                OxTransformationMode imageModeSelected = wrapBatchTransformationModes.LargeImageMode;
                bool compareTransformationImageLargeImage = this.compareTransformationImage(imageModeSelected, imageModeInit);

                //2. 
                imageModeInit = InitModes.Find(m => m.TagName == TagNamemMainImageMode);
                if (imageModeInit != null)
                {
                    if (imageModeInit.Suffix != wrapBatchTransformationModes.MainImageSuffix)
                    {
                        return true;
                    }
                }

                imageModeSelected = wrapBatchTransformationModes.MainImageMode;
                bool compareTransformationImageMainImage = compareTransformationImage(imageModeSelected, imageModeInit);

                //3. 
                imageModeInit = InitModes.Find(m => m.TagName == TagNameThumbnailMode);
                if (imageModeInit != null)
                {
                    if (imageModeInit.Suffix != wrapBatchTransformationModes.ThumbnailSuffix)
                    {
                        return true;
                    }
                }

                imageModeSelected = wrapBatchTransformationModes.ThumbnailMode;
                bool compareTransformationImageThumbnail = this.compareTransformationImage(imageModeSelected, imageModeInit);

                // All three comparisons have already run, so the non-short-circuit OR only
                // combines them. Example: only the thumbnail width changed, giving true | false |
                // false, which is true.
                return compareTransformationImageThumbnail | compareTransformationImageMainImage | compareTransformationImageLargeImage;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the selected mode differs from the baseline. A null on one side
        /// against a fixed-size, constrain-proportions or clone mode on the other counts as
        /// different; same-type modes compare only the fields listed below. Brightness and contrast
        /// are never compared.
        /// </summary>
        private bool compareTransformationImage(OxTransformationMode imageModeSelected, OxTransformationMode imageModeInit)
        {
            if (imageModeSelected is Ox.Sys.OxServices.OxDrawing.OxFixedSizeTransformation && imageModeInit == null)
            {
                return true;
            }
            if (imageModeSelected == null && imageModeInit is Ox.Sys.OxServices.OxDrawing.OxFixedSizeTransformation)
            {
                return true;
            }

            if (imageModeSelected is Ox.Sys.OxServices.OxDrawing.OxConstrainProportionsTransformation && imageModeInit == null)
            {
                return true;
            }
            else if (imageModeSelected == null && imageModeInit is Ox.Sys.OxServices.OxDrawing.OxConstrainProportionsTransformation)
            {
                return true;
            }

            //CloneTransformationMode
            if (imageModeSelected is OxCloneTransformationMode && imageModeInit == null)
            {
                return true;
            }
            else if (imageModeSelected == null && imageModeInit is OxCloneTransformationMode)
            {
                return true;
            }

            if (imageModeSelected is OxFixedSizeTransformation && imageModeInit is OxFixedSizeTransformation)
            {
                OxFixedSizeTransformation imageModeSelected2 = (OxFixedSizeTransformation)imageModeSelected;

                OxFixedSizeTransformation imageModeInit2 = (OxFixedSizeTransformation)imageModeInit;

                // Colors are compared by Name, so Color.White ("White") and an equal ARGB color
                // built with FromArgb ("ffffffff") count as different.
                if (imageModeSelected2.ClearColor.Name != imageModeInit2.ClearColor.Name)
                {
                    return true;
                }

                // Fixed-size modes differ when any of clear color, default size, height or width
                // differ; all four must match for the later false.
                if (imageModeSelected2.DefaultSize != imageModeInit2.DefaultSize)
                {
                    return true;
                }

                if (imageModeSelected2.Height != imageModeInit2.Height)
                {
                    return true;
                }

                if (imageModeSelected2.Width != imageModeInit2.Width)
                {
                    return true;
                }
            }
            else if (imageModeSelected is OxConstrainProportionsTransformation && imageModeInit is OxConstrainProportionsTransformation)
            {
                OxConstrainProportionsTransformation imageModeSelected2 = (OxConstrainProportionsTransformation)imageModeSelected;

                OxConstrainProportionsTransformation imageModeInit2 = (OxConstrainProportionsTransformation)imageModeInit;

                // Constrain-proportions modes compare only Size and DefaultSize.
                if (imageModeSelected2.Size != imageModeInit2.Size)
                {
                    return true;
                }

                if (imageModeSelected2.DefaultSize != imageModeInit2.DefaultSize)
                {
                    return true;
                }
            }
            else if (imageModeSelected is OxCloneTransformationMode && imageModeInit is OxCloneTransformationMode)
            {
                // Two clone modes are always treated as equal.
                return false;
            }
            else
            {
                //Parametres globaux null
                if (imageModeSelected == null || imageModeInit == null)
                {
                    // Reached when the types differ or are of another kind: two nulls are equal,
                    // and exactly one null counts as a change.
                    return imageModeSelected != imageModeInit;
                }

                //VALIDE si seulement l identifiant du logo est different  
                if (!string.IsNullOrEmpty(imageModeSelected.IdentifFileName) && !string.IsNullOrEmpty(imageModeInit.IdentifFileName))
                {
                    // Only when both sides carry a file identifier is it compared; if either is
                    // empty, mismatched types otherwise count as unchanged. Example: selected
                    // fixed-size against a constrain-proportions baseline, both with empty
                    // identifiers, returns false.
                    return imageModeSelected.IdentifFileName != imageModeInit.IdentifFileName;
                }
            }
            return false;
        }

        /// <summary>
        /// Remplace, dans le fichier de paramétrage, les modes image principale, grande image et vignette
        /// par les modes de transformation globaux correspondants s'ils sont présents,
        /// puis sauvegarde le résultat dans le fichier de paramétrage.
        /// </summary>
        public IResult GlobalToWrapTransformationImageMerge()
        {
            if (FilesUtils.Exists(_settingsTransformationImageFile))
            {
                // The settings are loaded through a temporary file path derived from the current
                // identity; any load error skips the merge and the method still returns OK.
                using (IDataResult<OxTransformationImage> result = OxTransformationImage.LoadSetting(_settingsTransformationImageFile, Misc.DeskTopDataPathTempFileName(OxSecurityPrincipal.Principal.Identity, true)))
                {
                    if (!result.IsError)
                    {
                        OxTransformationImage resultTransformationModes = result.ExtractData();

                        OxTransformationImage finalresultTransformationModes = null;

                        if (resultTransformationModes != null)
                        {
                            // Modes is copied into a List to use FindAll; the Contains test picks
                            // up all three global tags, and the exact-name Find calls below tell
                            // them apart.
                            List<OxTransformationMode> globalTransformationModes = new List<OxTransformationMode>(resultTransformationModes.Modes).FindAll(args => args.TagName.Contains(TagNameGlobalTransformationMode));
                            if (globalTransformationModes != null && globalTransformationModes.Count > 0)
                            {
                                OxTransformationMode globalTransformationMode = globalTransformationModes.Find(arg => arg.TagName == TagNameGlobalTransformationMode);
                                if (globalTransformationMode != null)
                                {
                                    OxTransformationMode tmpTransformationMode = new List<OxTransformationMode>(resultTransformationModes.Modes).Find(arg => arg.TagName == TagNamemMainImageMode);
                                    if (tmpTransformationMode != null)
                                    {
                                        // The existing per-image mode is removed before the global
                                        // mode takes its tag, so one mode per tag remains.
                                        // Example: [mainImageMode, globalTransformation] becomes a
                                        // single mode tagged mainImageMode that holds the former
                                        // global settings.
                                        resultTransformationModes.Remove(tmpTransformationMode);
                                    }
                                    globalTransformationMode.TagName = TagNamemMainImageMode;
                                }

                                OxTransformationMode globalLargeImageMode = globalTransformationModes.Find(arg => arg.TagName == TagNameGlobalLargeImageMode);
                                if (globalLargeImageMode != null)
                                {
                                    OxTransformationMode tmpTransformationMode = new List<OxTransformationMode>(resultTransformationModes.Modes).Find(arg => arg.TagName == TagNameLargeImageMode);
                                    if (tmpTransformationMode != null)
                                    {
                                        resultTransformationModes.Remove(tmpTransformationMode);
                                    }
                                    globalLargeImageMode.TagName = TagNameLargeImageMode;
                                }

                                OxTransformationMode globalThumbnailMode = globalTransformationModes.Find(arg => arg.TagName == TagNameGlobalThumbnailMode);
                                if (globalThumbnailMode != null)
                                {
                                    OxTransformationMode tmpTransformationMode = new List<OxTransformationMode>(resultTransformationModes.Modes).Find(arg => arg.TagName == TagNameThumbnailMode);
                                    if (tmpTransformationMode != null)
                                    {
                                        resultTransformationModes.Remove(tmpTransformationMode);
                                    }
                                    globalThumbnailMode.TagName = TagNameThumbnailMode;
                                }

                                try
                                {
                                    // The merged modes are cloned and rebuilt as settings with
                                    // false; if that result is not OK, or anything here throws,
                                    // the build is retried with true.
                                    finalresultTransformationModes = resultTransformationModes.Clone();

                                    using (IDataResult<SettingTransformationImage> resultSettingTransformationImage = SettingTransformationImage.NewSettingBatchTransformationImageFomClone(finalresultTransformationModes, false))
                                    {
                                        if (resultSettingTransformationImage.IsOk)
                                        {
                                            SettingTransformationImage newTransformationImage = resultSettingTransformationImage.ExtractData();
                                            if (newTransformationImage != null)
                                            {
                                                // The outcome of the save is not inspected; the
                                                // method reports OK either way.
                                                newTransformationImage.SaveSettingTransformationImage(_settingsTransformationImageFile);
                                            }
                                        }
                                        else
                                        {
                                            using (IDataResult<SettingTransformationImage> resultSettingTransformationImage2 = SettingTransformationImage.NewSettingBatchTransformationImageFomClone(finalresultTransformationModes, true))
                                            {
                                                if (resultSettingTransformationImage2.IsOk)
                                                {
                                                    SettingTransformationImage newTransformationImage = resultSettingTransformationImage2.ExtractData();
                                                    if (newTransformationImage != null)
                                                    {
                                                        newTransformationImage.SaveSettingTransformationImage(_settingsTransformationImageFile);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // Same build-and-save with true, reached when the first
                                    // attempt throws; the clone is still null if Clone itself
                                    // threw.
                                    using (IDataResult<SettingTransformationImage> resultSettingTransformationImage = SettingTransformationImage.NewSettingBatchTransformationImageFomClone(finalresultTransformationModes, true))
                                    {
                                        if (resultSettingTransformationImage.IsOk)
                                        {
                                            SettingTransformationImage newTransformationImage = resultSettingTransformationImage.ExtractData();
                                            if (newTransformationImage != null)
                                            {
                                                newTransformationImage.SaveSettingTransformationImage(_settingsTransformationImageFile);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returned for every path that completes: missing file, failed load, nothing to merge,
            // or a merge that was saved.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
