/*
 * Section loaded once by ControlerSmtpClient: the controller and its type, the default client, and
 * keyed email and SMTP collections.
 */
namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCManagerSmtpClientSection : Config.IITCConfigurationSection
    {
        System.Type TypeOfControler { get; }

        IITCControlerManagerSmtpClient Controler { get; }

        bool Enabled { get; }

        IITCManagerSmtpClient DefaultSmtpClient { get; set; }

        IITCEMailElementCollection EMails { get; }

        IITCManagerSmtpElementollection ManagerSmtpClient { get; }
    }
}
