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
    partial class SalesRepListForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesRepListForm));
            this.salesRepUserControl1 = new Ox.DataPlug.Application.UserControls.SalesRepUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // salesRepUserControl1
            // 
            resources.ApplyResources(this.salesRepUserControl1, "salesRepUserControl1");
            this.salesRepUserControl1.Name = "salesRepUserControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.salesRepUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SalesRepListForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProductListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private UserControls.SalesRepUserControl salesRepUserControl1;


    }
}
