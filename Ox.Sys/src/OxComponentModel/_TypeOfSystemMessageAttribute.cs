/*
 * Repeatable assembly attribute that names one system message interface per occurrence;
 * OxRegisterMessages gathers every occurrence on its own assembly into the list that
 * IsMessageSystem checks.
 */
using System;

using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
    internal sealed class _TypeOfSystemMessageAttribute : OxBaseAttribute
    {
        readonly Type _TypeOfSystemMessage;

        public Type TypeOfSystemMessage
        {
            get
            {
                return this._TypeOfSystemMessage;
            }

        }

        public _TypeOfSystemMessageAttribute (Type typeOfSystemMessage)
        {
            this._TypeOfSystemMessage = typeOfSystemMessage;
        }
    }
}
