/*
 * Reset timing: Manuel is zero, then Second through Day run from one upward, each one higher than
 * in EvaluateTimeCounter.
 */
using System;

namespace Ox.Sys
{
    [Serializable]
    public enum ResetMode
    {
        Manuel = 0,
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4
    }
}
