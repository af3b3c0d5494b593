/*
 * Shows a start-up window: a borderless, topmost form centred on the screen, with the application
 * title filling it and a step line along the bottom. SetProcessName changes that line and repaints
 * it at once. OnFormClosing refuses user closes until ForceClose has set its flag, so code must
 * close the window through ForceClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Start-up window showing the step in progress. The user cannot close it: only ForceClose
    /// does.
    /// </summary>
    public class SplashForm : Form
    {
        private readonly Label titleLabel;
        private readonly Label processLabel;
        /// <summary>
        /// Never reset, so once set every later close goes through.
        /// </summary>
        private bool forceClose;

        public SplashForm()
        {
            this.titleLabel = new Label();
            this.processLabel = new Label();
            this.SuspendLayout();

            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.titleLabel.Text = OxForm.TitleApplication;

            this.processLabel.Dock = DockStyle.Bottom;
            this.processLabel.Height = 40;
            this.processLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.titleLabel);
            // The bottom label is added last, so WinForms docks it first and the title fills only
            // the space above it.
            this.Controls.Add(this.processLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "SplashForm";
            this.Text = OxForm.TitleApplication;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the step text; border draws a frame around the window.
        /// </summary>
        public void SetProcessName(string processName, bool border)
        {
            this.processLabel.Text = processName;
            // Each call sets the frame again, so a later call with false removes it.
            this.FormBorderStyle = border ? FormBorderStyle.FixedSingle : FormBorderStyle.None;
            // Repaints the label at once, so the new text shows even when no message loop runs
            // between start-up steps.
            this.processLabel.Refresh();
        }

        public void ForceClose()
        {
            this.forceClose = true;
            this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Close() called from code also reports UserClosing, so ForceClose sets the flag
            // before closing; closes for other reasons are never blocked.
            if (!this.forceClose && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
