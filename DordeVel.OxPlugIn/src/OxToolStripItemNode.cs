/*
 * Turns one plug-in command node into a ToolStripMenuItem attached to its parent, and runs the
 * node's action when an action node's item is clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace DordeVel.OxPlugIn
{
    [Serializable]
    internal sealed class OxToolStripItemNode: OxPluginIdItemNode<IComponent, ToolStripMenuItem>
    {
        public OxToolStripItemNode(IComponent parent, IOxCommandIdNode node)
            : base(parent, node)
        {
        }

        /// <summary>
        /// Runs inside the base constructor. Only action nodes get a click handler and their action
        /// key in Tag. The item is shown and attached to the parent's Items or drop-down, depending
        /// on which of the two the parent is.
        /// </summary>
        protected override void DoSetNode(IOxCommandIdNode Node)
        {
            if (this.Node is IOxPlugInActionNode)
            {
                this.ContainerNode.Click += new EventHandler(ItemOnClick);
                this.ContainerNode.Tag = (this.Node as IOxPlugInActionNode).ActionInfo.Key;
            }
            this.ContainerNode.Text = Node.Info.Text;
            this.ContainerNode.ToolTipText = Node.Info.ToolTip;
            ContainerNode.Visible = true;
            if (this.Parent is MenuStrip)
            {
                (this.Parent as MenuStrip).Items.Add(this.ContainerNode);
            }
            if (this.Parent is ToolStripMenuItem)
            {
                (this.Parent as ToolStripMenuItem).DropDown.Items.Add(this.ContainerNode);
            }

        }

        /// <summary>
        /// The loop climbs from the item's drop-down to the drop-down that owns its owner item, and
        /// stops at the first owner that is not a drop-down, such as the menu strip itself. The
        /// action then runs under a wait cursor, and the finally block restores the previous
        /// cursor.
        /// </summary>
        private void ItemOnClick(object sender, EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            // The menus close before the action runs: a window the action opens in the plug-in's
            // own domain gets no input while the menus of this domain stay open.
            for (ToolStripDropDown menu = this.ContainerNode.Owner as ToolStripDropDown; menu != null; menu = menu.OwnerItem == null ? null : menu.OwnerItem.Owner as ToolStripDropDown)
                menu.Close();
            Application.DoEvents();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                (this.Node as IOxPlugInActionNode).Processing();
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }
    }

}
