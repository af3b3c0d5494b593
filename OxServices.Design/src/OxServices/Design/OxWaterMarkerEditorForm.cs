/*
 * Edits an OxWaterMarkerList in a dialog. The list box mirrors the source list, and the property
 * grid shows the selected item. Add and Remove change the list box and the source together. A copy
 * of the source taken at construction lets Cancel restore the original items and free the ones
 * added since. Preview shows the context's source image in a separate form, which is refreshed on
 * each property change while it is open.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.OxDrawing;
using OxServices.Design.resource;
using DordeVel.UI;
using Ox.Sys.ModelException;

namespace OxServices.Design
{
  #region OxWaterMarkerEditorForm
  [ToolboxItem(false)]
  internal partial class OxWaterMarkerEditorForm : Form
  {
    #region Internal Members
    private OxWaterMarkerListEditor editor;
    /// <summary>
    /// Holds the source items as they were at construction. An object in this list is never freed
    /// by Remove or Cancel.
    /// </summary>
    private IList backupList;
    private IList source;
    /// <summary>
    /// Null when the context does not implement IOxTansformationImage, which keeps Preview
    /// disabled.
    /// </summary>
    private IOxTansformationImage context;
    private OxWaterMarkerList watermarkerList;

    [Browsable(false)]
    public bool PreviewImageFormVisible
    {
      get { return previewForm != null && previewForm.Visible; }
    }

    internal OxWaterMarkerListEditor Editor
    {
      get { return editor; }
    }
    #endregion

    #region Constructor
    private PreviewImageForm previewForm = null;

    /// <summary>
    /// Throws OxInvalidCastException unless source is an OxWaterMarkerList. The source is also cast
    /// to IList, so it must be both.
    /// </summary>
    internal OxWaterMarkerEditorForm( OxWaterMarkerListEditor editor, object source, object context )
    {
      InitializeComponent();
      watermarkerList = source as OxWaterMarkerList;
      if (watermarkerList == null)
        throw new OxInvalidCastException (source.GetType().FullName + " is not " + typeof( OxWaterMarkerList ).FullName);
        
      AddSplitButton.ShowSplit = true;

      this.editor = editor;
      this.source = (IList)source;
      this.context = context as IOxTansformationImage;

      // Each type becomes a menu entry sharing AddSplitButton_Click. With no types, the Add button
      // is disabled.
      Type[] types = this.editor.CreateNewItemTypes();

      if (types.Length > 0)
      {
        AddSplitButton.ShowSplit = true;
        foreach (Type type in types)
        {
          EventHandler handlerMenuClick = new EventHandler(AddSplitButton_Click);
          TypeListContextMenuStrip.Items.Add(new OxTypeMenuItem(type, handlerMenuClick));
        }
      }
      else
        AddSplitButton.Enabled = false;

      // The copy must be taken before any edit so that Cancel can restore it.
      backupList = new ArrayList(this.source);
      RefreshList(this.source);
    }
    
    private void RefreshStatePreviewButton()
    {
      // Preview needs a context with a source image and at least one item. An open preview is
      // closed as soon as these stop holding.
      PreviewButton.Enabled = context != null && context.Source != null && WatermarkerListBox.Items.Count > 0;
      if ((!PreviewButton.Enabled) && (PreviewImageFormVisible))
        previewForm.Close();
    }

    private void RefreshList(IList source)
    {
      WatermarkerListBox.BeginUpdate();
      WatermarkerListBox.Items.Clear();
      // Selecting index 0 fills the property grid through SelectedIndexChanged.
      if (CollectionUtils.IsElementListe(source))
      {
        foreach (object o in source)
          WatermarkerListBox.Items.Add(o);
        WatermarkerListBox.SelectedIndex = 0;
      }
      else
        RemoveButton.Enabled = false;
      RefreshStatePreviewButton();
      WatermarkerListBox.EndUpdate();
    }

    /// <summary>
    /// Only builds the controls; the editing fields stay null.
    /// </summary>
    public OxWaterMarkerEditorForm()
    {
      InitializeComponent();
      AddSplitButton.ShowSplit = true;
    }
    #endregion

    #region AddSplitButton
    /// <summary>
    /// The new item is selected so that the property grid shows it at once, and it is then appended
    /// to the source. Any exception is reported in a message box.
    /// </summary>
    private void CreateAndAddInstance(Type type)
    {
      try
      {
        WatermarkerListBox.BeginUpdate();
        object newValue = editor.CreateInstance(type);
        WatermarkerListBox.Items.Add(newValue);
        WatermarkerListBox.SelectedIndex = WatermarkerListBox.Items.Count - 1;
        WatermarkerPropertyGrid.Focus();
        source.Add(newValue);
        RemoveButton.Enabled = true;
        RefreshStatePreviewButton();

        WatermarkerListBox.EndUpdate();
      }
      catch ( Exception Ex )
      {
        DordeVel.Helpers.WFMessageBoxUtils.Show(null, Ex.Message,
          SR.OxEditorDesign_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, DordeVel.Helpers.MessageBoxStyle.None);
      }
    }

    private void AddSplitButton_Click(object sender, EventArgs e)
    {
      // A drop-down entry carries its own type. A click on the button body uses the first type
      // from CreateNewItemTypes.
      if ( sender is OxTypeMenuItem )
      {
        var menuItem = (OxTypeMenuItem)sender;
        CreateAndAddInstance(menuItem.ItemType);
      }
      else
      {
        Type type = editor.CreateNewItemTypes()[0];
        CreateAndAddInstance(type);
      }
    }
    #endregion

    #region WaterMarkerListBox
    private void WatermarkerListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      object instance = ((ListBox)sender).SelectedItem;
      WatermarkerPropertyGrid.SelectedObject = instance;
    }
  
    private void RemoveButton_Click(object sender, EventArgs e)
    {
      WatermarkerListBox.BeginUpdate();
      
      int index	= WatermarkerListBox.SelectedIndex;

      object o = WatermarkerListBox.SelectedItem;

      // An object missing from backupList was added during this session, so nothing will restore
      // it and it is freed now.
      WatermarkerListBox.Items.Remove(o);
      source.Remove(o);
      if (!backupList.Contains(o))
        ClassUtils.FreeObject(o);
      
      RemoveButton.Enabled = (WatermarkerListBox.Items.Count > 0);
      if(RemoveButton.Enabled)
      {
        // Keeps the same position, or steps back when the last item was removed. With three items,
        // removing index 2 leaves two and selects index 1.
        if (index >= WatermarkerListBox.Items.Count)
          index--;            
        WatermarkerListBox.SelectedIndex = index;
      }
      RefreshStatePreviewButton();

      WatermarkerListBox.EndUpdate();
    }
    #endregion

    #region Preview Button
    private void PreviewButton_Click(object sender, EventArgs e)
    {
      if ((context != null) && (context.Source != null))
      {
        PreviewImageForm f = PreviewSDIForm.ShowSDIForm<PreviewImageForm>(this);
        // Subscribes only when no preview is visible, so reopening an open preview does not add a
        // second handler.
        if (!PreviewImageFormVisible)
          f.FormClosed += previewForm_FormClosed;
        bool isClone = watermarkerList.CloneSource;
        bool isViewWatermarkImage = watermarkerList.ViewWatermarkImage;
        // Resetting Image on each call is how property changes refresh an open preview.
        f.Image = context.Source;
        previewForm = f;
      }
    }

    private void previewForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      ((Form)sender).FormClosed -= previewForm_FormClosed;
      // Clearing the field makes PreviewImageFormVisible false before the button state is
      // recomputed.
      previewForm = null;
      RefreshStatePreviewButton();
    }
    #endregion

    #region Cancel button
    private void CopyItems(IList source, IList dest)
    {
      foreach ( object  o in source)
        dest.Add(o);
    }

    // Method UndoChanges ( Annuler les changements ) 
    private void UndoChanges(IList source, IList dest)
    {
      foreach (object o in dest)
      {
        if (!source.Contains(o))
          ClassUtils.FreeObject(o);
      }
      dest.Clear();
      CopyItems(source, dest);
    }

    private void CancelOxButton_Click(object sender, EventArgs e)
    {
      // Restores the source to its construction-time contents.
      UndoChanges(backupList, source);  
    }
    #endregion

    #region Others Methodes
    private void OxWaterMarkerEditorForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Runs on every close, whether by OK or Cancel.
      watermarkerList.Reset();      
    }

    private void WatermarkerPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
      if (PreviewImageFormVisible)
        PreviewButton_Click(null, EventArgs.Empty);
    }
    #endregion

  }
  #endregion

  #region OxTypeMenuItem
  /// <summary>
  /// A menu entry labelled with the type's short name that keeps the Type for the Add handler.
  /// </summary>
  [ToolboxItem(false)]
  internal sealed class OxTypeMenuItem : ToolStripMenuItem
  {
    #region Private Members
    private Type itemType;
    #endregion

    #region Constructor
    public OxTypeMenuItem(Type itemType, EventHandler handler)
      : base(itemType.Name, null, handler)
    {
      this.itemType = itemType;
    }
    #endregion

    #region Public Members

    public Type ItemType
    {
      get { return itemType; }
    }

    #endregion
  }
  #endregion
}
