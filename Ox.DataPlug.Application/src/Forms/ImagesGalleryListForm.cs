/*
 * A window that fills itself with an ImageUserControl and, once closed, asks that control to save
 * its layout. The control itself may close the window.
 */
using System.Windows.Forms;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.UserControls;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Window of the account's image gallery: hosts the ImageUserControl, which closes this form
    /// once the last image is deleted.
    /// </summary>
    public class ImagesGalleryListForm : OxForm
    {
        private System.ComponentModel.IContainer components;
        private ImageUserControl imageUserControl;

        public ImagesGalleryListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the grid layout after closing.
        /// </summary>
        private void ImagesGalleryListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on FormClosed, after closing but before the form and its controls are disposed,
            // so the control is still there to save from.
            imageUserControl.SaveLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.imageUserControl = new ImageUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageUserControl
            // 
            this.imageUserControl.Dock = DockStyle.Fill;
            this.imageUserControl.Name = "imageUserControl";
            // 
            // ImagesGalleryListForm
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.imageUserControl);
            this.Name = "ImagesGalleryListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.Images;
            this.FormClosed += new FormClosedEventHandler(this.ImagesGalleryListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
