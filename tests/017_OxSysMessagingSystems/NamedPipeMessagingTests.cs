using System;
using System.Threading;
using Ox.Sys.MessagingSystems;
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
            Assert.NotNull(TestAppDomainContext.Current);
            string name = "OxTest" + Guid.NewGuid().ToString("N");
            object received = null;
            object reply = null;
            using (var gotReply = new ManualResetEventSlim())
            {
                IOxServer server = OxMessagingRunTime.Servers.NewServer(name);
                server.OnMessageListener += (sender, args) =>
                {
                    if (args.Action != MessageListenerAction.ReceivedMessage)
                        return;
                    received = args.Messsage;
                    ((IOxClient)sender).SendMessage("pong:" + args.Messsage);
                };
                server.Start();
                IOxClient client = OxMessagingRunTime.Clients.NewClient(name);
                try
                {
                    client.OnMessageListener += (sender, args) =>
                    {
                        if (args.Action != MessageListenerAction.ReceivedMessage)
                            return;
                        reply = args.Messsage;
                        gotReply.Set();
                    };
                    client.Connect();
                    SpinWait.SpinUntil(() => client.Connected, 10000);
                    Assert.True(client.Connected);

                    client.SendMessage("ping");

                    Assert.True(gotReply.Wait(10000));
                    Assert.Equal("ping", received);
                    Assert.Equal("pong:ping", reply);
                }
                finally
                {
                    OxMessagingRunTime.Clients.Remove(ref client);
                    OxMessagingRunTime.Servers.Remove(ref server);
                }
            }
        }
    }
}
