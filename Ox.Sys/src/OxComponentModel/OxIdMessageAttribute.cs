/*
 * Marks a class, struct or enum with the message id used for automatic or on-demand registration.
 * Because Inherited is false, a derived type needs its own attribute, and GetId returns null for
 * any type left unmarked.
 */
using System;

using Ox.Sys;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
    public sealed class OxIdMessageAttribute : _IdMessageAttribute
    {
        internal static OxIdMessageAttribute GetIdRule(Type type)
        {
            return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxIdMessageAttribute, Type>(type);
        }

        internal static String GetId(Type type)
        {
            OxIdMessageAttribute attr = GetIdRule(type);

            if (attr != null)
            {
                return attr.Id;
            }

            return null;
        }

        public OxIdMessageAttribute(String id)
            : base(id)
        {
        }
    }
}
