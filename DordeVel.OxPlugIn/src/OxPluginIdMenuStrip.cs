/*
 * Binds the plug-in command id logic to a MenuStrip. Sub entries and command entries are
 * tool-strip menu items added to its Items, and only the strip's own Text and Visible are read or
 * written.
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
    internal sealed class OxPluginIdMenuStrip : OxPluginIdToolStripComponent<MenuStrip>
    {
        /// <summary>
        /// The strip goes unchanged to the base constructor, which rejects null and remoting
        /// proxies.
        /// </summary>
        public OxPluginIdMenuStrip(MenuStrip component)
            : base(component)
        {
        }

        #region OxPluginIdItem Members

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#set_Visible(System.Boolean)")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#set_Text(System.String)")]
        protected override void ComponentSetValue(MenuStrip component, ComponentProperty property, object value)
        {
            // A ToolTip write is dropped without effect; any property not listed throws
            // OxArgumentException.
            switch (property)
            {
                case ComponentProperty.Text:
                    component.Text = (string)value;
                    break;
                case ComponentProperty.Visible:
                    component.Visible = (bool)value;
                    break;
                case ComponentProperty.ToolTip: //ToolTipText interdit
                    break;
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }

        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#get_Text()")]
        [SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.Windows.Forms.MenuStrip.#get_Visible()")]
        protected override T ComponentGetValue<T>(MenuStrip component, ComponentProperty property)
        {
            // The double cast through object lets a concrete value be returned as T. T must match
            // the property, string for Text and bool for Visible, or the unboxing cast throws
            // InvalidCastException. ToolTip returns default(T), for example null for string.
            switch (property)
            {
                case ComponentProperty.Text:
                    return (T)(object)component.Text;
                case ComponentProperty.Visible:
                    return (T)(object)component.Visible;
                case ComponentProperty.ToolTip: //ToolTipText interdit
                    return default(T);
                default:
                    throw new OxArgumentException("unknow : " + property.ToString());
            }
        }
        #endregion
    }
}
