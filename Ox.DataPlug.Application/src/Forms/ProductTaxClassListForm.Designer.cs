using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonCRUDServices;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.UserControls;
using Ox.WinCRUDServices;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using System.ComponentModel;
using System.Windows.Forms;


namespace Ox.DataPlug.Application.Forms
{
    partial class ProductTaxClassListForm
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductTaxClassListForm));
            this.productTaxClassesUserControl1 = new Ox.DataPlug.Application.UserControls.ProductTaxClassUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // productTaxClassesUserControl1
            // 
            resources.ApplyResources(this.productTaxClassesUserControl1, "productTaxClassesUserControl1");
            this.productTaxClassesUserControl1.Name = "productTaxClassesUserControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.productTaxClassesUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProductTaxClassListForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProductListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UserControls.ProductTaxClassUserControl productTaxClassesUserControl1;


    }
}
