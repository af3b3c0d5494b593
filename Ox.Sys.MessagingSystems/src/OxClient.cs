/*
 * Client end of a client/server pipe channel. Both constructors end up handing the same identity
 * to the base as both of its arguments. Connecting opens the server named in that identity as a
 * file handle. A failed open is returned as an error result instead of being thrown, and
 * disconnecting closes the pipe and its handle.
 */
using System;
using Microsoft.Win32.SafeHandles;
using Ox.Sys.MessagingSystems.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WK32;

namespace Ox.Sys.MessagingSystems
{
    internal sealed class OxClient : _OxClient
    {
        /// <summary>
        /// Builds a local client identity from the two names, passing null as the first argument,
        /// and chains to the identity constructor.
        /// </summary>
        public OxClient(
            string serverName,
            string clientName)
            : this(IdentityMessagingHelper.NewLocalClientIdentity(null, serverName, clientName))
        { }

        public OxClient(IOxIdentityMessaging identity)
            : base(identity, identity)
        {
        }

        /// <summary>
        /// Indicates that this is pipe client.
        /// </summary>
        internal override _OxPipeType PipeType
        {
            get
            {
                return _OxPipeType.ClientServer;
            }
        }

        public override OxPeerType PeerType
        {
            get
            {
                return OxPeerType.Client;
            }
        }


        protected internal override IDataResult<SafeFileHandle> DoConnect()
        {
            try
            {
                // OPEN_EXISTING makes the open fail when no server with that name exists yet,
                // which lands in the catch below. The overlapped flag asks Windows for an
                // asynchronous-capable handle.
                return ResultServiceHelper.NewDataResultOk(WK32FileHelper.NewSafeFileHandle(Identity.ServerName, WK32FileOption.FILE_FLAG_WRITE_THROUGH | WK32FileOption.FILE_FLAG_OVERLAPPED, WK32CreationDisposition.OPEN_EXISTING));
            }
            catch (Exception ex)
            {
                // Any exception is turned into an error result naming the server, so callers check
                // the result rather than catch.
                return OxErrorHelper.GetDataResultError<SafeFileHandle>("Server is not connect : " + Identity.ServerName, ex);
            }
        }

        protected internal override IResult DoDisconnect(SafeFileHandle fHandle)
        {
            // The pipe is disconnected while the handle is still open, so this must come before
            // Close.
            WK32NamedPipeHelper.DisconnectNamedPipe(fHandle, false);
            fHandle.Close();
            return null;
        }
    }
}
