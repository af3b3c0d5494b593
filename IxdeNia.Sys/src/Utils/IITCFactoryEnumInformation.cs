/*
 * Builds an IITCEnumInformation from an enum type, a member value and that member's FieldInfo.
 */
using System;
using System.Reflection;

namespace IxdeNia.Sys.Utils
{
    public interface IITCFactoryEnumInformation
    {
        IITCEnumInformation BuildEnumDescription(Type in_TypofEnum, Object in_Value, FieldInfo fieldInfo);
    }
}
