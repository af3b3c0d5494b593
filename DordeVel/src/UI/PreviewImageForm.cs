using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeVel.UI
{
    /// <summary>
    /// Window showing an image at full size, opened by a picture control (OxPicture) or an editor.
    /// </summary>
    public class PreviewImageForm : OxForm
    {
        private PictureBox pictureBox;

        public PreviewImageForm()
        {
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.pictureBox);
            this.ClientSize = new Size(640, 480);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The picture control that opened this preview, if any.
        /// </summary>
        [Browsable(false)]
        public IOxPicture OxPicture { get; set; }

        public Image Image
        {
            get { return this.pictureBox.Image; }
            set { this.pictureBox.Image = value; }
        }
    }

    /// <summary>
    /// Arguments of an action asked from a preview window.
    /// </summary>
    public class PreviewImageFormActionArgs : EventArgs
    {
    }
}
