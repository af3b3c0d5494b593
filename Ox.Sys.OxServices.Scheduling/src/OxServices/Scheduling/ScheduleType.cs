/*
 * Kinds of schedule; ONETIME is value 0, the default, and the EnumProviderLibelle attribute names
 * SRScheduleTypeProvider.
 */
using System;
using Ox.Sys.OxServices.Scheduling;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Scheduling
{
    [Serializable]
    [EnumProviderLibelle(typeof(SRScheduleTypeProvider))]
    public enum ScheduleType
    {
        ONETIME,
        INTERVAL,
        DAILY,
        WEEKLY,
        MONTHLY
    }
}
