/*
 * Counts increments, recording when counting started and when the last increment happened, and can
 * restart itself after a time window. The chosen ResetMode picks one static routine through
 * SetResetACtion and stores it in doIncAndReset, so Inc only invokes that delegate. Every mode
 * routine either resets the count to one or falls through to the manual routine, which stamps Last
 * and adds one. Evaluate, the span from Start to Last, drives both the window tests and Average.
 * Synchronize wraps a counter in SyncTimeCounter, which forwards calls to it and locks its
 * mutating calls on the wrapped counter's SyncRoot.
 */
#region Using Directives
using System;
using System.Threading;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
#endregion

namespace Ox.Sys
{
    #region TimeCounter

    /// <summary>
    /// Compteur horodaté, remis à zéro selon le mode choisi.
    /// </summary>
    [Serializable]
    public class TimeCounter : OxObject, IITCSyncClasse
    {
        #region fields

        private int count;
        private DateTime start;
        private DateTime last;
        private object _syncRoot;
        private ResetMode resetAction;
        /// <summary>
        /// Inc calls this with the current instance, so it must be assigned before the first Inc;
        /// both constructors assign it through SetResetACtion.
        /// </summary>
        private TimeCounterIncHandler doIncAndReset;

        #endregion

        #region static methods

        /// <summary>
        /// Base step used by every mode: stamps Last with the local time, adds one and returns the
        /// new count. It never checks a window, so in Manuel mode the count only restarts through
        /// Reset.
        /// </summary>
        private static int DoInc_ResetMode_Manuel(TimeCounter counter)
        {
            counter.last = DateTime.Now;
            counter.count++;
            return counter.count;
        }

        private static int DoInc_ResetMode_Second(TimeCounter counter)
        {
            // Evaluate uses Last from the previous increment, because Last is stamped only after
            // this test. Example: with Start at 0 s and increments at 0.5 s and 1.2 s, the count
            // is 2. At the 1.2 s call Evaluate was still 0.5 s. The next increment, at 1.3 s, sees
            // 1.2 s and resets. Reset(1) counts the current call as the first of the new window.
            if (counter.Evaluate.TotalSeconds > 1d)
            {
                return counter.Reset(1);
            }
            return TimeCounter.DoInc_ResetMode_Manuel(counter);
        }

        private static int DoInc_ResetMode_Minute(TimeCounter counter)
        {
            // Same rule with a 60 second window, tested with strict greater-than.
            if (counter.Evaluate.TotalSeconds > 60)
            {
                return counter.Reset(1);
            }
            return TimeCounter.DoInc_ResetMode_Manuel(counter);
        }

        private static int DoInc_ResetMode_Hour(TimeCounter counter)
        {
            // Same rule with a 3600 second window.
            if (counter.Evaluate.TotalSeconds > 3600)
            {
                return counter.Reset(1);
            }
            return TimeCounter.DoInc_ResetMode_Manuel(counter);
        }

        private static int DoInc_ResetMode_Day(TimeCounter counter)
        {
            // Uses a calendar test instead of elapsed time: the count resets once DateUtils
            // reports Start and the previous Last on different days. Because Last lags one call,
            // the reset comes on the increment after the first one past midnight.
            if (DateUtils.CompareDateTime(TypeCompareDateTime.Day, counter.start, counter.last) != 0)
            {
                return counter.Reset(1);
            }
            return TimeCounter.DoInc_ResetMode_Manuel(counter);
        }

        #endregion

        #region private methods

