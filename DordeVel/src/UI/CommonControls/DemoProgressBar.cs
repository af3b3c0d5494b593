/*
 * Draws a progress bar entirely in user code: a caption and, optionally, a validation bitmap, both
 * at the same spot near the top-left corner. Setting TextValue or assigning a different
 * ValidationImage repaints the control at once. Toggling ValidationImageVisible only stores the
 * flag, so that change shows on the next repaint. Drawing the text first and the image second
 * means the image covers the start of the caption when both are shown.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DordeVel.UI.CommonControls
{
	/// <summary>
	/// Surcharge le comportement du <see cref="ProgressBar"/> notamment en ce qui concerne l'affiche du texte et d'une image de validation
	/// </summary>
    public class DemoProgressBar : ProgressBar
    {
        #region memory variables
        /// <summary>
        /// Text to be displayed
        /// </summary>
        [Description("Text inside the ProgressBar"), Category("MiroVan")]
        string textValue;
        bool _validationImageVisible;
        Bitmap _validationImage;

        #endregion
     
        /// <summary>
        /// Constructeur
        /// </summary>
        public DemoProgressBar()
        {
            // With UserPaint on, the base ProgressBar no longer draws itself, so what appears on
            // screen is only what OnPaint below draws: the text and the optional image.
            SetStyle(ControlStyles.UserPaint, true);
        }

        #region definition of public methods
        public string TextValue
        {
            get 
            { 
                return textValue; 
            }
            set 
            { 
                textValue = value;
                
                /*refreshes the control because of double buffering and so on*/
                Refresh();
            }
        }
        public bool ValidationImageVisible
        {
            get { return _validationImageVisible; }
            // No Refresh here, unlike the other two properties, so showing or hiding the image
            // needs a later repaint (for example Refresh, or setting TextValue).
            set { _validationImageVisible = value; }
        }
        public Bitmap ValidationImage
        {
            get { return _validationImage; }
            // Assigning the same bitmap reference returns early and skips the repaint; a different
            // reference, including null, is stored and repainted.
            set { if (_validationImage == value) return; _validationImage = value;
            Refresh();
            }
        }
        #endregion
        

        #region overriding Paint, PaintBackground methods
        protected override void OnPaintBackground(PaintEventArgs p)
        {
            base.OnPaintBackground(p);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            
            Rectangle rect = e.ClipRectangle;

            Graphics g = e.Graphics;
            {
                Rectangle wallpaper = e.ClipRectangle;
            
            
                StringFormat sFormat = new StringFormat(StringFormatFlags.NoWrap);  
            
                sFormat.Alignment = StringAlignment.Near;
            
                 // The caption is drawn left-aligned without wrapping at x 0, y 4, in 11-point
                 // Arial with a fixed dark blue RGB (27, 57, 95), whatever the control's Font and
                 // ForeColor are.
                 g.DrawString
                    (
                    textValue,
                    new Font("Arial", 11, FontStyle.Regular),
                    new SolidBrush(System.Drawing.Color.FromArgb(27, 57, 95)),
                    0, 4,
                    sFormat
                    );
                 // Both the null check and the visibility flag must pass; the image is drawn
                 // unscaled with its top-left corner at (0, 4), the same point as the text.
                 if (_validationImage != null)
                 {
                     
                     if (_validationImageVisible)
                     {
                         e.Graphics.DrawImage(_validationImage, new PointF(0, 4));
                     }
                     else
                     {
                         // While hidden, the bitmap is simply not drawn; its pixels are left as they are.
                         

                     }

                 }
                
              // Only the StringFormat created for this paint pass is disposed here.
              sFormat.Dispose();
            }    
        }
        #endregion

    }
}
