using System.Windows.Forms;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.UserControls;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Window of the local orders: hosts the OrderUserControl, which reads the progress-state
    /// setting from this form when it is its direct parent.
    /// </summary>
    public class OrderListForm : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OrderUserControl orderUserControl;

        /// <summary>
        /// Read by the hosted OrderUserControl: true shows the progress-state history first.
        /// </summary>
        internal bool _ViewProgressStates;

        /// <summary>
        /// enableContextMenu turns the order list's context menu on or off; viewProgressStates is
        /// handed on to the hosted control.
        /// </summary>
        public OrderListForm(bool enableContextMenu, bool viewProgressStates)
        {
            // Set first: the control reads it from its parent when it binds.
            _ViewProgressStates = viewProgressStates;
            InitializeComponent();
            if (Settings.Default.OrderListSize.Width > 0 && Settings.Default.OrderListSize.Height > 0)
                Size = Settings.Default.OrderListSize;
            if (Settings.Default.OrderListLocation.X > 0 && Settings.Default.OrderListLocation.Y > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = Settings.Default.OrderListLocation;
            }
            orderUserControl._EnableContextMenu = enableContextMenu;
        }

        /// <summary>
        /// Stores the final size, position and list layout after closing.
        /// </summary>
        private void OrderListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.OrderListSize = Size;
            Settings.Default.OrderListLocation = Location;
            orderUserControl.SaveLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.orderUserControl = new OrderUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // orderUserControl
            // 
            this.orderUserControl.Dock = DockStyle.Fill;
            this.orderUserControl.Name = "orderUserControl";
            // 
            // OrderListForm
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.orderUserControl);
            this.Name = "OrderListForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = SR.SalesOrders;
            this.FormClosed += new FormClosedEventHandler(this.OrderListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
