/*
 * Picture box whose Image and InitialImage assignments both pass through OxPictureImageHelper.
 * Click, double-click, Enter, F11 and PreviewImage each call the helper's ShowFullScreen with the
 * matching PictureBehaviorMode value. Settings such as BehaviorMode, FullScreenMode, ViewMode,
 * PreviewImageEnabled and the clone and resize flags are only stored here; the helper receives the
 * control itself on each call. The IInternalOxPicture members expose the SDI form component, the
 * design-mode flag and the preview form slot. Image keeps a visible preview form in step: a new
 * image is pushed to it, and a null image closes it.
 */
namespace DordeVel.UI.CommonControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DordeVel.UI;
    using DordeVel.UI.UIInterfaces;

    using IxdeNia.Sys.ITCData.Utils;



    [DefaultProperty("PreviewImageEnabled")]
    public class OxPictureBox : PictureBox, IInternalOxPicture, IOxPicture, ISupportInitialize, IOxControl
    {
        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties, so the
        /// designer does not serialize them unless they are changed.
        /// </summary>
        private FormViewMode viewMode = FormViewMode.SDI;
        private bool previewImageEnabled = true;
        private OxSDIFormComponent sdiForm;
        private PictureBehaviorMode behaviorMode = PictureBehaviorMode.All;
        /// <summary>
        /// Created in the constructor and given to the SDI form component; Dispose(bool) disposes
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Assigned only through IInternalOxPicture.PreviewForm; every access in this class goes
        /// through PreviewImageFormVisible, which checks for null first.
        /// </summary>
        private PreviewImageForm previewForm;
        private PictureBoxFullScreenMode fullScreenMode = PictureBoxFullScreenMode.PreviewForm;
        private bool cloneImage = false;
        private bool cloneInitialImage = false;
        private bool resizeImage = false;

        [Category("OxBehavior"), DefaultValue(false)]
        public bool ResizeImage
        {
            get
            {
                return this.resizeImage;
            }
            set
            {
                this.resizeImage = value;
            }
        }

        [Category("OxInstance"), DefaultValue(false)]
        public bool CloneInitialImage
        {
            get
            {
                return this.cloneInitialImage;
            }
            set
            {
                this.cloneInitialImage = value;
            }
        }

        [DefaultValue(false), Category("OxInstance")]
        public bool CloneImage
        {
            get
            {
                return this.cloneImage;
            }
            set
            {
                this.cloneImage = value;
            }
        }

        /// <summary>
        /// False both when no preview form has been set and when it exists but is hidden.
        /// </summary>
        [Browsable(false)]
        public bool PreviewImageFormVisible
        {
            get
            {
                return (this.previewForm != null) && this.previewForm.Visible;
            }
        }

        [Category("OxBehavior"), DefaultValue(PictureBoxFullScreenMode.PreviewForm)]
        public PictureBoxFullScreenMode FullScreenMode
        {
            get
            {
                return this.fullScreenMode;
            }
            set
            {
                this.fullScreenMode = value;
            }
        }

        [Category("OxBehavior"), DefaultValue(true)]
        public bool PreviewImageEnabled
        {
            get
            {
                return this.previewImageEnabled;
            }
            set
            {
                this.previewImageEnabled = value;
            }
        }

        [DefaultValue(FormViewMode.SDI), Category("OxBehavior")]
        public FormViewMode ViewMode
        {
            get
            {
                return this.viewMode;
            }
            set
            {
                this.viewMode = value;
            }
        }

        [DefaultValue(PictureBehaviorMode.All), Category("OxBehavior")]
        public PictureBehaviorMode BehaviorMode
        {
            get
            {
                return this.behaviorMode;
            }
            set
            {
                this.behaviorMode = value;
            }
        }

        [Bindable(true), Localizable(true), Category("OxAppearance")]
        public new System.Drawing.Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                // Whatever the helper returns is what the base control displays and what the
                // getter returns, which need not be the object assigned.
                base.Image = OxPictureImageHelper.SetNewImage(this, value);

                if (this.PreviewImageFormVisible)
                {
                    // The test uses the assigned value, not the helper's result: null closes a
                    // visible preview, and anything else sends the stored image to it.
                    if (value == null)
                    {
                        this.previewForm.Close();
                    }
                    else
                    {
                        this.previewForm.Image = base.Image;
                    }
                }
            }
        }

        [Bindable(true), Localizable(true), Category("OxAppearance")]
        public new System.Drawing.Image InitialImage
        {
            get
            {
                return base.InitialImage;
            }
            set
            {
                // Same helper pattern as Image, but the preview form is not touched.
                base.InitialImage = OxPictureImageHelper.SetNewInitialImage(this, value);
            }
        }

        /// <summary>
        /// The finally block makes the base handler, and so the DoubleClick event, run even if the
        /// helper throws; the exception still propagates afterwards.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                OxPictureImageHelper.ShowFullScreen(this, PictureBehaviorMode.FullScreen_DbClick, null);
            }
            finally
            {
                base.OnDoubleClick(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                OxPictureImageHelper.ShowFullScreen(this, PictureBehaviorMode.FullScreen_Click, null);
            }
            finally
            {
                base.OnClick(e);
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            try
            {
                // Only Return and F11 reach the helper; every key, handled or not, is then passed
                // to the base handler.
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Return:
                        OxPictureImageHelper.ShowFullScreen(this, PictureBehaviorMode.FullScreen_Enter, null);
                        break;

                    case System.Windows.Forms.Keys.F11:
                        OxPictureImageHelper.ShowFullScreen(this, PictureBehaviorMode.FullScreen_F11, null);
                        break;
                }
            }
            finally
            {
                base.OnPreviewKeyDown(e);
            }
        }

        public OxPictureBox()
        {
            // The field has no initializer, so this check always finds null in the constructor and
            // a new container is always created for the SDI form component.
            if (components == null) components = new System.ComponentModel.Container();
            this.sdiForm = new OxSDIFormComponent(components);

            // SizeMode Normal draws the image at its own size from the top-left corner, clipped to
            // the control.
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // The helper's static handler is attached here so it runs when this control is
            // disposed.
            this.Disposed += new EventHandler(OxPictureImageHelper.OxPictureBox_Disposed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses the same mode as pressing Enter, so code and keyboard open the preview the same
        /// way.
        /// </summary>
        public void PreviewImage()
        {
            OxPictureImageHelper.ShowFullScreen(this, PictureBehaviorMode.FullScreen_Enter, null);
        }

        /// <summary>
        /// A preview form that exists but is hidden is left as it is.
        /// </summary>
        public void ClosePreviewForm()
        {
            if (this.PreviewImageFormVisible)
            {
                this.previewForm.Close();
            }
        }

        OxSDIFormComponent IInternalOxPicture.SdiForm
        {
            get 
            {
                return this.sdiForm;
            }
        }

        bool IInternalOxPicture.DesignMode
        {
            get 
            {
                return DesignMode;
            }
        }

        /// <summary>
        /// The setter is the only place in this class that assigns previewForm.
        /// </summary>
        PreviewImageForm IInternalOxPicture.PreviewForm
        {
            get
            {
                return previewForm;
            }
            set
            {
                previewForm = value;
            }
        }
    }
}
