/*
 * WinForms user control that shows an image in a docked PictureBox with separate horizontal and
 * vertical scroll bars. When the image or the control size changes, DisplayScrollBars and
 * SetScrollBarValues recompute the bars, and HandleScroll paints the scrolled part of the image
 * straight onto the picture box. Clicks, double-clicks, Enter and F11 go to
 * OxPictureImageHelper.ShowFullScreen, which reaches the preview form and SDI component through
 * the explicit IInternalOxPicture members. ISupportInitialize.EndInit hooks the resize handlers,
 * so a caller must finish initialization for size changes to update the bars.
 */
#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using DordeVel.UI.UIInterfaces;

#endregion Usings

namespace DordeVel.UI
{

#region OxPictureBoxScroll

[ToolboxItem(false)]
[DefaultProperty("PreviewImageEnabled")]
public class OxPictureBoxScroll: OxUserControl, IInternalOxPicture, IOxPicture, ISupportInitialize, IOxControl
{
#region Properties

   private bool asynchMode = true;
   private PictureBehaviorMode behaviorMode;

#region privatefields
   private OxSDIFormComponent sdiForm;
   private PictureBoxFullScreenMode fullScreenMode = PictureBoxFullScreenMode.PreviewForm;
   private FormViewMode viewMode = FormViewMode.SDI;
   private bool previewImageEnabled = true;
   private PreviewImageForm previewForm;
   private bool cloneImage;
   private bool cloneInitialImage;
   private bool resizeImage;
#endregion privatefields
#region objectfields
   #endregion objectfields
#endregion Properties

#region Getters
   [DefaultValue(false)]
   [Category("OxBehavior")]
   public bool ResizeImage
   {
	  get { return resizeImage; }
	  set { resizeImage = value; }
   }

   [Category("OxBehavior")]
   [DefaultValue(true)]
   public bool PreviewImageEnabled
   {
	  get { return previewImageEnabled; }
	  set { previewImageEnabled = value; }
   }

   [Category("OxBehavior")]
   [DefaultValue(FormViewMode.SDI)]
   public FormViewMode ViewMode
   {
	  get { return viewMode; }
	  set { viewMode = value; }
   }

   [Category("OxBehavior")]
   [DefaultValue(PictureBoxFullScreenMode.PreviewForm)]
   public PictureBoxFullScreenMode FullScreenMode
   {
	  get { return fullScreenMode; }
	  set { fullScreenMode = value; }
   }

   /// <summary>
   /// The setter ignores every assigned value, so the offset always reads from the base control.
   /// </summary>
   [Browsable(false)]
   public override Point AutoScrollOffset
   {
	  get { return base.AutoScrollOffset; }
	  set { }
   }

   [DefaultValue(false)]
   [Category("OxInstance")]
   public bool CloneInitialImage
   {
	  get { return cloneInitialImage; }
	  set { cloneInitialImage = value; }
   }

   [DefaultValue(false)]
   [Category("OxInstance")]
   public bool CloneImage
   {
	  get { return cloneImage; }
	  set { cloneImage = value; }
   }

   [DefaultValue(PictureBehaviorMode.None)]
   [Category("OxBehavior")]
   public PictureBehaviorMode BehaviorMode
   {
	  get { return behaviorMode; }
	  set { behaviorMode = value; }
   }

   [Category("OxBehavior")]
   public bool AsynchMode
   {
	  get { return asynchMode; }
	  set { asynchMode = value; }
   }

#region InitialImage

   [Localizable(true)]
   [Category("OxBehavior")]
   [RefreshProperties(RefreshProperties.All)]
   public Image InitialImage
   {
	  get { return ViewImagePictureBox.InitialImage; }
	  // The new initial image passes through OxPictureImageHelper.SetNewInitialImage, and the
	  // picture box stores whatever that call returns.
	  set { ViewImagePictureBox.InitialImage = OxPictureImageHelper.SetNewInitialImage(this, value); }
   }
#endregion InitialImage

#region Image

