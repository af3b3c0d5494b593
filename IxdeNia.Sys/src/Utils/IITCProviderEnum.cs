/*
 * Converts an enum value to a string and checks whether a value is valid for an enum type.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    public interface IITCProviderEnum
    {
        string ConvertTo(Type in_TypeEnum, object in_Value);
        bool IsValide(Type in_EnumType, object in_Value);
    }
}
