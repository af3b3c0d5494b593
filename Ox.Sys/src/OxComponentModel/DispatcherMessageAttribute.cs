/*
 * Assembly-level switch that decides whether message types registered from an assembly get
 * dispatching enabled. An assembly that carries no such attribute falls back to Default, whose
 * Activate is true.
 */
using Ox.Sys;

using System;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class DispatcherMessageAttribute : OxBaseAttribute
    {
        private readonly bool activate;

        /// <summary>
        /// Returns the assembly's Activate flag, or Default's true when the attribute is absent.
        /// </summary>
        internal static bool DysMssAssembly(System.Reflection.Assembly assembly)
        {
            var attr = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<DispatcherMessageAttribute, System.Reflection.Assembly>(assembly, false);

            return attr == null ? Default.Activate : attr.Activate;
        }

        private static readonly DispatcherMessageAttribute defaultValue = new DispatcherMessageAttribute(true);
        public static DispatcherMessageAttribute Default { get { return defaultValue; } }

        public bool Activate
        {
            get
            {
                return activate;
            }
        }

        public DispatcherMessageAttribute(bool activate)
        {
            this.activate = activate;
        }
    }
}
