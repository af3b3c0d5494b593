/*
 * Assembly-level switch that holds a single boolean. AttributeUsage allows it only once per
 * assembly, and NoRegisterType is applied to the attribute class itself.
 */
#region Using directives

using System;

#endregion Using directives


namespace IxdeNia.Sys.RegisterClasse.Classes {

    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    [NoRegisterType]
    public sealed class AutoRegisterClassAttribute : ITCBaseAttribute {
        /// <summary>
        /// Readonly, so only the constructor sets it.
        /// </summary>
        public readonly bool AutoRegisterClass;

        public AutoRegisterClassAttribute(bool _AutoRegisterClass) {
            AutoRegisterClass = _AutoRegisterClass;
        }
    }

}	// End namespace
