/*
 * Serializable delegate taking a TimeCounter and returning an Int32.
 */
using System;

namespace Ox.Sys
{
    [Serializable]
    public delegate Int32 TimeCounterIncHandler (TimeCounter counter);
}
