using System;
using System.ComponentModel;

namespace DordeVel.UI.Wizard
{
    #region Source
    /// <summary>
    /// A page switch: the index left, the index shown, and a value handed on from
    /// BeforeSwitchPages to the events that follow (results of a background run).
    /// </summary>
    public class AfterSwitchPagesEventArgs : EventArgs
    {
        private readonly int oldIndex;
        private int newIndex;

        public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
        {
            this.oldIndex = oldIndex;
            this.newIndex = newIndex;
        }

        public int OldIndex { get { return oldIndex; } }

        /// <summary>
        /// A BeforeSwitchPages handler may change it to show another page.
        /// </summary>
        public int NewIndex { get { return newIndex; } set { newIndex = value; } }

        public object Argument { get; set; }
    }

    /// <summary>
    /// Raised before the switch; Cancel keeps the current page.
    /// </summary>
    public class BeforeSwitchPagesEventArgs : AfterSwitchPagesEventArgs
    {
        public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex) : base(oldIndex, newIndex) { }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Raised once the work of a switch that ran on the background worker is done.
    /// </summary>
    public class CompletedSwitchPagesEventArgs : AfterSwitchPagesEventArgs
    {
        public CompletedSwitchPagesEventArgs(int oldIndex, int newIndex) : base(oldIndex, newIndex) { }
    }

    /// <summary>
    /// Raised by the Cancel button; Cancel keeps the wizard open.
    /// </summary>
    public class CancelActionEventArgs : AfterSwitchPagesEventArgs
    {
        public CancelActionEventArgs(int oldIndex, int newIndex) : base(oldIndex, newIndex) { }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Progress reported by the work of a page switch.
    /// </summary>
    public class ProgressChangedPagesEventArgs : ProgressChangedEventArgs
    {
        public ProgressChangedPagesEventArgs(int progressPercentage, object userState, int newIndex)
            : base(progressPercentage, userState) { NewIndex = newIndex; }

        /// <summary>
        /// Index of the page the running switch goes to.
        /// </summary>
        public int NewIndex { get; private set; }
    }
    #endregion
}
