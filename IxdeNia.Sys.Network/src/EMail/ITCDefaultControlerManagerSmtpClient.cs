/*
 * Default SMTP controller whose checks combine a static switch shared by every instance with the
 * section's own Enabled flag and, in the second overload, the email element's flag.
 */
namespace IxdeNia.Sys.Network.EMail
{
    using System;

    [Serializable]
    internal sealed class ITCDefaultControlerManagerSmtpClient : ITCAbstractControlerManagerSmtpClient
    {
        private static bool _Enabled = true;

        public ITCDefaultControlerManagerSmtpClient(IITCManagerSmtpClientSection managerSmtpClientSection) : base(managerSmtpClientSection)
        {
        }

        public override bool IsEnabled(IITCManagerSmtpClientSection managerSMTP)
        {
            return (Enabled && managerSMTP.Enabled);
        }

        public override bool IsEnabled(IITCManagerSmtpClientSection managerSMTP, IITCEMailElement emailElement)
        {
            // A null element yields false without reading the section, because && stops at the
            // first false operand.
            return (((emailElement != null) && this.IsEnabled(managerSMTP)) && emailElement.Enabled);
        }

        public static bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                _Enabled = value;
            }
        }
    }
}
