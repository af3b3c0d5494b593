/*
 * Read-only snapshot of an attribute type and of the Inherited, AllowMultiple and ValidOn values
 * from its AttributeUsageAttribute. The internal constructor captures them once, so only this
 * assembly can build one.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.AttributeManager
{
    public sealed class ITCInfosAttribute< IAttribute >
        where IAttribute : IITCAttribute
    {
        public Type               TypeAttribute     { get { return typeAttribute  ; } }
        public Boolean            IsInherited       { get { return  isInherited   ; } }
        public Boolean            IsAllowMultiple   { get { return isAllowMultiple; } }
        public AttributeTargets   ValidOn           { get { return  validOn       ; } }
        /// <summary>
        /// in_Usage is dereferenced directly, so a null usage throws. The three values are copied,
        /// not read live later.
        /// </summary>
        internal ITCInfosAttribute(Type  in_Type ,AttributeUsageAttribute in_Usage )
        {
            typeAttribute     = in_Type;
            isInherited       = in_Usage.Inherited;
            isAllowMultiple   = in_Usage.AllowMultiple;
            validOn           = in_Usage.ValidOn;
        }

        Type                    typeAttribute;
        Boolean                 isInherited;
        AttributeTargets        validOn  ;
        Boolean                 isAllowMultiple;


    }
}
