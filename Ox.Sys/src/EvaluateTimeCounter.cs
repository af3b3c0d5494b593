/*
 * Time units from Second up to Day, numbered from zero.
 */
using System;

namespace Ox.Sys
{
    [Serializable]
    public enum EvaluateTimeCounter
    {
        Second = 0,
        Minute = 1,
        Hour = 2,
        Day = 3
    }
}
