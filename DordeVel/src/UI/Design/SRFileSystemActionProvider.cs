/*
 * Turns enum values into display text and checks that a value is defined for its enum type.
 */
using System;
using System.Resources;
using DordeVel.Resources;
using IxdeNia.Sys.Utils;

namespace DordeVel.UI.Design
{
    [Serializable]
    internal sealed class SRFileSystemActionProvider : IITCProviderEnum
    {


        #region IProviderEnum Membres

        public string ConvertTo(Type in_TypeEnum, object in_Value)
        {
            // Without a [Flags] attribute the text comes from the SR resources under the key
            // TypeName_MemberName, so FileSystemActionType.Delete looks up
            // "FileSystemActionType_Delete" in SR.Culture; flag enums are formatted by EnumUtils.
            if (!CollectionUtils.IsElementArray(in_TypeEnum.GetCustomAttributes(typeof(FlagsAttribute), false)))
            {
                string name = Enum.GetName(in_TypeEnum, in_Value);
                return RessourceUtils.GetString(SR.ResourceManager, in_TypeEnum.Name + "_" + name, SR.Culture);
            }
            return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.F, true);
        }

        public bool IsValide(Type in_EnumType, object in_Value)
        {
            return EnumUtils.IsEnumDefinie(in_EnumType, in_Value);
        }

        #endregion
    }

}
