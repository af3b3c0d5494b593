/*
 * Enumerates the units a sleep duration can be given in. Numbering starts at 1, so zero matches no
 * unit. Each member carries a label and a description attribute.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics.Helper
{
    [Serializable]
    public enum SleepMode
    {
        [EnumLibelle("Minutes"),
        EnumDescription("Sleep By Minutes")]
        Minutes = 1,

        [EnumLibelle("Seconds"),
        EnumDescription("Sleep By Seconds")] 
        Seconds = 2,

        [EnumLibelle("Milliseconds"),
        EnumDescription("Sleep By Milliseconds")] 
        Milliseconds = 3
    }
}
