/*
 * Holds the single Name key for hear-about records as a compile-time constant.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class HearAboutFieldsName
    {
        public const String Name = "Name";
    }
}