   [DefaultValue(null)]
   [Browsable(false)]
   public Image Image
   {
	  get { return ViewImagePictureBox.Image; }
	  set
	  {
		 // The value first passes through OxPictureImageHelper.SetNewImage, and the later steps
		 // work on the picture box's stored image rather than on value itself.
		 ViewImagePictureBox.Image = OxPictureImageHelper.SetNewImage<OxPictureBoxScroll>(this, value);

		 if (ViewImagePictureBox.Image != null)
		 {
			DisplayScrollBars();
			SetScrollBarValues();
		 }

		 // An open preview window follows the control: it closes when the image is cleared and
		 // otherwise shows the same stored image.
		 if (PreviewImageFormVisible)
		 {
			if (value == null)
			   previewForm.Close();
			else
			   previewForm.Image = ViewImagePictureBox.Image;
		 }
	  }
   }
#endregion Image
#endregion Getters



   /// <summary>
   /// During an asynchronous load the image size is known only once loading ends, so this handler
   /// clears the wait cursors and then recomputes the scroll bars.
   /// </summary>
   void ViewImagePictureBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
   {
	  ((PictureBox) sender).UseWaitCursor = false;
	  this.UseWaitCursor = false;

	  DisplayScrollBars();
	  SetScrollBarValues();
   }

#region Events for showing PictureView

   [Browsable(false)]
   public bool PreviewImageFormVisible
   {
	  // False both when no preview form has been created and when the form exists but is hidden.
	  get { return previewForm != null && previewForm.Visible; }
   }

   void ViewImagePictureBox_DoubleClick(object sender, EventArgs e)
   {
	  // Each trigger passes its own PictureBehaviorMode, plus the resize handler as a callback, to
	  // the shared helper.
	  OxPictureImageHelper.ShowFullScreen<OxPictureBoxScroll>(this, PictureBehaviorMode.FullScreen_DbClick,
		 ViewImagePictureBox_Resize);
   }

   void ViewImagePictureBox_Click(object sender, EventArgs e)
   {
	  OxPictureImageHelper.ShowFullScreen<OxPictureBoxScroll>(this, PictureBehaviorMode.FullScreen_Click,
		 ViewImagePictureBox_Resize);
   }

   void ViewImagePictureBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
   {
	  // Only Return and F11 open the full-screen view; every other key is ignored here.
	  switch (e.KeyCode)
	  {
		 case Keys.Return:
			OxPictureImageHelper.ShowFullScreen<OxPictureBoxScroll>(this, PictureBehaviorMode.FullScreen_Enter,
			   ViewImagePictureBox_Resize);
			break;
		 case Keys.F11:
			OxPictureImageHelper.ShowFullScreen<OxPictureBoxScroll>(this, PictureBehaviorMode.FullScreen_F11,
			   ViewImagePictureBox_Resize);
			break;
	  }
   }
#endregion Events for showing PictureView

#region Scrollbar

   public void DisplayScrollBars()
   {
	  if (ViewImagePictureBox.Image == null)
		 return;

	  // Horizontal scrolling is enabled only when the image is at least as wide as the box plus
	  // the vertical bar's width; for example, with a 441-pixel box and a 17-pixel bar, a
	  // 500-pixel image enables it (441 > 483 is false), while a 450-pixel image does not (441 >
	  // 433).
	  if (ViewImagePictureBox.Width > ViewImagePictureBox.Image.Width - VScrollBar.Width)
	  {
		 HScrollBar.Enabled = false;
	  }
	  else
	  {
		 HScrollBar.Enabled = true;
	  }
	  if (ViewImagePictureBox.Height > ViewImagePictureBox.Image.Height - HScrollBar.Height)
	  {
		 VScrollBar.Enabled = false;
	  }
	  else
	  {
		 VScrollBar.Enabled = true;
	  }
	  // When either bar is active the image is drawn from the top-left corner, so scroll values
	  // map directly to image pixels; otherwise it is centred.
	  if (VScrollBar.Enabled || HScrollBar.Enabled)
	  {
		 ViewImagePictureBox.SizeMode = PictureBoxSizeMode.Normal;
	  }
	  else
	  {
		 ViewImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
	  }


   }

   private void HandleScroll(object sender, ScrollEventArgs e)
   {
	  if (ViewImagePictureBox.Image != null)
	  {
		 // Copies a viewport-sized rectangle of the image, starting at the bar values, onto the
		 // box at 1:1 scale; because it draws through CreateGraphics, the next normal repaint of
		 // the box replaces it.
		 Graphics c = ViewImagePictureBox.CreateGraphics();
		 c.DrawImage(ViewImagePictureBox.Image,
			new Rectangle(0, 0, ViewImagePictureBox.Right - VScrollBar.Width,
			   ViewImagePictureBox.Bottom - HScrollBar.Height),
			new Rectangle(HScrollBar.Value, VScrollBar.Value, ViewImagePictureBox.Right - VScrollBar.Width,
			   ViewImagePictureBox.Bottom - HScrollBar.Height), GraphicsUnit.Pixel);
		 ViewImagePictureBox.Update();
		 c.Dispose();
	  }
   }

