/*
 * Sends mails through EMailHelper templates and reads what a local SmtpSink captured, checking
 * sender, envelope recipients, headers, subject and body. One MailFixture, and so one sink, is
 * shared by every test in the class. Each test takes the next captured mail from the sink's queue,
 * so a mail that should not have been sent would be read in place of the expected one. The enabled
 * switch is static, so the test that turns it off restores it in a finally block.
 */
using System;
using System.Net.Mail;
using System.Text;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Network.EMail;
using IxdeNia.Sys.Utils;
using Xunit;

namespace Ox.Tests.Network
{
    /// <summary>
    /// The SMTP sink on the port that the test App.config names for the "Sink" client and the
    /// default client; the "Down" client's port has no server.
    /// </summary>
    public sealed class MailFixture : IDisposable
    {
        /// <summary>
        /// The port is fixed rather than 0 because, per the class summary, the test App.config
        /// points its clients at this port; if the port is already taken, the listener fails to
        /// start.
        /// </summary>
        public readonly SmtpSink Sink = new SmtpSink(42525);

        public MailFixture()
        {
            Ox.Tests.Sys.SysTestContext.Init();
        }

        public void Dispose() => Sink.Dispose();
    }

    public class EMailHelperTests : IClassFixture<MailFixture>
    {
        private readonly SmtpSink sink;

        public EMailHelperTests(MailFixture fixture)
        {
            sink = fixture.Sink;
        }

        /// <summary>
        /// Text may arrive plain or Base64-encoded from UTF-8, depending on how the mail was
        /// encoded, so both forms are accepted as substrings of the raw data.
        /// </summary>
        private static bool HasText(string data, string text) =>
            data.Contains(text) || data.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));

        [Fact]
        public void TemplateMailReachesTheServerWithItsFields()
        {
            EMailHelper.SendMail("WebServices", "Sync report", "Hello from the sink test");

            SmtpSink.Mail mail = sink.Next();
            Assert.NotNull(mail);
            Assert.Contains("dataplug@example.com", mail.From);
            // There are three RCPT commands: admin, support and audit. The check further down
            // shows that audit never appears in the headers, so it travels only in the envelope.
            Assert.Equal(3, mail.Recipients.Count);
            Assert.Contains(mail.Recipients, r => r.Contains("admin@example.com"));
            Assert.Contains(mail.Recipients, r => r.Contains("support@example.com"));
            Assert.Contains(mail.Recipients, r => r.Contains("audit@example.com"));
            Assert.Contains("Reply-To: noreply@example.com", mail.Data);
            Assert.DoesNotContain("audit@example.com", mail.Data);
            Assert.True(HasText(mail.Data, "Sync report"), mail.Data);
            Assert.True(HasText(mail.Data, "Hello from the sink test"), mail.Data);
        }

        [Fact]
        public void TemplateWithoutClientGoesThroughTheDefaultClientWithItsOwnSubject()
        {
            EMailHelper.SendMail("DataPlugLogError", "Log line");

            SmtpSink.Mail mail = sink.Next();
            Assert.NotNull(mail);
            // Recipients[0] is the first RCPT line of this mail, kept whole as the client sent it.
            Assert.Contains("admin@example.com", mail.Recipients[0]);
            // The subject comes from the template, since the call passed only the body text.
            Assert.True(HasText(mail.Data, "DataPlug error"), mail.Data);
        }

        [Fact]
        public void DisabledMailIsNotSent()
        {
            // If this template did send, its mail would sit first in the queue, and the final
            // check would read it instead of the "After disabled" mail.
            EMailHelper.SendMail("Disabled", "Must not arrive", "no");
            // The global switch also stops a template that normally sends; the finally block
            // restores it for the later tests.
            EMailHelper.Enabled = false;
            try
            {
                Assert.False(EMailHelper.ManagerMailIsEnable);
                EMailHelper.SendMail("WebServices", "Must not arrive", "no");
            }
            finally
            {
                EMailHelper.Enabled = true;
            }
            EMailHelper.SendMail("WebServices", "After disabled", "yes");

            Assert.True(HasText(sink.Next().Data, "After disabled"));
        }

        [Fact]
        public void UnknownTemplateAndUnreachableServerAreReported()
        {
            Assert.Throws<ITCNotFoundManagerEmailClientException>(() => EMailHelper.SendMail("NoSuchTemplate", "x"));
            // This template goes to a client whose port has no listener, so the send fails with
            // SmtpException.
            Assert.Throws<SmtpException>(() => EMailHelper.SendMail("ToDownServer", "x"));
        }
    }
}
