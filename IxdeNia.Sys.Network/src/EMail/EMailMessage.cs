/*
 * Wraps a MailMessage, passing its header properties straight through, and keeps the body in a
 * separate FluxDataMail that starts as an empty plain-text body. Text set through BodyText is also
 * saved in _SAVText, so replacing MessageBody carries that text over to the new body type.
 * BuildMeassage writes the body into the wrapped message as an alternate view and is needed before
 * that message is sent. Disposing the wrapper disposes both the body and the wrapped message,
 * including a message passed in.
 */
using IxdeNia.Sys.Utils;
using System.Net.Mail;
using System.Text;

namespace IxdeNia.Sys.Network.EMail
{
    public class EMailMessage : ITCObject
    {
        public EMailMessage()
        {
            _MailMessage = new MailMessage();
            SetInit(_MailMessage);
        }

        public EMailMessage(MailMessage in_Message)
        {
            _MailMessage = in_Message;
            SetInit(_MailMessage);
        }

        public EMailMessage(MailAddress from, MailAddress to)
        {
            _MailMessage = new MailMessage(from, to);
            SetInit(_MailMessage);
        }

        public EMailMessage(string from, string to)
        {
            _MailMessage = new MailMessage(from, to);
            SetInit(_MailMessage);
        }

        public EMailMessage(string from, string to, string subject, string body)
        {
            _MailMessage = new MailMessage(from, to, subject, body);
            SetInit(_MailMessage);
            // The call above already sets MailMessage's own Body, but BodyText also fills the
            // separate body object that BuildMeassage uses; field initializers have already run,
            // so both body fields exist here.
            BodyText = body;
        }

        private MailMessage _MailMessage;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Runs only for explicit disposal and only when ITCDisposing is false; the body and
            // the wrapped message are both owned here.
            if (disposing && !ITCDisposing)
            {
                if (_MessageBody != null)
                {
                    _MessageBody.Dispose();
                }
                _MailMessage.Dispose();
            }
        }

        /// <summary>
        /// Called from every constructor, so an override runs before a derived constructor's body
        /// has set its own fields.
        /// </summary>
        protected virtual void SetInit(MailMessage _Message)
        {
            _Message.SubjectEncoding = FluxDataMail.Defaut;
        }

        #region propriété faisant appel a l'objet MailMessage
        // adresse ressource /Sender/
        public MailAddress Sender
        {
            get
            {
                return _MailMessage.Sender;
            }
            set
            {
                _MailMessage.Sender = value;
            }
        }

        // adresse ressource /From/
        public MailAddress From
        {
            get
            {
                return _MailMessage.From;
            }
            set
            {
                _MailMessage.From = value;
            }
        }

        // adresse ressource /ReplyTo/
        public MailAddress ReplyTo
        {
            get
            {
                return _MailMessage.ReplyTo;
            }
            set
            {
                _MailMessage.ReplyTo = value;
            }
        }

        // collection des adresses /To/
        public MailAddressCollection To
        {
            get
            {
                return _MailMessage.To;
            }
        }

        // collection des adresses /Bcc/
        public MailAddressCollection Bcc
        {
            get
            {
                return _MailMessage.Bcc;
            }
        }

        // collection des adresses /CC/
        public MailAddressCollection CC
        {
            get
            {
                return _MailMessage.CC;
            }
        }

        // adresse ressource /Priority/
        public MailPriority Priority
        {
            get
            {
                return _MailMessage.Priority;
            }
            set
            {
                _MailMessage.Priority = value;
            }
        }

        // adresse ressource /DeliveryNotificationOptions/
        public DeliveryNotificationOptions DeliveryNotificationOptions
        {
            get
            {
                return _MailMessage.DeliveryNotificationOptions;
            }
            set
            {
                _MailMessage.DeliveryNotificationOptions = value;
            }
        }

        // adresse ressource /Subject/
        public string Subject
        {
            get
            {
                return _MailMessage.Subject;
            }
            set
            {
                _MailMessage.Subject = value;
            }
        }

        // adresse ressource /SubjectEncoding/
        public Encoding SubjectEncoding
        {
            get
            {
                return _MailMessage.SubjectEncoding;
            }
            set
            {
                _MailMessage.SubjectEncoding = value;
            }
        }

        // adresse ressource /Attachments/
        public AttachmentCollection Attachments
        {
            get
            {
                return _MailMessage.Attachments;
            }
        }

        /// <summary>
        /// Read-only here; BuildMeassage sets it, and it becomes true for an HtmlDataMail body.
        /// </summary>
        public bool IsBodyHtml
        {
            get
            {
                return _MailMessage.IsBodyHtml;
            }
        }

        /// <summary>
        /// Set from the body's encoding when BuildMeassage runs.
        /// </summary>
        public Encoding BodyEncoding
        {
            get
            {
                return _MailMessage.BodyEncoding;
            }
        }
        #endregion

        private FluxDataMail _MessageBody = new StringDataMail();

        private StringBuilder _SAVText = new StringBuilder();
        // extended methods
        public string BodyText
        {
            // Reads the body object, so text set directly on MessageBody shows here but is not in
            // _SAVText.
            get
            {
                return _MessageBody.Text;
            }
            set
            {
                // The buffer is emptied and refilled; a null value appends nothing, so the body
                // text becomes empty.
                if (_SAVText.Length > 0)
                {
                    _SAVText.Remove(0, _SAVText.Length);
                }
                _SAVText.Append(value);
                _MessageBody.Text = _SAVText.ToString();
            }
        }

        public FluxDataMail MessageBody
        {
            get
            {
                return _MessageBody;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("MessageBody ne peut pas être null!");
                }
                _MessageBody = value;
                // The new body's own text is replaced: after BodyText = 'Hello', assigning an
                // HtmlDataMail read from a file leaves it holding 'Hello'.
                _MessageBody.Text = _SAVText.ToString();
            }
        }

        internal void BuildMeassage()
        {
            // Each call adds another alternate view to the wrapped message.
            _MessageBody.SetBodyMessage(_MailMessage);
        }
    }
}
