/*
 * Holds the single Name key for ad campaign records as a compile-time constant.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AdCampaignFieldsName
    {
        public const String Name = "Name";
    }
}
