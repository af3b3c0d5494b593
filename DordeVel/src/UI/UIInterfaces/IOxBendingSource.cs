/*
 * Disposable contract that suspends and resumes data binding on a source.
 */
using System;

namespace DordeVel.UI.UIInterfaces
{
    #region Source
    public interface IOxBendingSource : IDisposable
    {
        void ResumeBinding();
        void SuspendBinding();
    }
    #endregion

}
