using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Ox.Sys;
using Ox.Sys.OxDiagnostics;
using Xunit;

namespace Ox.Tests.OxSys
{
    public class DiagnosticsTests
    {
        [Fact]
        public void TimeCounterCountsAndAveragesPerUnit()
        {
            var counter = new TimeCounter();
            Assert.Equal(1, counter.Inc());
            Assert.Equal(2, counter.Inc());
            Assert.Equal(0d, new TimeCounter().Average(EvaluateTimeCounter.Second));

            Thread.Sleep(20);
            counter.Inc();
            // Under one second the divisor is one: 3 counts give 3 a second.
            Assert.Equal(3d, counter.Average(EvaluateTimeCounter.Second));

            Assert.Equal(0, counter.Reset());
            Assert.Equal(TimeSpan.Zero, counter.Evaluate);
        }

        [Fact]
        public void TimeCounterStartsOverAfterItsPeriod()
        {
            var counter = TimeCounter.Synchronize(new TimeCounter(ResetMode.Second, 0));
            counter.Inc();
            counter.Inc();
            Thread.Sleep(1100);
            // The period is measured to the last increment, so the call after the pause still
            // counts in it and the next one starts over.
            Assert.Equal(3, counter.Inc());
            Assert.Equal(1, counter.Inc());
        }

        [Fact]
        public void SynchronizedTimeCounterCountsItsIncrements()
        {
            // The web services' calls are counted through such a wrapper, whose count paces them.
            var counter = TimeCounter.Synchronize(new TimeCounter());
            counter.Inc();
            counter.Inc();
            Assert.Equal(2, counter.Count);
        }

        [Fact]
        public void TraceListenerHandsTraceOutputOn()
        {
            var written = new StringWriter();
            var component = new OxTraceListenerComponent();
            try
            {
                component.Listener = new TextWriterTraceListener(written);
                Trace.WriteLine("traced line");
                component.Flush();
                Assert.Contains("traced line", written.ToString());
                Assert.False(string.IsNullOrEmpty(component.Name));
            }
            finally
            {
                Trace.Listeners.Remove(component);
            }
        }
    }
}