   public void SetScrollBarValues()
   {
	  if (ViewImagePictureBox.Image == null)
		 return;

	  VScrollBar.Minimum = 0;
	  HScrollBar.Minimum = 0;

	  // Setting the scroll bar values for width
	  if (ViewImagePictureBox.Image.Size.Width - ViewImagePictureBox.ClientSize.Width > 0)
	  {
		 // When the image is not larger than the client area, Maximum keeps whatever value it
		 // already had.
		 HScrollBar.Maximum = ViewImagePictureBox.Image.Size.Width - ViewImagePictureBox.ClientSize.Width; 
	  }
	  if (VScrollBar.Visible)
		 HScrollBar.Maximum += VScrollBar.Width;

	  // WinForms scroll bars can only reach Maximum - LargeChange + 1, so LargeChange is added
	  // back afterwards; for example, a 1000-pixel image in a 400-pixel client with the vertical
	  // bar visible gives 600 + 17 = 617, LargeChange 61, SmallChange 30 and Maximum 678.
	  HScrollBar.LargeChange = HScrollBar.Maximum/10;
	  HScrollBar.SmallChange = HScrollBar.Maximum/20;
	  HScrollBar.Maximum += HScrollBar.LargeChange;

	  // Setting the scroll bar values for height
	  if (ViewImagePictureBox.Image.Size.Height - ViewImagePictureBox.ClientSize.Height > 0)
	  {
		 VScrollBar.Maximum = ViewImagePictureBox.Image.Size.Height - ViewImagePictureBox.ClientSize.Height;
	  }
	  if (HScrollBar.Visible)
		 VScrollBar.Maximum += HScrollBar.Height;

	  VScrollBar.LargeChange = VScrollBar.Maximum/10;
	  VScrollBar.SmallChange = VScrollBar.Maximum/20;
	  VScrollBar.Maximum += VScrollBar.LargeChange;

   }

   /// <summary>
   /// Also serves as the callback given to ShowFullScreen; it recomputes both bars and repaints the
   /// sender.
   /// </summary>
   private void ViewImagePictureBox_Resize(object sender, EventArgs e)
   {
	  if (ViewImagePictureBox.Image != null)
	  {
		 DisplayScrollBars();
		 SetScrollBarValues();
		 ((Control) sender).Refresh();
	  }
   }

   private void ViewImagePictureBox_ResizeEnd(object sender, EventArgs e)
   {
	  // Runs after a resize has repainted the box from the origin, and redraws the current scroll
	  // position when a bar is active; the null event args are not read by HandleScroll.
	  if (VScrollBar.Enabled || HScrollBar.Enabled)
	  {
		 HandleScroll(this, null);
	  }
   }
#endregion Scrollbar

#region Methods

   public void PreviewImage()
   {
	  // Uses the double-click trigger mode, so a programmatic preview behaves like a double-click.
	  OxPictureImageHelper.ShowFullScreen<OxPictureBoxScroll>(this, PictureBehaviorMode.FullScreen_DbClick,
		 ViewImagePictureBox_Resize);
   }

   public void ClosePreviewForm()
   {
	  if (PreviewImageFormVisible)
		 previewForm.Close();
   }

   #region Interface ISupportInitialize

   void ISupportInitialize.BeginInit()
   {

   }

   void ISupportInitialize.EndInit()
   {
	  // When a parent form exists, its Resize and ResizeEnd drive the updates; otherwise both
	  // handlers are attached to this control's own Resize event.
	  Form form = this.FindForm();

	  if (form != null)
	  {
		 form.Resize += ViewImagePictureBox_Resize;
		 form.ResizeEnd += ViewImagePictureBox_ResizeEnd;
	  }
	  else
	  {
		 this.Resize += ViewImagePictureBox_Resize;
		 this.Resize += ViewImagePictureBox_ResizeEnd;
	  }
   }
   #endregion Interface ISupportInitialize

#endregion Methods

#region Interface IInternalOxPicture

