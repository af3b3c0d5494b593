using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;

namespace OxServices.Design
{
  partial class OxWaterMarkerEditorForm
  {
    /// <summary>
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur Windows Form
    private ListBox WatermarkerListBox;
    private OxPropertyGrid WatermarkerPropertyGrid;
    private OxButton OkOxButton;
    private OxButton CancelOxButton;
    private OxSplitButton AddSplitButton;
    private OxSDIFormComponent PreviewSDIForm;
    private ContextMenuStrip TypeListContextMenuStrip;
    private OxButton RemoveButton;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( OxWaterMarkerEditorForm ));
      this.WatermarkerListBox = new System.Windows.Forms.ListBox();
      this.TypeListContextMenuStrip = new ContextMenuStrip(this.components);
      this.AddSplitButton	= new DordeVel.UI.OxSplitButton();
      this.PreviewButton = new OxButton();
      this.MembersLabel = new DordeVel.UI.CommonControls.OxLabel();
      this.PropertiesLabel = new DordeVel.UI.CommonControls.OxLabel();
      this.RemoveButton = new OxButton();
      this.CancelOxButton = new DordeVel.UI.CommonControls.OxButton();
      this.WatermarkerPropertyGrid = new DordeVel.UI.CommonControls.OxPropertyGrid();
      this.OkOxButton = new DordeVel.UI.CommonControls.OxButton();
      this.PreviewSDIForm = new DordeVel.UI.OxSDIFormComponent(this.components);
      this.SuspendLayout();
      // 
      // WatermarkerListBox
      // 
      resources.ApplyResources(this.WatermarkerListBox, "WatermarkerListBox");
      this.WatermarkerListBox.FormattingEnabled = true;
      this.WatermarkerListBox.Name = "WatermarkerListBox";
      this.WatermarkerListBox.SelectedIndexChanged += new System.EventHandler(this.WatermarkerListBox_SelectedIndexChanged);
      // 
      // TypeListContextMenuStrip
      // 
      this.TypeListContextMenuStrip.Name = "TypeListContextMenuStrip";
      resources.ApplyResources( this.TypeListContextMenuStrip, "TypeListContextMenuStrip" );
      // 
      // AddSplitButton
      // 
      resources.ApplyResources(this.AddSplitButton, "AddSplitButton");
      this.AddSplitButton.ContextMenuStrip = this.TypeListContextMenuStrip;
      this.AddSplitButton.Name = "AddSplitButton";
      this.AddSplitButton.UseVisualStyleBackColor = true;
      this.AddSplitButton.Click += new System.EventHandler(this.AddSplitButton_Click);
      // 
      // PreviewButton
      // 
      resources.ApplyResources(this.PreviewButton, "PreviewButton");
      this.PreviewButton.Name = "PreviewButton";
      this.PreviewButton.UseVisualStyleBackColor = true;
      this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
      // 
      // MembersLabel
      // 
      resources.ApplyResources(this.MembersLabel, "MembersLabel");
      this.MembersLabel.Name = "MembersLabel";
      // 
      // PropertiesLabel
      // 
      resources.ApplyResources(this.PropertiesLabel, "PropertiesLabel");
      this.PropertiesLabel.Name = "PropertiesLabel";
      // 
      // RemoveButton
      // 
      resources.ApplyResources(this.RemoveButton, "RemoveButton");
      this.RemoveButton.Name = "RemoveButton";
      this.RemoveButton.UseVisualStyleBackColor = true;
      this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
      // 
      // CancelOxButton
      // 
      resources.ApplyResources(this.CancelOxButton, "CancelOxButton");
      this.CancelOxButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelOxButton.Name = "CancelOxButton";
      this.CancelOxButton.UseVisualStyleBackColor = true;
      this.CancelOxButton.Click += new System.EventHandler(this.CancelOxButton_Click);
      // 
      // WatermarkerPropertyGrid
      // 
      resources.ApplyResources(this.WatermarkerPropertyGrid, "WatermarkerPropertyGrid");
      this.WatermarkerPropertyGrid.Name = "WatermarkerPropertyGrid";
      this.WatermarkerPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
      this.WatermarkerPropertyGrid.ToolbarVisible = false;
      this.WatermarkerPropertyGrid.UseCompatibleTextRendering = true;
      this.WatermarkerPropertyGrid.PropertyValueChanged += WatermarkerPropertyGrid_PropertyValueChanged;
      // 
      // OkOxButton
      // 
      resources.ApplyResources(this.OkOxButton, "OkOxButton");
      this.OkOxButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OkOxButton.Name = "OkOxButton";
      this.OkOxButton.UseVisualStyleBackColor = true;
      // 
      // PreviewSDIForm
      // 
      this.PreviewSDIForm.BorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.PreviewSDIForm.DefaultStartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.PreviewSDIForm.MaximizeBox = true;
      this.PreviewSDIForm.ShowInTaskbar = false;
      this.PreviewSDIForm.TopMost = true;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WatermarkerListBox);
      this.Controls.Add(this.MembersLabel);
      this.Controls.Add(this.OkOxButton);
      this.Controls.Add(this.PropertiesLabel);
      this.Controls.Add(this.RemoveButton);
      this.Controls.Add(this.WatermarkerPropertyGrid);
      this.Controls.Add(this.CancelOxButton);
      this.Controls.Add(this.AddSplitButton);
      this.Controls.Add(this.PreviewButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OxWaterMarkerEditorForm";
      this.ShowInTaskbar = false;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OxWaterMarkerEditorForm_FormClosed);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private OxButton PreviewButton;
    private OxLabel MembersLabel;
    private OxLabel PropertiesLabel;
    #endregion
  }
}
