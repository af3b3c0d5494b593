/*
 * Controller contract that ControlerSmtpClient consults: enablement checks for a section or one
 * email entry, the default SMTP client, and resolvers for keys the section lacks.
 */
namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCControlerManagerSmtpClient
    {
        IITCManagerSmtpClientSection ManagerSmtpClientSection { get; }

        bool IsEnabled(IITCManagerSmtpClientSection managerSMTP);

        bool IsEnabled(IITCManagerSmtpClientSection managerSMTP, IITCEMailElement eMailElement);

        IITCManagerSmtpClient DefaultSmtpClient { get; }

        IITCEMailElement EMailElementResolve(string key);

        IITCManagerSmtpClient ManagerEmailClientResolve(string key);
    }
}