   #region Contructor
   public OxPictureBoxScroll()
   {
	  InitializeComponent();
	  // Runs the Image setter once with null, so the helper's SetNewImage sees the control's
	  // starting state; no preview form exists yet, so the preview branch is skipped.
	  Image = null;

	  if (components == null)
		 components = new System.ComponentModel.Container();

	  // The SDI component is given the components container that Dispose later disposes.
	  sdiForm = new OxSDIFormComponent(components);
	  this.Disposed += OxPictureImageHelper.OxPictureBox_Disposed;
   }
#endregion Contructor

   OxSDIFormComponent IInternalOxPicture.SdiForm
   {
	  get { return sdiForm; }
   }

   bool IInternalOxPicture.DesignMode
   {
	  get { return this.DesignMode; }
   }

   /// <summary>
   /// Read and written only through IInternalOxPicture, which lets the helper store the preview
   /// form it creates.
   /// </summary>
   PreviewImageForm IInternalOxPicture.PreviewForm
   {
	  get { return previewForm; }
	  set { previewForm = value; }
   }
   #endregion Interface IInternalOxPicture

   #region Generated code

   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
   protected override void Dispose(bool disposing)
   {
	  // Disposes the designer container, which holds the context menu and anything else registered
	  // with it.
	  if (disposing && (components != null))
	  {
		 components.Dispose();
	  }
	  base.Dispose(disposing);
   }

