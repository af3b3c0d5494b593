using System.ComponentModel;
namespace Ox.ExcelConnector.UserControls
{
    partial class ScriptConfiguration
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel stackPanel;


        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.stackPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // stackPanel
            // 
            this.stackPanel.AutoScroll = true;
            this.stackPanel.AutoSize = true;
            this.stackPanel.ColumnCount = 2;
            this.stackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.stackPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            this.stackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stackPanel.Location = new System.Drawing.Point(0, 0);
            this.stackPanel.Margin = new System.Windows.Forms.Padding(5);
            this.stackPanel.Name = "stackPanel";
            this.stackPanel.Padding = new System.Windows.Forms.Padding(3);
            this.stackPanel.RowCount = 1;
            this.stackPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.stackPanel.Size = new System.Drawing.Size(162, 69);
            this.stackPanel.TabIndex = 7;
            // 
            // ScriptConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stackPanel);
            this.Name = "ScriptConfiguration";
            this.Size = new System.Drawing.Size(162, 69);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
