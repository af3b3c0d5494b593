/*
 * Holds progress state for two independent counters, each with a maximum, a current value and a
 * remembered last value. Callers set a maximum, which also raises its Set flag, then advance the
 * current value in steps and record a last value. A reset clears current and last together while
 * keeping the maximum.
 */
using System;

namespace Ox.WinApplicationServices.Scheduling
{
    public class ProgressInfos : IDisposable
    {
        private int maxCounter1=0;
        private int currentCounter1=0;
        private int lastCounter1 = 0;
        private int maxCounter2=0;
        private int currentCounter2=0;
        private int lastCounter2=0;

        public string TiltleCounter1 { get; set; }
        public bool MaxCounter1Set { get ; set; }
        public string TiltleCounter2 { get; set; }
        public bool MaxCounter2Set { get; set; }

        public int MaxCounter2
        {
            get { return maxCounter2; }
        }

        public int MaxCounter1
        {
            get { return maxCounter1; }
        }

        public void SetMaxCounter1(int maxCounter)
        {
            this.maxCounter1 = maxCounter;
            MaxCounter1Set = true;
        }

        public void SetMaxCounter2(int maxCounter)
        {
            maxCounter2 = maxCounter;
            MaxCounter2Set = true;
        }

        public int CurrentCounter1
        {
            get { return currentCounter1; }
        }

        public int CurrentCounter2
        {
            get { return currentCounter2; }
        }

        public int LastCounter2
        {
            get { return lastCounter2; }
        }

        public int LastCounter1
        {
            get { return lastCounter1; }
        }

        /// <summary>
        /// Zeroes both the last and current values of counter 1; MaxCounter1 and MaxCounter1Set are
        /// left as they were.
        /// </summary>
        public void InitLastCounber1()
        {
            lastCounter1 = currentCounter1 = 0;
        }

        public void InitLastCounber2()
        {
            lastCounter2 = currentCounter2 = 0;
        }

        public void SetLastCounter1(int counter)
        {
            lastCounter1 = counter;
        }

        public void SetLastCounter2(int counter)
        {
            lastCounter2 = counter;
        }

        /// <summary>
        /// Adds step, 1 by default, with no check against MaxCounter1, so the current value can
        /// exceed it or go down with a negative step.
        /// </summary>
        public void CurrentCounter1AddStep(int step=1)
        {
            currentCounter1 += step;
        }

        public void CurrentCounter2AddStep(int step = 1)
        {
            currentCounter2 += step;
        }

        #region IDisposable Membres

        /// <summary>
        /// Empty: the object holds only plain values, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