   #region Component Designer generated code
   /// <summary> 
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent()
   {
	  components = new System.ComponentModel.Container();
	  PreviewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
	  saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  SepToolStrip = new System.Windows.Forms.ToolStripSeparator();
	  sizeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  NormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  StretchImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  AutoSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
	  CenterImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
       PreviewSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
       HScrollBar = new System.Windows.Forms.HScrollBar();
       VScrollBar = new System.Windows.Forms.VScrollBar();
       ViewImagePictureBox = new System.Windows.Forms.PictureBox();
	  PreviewContextMenuStrip.SuspendLayout();
       ((System.ComponentModel.ISupportInitialize)(ViewImagePictureBox)).BeginInit();
       SuspendLayout();
       // 
       // PreviewContextMenuStrip
       // 
       PreviewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            saveAsToolStripMenuItem,
            reloadToolStripMenuItem,
            SepToolStrip,
            sizeModeToolStripMenuItem});
       PreviewContextMenuStrip.Name = "PreviewContextMenuStrip";
       PreviewContextMenuStrip.Size = new System.Drawing.Size(129, 76);
       // 
       // saveAsToolStripMenuItem
       // 
       saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
       saveAsToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
       saveAsToolStripMenuItem.Tag = "0";
       saveAsToolStripMenuItem.Text = "Save as";
       // 
       // reloadToolStripMenuItem
       // 
       reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
       reloadToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
       reloadToolStripMenuItem.Tag = "1";
       reloadToolStripMenuItem.Text = "Reload";
       // 
       // SepToolStrip
       // 
       SepToolStrip.Name = "SepToolStrip";
       SepToolStrip.Size = new System.Drawing.Size(125, 6);
       SepToolStrip.Visible = false;
       // 
       // sizeModeToolStripMenuItem
       // 
       sizeModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            NormalToolStripMenuItem,
            StretchImageToolStripMenuItem,
            AutoSizeToolStripMenuItem,
            CenterImageToolStripMenuItem});
       sizeModeToolStripMenuItem.Name = "sizeModeToolStripMenuItem";
       sizeModeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
       sizeModeToolStripMenuItem.Text = "Size Mode";
       sizeModeToolStripMenuItem.Visible = false;
       // 
       // NormalToolStripMenuItem
       // 
       NormalToolStripMenuItem.Checked = true;
       NormalToolStripMenuItem.CheckOnClick = true;
       NormalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
       NormalToolStripMenuItem.Name = "NormalToolStripMenuItem";
       NormalToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
       NormalToolStripMenuItem.Tag = "0";
       NormalToolStripMenuItem.Text = "Normal";
       // 
       // StretchImageToolStripMenuItem
       // 
       StretchImageToolStripMenuItem.CheckOnClick = true;
       StretchImageToolStripMenuItem.Name = "StretchImageToolStripMenuItem";
       StretchImageToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
       StretchImageToolStripMenuItem.Tag = "1";
       StretchImageToolStripMenuItem.Text = "Stretch Image";
       // 
       // AutoSizeToolStripMenuItem
       // 
       AutoSizeToolStripMenuItem.CheckOnClick = true;
       AutoSizeToolStripMenuItem.Name = "AutoSizeToolStripMenuItem";
       AutoSizeToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
       AutoSizeToolStripMenuItem.Tag = "2";
       AutoSizeToolStripMenuItem.Text = "Auto Size";
       // 
       // CenterImageToolStripMenuItem
       // 
       CenterImageToolStripMenuItem.CheckOnClick = true;
       CenterImageToolStripMenuItem.Name = "CenterImageToolStripMenuItem";
       CenterImageToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
       CenterImageToolStripMenuItem.Tag = "3";
       CenterImageToolStripMenuItem.Text = "Center Image";
       // 
       // PreviewSaveFileDialog
       // 
       PreviewSaveFileDialog.Title = "Save as";
       // 
       // HScrollBar
       // 
       HScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
       HScrollBar.Enabled = false;
       HScrollBar.Location = new System.Drawing.Point(0, 393);
       HScrollBar.Name = "HScrollBar";
       HScrollBar.Size = new System.Drawing.Size(441, 17);
       HScrollBar.TabIndex = 1;
       HScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(HandleScroll);
       // 
       // VScrollBar
       // 
       VScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
       VScrollBar.Enabled = false;
       VScrollBar.Location = new System.Drawing.Point(424, 0);
       VScrollBar.Name = "VScrollBar";
       VScrollBar.Size = new System.Drawing.Size(17, 393);
       VScrollBar.TabIndex = 2;
       VScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(HandleScroll);
       // 
       // ViewImagePictureBox
       // 
       ViewImagePictureBox.BackColor = System.Drawing.SystemColors.Control;
       ViewImagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
       ViewImagePictureBox.InitialImage = null;
       ViewImagePictureBox.Location = new System.Drawing.Point(0, 0);
       ViewImagePictureBox.Name = "ViewImagePictureBox";
       ViewImagePictureBox.Size = new System.Drawing.Size(441, 410);
       ViewImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
       ViewImagePictureBox.TabIndex = 3;
       ViewImagePictureBox.TabStop = false;
       ViewImagePictureBox.LoadCompleted += new AsyncCompletedEventHandler(ViewImagePictureBox_LoadCompleted);
       ViewImagePictureBox.Click += new System.EventHandler(ViewImagePictureBox_Click);
       ViewImagePictureBox.DoubleClick += new System.EventHandler(ViewImagePictureBox_DoubleClick);
       ViewImagePictureBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(ViewImagePictureBox_PreviewKeyDown);
       // 
       // OxPictureBoxScroll
       // 
       AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
       AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       Controls.Add(VScrollBar);
       Controls.Add(HScrollBar);
       Controls.Add(ViewImagePictureBox);
       Name = "OxPictureBoxScroll";
       Size = new System.Drawing.Size(441, 410);
       PreviewContextMenuStrip.ResumeLayout(false);
       ((System.ComponentModel.ISupportInitialize)(ViewImagePictureBox)).EndInit();
       ResumeLayout(false);

   }

   /// <summary>
   /// Shared completion args holding no error, not cancelled and no user state.
   /// </summary>
   private static AsyncCompletedEventArgs emptyArgs = new AsyncCompletedEventArgs(null, false, null);
   private System.ComponentModel.IContainer components;
   private ContextMenuStrip PreviewContextMenuStrip;
   private ToolStripMenuItem saveAsToolStripMenuItem;
   private ToolStripMenuItem reloadToolStripMenuItem;
   private SaveFileDialog PreviewSaveFileDialog;
   private ToolStripSeparator SepToolStrip;
   private ToolStripMenuItem sizeModeToolStripMenuItem;
   private ToolStripMenuItem NormalToolStripMenuItem;
   private ToolStripMenuItem StretchImageToolStripMenuItem;
   private ToolStripMenuItem AutoSizeToolStripMenuItem;
   private ToolStripMenuItem CenterImageToolStripMenuItem;
   private HScrollBar HScrollBar;
   private VScrollBar VScrollBar;
   private PictureBox ViewImagePictureBox;

#endregion Component Designer generated code
#endregion Generated code
}
#endregion OxPictureBoxScroll
}
