namespace Ox.DataPlug.Application.UserControls
{
    partial class OrderUserControl
    {
        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Last part of the designer code: the tracking fields, the context menu, the table
        /// adapters and the control itself, then the end of the layout begun in InitializeComponent.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // trackingNumberTextBox
            // 
            this.trackingNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trackingNumberTextBox.Location = new System.Drawing.Point(160, 12);
            this.trackingNumberTextBox.Name = "trackingNumberTextBox";
            this.trackingNumberTextBox.ReadOnly = true;
            this.trackingNumberTextBox.Size = new System.Drawing.Size(220, 16);
            // 
            // oxLabel23
            // 
            this.oxLabel23.AutoSize = true;
            this.oxLabel23.Location = new System.Drawing.Point(12, 12);
            this.oxLabel23.Name = "oxLabel23";
            this.oxLabel23.Text = "N° de suivi";
            // 
            // orderContextMenuStrip
            // 
            this.orderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.orderContextMenuStrip.Name = "orderContextMenuStrip";
            this.orderContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.orderContextMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = Ox.DataPlug.Application.Resources.SR.DeleteSalesOrder;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // ordersTableAdapter
            // 
            this.ordersTableAdapter.ClearBeforeFill = true;
            // 
            // ordersTaxDetailTableAdapter
            // 
            this.ordersTaxDetailTableAdapter.ClearBeforeFill = true;
            // 
            // orderProgressStateLogTableAdapter
            // 
            this.orderProgressStateLogTableAdapter.ClearBeforeFill = true;
            // 
            // ordersDetailTableAdapter
            // 
            this.ordersDetailTableAdapter.ClearBeforeFill = true;
            // 
            // ordersDetailTableAdapterBindingSource
            // 
            this.ordersDetailTableAdapterBindingSource.DataSource = typeof(Ox.DataPlug.Application.DataSet.OrderDetailDataSetTableAdapters.OrdersDetailTableAdapter);
            // 
            // OrderUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.splitContainer1);
            this.Name = "OrderUserControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.OrderUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.searchLabel.ResumeLayout(false);
            this.flpAdditionnalFilter.ResumeLayout(false);
            this.flpAdditionnalFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orderDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailTabPage)).EndInit();
            this.orderDetailTabPage.ResumeLayout(false);
            this.orderDetailTabPage.PerformLayout();
            this.totalTabPage.ResumeLayout(false);
            this.totalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalWeightCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATRateCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATRateCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyPointsUsedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyPointsEarnedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTaxCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountRateCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATExcCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATIncCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTotalCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subtotalDiscountedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATExcludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATIncludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATExcludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATIncludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miroVanGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersTaxDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTaxDetailDataSet)).EndInit();
            this.detailTabPage.ResumeLayout(false);
            this.detailTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.mainInformationAddressPage.ResumeLayout(false);
            this.mainInformationAddressPage.PerformLayout();
            this.billingAddressTabPage.ResumeLayout(false);
            this.billingAddressTabPage.PerformLayout();
            this.shippingAddressPage.ResumeLayout(false);
            this.shippingAddressPage.PerformLayout();
            this.instructionsTabPage.ResumeLayout(false);
            this.instructionsTabPage.PerformLayout();
            this.oxGroupBox2.ResumeLayout(false);
            this.oxGroupBox1.ResumeLayout(false);
            this.instructionsGroupBox.ResumeLayout(false);
            this.instructionsGroupBox.PerformLayout();
            this.ProgressStatesHistoryTabPage.ResumeLayout(false);
            this.ProgressStatesHistoryTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.CustomFieldsTabPage.ResumeLayout(false);
            this.CustomFieldsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.miscTabPage.ResumeLayout(false);
            this.miscTabPage.PerformLayout();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackingURLHyperLinkEdit.Properties)).EndInit();
            this.orderContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailTableAdapterBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
