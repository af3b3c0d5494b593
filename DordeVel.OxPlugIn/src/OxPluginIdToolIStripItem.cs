/*
 * Binds the plug-in command id logic to a single ToolStripItem, reading and writing its Text,
 * Visible and ToolTipText. Entries are attached only when the item is a ToolStripMenuItem, in its
 * drop-down. For other item types the base class counts the container as empty and adds nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Ox.Sys.ModelException;

namespace DordeVel.OxPlugIn
{
    [Serializable, ToolboxItem(false)]
    [TypeConverter(typeof(IxdeNia.Sys.ComposantModel.ITCDisplayValueExpandableConverter))]
    [IxdeNia.Sys.ComposantModel.ITCDisplayValueExpandableObjectConverter("PluginIdToolStripItem")]
    internal sealed class OxPluginIdToolIStripItem : OxPluginIdToolStripComponent<ToolStripItem>
    {
        /// <summary>
        /// The item goes unchanged to the base constructor, which rejects null and remoting
        /// proxies.
        /// </summary>
        public OxPluginIdToolIStripItem(ToolStripItem  component)
            : base(component)
        {
        }

        #region OxPluginIdItem Members

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Visible(System.Boolean)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_Text(System.String)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#set_ToolTipText(System.String)")]
        protected override void ComponentSetValue(ToolStripItem component, ComponentProperty property, object value)
        {
            // The component can be null after the wrapped item was disposed, because the base
            // drops its reference before disposing itself; writes are then ignored.
            if (component == null)
            {
                return;
            }
            // Each property maps to one ToolStripItem property. The value must be a string for
            // Text and ToolTip and a bool for Visible, or the cast throws.
            switch (property)
            {
                case ComponentProperty.Text:
                    component.Text = (string)value;
                    break;
                case ComponentProperty.Visible:
                    component.Visible = (bool)value;
                    break;
                case ComponentProperty.ToolTip:
                    component.ToolTipText = (string)value;
                    break;
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Text()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_Visible()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.ToolStripItem.#get_ToolTipText()")]
        protected override T ComponentGetValue<T>(ToolStripItem component, ComponentProperty property)
        {
            // Reads pass through object so the value can be returned as T; asking for a T other
            // than the property's type throws InvalidCastException.
            switch (property)
            {
                case ComponentProperty.Text:
                    return (T)(object)component.Text;
                case ComponentProperty.Visible:
                    return (T)(object)component.Visible;
                case ComponentProperty.ToolTip:
                    return (T)(object)component.ToolTipText;
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }
        #endregion
    }
}
