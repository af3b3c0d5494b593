/*
 * Runs the messaging runtime end to end over a named pipe. Each test makes a server under a fresh
 * pipe name, attaches a listener, starts it, then makes a client on the same name, connects it and
 * waits up to ten seconds for Connected. Messages are seen through OnMessageListener callbacks
 * that act only on ReceivedMessage, while the test thread waits on an event or polls. Every test
 * removes the client, then the server, from the runtime in a finally block. The last test routes
 * listener events through a queue that the test drains itself, and sets a
 * DefaultAsyncOperationManager back when it is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel;
using Ox.Tests.OxSys;
using Xunit;

namespace Ox.Tests.MessagingSystems
{
    public class NamedPipeMessagingTests
    {
        /// <summary>
        /// A server and a client of the messaging runtime on one named pipe: the client's message
        /// reaches the server, whose reply comes back to the client.
        /// </summary>
        [Fact]
        public void MessageAndReplyOverNamedPipe()
        {
            // Fails at once if the shared test domain context is absent, before the messaging
            // runtime is touched.
            Assert.NotNull(TestAppDomainContext.Current);
            // The "N" format gives 32 hex digits with no hyphens, so no other test or run uses the
            // same pipe name.
            string name = "OxTest" + Guid.NewGuid().ToString("N");
            // These two are written by the listener callbacks and are read only after gotReply is
            // set or its wait times out.
            object received = null;
            object reply = null;
            // The client's listener sets this event, and the test waits on it for at most ten
            // seconds.
            using (var gotReply = new ManualResetEventSlim())
            {
                IOxServer server = OxMessagingRunTime.Servers.NewServer(name);
                server.OnMessageListener += (sender, args) =>
                {
                    // The listener is raised for other actions too, and those are ignored here.
                    if (args.Action != MessageListenerAction.ReceivedMessage)
                        return;
                    // The cast expects the server to pass the connection the message came on as an
                    // IOxClient sender, so "pong:" plus the message goes back to that client:
                    // "ping" becomes "pong:ping".
                    received = args.Messsage;
                    ((IOxClient)sender).SendMessage("pong:" + args.Messsage);
                };
                // The listener is attached before Start, so a message that arrives early still has
                // a handler.
                server.Start();
                IOxClient client = OxMessagingRunTime.Clients.NewClient(name);
                try
                {
                    // The handler is attached before Connect, so a reply can't arrive while no
                    // handler is attached.
                    client.OnMessageListener += (sender, args) =>
                    {
                        if (args.Action != MessageListenerAction.ReceivedMessage)
                            return;
                        reply = args.Messsage;
                        gotReply.Set();
                    };
                    client.Connect();
                    // SpinUntil returns false on a timeout, and the assertion that follows reports
                    // it.
                    SpinWait.SpinUntil(() => client.Connected, 10000);
                    Assert.True(client.Connected);

                    client.SendMessage("ping");

                    // Wait returns false after ten seconds with no reply. That fails the test
                    // before the received values are compared.
                    Assert.True(gotReply.Wait(10000));
                    Assert.Equal("ping", received);
                    Assert.Equal("pong:ping", reply);
                }
                finally
                {
                    // Runs even when an assertion fails, so this pipe's client and server are not
                    // left registered in the runtime.
                    OxMessagingRunTime.Clients.Remove(ref client);
                    OxMessagingRunTime.Servers.Remove(ref server);
                }
            }
        }

        /// <summary>
        /// A client that was disconnected connects again, and its message reaches the server.
        /// </summary>
        [Fact]
        public void ClientConnectsAgainAfterADisconnect()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            string name = "OxTest" + Guid.NewGuid().ToString("N");
            using (var gotMessage = new ManualResetEventSlim())
            {
                IOxServer server = OxMessagingRunTime.Servers.NewServer(name);
                server.OnMessageListener += (sender, args) =>
                {
                    // Only the message sent after reconnecting sets the event, so traffic from the
                    // first connection can't pass the test.
                    if (args.Action == MessageListenerAction.ReceivedMessage && "again".Equals(args.Messsage))
                        gotMessage.Set();
                };
                server.Start();
                IOxClient client = OxMessagingRunTime.Clients.NewClient(name);
                try
                {
                    client.Connect();
                    Assert.True(SpinWait.SpinUntil(() => client.Connected, 10000));
                    // Connected must already read false when Disconnect returns, because it is
                    // checked with no wait.
                    client.Disconnect();
                    Assert.False(client.Connected);

                    // The same client object connects again, so its own state must allow a second
                    // Connect.
                    client.Connect();
                    Assert.True(SpinWait.SpinUntil(() => client.Connected, 10000));
                    client.SendMessage("again");
                    Assert.True(gotMessage.Wait(10000));
                }
                finally
                {
                    OxMessagingRunTime.Clients.Remove(ref client);
                    OxMessagingRunTime.Servers.Remove(ref server);
                }
            }
        }

        /// <summary>
        /// The program's manager (DordeVel's DordeVelAsyncOperationManager) posts the listeners' events
        /// to its UI thread, in order; this one to a queue that the test runs.
        /// </summary>
        private sealed class QueueAsyncOperationManager : OxAsyncOperationManager
        {
            /// <summary>
            /// The test's queue context goes to the base manager, and AutoInstall is turned on.
            /// AllowInstallation below is forced to true as well.
            /// </summary>
            internal QueueAsyncOperationManager(SynchronizationContext context) : base(context) { AutoInstall = true; }
            protected override bool AllowInstallation { get { return true; } }
        }

        /// <summary>
        /// Messages sent back to back by a client each reach the server whole, none lost, in the
        /// order sent, as through a message-mode pipe.
        /// </summary>
        [Fact]
        public void MessagesSentBackToBackArriveWholeInOrder()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            string name = "OxTest" + Guid.NewGuid().ToString("N");
            // Fifty messages, from "message 0" to "message 49". Their order is what the test
            // checks.
            string[] sent = Enumerable.Range(0, 50).Select(i => "message " + i).ToArray();
            // Listener events are posted to the queue, so this list is filled on the test thread
            // while RunPosted drains it.
            var received = new List<object>();
            var posted = new Ox.Tests.DordeVel.WizardTests.QueueContext();
            // Replaces the manager for the whole domain before the server exists, so its events go
            // to the queue. The finally block puts a default manager back.
            OxAppDomainManager.OxAsyncOperationManager = new QueueAsyncOperationManager(posted);
            IOxServer server = OxMessagingRunTime.Servers.NewServer(name);
            server.OnMessageListener += (sender, args) =>
            {
                if (args.Action == MessageListenerAction.ReceivedMessage)
                    received.Add(args.Messsage);
            };
            server.Start();
            IOxClient client = OxMessagingRunTime.Clients.NewClient(name);
            try
            {
                client.Connect();
                Assert.True(SpinWait.SpinUntil(() => client.Connected, 10000));
                foreach (string message in sent)
                    client.SendMessage(message);

                // Each spin runs whatever has been posted and then checks the count, for up to ten
                // seconds. A shortfall is caught by the assertion that follows.
                SpinWait.SpinUntil(() => { posted.RunPosted(); return received.Count >= sent.Length; }, 10000);
                // Equal compares the two sequences item by item, so a lost, split, merged or
                // reordered message fails. Cast throws if something other than a string arrived.
                Assert.Equal(sent, received.Cast<string>());
            }
            finally
            {
                OxMessagingRunTime.Clients.Remove(ref client);
                OxMessagingRunTime.Servers.Remove(ref server);
                // A fresh default manager, so later tests don't post events to this test's queue.
                OxAppDomainManager.OxAsyncOperationManager = new DefaultAsyncOperationManager();
            }
        }
    }
}
