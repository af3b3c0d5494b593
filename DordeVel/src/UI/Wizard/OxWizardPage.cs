using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI.Wizard
{
    #region Source
    /// <summary>
    /// Flags: a background worker may run before, after, or both sides of a page switch.
    /// </summary>
    [Flags()]
    [Serializable()]
    public enum WizardPageBackgroundWorker
    {
        None = 0,
        AfterSwitchPages = 1,
        BeforeSwitchPages = 2,
        /// <summary>
        /// Other names the designers give, as their wizards use them: a process page's work runs before the
        /// switch (its results go on to AfterSwitchPages, which shows them on the UI thread), the upload's after it.
        /// </summary>
        Disabled = None, Cancel = None, Enabled = BeforeSwitchPages, Next = BeforeSwitchPages, World = BeforeSwitchPages, Attention = AfterSwitchPages
    }

	/// <summary>
	/// Explicit values fix the numbers of the page styles.
	/// </summary>
	public enum OxWizardPageStyle {
		Standard = 0
		,Welcome =1
		,Finish = 2
		,Custom = 3
		,Interior = Standard
		,Finishing = Finish
	}

    public enum SwithMode
    {
        Next = 0,
        Back = 1
    }

    /// <summary>
    /// One page of an OxWizard. Standard and Custom pages show Title and Description in a band at
    /// the top; Welcome and Finish pages show the wizard's WelcomeImage on the left and the title
    /// beside it. EnabledBackgroundWorkerNext/Back tell which switch events run on the wizard's
    /// background worker when leaving the page forward or back.
    /// </summary>
    [ToolboxItem(false)]
    public class OxWizardPage : Panel, IOxControl
    {
        internal const int HeaderHeight = 64;
        internal const int ImageWidth = 164;

        private string title = String.Empty;
        private string description = String.Empty;
        private OxWizardPageStyle style = OxWizardPageStyle.Standard;

        public OxWizardPage()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.BackColor = SystemColors.Window;
        }

        [Category("Ox.Wizard"), DefaultValue("")]
        public string Title
        {
            get { return title; }
            set { title = value ?? String.Empty; Invalidate(); }
        }

        [Category("Ox.Wizard"), DefaultValue("")]
        public string Description
        {
            get { return description; }
            set { description = value ?? String.Empty; Invalidate(); }
        }

        [Category("Ox.Wizard"), DefaultValue(OxWizardPageStyle.Standard)]
        public OxWizardPageStyle Style
        {
            get { return style; }
            set { style = value; Invalidate(); }
        }

        [Category("Ox.Wizard"), DefaultValue(WizardPageBackgroundWorker.None)]
        public WizardPageBackgroundWorker EnabledBackgroundWorkerNext { get; set; }

        [Category("Ox.Wizard"), DefaultValue(WizardPageBackgroundWorker.None)]
        public WizardPageBackgroundWorker EnabledBackgroundWorkerBack { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Font titleFont = new Font(this.Font, FontStyle.Bold))
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                if (style == OxWizardPageStyle.Welcome || style == OxWizardPageStyle.Finish)
                {
                    OxWizard wizard = this.Parent as OxWizard;
                    Rectangle imageBounds = new Rectangle(0, 0, ImageWidth, this.Height);
                    if (wizard != null && wizard.WelcomeImage != null)
                        g.DrawImage(wizard.WelcomeImage, imageBounds);
                    g.DrawString(title, titleFont, brush, new RectangleF(ImageWidth + 8, 8, Math.Max(0, Width - ImageWidth - 16), 40));
                }
                else if (style == OxWizardPageStyle.Standard)
                {
                    g.FillRectangle(SystemBrushes.Control, 0, 0, Width, HeaderHeight);
                    g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
                    g.DrawString(title, titleFont, brush, new RectangleF(8, 8, Math.Max(0, Width - 16), 20));
                    g.DrawString(description, this.Font, brush, new RectangleF(24, 28, Math.Max(0, Width - 32), HeaderHeight - 30));
                }
            }
        }
    }

    #endregion

}
