/*
 * Disposable window with an on/off switch, bounded by two TimeSpan values.
 */
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxIntervalTask : IDisposable
    {
        bool Active { get; set; }
        TimeSpan FromTime { get; set; }
        TimeSpan ToTime { get; set; }
    }
}
