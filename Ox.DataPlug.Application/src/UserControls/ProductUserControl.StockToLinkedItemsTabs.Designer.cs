namespace Ox.DataPlug.Application.UserControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Encapsulate the interaction with the user.
    /// </summary>
    public partial class ProductUserControl
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUserControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            this.stockPage.Controls.Add(this.unvailabilityReasonGroupBox);
            this.stockPage.Controls.Add(this.displayStockLevelCheckBox);
            this.stockPage.Controls.Add(this.showItemIfUnavailableCheckBox);
            this.stockPage.Controls.Add(this.itemIsInstockCheckBox);
            this.stockPage.Controls.Add(this.qtyReorderCheckBox);
            this.stockPage.Controls.Add(this.daysToShipLabel);
            this.stockPage.Controls.Add(this.reorderThresholdLabel);
            this.stockPage.Controls.Add(this.qtyInStockCheckBox);
            this.stockPage.Controls.Add(this.quantityInStockLabelLabel);
            this.stockPage.Name = "stockPage";
            this.imageToolTip.SetToolTip(this.stockPage, resources.GetString("stockPage.ToolTip"));
            // 
            // stockInfosLabel
            // 
            resources.ApplyResources(this.stockInfosLabel, "stockInfosLabel");
            this.stockInfosLabel.ForeColor = System.Drawing.Color.DarkOrange;
            this.stockInfosLabel.Name = "stockInfosLabel";
            this.imageToolTip.SetToolTip(this.stockInfosLabel, resources.GetString("stockInfosLabel.ToolTip"));
            // 
            // daysToShipCalcEdit
            // 
            resources.ApplyResources(this.daysToShipCalcEdit, "daysToShipCalcEdit");
            this.daysToShipCalcEdit.Name = "daysToShipCalcEdit";
            this.daysToShipCalcEdit.Properties.AccessibleDescription = resources.GetString("daysToShipCalcEdit.Properties.AccessibleDescription");
            this.daysToShipCalcEdit.Properties.AccessibleName = resources.GetString("daysToShipCalcEdit.Properties.AccessibleName");
            this.daysToShipCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.AutoHeight")));
            this.daysToShipCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("daysToShipCalcEdit.Properties.Buttons"))))});
            this.daysToShipCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.AutoComplete")));
            this.daysToShipCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.BeepOnError")));
            this.daysToShipCalcEdit.Properties.Mask.EditMask = resources.GetString("daysToShipCalcEdit.Properties.Mask.EditMask");
            this.daysToShipCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.daysToShipCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.MaskType")));
            this.daysToShipCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.PlaceHolder")));
            this.daysToShipCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.SaveLiteral")));
            this.daysToShipCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.daysToShipCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.daysToShipCalcEdit.Properties.NullValuePrompt = resources.GetString("daysToShipCalcEdit.Properties.NullValuePrompt");
            this.daysToShipCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("daysToShipCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.daysToShipCalcEdit.Properties.Precision = 0;
            this.daysToShipCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.daysToShipCalcEdit, resources.GetString("daysToShipCalcEdit.ToolTip"));
            // 
            // reorderThresholdCalcEdit
            // 
            resources.ApplyResources(this.reorderThresholdCalcEdit, "reorderThresholdCalcEdit");
            this.reorderThresholdCalcEdit.Name = "reorderThresholdCalcEdit";
            this.reorderThresholdCalcEdit.Properties.AccessibleDescription = resources.GetString("reorderThresholdCalcEdit.Properties.AccessibleDescription");
            this.reorderThresholdCalcEdit.Properties.AccessibleName = resources.GetString("reorderThresholdCalcEdit.Properties.AccessibleName");
            this.reorderThresholdCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.AutoHeight")));
            this.reorderThresholdCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reorderThresholdCalcEdit.Properties.Buttons"))))});
            this.reorderThresholdCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.AutoComplete")));
            this.reorderThresholdCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.BeepOnError")));
            this.reorderThresholdCalcEdit.Properties.Mask.EditMask = resources.GetString("reorderThresholdCalcEdit.Properties.Mask.EditMask");
            this.reorderThresholdCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.reorderThresholdCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.MaskType")));
            this.reorderThresholdCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.PlaceHolder")));
            this.reorderThresholdCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.SaveLiteral")));
            this.reorderThresholdCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.reorderThresholdCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.reorderThresholdCalcEdit.Properties.NullValuePrompt = resources.GetString("reorderThresholdCalcEdit.Properties.NullValuePrompt");
            this.reorderThresholdCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("reorderThresholdCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.reorderThresholdCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.reorderThresholdCalcEdit, resources.GetString("reorderThresholdCalcEdit.ToolTip"));
            // 
            // quantityInStockCalcEdit
            // 
            resources.ApplyResources(this.quantityInStockCalcEdit, "quantityInStockCalcEdit");
            this.quantityInStockCalcEdit.Name = "quantityInStockCalcEdit";
            this.quantityInStockCalcEdit.Properties.AccessibleDescription = resources.GetString("quantityInStockCalcEdit.Properties.AccessibleDescription");
            this.quantityInStockCalcEdit.Properties.AccessibleName = resources.GetString("quantityInStockCalcEdit.Properties.AccessibleName");
            this.quantityInStockCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.AutoHeight")));
            this.quantityInStockCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("quantityInStockCalcEdit.Properties.Buttons"))))});
            this.quantityInStockCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.AutoComplete")));
            this.quantityInStockCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.BeepOnError")));
            this.quantityInStockCalcEdit.Properties.Mask.EditMask = resources.GetString("quantityInStockCalcEdit.Properties.Mask.EditMask");
            this.quantityInStockCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.quantityInStockCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.MaskType")));
            this.quantityInStockCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.PlaceHolder")));
            this.quantityInStockCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.SaveLiteral")));
            this.quantityInStockCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.quantityInStockCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.quantityInStockCalcEdit.Properties.NullValuePrompt = resources.GetString("quantityInStockCalcEdit.Properties.NullValuePrompt");
            this.quantityInStockCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("quantityInStockCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.quantityInStockCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.quantityInStockCalcEdit, resources.GetString("quantityInStockCalcEdit.ToolTip"));
            // 
            // proposeItemForSaleIfUnavailableCheckBox
            // 
            resources.ApplyResources(this.proposeItemForSaleIfUnavailableCheckBox, "proposeItemForSaleIfUnavailableCheckBox");
            this.proposeItemForSaleIfUnavailableCheckBox.Name = "proposeItemForSaleIfUnavailableCheckBox";
            this.imageToolTip.SetToolTip(this.proposeItemForSaleIfUnavailableCheckBox, resources.GetString("proposeItemForSaleIfUnavailableCheckBox.ToolTip"));
            this.proposeItemForSaleIfUnavailableCheckBox.UseVisualStyleBackColor = false;
            // 
            // showDaysToShipCheckBox
            // 
            resources.ApplyResources(this.showDaysToShipCheckBox, "showDaysToShipCheckBox");
            this.showDaysToShipCheckBox.Name = "showDaysToShipCheckBox";
            this.imageToolTip.SetToolTip(this.showDaysToShipCheckBox, resources.GetString("showDaysToShipCheckBox.ToolTip"));
            this.showDaysToShipCheckBox.UseVisualStyleBackColor = false;
            // 
            // unvailabilityReasonGroupBox
            // 
            resources.ApplyResources(this.unvailabilityReasonGroupBox, "unvailabilityReasonGroupBox");
            this.unvailabilityReasonGroupBox.Controls.Add(this.unavailabilityReason4RadioButton);
            this.unvailabilityReasonGroupBox.Controls.Add(this.unavailabilityReason3RadioButton);
            this.unvailabilityReasonGroupBox.Controls.Add(this.unavailabilityReason2RadioButton);
            this.unvailabilityReasonGroupBox.Controls.Add(this.unavailabilityReason1RadioButton);
            this.unvailabilityReasonGroupBox.CurrentIndex = 0;
            this.unvailabilityReasonGroupBox.Name = "unvailabilityReasonGroupBox";
            this.unvailabilityReasonGroupBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.unvailabilityReasonGroupBox, resources.GetString("unvailabilityReasonGroupBox.ToolTip"));
            // 
            // unavailabilityReason4RadioButton
            // 
            resources.ApplyResources(this.unavailabilityReason4RadioButton, "unavailabilityReason4RadioButton");
            this.unavailabilityReason4RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.unvailabilityReasonGroupBox.SetIndex(this.unavailabilityReason4RadioButton, 3);
            this.unavailabilityReason4RadioButton.Name = "unavailabilityReason4RadioButton";
            this.unavailabilityReason4RadioButton.OffColor = System.Drawing.Color.Empty;
            this.unavailabilityReason4RadioButton.OnColor = System.Drawing.Color.Empty;
            this.imageToolTip.SetToolTip(this.unavailabilityReason4RadioButton, resources.GetString("unavailabilityReason4RadioButton.ToolTip"));
            this.unavailabilityReason4RadioButton.UseVisualStyleBackColor = true;
            // 
            // unavailabilityReason3RadioButton
            // 
            resources.ApplyResources(this.unavailabilityReason3RadioButton, "unavailabilityReason3RadioButton");
            this.unavailabilityReason3RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.unvailabilityReasonGroupBox.SetIndex(this.unavailabilityReason3RadioButton, 2);
            this.unavailabilityReason3RadioButton.Name = "unavailabilityReason3RadioButton";
            this.unavailabilityReason3RadioButton.OffColor = System.Drawing.Color.Empty;
            this.unavailabilityReason3RadioButton.OnColor = System.Drawing.Color.Empty;
            this.imageToolTip.SetToolTip(this.unavailabilityReason3RadioButton, resources.GetString("unavailabilityReason3RadioButton.ToolTip"));
            this.unavailabilityReason3RadioButton.UseVisualStyleBackColor = true;
            // 
            // unavailabilityReason2RadioButton
            // 
            resources.ApplyResources(this.unavailabilityReason2RadioButton, "unavailabilityReason2RadioButton");
            this.unavailabilityReason2RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.unvailabilityReasonGroupBox.SetIndex(this.unavailabilityReason2RadioButton, 1);
            this.unavailabilityReason2RadioButton.Name = "unavailabilityReason2RadioButton";
            this.unavailabilityReason2RadioButton.OffColor = System.Drawing.Color.Empty;
            this.unavailabilityReason2RadioButton.OnColor = System.Drawing.Color.Empty;
            this.imageToolTip.SetToolTip(this.unavailabilityReason2RadioButton, resources.GetString("unavailabilityReason2RadioButton.ToolTip"));
            this.unavailabilityReason2RadioButton.UseVisualStyleBackColor = true;
            // 
            // unavailabilityReason1RadioButton
            // 
            resources.ApplyResources(this.unavailabilityReason1RadioButton, "unavailabilityReason1RadioButton");
            this.unavailabilityReason1RadioButton.BackColor = System.Drawing.Color.Transparent;
            this.unavailabilityReason1RadioButton.Checked = true;
            this.unvailabilityReasonGroupBox.SetIndex(this.unavailabilityReason1RadioButton, 0);
            this.unavailabilityReason1RadioButton.Name = "unavailabilityReason1RadioButton";
            this.unavailabilityReason1RadioButton.OffColor = System.Drawing.Color.Empty;
            this.unavailabilityReason1RadioButton.OnColor = System.Drawing.Color.Empty;
            this.unavailabilityReason1RadioButton.TabStop = true;
            this.imageToolTip.SetToolTip(this.unavailabilityReason1RadioButton, resources.GetString("unavailabilityReason1RadioButton.ToolTip"));
            this.unavailabilityReason1RadioButton.UseVisualStyleBackColor = false;
            // 
            // displayStockLevelCheckBox
            // 
            resources.ApplyResources(this.displayStockLevelCheckBox, "displayStockLevelCheckBox");
            this.displayStockLevelCheckBox.Name = "displayStockLevelCheckBox";
            this.imageToolTip.SetToolTip(this.displayStockLevelCheckBox, resources.GetString("displayStockLevelCheckBox.ToolTip"));
            this.displayStockLevelCheckBox.UseVisualStyleBackColor = false;
            // 
            // showItemIfUnavailableCheckBox
            // 
            resources.ApplyResources(this.showItemIfUnavailableCheckBox, "showItemIfUnavailableCheckBox");
            this.showItemIfUnavailableCheckBox.Name = "showItemIfUnavailableCheckBox";
            this.imageToolTip.SetToolTip(this.showItemIfUnavailableCheckBox, resources.GetString("showItemIfUnavailableCheckBox.ToolTip"));
            this.showItemIfUnavailableCheckBox.UseVisualStyleBackColor = false;
            // 
            // itemIsInstockCheckBox
            // 
            resources.ApplyResources(this.itemIsInstockCheckBox, "itemIsInstockCheckBox");
            this.itemIsInstockCheckBox.Name = "itemIsInstockCheckBox";
            this.imageToolTip.SetToolTip(this.itemIsInstockCheckBox, resources.GetString("itemIsInstockCheckBox.ToolTip"));
            this.itemIsInstockCheckBox.UseVisualStyleBackColor = false;
            // 
            // qtyReorderCheckBox
            // 
            resources.ApplyResources(this.qtyReorderCheckBox, "qtyReorderCheckBox");
            this.qtyReorderCheckBox.Name = "qtyReorderCheckBox";
            this.imageToolTip.SetToolTip(this.qtyReorderCheckBox, resources.GetString("qtyReorderCheckBox.ToolTip"));
            this.qtyReorderCheckBox.UseVisualStyleBackColor = false;
            // 
            // daysToShipLabel
            // 
            resources.ApplyResources(this.daysToShipLabel, "daysToShipLabel");
            this.daysToShipLabel.Name = "daysToShipLabel";
            this.imageToolTip.SetToolTip(this.daysToShipLabel, resources.GetString("daysToShipLabel.ToolTip"));
            // 
            // reorderThresholdLabel
            // 
            resources.ApplyResources(this.reorderThresholdLabel, "reorderThresholdLabel");
            this.reorderThresholdLabel.Name = "reorderThresholdLabel";
            this.imageToolTip.SetToolTip(this.reorderThresholdLabel, resources.GetString("reorderThresholdLabel.ToolTip"));
            // 
            // qtyInStockCheckBox
            // 
            resources.ApplyResources(this.qtyInStockCheckBox, "qtyInStockCheckBox");
            this.qtyInStockCheckBox.Name = "qtyInStockCheckBox";
            this.imageToolTip.SetToolTip(this.qtyInStockCheckBox, resources.GetString("qtyInStockCheckBox.ToolTip"));
            this.qtyInStockCheckBox.UseVisualStyleBackColor = false;
            // 
            // quantityInStockLabelLabel
            // 
            resources.ApplyResources(this.quantityInStockLabelLabel, "quantityInStockLabelLabel");
            this.quantityInStockLabelLabel.Name = "quantityInStockLabelLabel";
            this.imageToolTip.SetToolTip(this.quantityInStockLabelLabel, resources.GetString("quantityInStockLabelLabel.ToolTip"));
            // 
            // categoriesPage
            // 
            resources.ApplyResources(this.categoriesPage, "categoriesPage");
            this.categoriesPage.Controls.Add(this.category10RichTextBox);
            this.categoriesPage.Controls.Add(this.category9RichTextBox);
            this.categoriesPage.Controls.Add(this.category8RichTextBox);
            this.categoriesPage.Controls.Add(this.category7RichTextBox);
            this.categoriesPage.Controls.Add(this.category6RichTextBox);
            this.categoriesPage.Controls.Add(this.category5RichTextBox);
            this.categoriesPage.Controls.Add(this.category4RichTextBox);
            this.categoriesPage.Controls.Add(this.category3RichTextBox);
            this.categoriesPage.Controls.Add(this.category2RichTextBox);
            this.categoriesPage.Controls.Add(this.category1RichTextBox);
            this.categoriesPage.Controls.Add(this.oxLabel35);
            this.categoriesPage.Controls.Add(this.oxLabel34);
            this.categoriesPage.Controls.Add(this.oxLabel33);
            this.categoriesPage.Controls.Add(this.oxLabel32);
            this.categoriesPage.Controls.Add(this.oxLabel31);
            this.categoriesPage.Controls.Add(this.oxLabel30);
            this.categoriesPage.Controls.Add(this.oxLabel29);
            this.categoriesPage.Controls.Add(this.familyNameLabel);
            this.categoriesPage.Controls.Add(this.familyNameTextBox);
            this.categoriesPage.Controls.Add(this.category3Label);
            this.categoriesPage.Controls.Add(this.category2Label);
            this.categoriesPage.Controls.Add(this.category1Label);
            this.categoriesPage.Name = "categoriesPage";
            this.imageToolTip.SetToolTip(this.categoriesPage, resources.GetString("categoriesPage.ToolTip"));
            // 
            // category10RichTextBox
            // 
            resources.ApplyResources(this.category10RichTextBox, "category10RichTextBox");
            this.category10RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category10RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category10RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category10RichTextBox.Name = "category10RichTextBox";
            this.category10RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category10RichTextBox, resources.GetString("category10RichTextBox.ToolTip"));
            // 
            // category9RichTextBox
            // 
            resources.ApplyResources(this.category9RichTextBox, "category9RichTextBox");
            this.category9RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category9RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category9RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category9RichTextBox.Name = "category9RichTextBox";
            this.category9RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category9RichTextBox, resources.GetString("category9RichTextBox.ToolTip"));
            // 
            // category8RichTextBox
            // 
            resources.ApplyResources(this.category8RichTextBox, "category8RichTextBox");
            this.category8RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category8RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category8RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category8RichTextBox.Name = "category8RichTextBox";
            this.category8RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category8RichTextBox, resources.GetString("category8RichTextBox.ToolTip"));
            // 
            // category7RichTextBox
            // 
            resources.ApplyResources(this.category7RichTextBox, "category7RichTextBox");
            this.category7RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category7RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category7RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category7RichTextBox.Name = "category7RichTextBox";
            this.category7RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category7RichTextBox, resources.GetString("category7RichTextBox.ToolTip"));
            // 
            // category6RichTextBox
            // 
            resources.ApplyResources(this.category6RichTextBox, "category6RichTextBox");
            this.category6RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category6RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category6RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category6RichTextBox.Name = "category6RichTextBox";
            this.category6RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category6RichTextBox, resources.GetString("category6RichTextBox.ToolTip"));
            // 
            // category5RichTextBox
            // 
            resources.ApplyResources(this.category5RichTextBox, "category5RichTextBox");
            this.category5RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category5RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category5RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category5RichTextBox.Name = "category5RichTextBox";
            this.category5RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category5RichTextBox, resources.GetString("category5RichTextBox.ToolTip"));
            // 
            // category4RichTextBox
            // 
            resources.ApplyResources(this.category4RichTextBox, "category4RichTextBox");
            this.category4RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category4RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category4RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category4RichTextBox.Name = "category4RichTextBox";
            this.category4RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category4RichTextBox, resources.GetString("category4RichTextBox.ToolTip"));
            // 
            // category3RichTextBox
            // 
            resources.ApplyResources(this.category3RichTextBox, "category3RichTextBox");
            this.category3RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category3RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category3RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category3RichTextBox.Name = "category3RichTextBox";
            this.category3RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category3RichTextBox, resources.GetString("category3RichTextBox.ToolTip"));
            // 
            // category2RichTextBox
            // 
            resources.ApplyResources(this.category2RichTextBox, "category2RichTextBox");
            this.category2RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category2RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category2RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category2RichTextBox.Name = "category2RichTextBox";
            this.category2RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category2RichTextBox, resources.GetString("category2RichTextBox.ToolTip"));
            // 
            // category1RichTextBox
            // 
            resources.ApplyResources(this.category1RichTextBox, "category1RichTextBox");
            this.category1RichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.category1RichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.category1RichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.category1RichTextBox.Name = "category1RichTextBox";
            this.category1RichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.category1RichTextBox, resources.GetString("category1RichTextBox.ToolTip"));
            // 
            // oxLabel35
            // 
            resources.ApplyResources(this.oxLabel35, "oxLabel35");
            this.oxLabel35.Name = "oxLabel35";
            this.imageToolTip.SetToolTip(this.oxLabel35, resources.GetString("oxLabel35.ToolTip"));
            // 
            // oxLabel34
            // 
            resources.ApplyResources(this.oxLabel34, "oxLabel34");
            this.oxLabel34.Name = "oxLabel34";
            this.imageToolTip.SetToolTip(this.oxLabel34, resources.GetString("oxLabel34.ToolTip"));
            // 
            // oxLabel33
            // 
            resources.ApplyResources(this.oxLabel33, "oxLabel33");
            this.oxLabel33.Name = "oxLabel33";
            this.imageToolTip.SetToolTip(this.oxLabel33, resources.GetString("oxLabel33.ToolTip"));
            // 
            // oxLabel32
            // 
            resources.ApplyResources(this.oxLabel32, "oxLabel32");
            this.oxLabel32.Name = "oxLabel32";
            this.imageToolTip.SetToolTip(this.oxLabel32, resources.GetString("oxLabel32.ToolTip"));
            // 
            // oxLabel31
            // 
            resources.ApplyResources(this.oxLabel31, "oxLabel31");
            this.oxLabel31.Name = "oxLabel31";
            this.imageToolTip.SetToolTip(this.oxLabel31, resources.GetString("oxLabel31.ToolTip"));
            // 
            // oxLabel30
            // 
            resources.ApplyResources(this.oxLabel30, "oxLabel30");
            this.oxLabel30.Name = "oxLabel30";
            this.imageToolTip.SetToolTip(this.oxLabel30, resources.GetString("oxLabel30.ToolTip"));
            // 
            // oxLabel29
            // 
            resources.ApplyResources(this.oxLabel29, "oxLabel29");
            this.oxLabel29.Name = "oxLabel29";
            this.imageToolTip.SetToolTip(this.oxLabel29, resources.GetString("oxLabel29.ToolTip"));
            // 
            // familyNameLabel
            // 
            resources.ApplyResources(this.familyNameLabel, "familyNameLabel");
            this.familyNameLabel.Name = "familyNameLabel";
            this.imageToolTip.SetToolTip(this.familyNameLabel, resources.GetString("familyNameLabel.ToolTip"));
            // 
            // familyNameTextBox
            // 
            resources.ApplyResources(this.familyNameTextBox, "familyNameTextBox");
            this.familyNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.familyNameTextBox.Name = "familyNameTextBox";
            this.familyNameTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.familyNameTextBox, resources.GetString("familyNameTextBox.ToolTip"));
            // 
            // category3Label
            // 
            resources.ApplyResources(this.category3Label, "category3Label");
            this.category3Label.Name = "category3Label";
            this.imageToolTip.SetToolTip(this.category3Label, resources.GetString("category3Label.ToolTip"));
            // 
            // category2Label
            // 
            resources.ApplyResources(this.category2Label, "category2Label");
            this.category2Label.Name = "category2Label";
            this.imageToolTip.SetToolTip(this.category2Label, resources.GetString("category2Label.ToolTip"));
            // 
            // category1Label
            // 
            resources.ApplyResources(this.category1Label, "category1Label");
            this.category1Label.Name = "category1Label";
            this.imageToolTip.SetToolTip(this.category1Label, resources.GetString("category1Label.ToolTip"));
            // 
            // packagingTabPage
            // 
            resources.ApplyResources(this.packagingTabPage, "packagingTabPage");
            this.packagingTabPage.Controls.Add(this.splitContainer4);
            this.packagingTabPage.Name = "packagingTabPage";
            this.imageToolTip.SetToolTip(this.packagingTabPage, resources.GetString("packagingTabPage.ToolTip"));
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            resources.ApplyResources(this.splitContainer4.Panel1, "splitContainer4.Panel1");
            this.splitContainer4.Panel1.Controls.Add(this.oxLabel25);
            this.imageToolTip.SetToolTip(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.ToolTip"));
            // 
            // splitContainer4.Panel2
            // 
            resources.ApplyResources(this.splitContainer4.Panel2, "splitContainer4.Panel2");
            this.splitContainer4.Panel2.Controls.Add(this.ProductPackagingPricestabControl);
            this.imageToolTip.SetToolTip(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.ToolTip"));
            this.imageToolTip.SetToolTip(this.splitContainer4, resources.GetString("splitContainer4.ToolTip"));
            // 
            // oxLabel25
            // 
            resources.ApplyResources(this.oxLabel25, "oxLabel25");
            this.oxLabel25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(57)))), ((int)(((byte)(95)))));
            this.oxLabel25.Name = "oxLabel25";
            this.imageToolTip.SetToolTip(this.oxLabel25, resources.GetString("oxLabel25.ToolTip"));
            // 
            // ProductPackagingPricestabControl
            // 
            resources.ApplyResources(this.ProductPackagingPricestabControl, "ProductPackagingPricestabControl");
            this.ProductPackagingPricestabControl.Name = "ProductPackagingPricestabControl";
            this.imageToolTip.SetToolTip(this.ProductPackagingPricestabControl, resources.GetString("ProductPackagingPricestabControl.ToolTip"));
            // 
            // upCrossSellingPage
            // 
            resources.ApplyResources(this.upCrossSellingPage, "upCrossSellingPage");
            this.upCrossSellingPage.Controls.Add(this.bundleRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.bundleLabel);
            this.upCrossSellingPage.Controls.Add(this.characteristicsRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.oxLabel1);
            this.upCrossSellingPage.Controls.Add(this.lowerEndRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.higherEndItemsRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.relatedItemOfRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.relatedItemsRichTextBox);
            this.upCrossSellingPage.Controls.Add(this.lowerEndItemsLabel);
            this.upCrossSellingPage.Controls.Add(this.higherEndItemsLabel);
            this.upCrossSellingPage.Controls.Add(this.relatedItemOfLabel);
            this.upCrossSellingPage.Controls.Add(this.oxLabel14);
            this.upCrossSellingPage.Name = "upCrossSellingPage";
            this.imageToolTip.SetToolTip(this.upCrossSellingPage, resources.GetString("upCrossSellingPage.ToolTip"));
            // 
            // bundleRichTextBox
            // 
            resources.ApplyResources(this.bundleRichTextBox, "bundleRichTextBox");
            this.bundleRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.bundleRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bundleRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bundleRichTextBox.Name = "bundleRichTextBox";
            this.bundleRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.bundleRichTextBox, resources.GetString("bundleRichTextBox.ToolTip"));
            // 
            // bundleLabel
            // 
            resources.ApplyResources(this.bundleLabel, "bundleLabel");
            this.bundleLabel.Name = "bundleLabel";
            this.imageToolTip.SetToolTip(this.bundleLabel, resources.GetString("bundleLabel.ToolTip"));
            // 
            // characteristicsRichTextBox
            // 
            resources.ApplyResources(this.characteristicsRichTextBox, "characteristicsRichTextBox");
            this.characteristicsRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.characteristicsRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.characteristicsRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.characteristicsRichTextBox.Name = "characteristicsRichTextBox";
            this.characteristicsRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.characteristicsRichTextBox, resources.GetString("characteristicsRichTextBox.ToolTip"));
            // 
            // oxLabel1
            // 
            resources.ApplyResources(this.oxLabel1, "oxLabel1");
            this.oxLabel1.Name = "oxLabel1";
            this.imageToolTip.SetToolTip(this.oxLabel1, resources.GetString("oxLabel1.ToolTip"));
            // 
            // lowerEndRichTextBox
            // 
            resources.ApplyResources(this.lowerEndRichTextBox, "lowerEndRichTextBox");
            this.lowerEndRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.lowerEndRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lowerEndRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lowerEndRichTextBox.Name = "lowerEndRichTextBox";
            this.lowerEndRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.lowerEndRichTextBox, resources.GetString("lowerEndRichTextBox.ToolTip"));
            // 
            // higherEndItemsRichTextBox
            // 
            resources.ApplyResources(this.higherEndItemsRichTextBox, "higherEndItemsRichTextBox");
            this.higherEndItemsRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.higherEndItemsRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.higherEndItemsRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.higherEndItemsRichTextBox.Name = "higherEndItemsRichTextBox";
            this.higherEndItemsRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.higherEndItemsRichTextBox, resources.GetString("higherEndItemsRichTextBox.ToolTip"));
            // 
            // relatedItemOfRichTextBox
            // 
            resources.ApplyResources(this.relatedItemOfRichTextBox, "relatedItemOfRichTextBox");
            this.relatedItemOfRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.relatedItemOfRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.relatedItemOfRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.relatedItemOfRichTextBox.Name = "relatedItemOfRichTextBox";
            this.relatedItemOfRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.relatedItemOfRichTextBox, resources.GetString("relatedItemOfRichTextBox.ToolTip"));
            // 
            // relatedItemsRichTextBox
            // 
            resources.ApplyResources(this.relatedItemsRichTextBox, "relatedItemsRichTextBox");
            this.relatedItemsRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.relatedItemsRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.relatedItemsRichTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.relatedItemsRichTextBox.Name = "relatedItemsRichTextBox";
            this.relatedItemsRichTextBox.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.relatedItemsRichTextBox, resources.GetString("relatedItemsRichTextBox.ToolTip"));
            // 
            // lowerEndItemsLabel
            // 
            resources.ApplyResources(this.lowerEndItemsLabel, "lowerEndItemsLabel");
            this.lowerEndItemsLabel.Name = "lowerEndItemsLabel";
            this.imageToolTip.SetToolTip(this.lowerEndItemsLabel, resources.GetString("lowerEndItemsLabel.ToolTip"));
            // 
            // higherEndItemsLabel
            // 
            resources.ApplyResources(this.higherEndItemsLabel, "higherEndItemsLabel");
            this.higherEndItemsLabel.Name = "higherEndItemsLabel";
            this.imageToolTip.SetToolTip(this.higherEndItemsLabel, resources.GetString("higherEndItemsLabel.ToolTip"));
            // 
            // relatedItemOfLabel
            // 
            resources.ApplyResources(this.relatedItemOfLabel, "relatedItemOfLabel");
            this.relatedItemOfLabel.Name = "relatedItemOfLabel";
            this.imageToolTip.SetToolTip(this.relatedItemOfLabel, resources.GetString("relatedItemOfLabel.ToolTip"));
            // 
            // oxLabel14
            // 
            resources.ApplyResources(this.oxLabel14, "oxLabel14");
            this.oxLabel14.Name = "oxLabel14";
            this.imageToolTip.SetToolTip(this.oxLabel14, resources.GetString("oxLabel14.ToolTip"));
            // 
            // LinkedItemTabPage
            // 
            resources.ApplyResources(this.LinkedItemTabPage, "LinkedItemTabPage");
            this.LinkedItemTabPage.Controls.Add(this.LinkedItemDataGridView);
            this.LinkedItemTabPage.Name = "LinkedItemTabPage";
            this.imageToolTip.SetToolTip(this.LinkedItemTabPage, resources.GetString("LinkedItemTabPage.ToolTip"));
            // 
            // LinkedItemDataGridView
            // 
            resources.ApplyResources(this.LinkedItemDataGridView, "LinkedItemDataGridView");
            this.LinkedItemDataGridView.AllowUserToAddRows = false;
            this.LinkedItemDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.Color.Black;
            this.LinkedItemDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle34;
            this.LinkedItemDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LinkedItemDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.LinkedItemDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.OptionValueName1,
            this.OptionValueName2,
            this.OptionValueName3,
            this.Compulsory,
            this.Deletable,
            this.Fixed,
            this.Offered,
            this.Quantity,
            this.Position,
            this.SentToValnetia});
            this.LinkedItemDataGridView.Name = "LinkedItemDataGridView";
            this.LinkedItemDataGridView.ReadOnly = true;
            this.LinkedItemDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.Color.Black;
            this.LinkedItemDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle35;
            this.LinkedItemDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.imageToolTip.SetToolTip(this.LinkedItemDataGridView, resources.GetString("LinkedItemDataGridView.ToolTip"));
            // 
            // Code
            // 
            this.Code.DataPropertyName = "LinkedItemSKU";
            resources.ApplyResources(this.Code, "Code");
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            // 
            // OptionValueName1
            // 
            this.OptionValueName1.DataPropertyName = "OptionValueName1";
            resources.ApplyResources(this.OptionValueName1, "OptionValueName1");
            this.OptionValueName1.Name = "OptionValueName1";
            this.OptionValueName1.ReadOnly = true;
            // 
            // OptionValueName2
            // 
            this.OptionValueName2.DataPropertyName = "OptionValueName2";
            resources.ApplyResources(this.OptionValueName2, "OptionValueName2");
            this.OptionValueName2.Name = "OptionValueName2";
            this.OptionValueName2.ReadOnly = true;
            // 
            // OptionValueName3
            // 
            this.OptionValueName3.DataPropertyName = "OptionValueName3";
            resources.ApplyResources(this.OptionValueName3, "OptionValueName3");
            this.OptionValueName3.Name = "OptionValueName3";
            this.OptionValueName3.ReadOnly = true;
            // 
            // Compulsory
            // 
            this.Compulsory.DataPropertyName = "Compulsory";
            resources.ApplyResources(this.Compulsory, "Compulsory");
            this.Compulsory.Name = "Compulsory";
            this.Compulsory.ReadOnly = true;
            // 
            // Deletable
            // 
            this.Deletable.DataPropertyName = "Deletable";
            resources.ApplyResources(this.Deletable, "Deletable");
            this.Deletable.Name = "Deletable";
            this.Deletable.ReadOnly = true;
            // 
            // Fixed
            // 
            this.Fixed.DataPropertyName = "Fixed";
            resources.ApplyResources(this.Fixed, "Fixed");
            this.Fixed.Name = "Fixed";
            this.Fixed.ReadOnly = true;
            // 
            // Offered
            // 
            this.Offered.DataPropertyName = "Offered";
            resources.ApplyResources(this.Offered, "Offered");
            this.Offered.Name = "Offered";
            this.Offered.ReadOnly = true;
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            resources.ApplyResources(this.Quantity, "Quantity");
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            // 
            // Position
            // 
            this.Position.DataPropertyName = "Position";
            resources.ApplyResources(this.Position, "Position");
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            // 
            // SentToValnetia
            // 
            this.SentToValnetia.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.SentToValnetia, "SentToValnetia");
            this.SentToValnetia.Name = "SentToValnetia";
            this.SentToValnetia.ReadOnly = true;
            // 
            // imagesPage
            // 
            resources.ApplyResources(this.imagesPage, "imagesPage");
            this.imagesPage.Controls.Add(this.image10PictureBox);
            this.imagesPage.Controls.Add(this.image9PictureBox);
            this.imagesPage.Controls.Add(this.image8PictureBox);
            this.imagesPage.Controls.Add(this.image7PictureBox);
            this.imagesPage.Controls.Add(this.image6PictureBox);
            this.imagesPage.Controls.Add(this.image5PictureBox);
            this.imagesPage.Controls.Add(this.image4PictureBox);
            this.imagesPage.Controls.Add(this.oxLabel9);
            this.imagesPage.Controls.Add(this.image3PictureBox);
            this.imagesPage.Controls.Add(this.image2PictureBox);
            this.imagesPage.Controls.Add(this.image1PictureBox);
            this.imagesPage.Controls.Add(this.zoomRadioButton);
            this.imagesPage.Controls.Add(this.mainRadioButton);
            this.imagesPage.Controls.Add(this.thumbnailRadioButton);
            this.imagesPage.Controls.Add(this.oxLabel8);
            this.imagesPage.Controls.Add(this.thumbnailLabel);
            this.imagesPage.Controls.Add(this.thumbnailPictureBox);
            this.imagesPage.Controls.Add(this.mainPictureBox);
            this.imagesPage.Name = "imagesPage";
            this.imageToolTip.SetToolTip(this.imagesPage, resources.GetString("imagesPage.ToolTip"));
            // 
            // image10PictureBox
            // 
            resources.ApplyResources(this.image10PictureBox, "image10PictureBox");
            this.image10PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image10PictureBox.CloneImage = true;
            this.image10PictureBox.ContextMenuStrip = this.image10ContextMenuStrip;
            this.image10PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image10PictureBox.Name = "image10PictureBox";
            this.image10PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image10PictureBox, resources.GetString("image10PictureBox.ToolTip"));
            // 
            // image10ContextMenuStrip
            // 
            resources.ApplyResources(this.image10ContextMenuStrip, "image10ContextMenuStrip");
            this.image10ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image10ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image10SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator21,
            this.transformationImage10ToolStripMenuItem,
            this.image10Rotate90ToolStripMenuItem,
            this.image10Rotate180ToolStripMenuItem,
            this.toolStripSeparator22,
            this.image10FlipXToolStripMenuItem,
            this.image10FlipYToolStripMenuItem,
            this.toolStripSeparator32,
            this.deleteImage10ToolStripMenuItem});
            this.image10ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image10ContextMenuStrip, resources.GetString("image10ContextMenuStrip.ToolTip"));
            // 
            // image10SetAsMainPictureToolStripMenuItem
            // 
            resources.ApplyResources(this.image10SetAsMainPictureToolStripMenuItem, "image10SetAsMainPictureToolStripMenuItem");
            this.image10SetAsMainPictureToolStripMenuItem.Name = "image10SetAsMainPictureToolStripMenuItem";
            this.image10SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image10SetAsMainPictureToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            // 
            // transformationImage10ToolStripMenuItem
            // 
            resources.ApplyResources(this.transformationImage10ToolStripMenuItem, "transformationImage10ToolStripMenuItem");
            this.transformationImage10ToolStripMenuItem.Name = "transformationImage10ToolStripMenuItem";
            this.transformationImage10ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage10ToolStripMenuItem_Click);
            // 
            // image10Rotate90ToolStripMenuItem
            // 
            resources.ApplyResources(this.image10Rotate90ToolStripMenuItem, "image10Rotate90ToolStripMenuItem");
            this.image10Rotate90ToolStripMenuItem.Name = "image10Rotate90ToolStripMenuItem";
            this.image10Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image10Rotate90ToolStripMenuItem_Click);
            // 
            // image10Rotate180ToolStripMenuItem
            // 
            resources.ApplyResources(this.image10Rotate180ToolStripMenuItem, "image10Rotate180ToolStripMenuItem");
            this.image10Rotate180ToolStripMenuItem.Name = "image10Rotate180ToolStripMenuItem";
            this.image10Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image10Rotate180ToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // image10FlipXToolStripMenuItem
            // 
            resources.ApplyResources(this.image10FlipXToolStripMenuItem, "image10FlipXToolStripMenuItem");
            this.image10FlipXToolStripMenuItem.Name = "image10FlipXToolStripMenuItem";
            this.image10FlipXToolStripMenuItem.Click += new System.EventHandler(this.image10FlipXToolStripMenuItem_Click);
            // 
            // image10FlipYToolStripMenuItem
            // 
            resources.ApplyResources(this.image10FlipYToolStripMenuItem, "image10FlipYToolStripMenuItem");
            this.image10FlipYToolStripMenuItem.Name = "image10FlipYToolStripMenuItem";
            this.image10FlipYToolStripMenuItem.Click += new System.EventHandler(this.image10FlipYToolStripMenuItem_Click);
            // 
            // toolStripSeparator32
            // 
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            // 
            // deleteImage10ToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteImage10ToolStripMenuItem, "deleteImage10ToolStripMenuItem");
            this.deleteImage10ToolStripMenuItem.Name = "deleteImage10ToolStripMenuItem";
            this.deleteImage10ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage10ToolStripMenuItem_Click);
            // 
            // image9PictureBox
            // 
            resources.ApplyResources(this.image9PictureBox, "image9PictureBox");
            this.image9PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image9PictureBox.CloneImage = true;
            this.image9PictureBox.ContextMenuStrip = this.image9ContextMenuStrip;
            this.image9PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image9PictureBox.Name = "image9PictureBox";
            this.image9PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image9PictureBox, resources.GetString("image9PictureBox.ToolTip"));
            // 
            // image9ContextMenuStrip
            // 
            resources.ApplyResources(this.image9ContextMenuStrip, "image9ContextMenuStrip");
            this.image9ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image9ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image9SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator19,
            this.transformationImage9ToolStripMenuItem,
            this.image9Rotate90ToolStripMenuItem,
            this.image9Rotate180ToolStripMenuItem,
            this.toolStripSeparator20,
            this.image9FlipXToolStripMenuItem,
            this.image9FlipYToolStripMenuItem,
            this.toolStripSeparator31,
            this.deleteImage9ToolStripMenuItem});
            this.image9ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image9ContextMenuStrip, resources.GetString("image9ContextMenuStrip.ToolTip"));
            // 
            // image9SetAsMainPictureToolStripMenuItem
            // 
            resources.ApplyResources(this.image9SetAsMainPictureToolStripMenuItem, "image9SetAsMainPictureToolStripMenuItem");
            this.image9SetAsMainPictureToolStripMenuItem.Name = "image9SetAsMainPictureToolStripMenuItem";
            this.image9SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image9SetAsMainPictureToolStripMenuItem_Click);
            // 
            // toolStripSeparator19
            // 
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // transformationImage9ToolStripMenuItem
            // 
            resources.ApplyResources(this.transformationImage9ToolStripMenuItem, "transformationImage9ToolStripMenuItem");
            this.transformationImage9ToolStripMenuItem.Name = "transformationImage9ToolStripMenuItem";
            this.transformationImage9ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage9ToolStripMenuItem_Click);
            // 
            // image9Rotate90ToolStripMenuItem
            // 
            resources.ApplyResources(this.image9Rotate90ToolStripMenuItem, "image9Rotate90ToolStripMenuItem");
            this.image9Rotate90ToolStripMenuItem.Name = "image9Rotate90ToolStripMenuItem";
            this.image9Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image9Rotate90ToolStripMenuItem_Click);
            // 
            // image9Rotate180ToolStripMenuItem
            // 
            resources.ApplyResources(this.image9Rotate180ToolStripMenuItem, "image9Rotate180ToolStripMenuItem");
            this.image9Rotate180ToolStripMenuItem.Name = "image9Rotate180ToolStripMenuItem";
            this.image9Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image9Rotate180ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            // 
            // image9FlipXToolStripMenuItem
            // 
            resources.ApplyResources(this.image9FlipXToolStripMenuItem, "image9FlipXToolStripMenuItem");
            this.image9FlipXToolStripMenuItem.Name = "image9FlipXToolStripMenuItem";
            this.image9FlipXToolStripMenuItem.Click += new System.EventHandler(this.image9FlipXToolStripMenuItem_Click);
            // 
            // image9FlipYToolStripMenuItem
            // 
            resources.ApplyResources(this.image9FlipYToolStripMenuItem, "image9FlipYToolStripMenuItem");
            this.image9FlipYToolStripMenuItem.Name = "image9FlipYToolStripMenuItem";
        }
    }
}
