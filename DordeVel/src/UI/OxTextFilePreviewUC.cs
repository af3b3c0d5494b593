/*
 * Shows a read-only text preview for a path. Blank paths, and paths that are neither a file nor a
 * directory, clear the view. A directory shows its own path as text, and a file shows its loaded
 * contents.
 */
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using DordeVel.UI.CommonControls;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI {
    [System.ComponentModel.ToolboxItem(true)]
    public class OxTextFilePreviewUC : OxUserControl, IOxFileSystemPreview {
        private System.ComponentModel.IContainer components;
        private OxRichTextBox PreviewRichTextBox;

        public OxTextFilePreviewUC() {
            InitializeComponent();
        }

        #region IOxFileSystemPreview Membres

        public void Preview(string fullPath) {
            if (STRUtils.IsNullOrWhiteSpace(fullPath)) {
                Clear();
                return;
            }

            if (PathUtils.PathIsDirectory(fullPath)) {
                this.PreviewRichTextBox.Text = fullPath;
                return;
            }
            if (PathUtils.PathIsFile(fullPath)) {
                using (var lines = new ITCStrings()) {
                    try {
                        // Load errors are swallowed, so the box shows whatever the list holds
                        // after a failed load.
                        lines.LoadFromFile(fullPath);
                    } catch {
                    }
                    this.PreviewRichTextBox.Text = lines.Text;
                }

            } else {
                Clear();
            }
        }

        public void Clear() {
            this.PreviewRichTextBox.Clear();
        }        
        #endregion

        /// <summary>
        /// Disposes the designer container only when disposing; the base disposal runs in every
        /// case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.PreviewRichTextBox = new OxRichTextBox();
            this.SuspendLayout();
            //
            // PreviewRichTextBox
            //
            this.PreviewRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.PreviewRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PreviewRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewRichTextBox.Location = new System.Drawing.Point(0, 0);
            this.PreviewRichTextBox.Name = "PreviewRichTextBox";
            this.PreviewRichTextBox.ReadOnly = true;
            this.PreviewRichTextBox.Size = new System.Drawing.Size(572, 498);
            this.PreviewRichTextBox.TabIndex = 0;
            this.PreviewRichTextBox.Text = "";
            //
            // OxTextFilePreviewUC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PreviewRichTextBox);
            this.Name = "OxTextFilePreviewUC";
            this.Size = new System.Drawing.Size(572, 498);
            this.ResumeLayout(false);
        }
    }
}