        private void SetResetACtion()
        {
            // Maps each of the five modes to its routine; any other value throws
            // OxArgumentException.
            switch (this.resetAction)
            {
                case ResetMode.Manuel:
                    this.doIncAndReset = new TimeCounterIncHandler(TimeCounter.DoInc_ResetMode_Manuel);
                    return;
                case ResetMode.Second:
                    this.doIncAndReset = new TimeCounterIncHandler(TimeCounter.DoInc_ResetMode_Second);
                    return;
                case ResetMode.Minute:
                    this.doIncAndReset = new TimeCounterIncHandler(TimeCounter.DoInc_ResetMode_Minute);
                    return;
                case ResetMode.Hour:
                    this.doIncAndReset = new TimeCounterIncHandler(TimeCounter.DoInc_ResetMode_Hour);
                    return;
                case ResetMode.Day:
                    this.doIncAndReset = new TimeCounterIncHandler(TimeCounter.DoInc_ResetMode_Day);
                    return;
                default:
                    throw new OxArgumentException("resetaction : " + this.resetAction);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Mode de remise à zéro du compteur.
        /// </summary>
        public virtual ResetMode ResetAction
        {
            get { return this.resetAction; }
            set
            {
                // Setting the same value keeps the current routine. A mode change never touches
                // the count or the timestamps, so the new window is measured from the existing
                // Start.
                if (this.resetAction != value)
                {
                    this.resetAction = value;
                    this.SetResetACtion();
                }
            }
        }

        public virtual int Count
        {
            get { return this.count; }
        }

        public virtual DateTime Start
        {
            get { return this.start; }
        }

        public virtual DateTime Last
        {
            get { return this.last; }
        }

        /// <summary>
        /// Durée écoulée entre le départ et la dernière incrémentation.
        /// </summary>
        public virtual TimeSpan Evaluate
        {
            // Zero after construction or Reset, since both set Last equal to Start; it only grows
            // as increments stamp Last.
            get { return this.last - this.start; }
        }

        public virtual object SyncRoot
        {
            get
            {
                // Creates the lock object lazily. CompareExchange keeps whichever object is stored
                // first, so concurrent first readers all return the same lock object.
                if (this._syncRoot == null)
                {
                    Interlocked.CompareExchange(ref this._syncRoot, new object(), null);
                }
                return this._syncRoot;
            }
        }

        public virtual bool IsSynchronized
        {
            // The plain counter takes no locks; only the wrapper returned by Synchronize reports
            // true.
            get { return false; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Incrémente le compteur en appliquant le mode de remise à zéro.
        /// </summary>
        public virtual int Inc()
        {
            return this.doIncAndReset(this);
        }

        /// <summary>
        /// Renvoie la moyenne du compteur par unité de temps.
        /// </summary>
        public virtual double Average(EvaluateTimeCounter averageType)
        {
            double elapsed = 0d;
            switch (averageType)
            {
                case EvaluateTimeCounter.Second:
                    elapsed = this.Evaluate.TotalSeconds;
                    break;
                case EvaluateTimeCounter.Minute:
                    elapsed = this.Evaluate.TotalMinutes;
                    break;
                case EvaluateTimeCounter.Hour:
                    elapsed = this.Evaluate.TotalHours;
                    break;
                case EvaluateTimeCounter.Day:
                    elapsed = this.Evaluate.TotalDays;
                    break;
                default:
                    elapsed = 0d;
                    break;
            }

            // With no increment since the last reset the elapsed time is zero, so the result is 0;
            // an unknown unit also gives 0. A positive span under one unit counts as one unit: 30
            // increments over 0.5 minutes in Minute mode give 30 / 1 = 30, not 60.
            if (elapsed > 0d)
            {
                if (elapsed < 1d)
                {
                    elapsed = 1d;
                }
                return this.Count / elapsed;
            }
            return 0d;
        }

        public virtual int Reset()
        {
            return this.Reset(0);
        }

        /// <summary>
        /// Sets the count to the given value and restarts both timestamps at the current time; the
        /// mode routines call this with 1.
        /// </summary>
        public virtual int Reset(int count)
        {
            this.count = count;
            this.start = DateTime.Now;
            this.last = this.start;
            return this.count;
        }

        /// <summary>
        /// Renvoie une enveloppe synchronisée du compteur transmis.
        /// </summary>
        public static TimeCounter Synchronize(TimeCounter counter)
        {
            // The returned wrapper forwards to the counter passed in and disposes it when the
            // wrapper itself is disposed.
            return new TimeCounter.SyncTimeCounter(counter);
        }

        #endregion

        #region Constructeurs

        public TimeCounter()
            : this(ResetMode.Manuel, 0)
        {
        }

        /// <summary>
        /// count is the starting value. Start and Last share one instant, so Evaluate starts at
        /// zero.
        /// </summary>
        public TimeCounter(ResetMode mode, int count)
        {
            this.count = count;
            this.start = DateTime.Now;
            this.last = this.start;
            this.resetAction = mode;
            this.SetResetACtion();
        }

        #endregion

        #region SyncTimeCounter

        private sealed class SyncTimeCounter : TimeCounter
        {
            private TimeCounter timeCounter;

            /// <summary>
            /// base() gives the wrapper its own Manuel-mode counter state, which its overrides
            /// bypass by forwarding to timeCounter.
            /// </summary>
            public SyncTimeCounter(TimeCounter timeCounter)
                : base()
            {
                this.timeCounter = timeCounter;
            }

            public override bool IsSynchronized
            {
                get { return true; }
            }

            public override int Inc()
            {
                // Locks on the wrapped counter's SyncRoot (see the override below). Every wrapper
                // around the same counter, and any code locking that counter's SyncRoot directly,
                // therefore waits on the same object.
                lock (this.SyncRoot)
                {
                    return this.timeCounter.Inc();
                }
            }

            /// <summary>
            /// Count, Start, Last and Average are read through from the wrapped counter without
            /// taking the lock.
            /// </summary>
            public override int Count
            {
                get { return this.timeCounter.Count; }
            }

            public override DateTime Last
            {
                get { return this.timeCounter.Last; }
            }

            public override DateTime Start
            {
                get { return this.timeCounter.Start; }
            }

            public override int GetHashCode()
            {
                return this.timeCounter.GetHashCode();
            }

            public override string ToString()
            {
                return this.timeCounter.ToString();
            }

            public override bool Equals(object obj)
            {
                return this.timeCounter.Equals(obj);
            }

            public override object SyncRoot
            {
                get { return this.timeCounter.SyncRoot; }
            }

            /// <summary>
            /// Passes the wrapped counter by reference to ClassUtils.FreeAndNull, so disposing the
            /// wrapper also reaches the counter given to Synchronize.
            /// </summary>
            protected override void ExpliciteDispose()
            {
                try
                {
                    ClassUtils.FreeAndNull<TimeCounter>(ref this.timeCounter);
                }
                finally
                {
                    base.ExpliciteDispose();
                }
            }

            public override ResetMode ResetAction
            {
                get { return this.timeCounter.ResetAction; }
                set
                {
                    lock (this.SyncRoot)
                    {
                        this.timeCounter.ResetAction = value;
                    }
                }
            }

            public override int Reset()
            {
                lock (this.SyncRoot)
                {
                    return this.timeCounter.Reset();
                }
            }

            public override int Reset(int count)
            {
                lock (this.SyncRoot)
                {
                    return this.timeCounter.Reset(count);
                }
            }

            public override double Average(EvaluateTimeCounter averageType)
            {
                return this.timeCounter.Average(averageType);
            }

            public override TimeSpan Evaluate
            {
                get
                {
                    // Locked so that Start and Last are read as a pair while another thread may be
                    // resetting them.
                    lock (this.SyncRoot)
                    {
                        return this.timeCounter.Evaluate;
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
