/*
 * Shared base for tool-strip targets: it fixes the sub entry type to ToolStripMenuItem and
 * implements the base hooks with tool-strip calls. Building a command node creates one
 * OxToolStripItemNode per node, recursively for its children, and registers each through AddNode,
 * so the base can track and hide entries as nodes go away. Entries go into a MenuStrip's Items or
 * a ToolStripMenuItem's drop-down; any other container gets nothing added and counts as empty.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace DordeVel.OxPlugIn
{
    [Serializable, ToolboxItem(false)]
    [TypeConverter(typeof(IxdeNia.Sys.ComposantModel.ITCDisplayValueExpandableConverter))]
    [IxdeNia.Sys.ComposantModel.ITCDisplayValueExpandableObjectConverter("PluginIdToolStripItem")]
    internal abstract class OxPluginIdToolStripComponent<TStrip> : OxPluginIdItem<TStrip, ToolStripMenuItem>
        where TStrip : IComponent
    {
        #region function

        /// <summary>
        /// Counts the items left after leaving out delta of them. A drop-down with 2 items and
        /// delta 1 gives 1 and is not empty, while a menu strip with 1 item and delta 1 gives 0 and
        /// is empty. A null component, as after its disposal, is neither type and counts as empty.
        /// </summary>
        protected sealed override bool ContainerIsEmpty(int delta)
        {
            if (this.Component is MenuStrip)
            {
                return ((this.Component as MenuStrip).Items.Count - delta <= 0);
            }
            return !(this.Component is ToolStripMenuItem)
                   || ((this.Component as ToolStripMenuItem).DropDown.Items.Count - delta <= 0);
        }

        /// <summary>
        /// Depth first: the OxToolStripItemNode constructor creates the node's menu item and
        /// attaches it to parent, then each child is built under that item. The menu therefore
        /// mirrors the node tree. Returns the created menu item.
        /// </summary>
        private ToolStripItem BuildToolStripMenuItem(IComponent parent, IOxCommandIdNode node)
        {
            OxToolStripItemNode node1 = new OxToolStripItemNode(parent, node);
            this.AddNode(node1);
            foreach (IOxCommandIdNode commandIdNode in node.Childs.Nodes)
            {
                BuildToolStripMenuItem(node1.ContainerNode, commandIdNode);
            }
            return node1.ContainerNode;
        }

        /// <summary>
        /// A container that is neither a MenuStrip nor a ToolStripMenuItem leaves the entry
        /// unattached; subclasses may override where entries go.
        /// </summary>
        protected virtual void AddSubEntry(IComponent container, ToolStripItem subEntry)
        {
            if (container is MenuStrip)
            {
                (container as MenuStrip).Items.Add(subEntry);
            }
            if (container is ToolStripMenuItem)
            {
                (container as ToolStripMenuItem).DropDown.Items.Add(subEntry);
            }
        }
        #endregion
        public OxPluginIdToolStripComponent(TStrip component)
            : base(component)
        {
        }


        #region OxPluginIdItem Members

        /// <summary>
        /// Sealed, so sub entries and group entries are always placed through AddSubEntry.
        /// </summary>
        protected sealed override void DoCreateSubEntry(IComponent container, ToolStripMenuItem subEntry)
        {
            this.AddSubEntry(container, subEntry);
        }

        /// <summary>
        /// No extra step beyond what Refresh already writes to the sub entry.
        /// </summary>
        protected override void DoRefresh()
        { }

        /// <summary>
        /// Builds the whole subtree of the command node under container.
        /// </summary>
        protected override void DoSetChildCommandId(IComponent container, IOxTreeCommandId tree, IOxCommandIdNode commandId)
        {
            this.BuildToolStripMenuItem(container, commandId);
        }

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Text(System.String)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Visible(System.Boolean)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_ToolTipText(System.String)")]
        protected override T SubEntryGetValue<T>(ToolStripMenuItem subEntry, ComponentProperty property)
        {
            // Values are returned through object, so T must match the property's type or the cast
            // throws.
            switch (property)
            {
                case ComponentProperty.Text:
                    return (T)(object)subEntry.Text;
                case ComponentProperty.Visible:
                    return (T)(object)subEntry.Visible;
                case ComponentProperty.ToolTip:
                    return (T)(object)subEntry.ToolTipText;
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Text()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Visible()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_ToolTipText()")]
        protected override void SubEntrySetValue(ToolStripMenuItem subEntry, ComponentProperty property, object value)
        {
            // Each property maps to one ToolStripMenuItem property; any property not listed throws
            // OxArgumentException.
            switch (property)
            {
                case ComponentProperty.Text:
                    subEntry.Text = (string)value;
                    break;
                case ComponentProperty.Visible:
                    subEntry.Visible = (bool)value;
                    break;
                case ComponentProperty.ToolTip:
                    subEntry.ToolTipText = (string)value;
                    break;
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }
        #endregion
    }

}
