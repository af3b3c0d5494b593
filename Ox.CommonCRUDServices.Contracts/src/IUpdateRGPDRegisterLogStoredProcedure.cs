/*
 * Declares the settable values of a register-log update; every member is non-nullable, so each
 * always holds a value.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateRGPDRegisterLogStoredProcedure
    {
        string Action { get; set; }

        bool bNewsletterTracking { get; set; }

        bool bSMSTracking { get; set; }

        int Author { get; set; }

        int Source { get; set; }

        int WSAppID { get; set; }

        int AccountID { get; set; }

        int UsersID { get; set; }

        int UsersLangID { get; set; }

        bool UsersRemoveFromNewsletter { get; set; }

        /// <summary>
        /// This is a byte rather than a bool like the members above, so it can hold any value from
        /// 0 to 255.
        /// </summary>
        byte UsersSubscribeToSMSCampaign { get; set; }
    }
}
