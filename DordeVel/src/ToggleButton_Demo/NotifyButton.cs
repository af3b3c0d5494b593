using System;
using System.Drawing;
using System.Windows.Forms;

/* DESCRIPTION : ATTENTION :
 * ce button ne recouvre pas le phenomene de focus sur un label : pour hyperlink, seul un focus reel permettra de cincer via clavier le button */
namespace ToggleButton_Demo
{
    /// <summary>
    /// Button drawn with user paint that never takes focus or raises standard clicks; it only
    /// reports hover while a notification is shown.
    /// </summary>
    public class NotifyButton : Button
    {
        public event EventHandler OnMousseHover;
        public event EventHandler OnNotifyIsInvisible;

        private Bitmap _imageToNotify;
        private bool _notifyVisible;

        #region " constructor(s) "

        public NotifyButton() : base()
        {
            //L'option UserPaint rend la main au dévelopeur pour réaliser son interface et ses effets de couleurs..           
            //On lui demande aussi de retracer le bouton en fonction de sa taille !
            //SupportsTransparent : les effets de transparences fontionnent bien et c'est notable lors du focus

            //OptimizedDouble.. : les contours sont tecrés correctement, l 'aspect est améliorer
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
            ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);

            // StandardClick and Selectable are off, so the button gets no keyboard focus and no
            // Click from the base class.
            SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable | ControlStyles.StandardDoubleClick, false);



        }
        #endregion

        #region "Method(s): "

        protected override void OnMouseHover(EventArgs e)
        {
            // Hover is forwarded only while the notification is visible; otherwise the cursor is
            // reset and no hover event fires.
            if (_notifyVisible)
            {
                base.OnMouseHover(e);

                EventHandler handler = OnMousseHover;
                // Subscribers receive null instead of EventArgs.Empty, so handlers must not
                // dereference the args.
                if (handler != null) handler(this, null);

            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // bien laisser cette base 
            base.OnPaint(pevent);


        }


        #endregion
        #region "Property(s): "

        public Bitmap ImageToNotify
        {
            get
            {
                return _imageToNotify;
            }
            set
            {
                // Reference comparison only; assigning the same bitmap again does nothing and does
                // not repaint.
                if (_imageToNotify == value)
                    return;

                _imageToNotify = value;

            }
        }
        public bool NotifyVisible
        {
            get
            {
                return _notifyVisible;
            }
            set
            {
                // Setting the same value is a no-op, so OnNotifyIsInvisible fires only on a
                // true-to-false transition.
                if (_notifyVisible == value)
                    return;

                _notifyVisible = value;
                if (_notifyVisible == false)
                {
                    EventHandler handler = OnNotifyIsInvisible;
                    if (handler != null) handler(this, null);

                }
                // Repaint runs after the invisible notification, so handlers see the new state
                // before the redraw.
                Invalidate();// pour que la maj soit correcte toute les transparences soient bien perçues
            }

        }
        #endregion
    }

}
