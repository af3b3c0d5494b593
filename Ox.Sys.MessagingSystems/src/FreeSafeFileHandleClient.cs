using Microsoft.Win32.SafeHandles;
using Ox.Sys.MessagingSystems;
using Ox.WK32;
using System.Security.Permissions;


namespace Ox.Sys.MessagingSystems
{
    /// <summary>
    /// Libération d'un SafeFileHandle général.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    internal sealed class FreeSafeFileHandleClient : OxObject
    {
        /// <summary>
        /// Libération d'un SafeFileHandle général.
        /// </summary>
        private SafeFileHandle _SafeFileHandle;

        /// <summary>
        /// Libère la poignée du pipe.
        /// </summary>
        /// <param name="handle">SafeFileHandle.</param>
        /// <param name="disconnect">Deconnexion.</param>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal void SetHandle(SafeFileHandle handle, bool disconnect)
        {
            // The connect thread releases the handle when its wait fails, and the thread that
            // stops the server releases it too: one at a time.
            lock (this)
            {
                // A handle that is already held is released before the new one is stored, so
                // SetHandle(null, ...) serves as the release path.
                if (_SafeFileHandle != null)
                {
                    // Disconnecting is attempted only on an open, valid handle. Any failure is
                    // swallowed so that the close below still runs.
                    if (disconnect && !_SafeFileHandle.IsInvalid && !_SafeFileHandle.IsClosed)
                    {
                        try
                        {
                            WK32NamedPipeHelper.DisconnectNamedPipe(_SafeFileHandle, false);
                        }
                        catch { }
                    }
                    // Close and Dispose both run on the old handle before it is replaced, including
                    // when disconnect is false.
                    _SafeFileHandle.Close();
                    _SafeFileHandle.Dispose();
                }
                _SafeFileHandle = handle;
            }
        }

        /// <summary>
        /// Obtient SafeFileHandle.
        /// </summary>
        internal SafeFileHandle Handle
        {
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            get { return _SafeFileHandle; }
        }

        /// <summary>
        /// Finalization.
        /// </summary>
        protected override void GCDispose()
        {
            // Finalization passes null with disconnect set, so the held pipe is disconnected and
            // closed. The base finalization runs even if that throws.
            try { SetHandle(null, true); }
            finally { base.GCDispose(); }
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public FreeSafeFileHandleClient()
        {
            _SafeFileHandle = null;
        }
    }
}
