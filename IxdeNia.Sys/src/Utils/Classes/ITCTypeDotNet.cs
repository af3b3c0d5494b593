/*
 * Codes for the .NET value kinds handled, numbered explicitly from 0 to 19. The numbers follow no
 * type-size order: SByte is last, at 19. Adding a code after 19 leaves the existing numbers
 * unchanged.
 */
using System;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable]
    public enum ITCTypeDotNet
    {
        tdn_I16 = 0,
        tdn_I32 = 1,
        tdn_I64 = 2,
        tdn_Bool = 3,
        tdn_String = 4,
        tdn_DateTime = 5,
        tdn_TimeStamp = 6,
        tdn_U16 = 7,
        tdn_U32 = 8,
        tdn_U64 = 9,
        tdn_GUID = 10,
        tdn_Byte = 11,
        tdn_Char = 12,
        tdn_Decimal = 13,
        tdn_Single = 14,
        tdn_Double = 15,
        tdn_Object = 16,
        tdn_ITCObject = 17,
        tdn_ITCBaseObject = 18,
        tdn_SByte = 19
    }
}
