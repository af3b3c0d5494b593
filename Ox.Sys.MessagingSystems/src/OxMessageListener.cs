/*
 * Runs one end of a pipe connection on two worker threads. Connect starts a connect thread that
 * gets a SafeFileHandle from the callback's DoConect, wraps it in a stream, sets the state to
 * Connected, raises Connect and then starts the read thread. The read thread reads chunks of up to
 * bufferSize bytes and raises a message event for each while a handler is subscribed, until a read
 * fails or returns zero bytes; it then raises Disconnect, releases the handle and stream, and
 * raises Stopped. SendMessage writes serialized objects to the same stream. Callers and both
 * threads share state, handle, stream and Result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.MessagingSystems
{
    [DebuggerDisplay("TypeOfClient={Callback.GetType().Name}; PipeType={Callback.PipeType} ")]
    internal sealed class OxMessageListener : OxAgregatResult, _IOxMessageListener
    {
        /// <summary>
        /// StreamReader
        /// </summary>
        private Stream stream = null;

        /// <summary>
        /// Handler file
        /// </summary>
        private SafeFileHandle handle = null;

        /// <summary>
        /// Thread listener read message
        /// </summary>
        private Thread readThread;

        /// <summary>
        /// Thread listener pipe connection(internal)
        /// </summary>
        private Thread PipeConnectThread;

        /// <summary>
        /// Used both as the stream's buffer size and as the read buffer length; each Read asks for
        /// at most this many bytes, and the whole buffer array is passed to deserialization.
        /// </summary>
        private int bufferSize;

        #region Properties

        /// <summary>
        /// Set once in the constructor; supplies the connect and disconnect calls, the pipe type
        /// and the messaging identity used in messages and event arguments.
        /// </summary>
        private readonly _IOxCallBackListener callback;

        internal _IOxCallBackListener Callback
        {
            get { return callback; }
        }

        /// <summary>
        /// Moves from Disconnect to WaitConnection on the connect thread, then to Connected or back
        /// to Disconnect; RealeseResources resets it to Disconnect from whichever thread calls it.
        /// </summary>
        private OxStateListener state;
        /// <summary>
        /// Get state
        /// </summary>
        public OxStateListener State
        {
            get { return this.state; }
        }
        public bool Connected
        {
            get { return this.state == OxStateListener.Connected; }
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when after call funcion [Start()], internal process RaiseBaseMessagingSystemStart.
        /// </summary>
        public event MessageListenerHandler OnStartedListener;
        /// <summary>
        /// Occurs when after call funcion [Stop()], internal process RaiseBaseMessagingSystemStop.
        /// </summary>
        public event MessageListenerHandler OnStoppedListener;
        /// <summary>
        ///Occurs when receiving a new message, internal process RaiseBaseMessagingSystemMessageListener.
        /// </summary>
        public event MessageListenerHandler OnMessageListener;
        /// <summary>
        /// Occurs when client is disconnect, internal process RaiseBaseMessagingSystemDisconnect.
        /// </summary>
        public event MessageListenerHandler OnDisconnect;
        /// <summary>
        /// Occurs when client is connect, internal process RaiseBaseMessagingSystemConnect
        /// </summary>
        public event MessageListenerHandler OnConnect;
        /// <summary>
        /// Occurs when there's an internal error, internal process RaiseBaseMessagingSystemMessageListenerError
        /// </summary>
        public event MessageListenerHandler OnListenerError;
        #endregion

        #region Asynchrone
        /// <summary>
        /// Ends the operation, if any, and clears the caller's variable through ref, so a second
        /// call on the same variable does nothing.
        /// </summary>
        private static void OperationCompleted(ref AsyncOperation asyncOp)
        {
            if (asyncOp != null)
                asyncOp.OperationCompleted();

            asyncOp = null;
        }

        /// <summary>
        /// Creates an operation only when the variable is null, with null user state, from the
        /// application domain manager's operation manager.
        /// </summary>
        private static AsyncOperation GetOrNewAsyncOperation(ref AsyncOperation asyncOp)
        {
            if (asyncOp == null)
                asyncOp = OxAppDomainManager.OxAsyncOperationManager.CreateOperation(null);

            return asyncOp;
        }

        #endregion
        /// <summary>
        /// Called both at the end of the read thread and by InternalDisconnect, so every field is
        /// null-checked; a second call only sets the state to Disconnect again.
        /// </summary>
        private void RealeseResources()
        {
            // The handle is closed only if still open, then always disposed and cleared, before
            // the stream is closed.
            if (this.handle != null)
            {
                if (!handle.IsClosed)
                    this.handle.Close();

                this.handle.Dispose();
                this.handle = null;
            }
            if (this.stream != null)
            {
                this.stream.Close();
                this.stream.Dispose();
                this.stream = null;
            }
            this.state = OxStateListener.Disconnect;
        }

        /// <summary>
        /// Returns the callback's disconnect result, or null when the state is already Disconnect.
        /// The callback's DoDisconnect runs on the current handle before any thread is joined. When
        /// forceDisconnect is false, the joins wait for the worker threads to end by themselves.
        /// </summary>
        private IResult InternalDisconnect(bool forceDisconnect)
        {
            IResult result = null;
            if (this.state != OxStateListener.Disconnect)
            {

                result = this.callback.DoDisconnect(
                               this.handle);

                switch (this.state)
                {
                    case OxStateListener.Connected:
                        // The connect thread says Connected before it starts the read thread:
                        // it ends first, so the read thread below is the one it started.
                        if (this.PipeConnectThread.IsAlive && Thread.CurrentThread != this.PipeConnectThread)
                            this.PipeConnectThread.Join();
                        // Abort raises ThreadAbortException in the read thread, where the catch
                        // records it as the Result; the Join then waits for that thread to finish.
                        if (this.readThread.IsAlive)
                        {
                            if (forceDisconnect)
                                this.readThread.Abort();
                            this.readThread.Join();
                        }
                        break;
                    // The connect thread is still waiting inside DoConect; it is aborted only when
                    // forced, and joined in both cases.
                    case OxStateListener.WaitConnection:
                        if (this.PipeConnectThread.IsAlive)
                        {
                            if (forceDisconnect)
                                this.PipeConnectThread.Abort();

                            this.PipeConnectThread.Join();
                        }
                        break;
                    default:
                        break;
                }
            }
            // Runs even when the state was already Disconnect, so the handle and stream are always
            // released.
            this.RealeseResources();
            return result;
        }

        /// <summary>
        /// Disposal forces the disconnect, aborting any running worker thread; the base disposal
        /// runs even if that throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                this.InternalDisconnect(true);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Runs on the context the operation posted to; the arguments are freed after the dispatch
        /// even when a handler throws.
        /// </summary>
        private void DoAsyncEvent(object args)
        {
            try
            {
                ((AsyncOperationArgs)args).DoEvent();
            }
            finally
            {
                ClassUtils.FreeAndNull(ref args);
            }
        }

        /// <summary>
        /// With asyncOperation true, the dispatch is posted through a new AsyncOperation; with
        /// false, it runs on the calling thread. Each call uses its own operation, which is
        /// completed in the finally after posting. OnListenerError is copied into the arguments at
        /// the time of the call.
        /// </summary>
        private void DoEvent(bool asyncOperation, MessageListenerHandler eventField, MessageListenerAction action, object message, IResult result)
        {
            AsyncOperation asyncOperation2 = null;
            if (asyncOperation)
            {
                GetOrNewAsyncOperation(ref asyncOperation2);
            }
            AsyncOperationArgs args = null;
            try
            {
                args = new AsyncOperationArgs(this.callback)
                {
                    Action = action,
                    EventField = eventField,
                    Message = message,
                    Result = result,
                    OnListenerError = this.OnListenerError
                };


                // Only set when asyncOperation is true. Ownership of args passes to DoAsyncEvent
                // when posted; otherwise it is freed here after the synchronous dispatch.
                if (asyncOperation2 != null)
                {
                    asyncOperation2.Post(DoAsyncEvent, args);
                }
                else
                {
                    try
                    {
                        args.DoEvent();
                    }
                    finally
                    {
                        ClassUtils.FreeAndNull(ref args);
                    }
                }
            }
            finally
            {
                OperationCompleted(ref asyncOperation2);
            }
        }

        /// <summary>
        /// Body of the connect thread. The handle is kept only when DoConect reports no error and
        /// the handle is valid; every other outcome leaves the state at Disconnect.
        /// </summary>
        private void AsynchroneConnectPipe()
        {
            try
            {
                state = OxStateListener.WaitConnection;

                IDataResult<SafeFileHandle> connectResult = this.callback.DoConect();

                if (connectResult.IsError == false)
                {
                    this.handle = connectResult.ExtractData();

                    if (this.handle != null && !this.handle.IsInvalid)
                    {
                        // The stream exists before the state says Connected, so SendMessage can
                        // write as soon as the listener is connected.
                        stream = Ox.WK32.WK32FileHelper.NewStream(this.handle, bufferSize);
                        state = OxStateListener.Connected;
                    }
                    else
                        state = OxStateListener.Disconnect;
                }
                else
                    state = OxStateListener.Disconnect;

                // IsOk now reflects the connect attempt; the Connect event carries a new result
                // built from it only when it failed, and null on success.
                this.Result = connectResult;

                this.DoEvent(
                        true,
                        this.OnConnect,
                        MessageListenerAction.Connect,
                        null,
                        this.IsOk == false ? ResultServiceHelper.NewResult(this.Result) : null);

                // The read thread starts only after a successful connect, and Started is raised
                // after it has been started.
                if (this.Connected)
                {

                    this.readThread.Start();
                    this.DoEvent(
                            true,
                            this.OnStartedListener,
                            MessageListenerAction.Started,
                            null,
                            null);
                }
            }
            catch (ThreadAbortException ex)
            {
                // An abort during the wait still raises Connect with the error, so subscribers
                // learn that the wait ended without a connection.
                this.Result = OxErrorHelper.GetResultError(callback.Messaging.Identity.ServerName + "(" + callback.Messaging.Identity.Name + ") aborded", ex);
                state = OxStateListener.Disconnect;
                this.DoEvent(
                        true,
                        this.OnConnect,
                        MessageListenerAction.Connect,
                        null,
                        this.IsOk == false ? ResultServiceHelper.NewResult(this.Result) : null);

            }
        }

        /// <summary>
        /// Body of the read thread. Each loop reads once, so each message event corresponds to a
        /// single Read call.
        /// </summary>
        private void AsynchronRead()
        {
            try
            {
                var buffer = new byte[this.bufferSize];

                while (true)
                {
                    int numBytesRead = 0;
                    try
                    {
                        numBytesRead = stream.Read(buffer, 0, this.bufferSize);
                    }
                    catch (Exception ex)
                    {
                        // The text names the other side according to the pipe direction; other
                        // pipe types leave Result unchanged before the loop ends.
                        switch (this.callback.PipeType)
                        {
                            case _OxPipeType.ClientServer:
                                this.Result = OxErrorHelper.GetResultError("Server is diconnect : " + callback.Messaging.Identity.ServerName, ex);
                                break;
                            case _OxPipeType.ServerClient:
                                this.Result = OxErrorHelper.GetResultError("Client is diconnect, ServerName : " + callback.Messaging.Identity.ServerName, ex);
                                break;
                            default:
                                break;
                        }

                        break;
                    }

                    // Zero bytes read means the other end closed the pipe; it ends the loop with a
                    // warning instead of an error.
                    if (numBytesRead == 0)
                    {
                        this.Result = ResultServiceHelper.NewWarning("Disconnect : " + callback.Messaging.Identity.ServerName);
                        break;
                    }
                    // Without a subscriber, the bytes are not deserialized and the chunk is
                    // dropped.
                    if (this.OnMessageListener != null)
                    {
                        this.DoEvent(true, this.OnMessageListener, MessageListenerAction.ReceivedMessage, SerializationUtils.LoadObjectBinnary(buffer), null);
                    }

                }
            }
            catch (ThreadAbortException ex)
            {
                //Stop thread
                this.Result = OxErrorHelper.GetResultError(callback.Messaging.Identity.ServerName + "(" + callback.Messaging.Identity.Name + ") aborded", ex);
            }

            // The order is Disconnect, then release, then Stopped; because both events are posted,
            // their handlers may run after the handle and stream are already released.
            this.DoEvent(
                    true,
                    this.OnDisconnect,
                    MessageListenerAction.Disconnect,
                    null,
                    this.IsOk == false ? ResultServiceHelper.NewResult(this.Result) : null);

            this.RealeseResources();

            this.DoEvent(
                    true,
                    this.OnStoppedListener,
                    MessageListenerAction.Stopped,
                    null,
                    this.IsOk == false ? ResultServiceHelper.NewResult(this.Result) : null);

        }


        /// <summary>
        /// The threads are created here but not started; Connect starts the connect thread, which
        /// later starts the read thread.
        /// </summary>
        public OxMessageListener(
            _IOxCallBackListener callback,
            int bufferSize)
        {
            this.bufferSize = bufferSize;
            this.readThread = new Thread(this.AsynchronRead);
            this.PipeConnectThread = new Thread(this.AsynchroneConnectPipe);
            this.callback = callback;
            this.state = OxStateListener.Disconnect;
        }

        /// <summary>
        /// Requires the Connected state, which is set only after the stream exists. The message is
        /// written with the identity's formatter and flushed, then OnMessageListener is raised
        /// synchronously with SentMessage. A handler exception from that event also reaches the
        /// general catch and is wrapped again.
        /// </summary>
        public void SendMessage(
            object message)
        {

            if (this.Connected == false)
                throw new MessageListenerNotStartedException(callback.Messaging.Identity.Name);

            if (message == null)
                throw new OxArgumentNullException("message");

            try
            {
                stream.SaveObjectToStream(this.callback.Messaging.Identity.MessageFormatter, message, true);
                stream.Flush();

                this.DoEvent(
                    false,
                    this.OnMessageListener,
                    MessageListenerAction.SentMessage,
                    message,
                    null);
            }
            catch (System.Runtime.Serialization.SerializationException sex)
            {
                throw new SerializationMessageException(message.GetType().FullName + ": " + sex.Message, sex);
            }
            catch (Exception ex)
            {
                throw new MessageListenerException(message.GetType().FullName + "(unknow error): " + ex.Message, ex);
            }
        }

        public void Connect()
        {
            // A thread starts only once: a connect after a disconnect, or after the connection
            // dropped, runs on new threads.
            if (this.state == OxStateListener.Disconnect && !this.PipeConnectThread.IsAlive)
            {
                this.readThread = new Thread(this.AsynchronRead);
                this.PipeConnectThread = new Thread(this.AsynchroneConnectPipe);
            }
            // Thread.Start throws ThreadStateException on a thread already started, for example on
            // a second Connect while the state is WaitConnection or Connected.
            this.PipeConnectThread.Start();

        }

        /// <summary>
        /// Does not abort: it waits for the worker threads after the callback has disconnected.
        /// </summary>
        public void Disconnect()
        {
            this.InternalDisconnect(false);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region Nested type: AsyncOperationArgs
        /// <summary>
        /// Holds one event's data until it is dispatched. It owns Result and frees it on disposal
        /// when the event was meant to reach a handler.
        /// </summary>
        private sealed class AsyncOperationArgs : OxObject
        {
            public MessageListenerHandler OnListenerError { get; set; }
            public MessageListenerHandler EventField { get; set; }
            public MessageListenerAction Action { get; set; }
            public object Message { get; set; }
            public IResult Result { get; set; }
            public _IOxCallBackListener Callback { get; private set; }

            /// <summary>
            /// True when either the main handler or the error handler will receive the event.
            /// </summary>
            private bool doEvent
            {
                get { return this.EventField != null || this.doEventError; }
            }

            /// <summary>
            /// True when the result is not in ok mode and an error handler was captured; for
            /// example, a null Result with no error handler gives false because of the handler
            /// check.
            /// </summary>
            private bool doEventError
            {
                get { return ResultServiceHelper.IsOkMode(this.Result) == false && this.OnListenerError != null; }
            }

            /// <summary>
            /// Result is freed only when doEvent is true; the callers pass new results built from
            /// the listener's own Result, so freeing them leaves that Result untouched.
            /// </summary>
            protected override void ExpliciteDispose()
            {
                try
                {
                    if (doEvent)
                    {
                        IResult result = this.Result;
                        ClassUtils.FreeAndNull(ref result);
                        this.Result = null;
                    }
                }
                finally
                {
                    base.ExpliciteDispose();
                }
            }

            /// <summary>
            /// The arguments are disposed after the call; a handler exception is rethrown as
            /// MessageListenerException naming the handler's method.
            /// </summary>
            private void DispatchEvent()
            {
                using (MessageListenerArgs args = new MessageListenerArgs(
                        this.Callback.Messaging.Identity,
                        this.Action,
                        this.Result,
                        this.Message))
                {
                    try
                    {
                        this.EventField(
                           this.Callback.Messaging,
                           args);
                    }
                    catch (Exception ex)
                    {
                        throw new MessageListenerException("Error in " + EventField.Method.Name + ": " + ex.Message, ex);
                    }
                }
            }

            /// <summary>
            /// When the main handler also received Result, the error handler gets a new result
            /// built from it instead of the same instance.
            /// </summary>
            private void DispatchEventError()
            {
                IResult result = this.EventField != null ? ResultServiceHelper.NewResult(this.Result) : this.Result;

                using (MessageListenerArgs args = new MessageListenerArgs(
                    this.Callback.Messaging.Identity,
                    this.Action,
                    result,
                    this.Message))
                {
                    try
                    {
                        this.OnListenerError(
                           this.Callback.Messaging,
                           args);
                    }
                    catch (Exception ex)
                    {
                        throw new MessageListenerException("Error in " + OnListenerError.Method.Name + ": " + ex.Message, ex);
                    }
                }
            }

            /// <summary>
            /// The main handler runs first; if it throws, the error handler is not reached.
            /// </summary>
            public void DoEvent()
            {
                if (this.EventField != null)
                    this.DispatchEvent();

                if (this.doEventError)
                    this.DispatchEventError();
            }

            public AsyncOperationArgs(_IOxCallBackListener Callback)
            {
                this.Callback = Callback;
            }
        }
        #endregion
    }
}
