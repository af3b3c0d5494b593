/*
 * A dialog that loads one image file into a zoomed preview and binds a new
 * rotate/contrast/brightness transformation object to a property grid. OK passes the stored path
 * and that object to OxTransformationMode.ApplyAndSaveTransformation, and Cancel closes without
 * saving. The preview is an in-memory copy, and both it and the transformation are disposed with
 * the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxDrawing;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Rotation, brightness and contrast of one image file, written back into the same file on
    /// OK.
    /// </summary>
    public class ImageUnitTransformation : OxForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBox imagePictureBox;
        private OxPropertyGrid transformationPropertyGrid;
        private OxButton okButton;
        private OxButton cancelButton;
        private Panel buttonPanel;

        private readonly string _PathFileName;
        private readonly OxRotateContrastBrightness _Transformation;

        /// <param name="pathFileName">Full name of the image file to change.</param>
        public ImageUnitTransformation(string pathFileName)
        {
            InitializeComponent();
            _PathFileName = pathFileName;
            _Transformation = (OxRotateContrastBrightness)OxTransformationMode.RotateContrastBrightnessInfo.NewDrawingClass();
            transformationPropertyGrid.SelectedObject = _Transformation;
            // A null, empty or missing path leaves the preview empty, which keeps OK disabled
            // below.
            if (!STRUtils.IsNullOrEmpty(pathFileName) && File.Exists(pathFileName))
            {
                // Read through a copy so the file stays free for the save.
                using (var stream = new MemoryStream(File.ReadAllBytes(pathFileName)))
                using (var image = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream open for the life of the image. new Bitmap
                    // copies the pixels, so the preview stays valid after both using blocks
                    // dispose the stream and the decoded image.
                    imagePictureBox.Image = new Bitmap(image);
                }
                Text = Path.GetFileName(pathFileName);
            }
            okButton.Enabled = imagePictureBox.Image != null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // On error the dialog stays open and shows the details, so the settings can be changed
            // and OK pressed again. Only success sets DialogResult to OK, which closes the form.
            IResult result = OxTransformationMode.ApplyAndSaveTransformation(_PathFileName, _Transformation);
            if (result.IsError)
            {
                MessageBox.Show(this, result.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (imagePictureBox.Image != null)
                    imagePictureBox.Image.Dispose();
                _Transformation.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.imagePictureBox = new PictureBox();
            this.transformationPropertyGrid = new OxPropertyGrid();
            this.buttonPanel = new Panel();
            this.okButton = new OxButton();
            this.cancelButton = new OxButton();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Dock = DockStyle.Fill;
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // transformationPropertyGrid
            // 
            this.transformationPropertyGrid.Dock = DockStyle.Right;
            this.transformationPropertyGrid.Name = "transformationPropertyGrid";
            this.transformationPropertyGrid.Width = 260;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 40;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Location = new Point(432, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(80, 24);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(518, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(80, 24);
            this.cancelButton.Text = SR.Cancel;
            // 
            // ImageUnitTransformation
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(610, 420);
            this.Controls.Add(this.imagePictureBox);
            this.Controls.Add(this.transformationPropertyGrid);
            this.Controls.Add(this.buttonPanel);
            this.Name = "ImageUnitTransformation";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.ImagesTransformation;
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
