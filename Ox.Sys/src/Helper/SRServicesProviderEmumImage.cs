/*
 * Turns enum values into display text and checks them. Enums without a FlagsAttribute are looked
 * up in the SR resources for the current SR culture, keyed by type name and value name. Flags
 * enums are formatted by EnumUtils with the F format.
 */
using System;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.Helper
{
    internal class SRServicesProviderEmumImage : IITCProviderEnum
    {
        public String ConvertTo(Type in_TypeEnum, Object in_Value)
        {
            if (!CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<FlagsAttribute, Type>(in_TypeEnum, false)))
            {
                String valueName = Enum.GetName(in_TypeEnum, in_Value);
                // Example: EnumImageHeader.Png gives the key EnumImageHeader_Png, while an
                // undefined value makes Enum.GetName return null and leaves just EnumImageHeader_.
                String name = in_TypeEnum.Name + @"_" + valueName;
                return RessourceUtils.GetString(SR.ResourceManager, name, SR.Culture);
            }
            else
            {
                // return format string
                return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.F);
            }

        }

        public virtual bool IsValide(Type in_EnumType, object in_Value)
        {
            return IxdeNia.Sys.Utils.EnumUtils.IsEnumDefinie(in_EnumType,in_Value);
        }
    }
}
