/*
 * Marker attribute with no members, allowed once on a class or struct and not inherited.
 */
using System;

namespace IxdeNia.Sys.RegisterClasse.Classes {

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
    [NoRegisterType]
    public sealed class NoRegisterTypeAttribute : ITCBaseAttribute {
    }
}
