/*
 * Base for mail bodies: the encoding is fixed at construction and defaults to Encoding.Default,
 * and subclasses provide Text and MediaType.
 */
using System.Net.Mail;
using System.Text;

namespace IxdeNia.Sys.Network.EMail
{
    public abstract class FluxDataMail : ITCObject
    {
        public static Encoding Defaut
        {
            get
            {
                // Encoding.Default depends on the platform and runtime.
                return Encoding.Default;
            }
        }

        protected FluxDataMail()
            : this(Defaut)
        {
        }

        protected FluxDataMail(Encoding in_Encoding)
        {
            encoding = in_Encoding;
        }

        private Encoding encoding;

        public Encoding Encoding
        {
            get
            {
                return encoding;
            }
        }

        public abstract string Text
        {
            get;
            set;
        }

        public abstract string MediaType
        {
            get;
        }

        public virtual AlternateView BuildAlternateView()
        {
            return AlternateView.CreateAlternateViewFromString(Text, Encoding, MediaType);
        }

        public virtual void SetBodyMessage(MailMessage in_Message)
        {
            // Each call adds a new view built from Text, Encoding and MediaType, so calling twice
            // leaves two views.
            in_Message.AlternateViews.Add(BuildAlternateView());
            in_Message.BodyEncoding = Encoding;
        }
    }
}
