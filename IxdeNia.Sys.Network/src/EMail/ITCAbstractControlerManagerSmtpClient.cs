/*
 * Abstract SMTP controller that keeps the section given to its constructor and exposes it, reading
 * the default SMTP client through that section on every access. Subclasses must supply both
 * IsEnabled checks, and the two resolve methods return null unless a subclass overrides them.
 */
namespace IxdeNia.Sys.Network.EMail
{
    using System;

    [Serializable]
    public abstract class ITCAbstractControlerManagerSmtpClient : ITCObject, IITCControlerManagerSmtpClient
    {
        private IITCManagerSmtpClientSection managerSmtpClientSection;

        protected ITCAbstractControlerManagerSmtpClient(IITCManagerSmtpClientSection managerSmtpClientSection)
        {
            this.managerSmtpClientSection = managerSmtpClientSection;
        }

        public abstract bool IsEnabled(IITCManagerSmtpClientSection managerSMTP);
        public abstract bool IsEnabled(IITCManagerSmtpClientSection managerSMTP, IITCEMailElement eMailElement);

        public IITCManagerSmtpClientSection ManagerSmtpClientSection
        {
            get
            {
                return this.managerSmtpClientSection;
            }
        }

        public virtual IITCManagerSmtpClient DefaultSmtpClient
        {
            get
            {
                // A null section passed to the constructor shows up here as a
                // NullReferenceException, not at construction.
                return this.managerSmtpClientSection.DefaultSmtpClient;
            }
        }

        public virtual IITCEMailElement EMailElementResolve(string key)
        {
            return null;
        }

        public virtual IITCManagerSmtpClient ManagerEmailClientResolve(string key)
        {
            return null;
        }
    }
}
