using Ox.QuickConnect.UI;

namespace Ox.QuickConnect.UI
{
    partial class QuickConnectOperations
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.usersOperationsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.lblNFirst = new System.Windows.Forms.Label();
            this.lblOr1 = new System.Windows.Forms.Label();
            this.productsOperationsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.productNumberToExecuteComboBoxUpDown = new System.Windows.Forms.NumericUpDown();
            this.AllProductCheckBox = new System.Windows.Forms.CheckBox();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.ordersOperationsCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userNumberToExecuteComboBoxUpDown = new System.Windows.Forms.NumericUpDown();
            this.AllUserCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumberToExecuteComboBoxUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userNumberToExecuteComboBoxUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.userNumberToExecuteComboBoxUpDown);
            this.groupControl1.Controls.Add(this.AllUserCheckBox);
            this.groupControl1.Controls.Add(this.usersOperationsCheckBox);
            this.groupControl1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl1.Location = new System.Drawing.Point(42, 178);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(251, 113);
            this.groupControl1.TabIndex = 26;
            // 
            // usersOperationsCheckBox
            // 
            this.usersOperationsCheckBox.AutoSize = true;
            this.usersOperationsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.usersOperationsCheckBox.Location = new System.Drawing.Point(5, 2);
            this.usersOperationsCheckBox.Name = "usersOperationsCheckBox";
            this.usersOperationsCheckBox.Size = new System.Drawing.Size(186, 17);
            this.usersOperationsCheckBox.TabIndex = 2;
            this.usersOperationsCheckBox.Text = "&Import et Transfert des Utilisateurs";
            this.usersOperationsCheckBox.UseVisualStyleBackColor = false;
            this.usersOperationsCheckBox.CheckedChanged += new System.EventHandler(this.usersOperationsCheckBox_CheckedChanged);
            // 
            // groupControl5
            // 
            this.groupControl5.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl5.Appearance.Options.UseBackColor = true;
            this.groupControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl5.Controls.Add(this.lblNFirst);
            this.groupControl5.Controls.Add(this.lblOr1);
            this.groupControl5.Controls.Add(this.productsOperationsCheckBox);
            this.groupControl5.Controls.Add(this.productNumberToExecuteComboBoxUpDown);
            this.groupControl5.Controls.Add(this.AllProductCheckBox);
            this.groupControl5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl5.Location = new System.Drawing.Point(42, 31);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(251, 113);
            this.groupControl5.TabIndex = 25;
            // 
            // lblNFirst
            // 
            this.lblNFirst.AutoSize = true;
            this.lblNFirst.BackColor = System.Drawing.Color.Transparent;
            this.lblNFirst.Location = new System.Drawing.Point(148, 60);
            this.lblNFirst.Name = "lblNFirst";
            this.lblNFirst.Size = new System.Drawing.Size(81, 13);
            this.lblNFirst.TabIndex = 32;
            this.lblNFirst.Text = "premier produits";
            // 
            // lblOr1
            // 
            this.lblOr1.AutoSize = true;
            this.lblOr1.BackColor = System.Drawing.Color.Transparent;
            this.lblOr1.Location = new System.Drawing.Point(66, 60);
            this.lblOr1.Name = "lblOr1";
            this.lblOr1.Size = new System.Drawing.Size(19, 13);
            this.lblOr1.TabIndex = 31;
            this.lblOr1.Text = "ou";
            // 
            // productsOperationsCheckBox
            // 
            this.productsOperationsCheckBox.AutoSize = true;
            this.productsOperationsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.productsOperationsCheckBox.Location = new System.Drawing.Point(5, 2);
            this.productsOperationsCheckBox.Name = "productsOperationsCheckBox";
            this.productsOperationsCheckBox.Size = new System.Drawing.Size(173, 17);
            this.productsOperationsCheckBox.TabIndex = 1;
            this.productsOperationsCheckBox.Text = "&Import et Transfert des Produits";
            this.productsOperationsCheckBox.UseVisualStyleBackColor = false;
            this.productsOperationsCheckBox.CheckedChanged += new System.EventHandler(this.productsOperationsCheckBox_CheckedChanged);
            // 
            // productNumberToExecuteComboBoxUpDown
            // 
            this.productNumberToExecuteComboBoxUpDown.Location = new System.Drawing.Point(91, 57);
            this.productNumberToExecuteComboBoxUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.productNumberToExecuteComboBoxUpDown.Name = "productNumberToExecuteComboBoxUpDown";
            this.productNumberToExecuteComboBoxUpDown.Size = new System.Drawing.Size(51, 20);
            this.productNumberToExecuteComboBoxUpDown.TabIndex = 30;
            // 
            // AllProductCheckBox
            // 
            this.AllProductCheckBox.AutoSize = true;
            this.AllProductCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AllProductCheckBox.Location = new System.Drawing.Point(17, 59);
            this.AllProductCheckBox.Name = "AllProductCheckBox";
            this.AllProductCheckBox.Size = new System.Drawing.Size(50, 17);
            this.AllProductCheckBox.TabIndex = 29;
            this.AllProductCheckBox.Text = "Tous";
            this.AllProductCheckBox.UseVisualStyleBackColor = false;
            this.AllProductCheckBox.CheckedChanged += new System.EventHandler(this.AllProductCheckBox_CheckedChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl3.Appearance.Options.UseBackColor = true;
            this.groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl3.Controls.Add(this.ordersOperationsCheckBox);
            this.groupControl3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl3.Location = new System.Drawing.Point(305, 123);
            this.groupControl3.LookAndFeel.SkinName = "Caramel";
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(318, 73);
            this.groupControl3.TabIndex = 28;
            this.groupControl3.Text = "Commandes";
            // 
            // ordersOperationsCheckBox
            // 
            this.ordersOperationsCheckBox.AutoSize = true;
            this.ordersOperationsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ordersOperationsCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ordersOperationsCheckBox.Location = new System.Drawing.Point(5, 31);
            this.ordersOperationsCheckBox.Name = "ordersOperationsCheckBox";
            this.ordersOperationsCheckBox.Size = new System.Drawing.Size(228, 17);
            this.ordersOperationsCheckBox.TabIndex = 11;
            this.ordersOperationsCheckBox.Text = "&Téléchargement et Export des commandes";
            this.ordersOperationsCheckBox.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(150, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "premier produits";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(68, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "ou";
            // 
            // userNumberToExecuteComboBoxUpDown
            // 
            this.userNumberToExecuteComboBoxUpDown.Location = new System.Drawing.Point(93, 55);
            this.userNumberToExecuteComboBoxUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.userNumberToExecuteComboBoxUpDown.Name = "userNumberToExecuteComboBoxUpDown";
            this.userNumberToExecuteComboBoxUpDown.Size = new System.Drawing.Size(51, 20);
            this.userNumberToExecuteComboBoxUpDown.TabIndex = 34;
            // 
            // AllUserCheckBox
            // 
            this.AllUserCheckBox.AutoSize = true;
            this.AllUserCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AllUserCheckBox.Location = new System.Drawing.Point(19, 57);
            this.AllUserCheckBox.Name = "AllUserCheckBox";
            this.AllUserCheckBox.Size = new System.Drawing.Size(50, 17);
            this.AllUserCheckBox.TabIndex = 33;
            this.AllUserCheckBox.Text = "Tous";
            this.AllUserCheckBox.UseVisualStyleBackColor = false;
            this.AllUserCheckBox.CheckedChanged += new System.EventHandler(this.AllUserCheckBox_CheckedChanged);
            // 
            // QuickConnectOperations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl5);
            this.Name = "QuickConnectOperations";
            this.Size = new System.Drawing.Size(638, 322);
            this.Load += new System.EventHandler(this.QuickConnectOperations_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumberToExecuteComboBoxUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userNumberToExecuteComboBoxUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DordeVel.UI.CommonControls.OxCheckBox usersOperationsCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox productsOperationsCheckBox;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.CheckBox ordersOperationsCheckBox;
        private System.Windows.Forms.Label lblNFirst;
        private System.Windows.Forms.Label lblOr1;
        private System.Windows.Forms.NumericUpDown productNumberToExecuteComboBoxUpDown;
        private System.Windows.Forms.CheckBox AllProductCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown userNumberToExecuteComboBoxUpDown;
        private System.Windows.Forms.CheckBox AllUserCheckBox;
    }
}
