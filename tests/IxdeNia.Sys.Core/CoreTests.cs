/*
 * Tests base behaviour of the core library. ITCObject.Dispose must call its overridable stages and
 * raise its events in a fixed order and record the destroy type. It must also wrap a failing
 * Disposed handler in EventDisposeException, unless the handler threw an ITCException. The
 * comparer cache must honour its case and culture flags, and ITCKeyValue must match keys without
 * regard to case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using Xunit;

namespace Ox.Tests.SysCore
{
    public class ITCObjectDisposeTests
    {
        /// <summary>
        /// Each overridden stage and each event appends its name to Steps, which makes the call
        /// order visible.
        /// </summary>
        sealed class Resource : ITCObject
        {
            public readonly List<string> Steps = new List<string>();

            public Resource()
            {
                ExpliciteDisposed += (s, e) => Steps.Add("ExpliciteDisposed");
                Disposed += (s, e) => Steps.Add("Disposed");
            }

            protected override void Dispose(bool disposing) { Steps.Add("Dispose(" + disposing + ")"); }
            protected override void ExpliciteDispose() { Steps.Add("ExpliciteDispose"); }
            protected override void FinalizeDispose(bool isExpliciteDispose) { Steps.Add("FinalizeDispose"); }
        }

        [Fact]
        public void Dispose_RunsTheStagesInOrderAndRecordsAnExplicitDestroy()
        {
            var resource = new Resource();
            ((IDisposable)resource).Dispose();

            // The expected order is Dispose(true), then ExpliciteDispose and its ExpliciteDisposed
            // event, then Disposed, with FinalizeDispose last.
            Assert.Equal(new[] { "Dispose(True)", "ExpliciteDispose", "ExpliciteDisposed", "Disposed", "FinalizeDispose" }, resource.Steps);
            Assert.Equal(ITCDestroyType.dt_Dispose, resource.DestroyType);
            Assert.True(resource.ITCDisposing);
        }

        [Fact]
        public void Dispose_WrapsAFailingHandlerButLetsITCExceptionsThrough()
        {
            var plain = new ITCObject();
            plain.Disposed += (s, e) => { throw new InvalidOperationException(); };
            var framework = new ITCObject();
            framework.Disposed += (s, e) => { throw new ITCException("refused"); };

            // The handler's own exception is kept as the inner exception of EventDisposeException.
            Assert.IsType<InvalidOperationException>(Assert.Throws<EventDisposeException>(() => plain.Dispose()).InnerException);
            Assert.Equal("refused", Assert.Throws<ITCException>(() => framework.Dispose()).Message);
        }
    }

    public class ComparerTests
    {
        [Fact]
        public void GetStringComparer_FollowsTheCaseAndCultureFlags()
        {
            IITCStringComparer insensitive = StringComparerCached.GetStringComparer(StringIdComparerType.CaseInsensitive | StringIdComparerType.InvariantCulture);
            IITCStringComparer sensitive = StringComparerCached.GetStringComparer(StringIdComparerType.InvariantCulture);

            Assert.True(insensitive.Equals("Widget", "WIDGET"));
            Assert.Equal(insensitive.GetHashCode("Widget"), insensitive.GetHashCode("WIDGET"));
            Assert.False(sensitive.Equals("Widget", "WIDGET"));
            // Comparing a string with a non-string through the untyped IComparer is rejected with
            // ITCArgumentException.
            Assert.Throws<ITCArgumentException>(() => ((IComparer)insensitive).Compare("a", 1));
        }

        [Fact]
        public void KeyValue_EqualsItsKeyAndOtherKeyValuesIgnoringCase()
        {
            var entry = new ITCKeyValue("Driver", 1);

            Assert.True(entry.Equals("DRIVER"));
            // Two key values are equal when their keys match ignoring case, whatever their values,
            // here 1 and 2.
            Assert.True(entry.Equals(new ITCKeyValue("driver", 2)));
            Assert.Equal(0, entry.CompareTo("driver"));
            Assert.False(entry.Equals("Other"));
        }
    }
}
