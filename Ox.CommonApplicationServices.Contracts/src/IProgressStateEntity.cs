/*
 * Describes a progress state whose id comes from IProgressStateIdEntity, together with a Code, a
 * Color string and nullable flags. Names, comments and SMS comments are each repeated once per
 * language suffix (DE, EN, ES, FR, IT, NL, CA and PT), so adding a language means adding three
 * properties.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProgressStateEntity : IProgressStateIdEntity, IValnetiaEntity
    {
        string Code { get; set; }
        string CommentDE { get; set; }
        string CommentEN { get; set; }
        string CommentES { get; set; }
        string CommentFR { get; set; }
        string CommentIT { get; set; }
        string CommentNL { get; set; }
        string CommentCA { get; set; }
        string CommentPT { get; set; }
        /// <summary>
        /// Each bool? flag can be null as well as true or false, so an unset flag can be told apart
        /// from false.
        /// </summary>
        bool? CreateInvoice { get; set; }
        string NameDE { get; set; }
        string NameEN { get; set; }
        string NameES { get; set; }
        string NameFR { get; set; }
        string NameIT { get; set; }
        string NameNL { get; set; }
        string NameCA { get; set; }
        string NamePT { get; set; }
        bool? Publish { get; set; }
        bool? SendMail { get; set; }
        bool? UpdateOrders { get; set; }
        string Color { get; set; }
        bool? SendSMS { get; set; }
        string CommentSMSDE { get; set; }
        string CommentSMSEN { get; set; }
        string CommentSMSES { get; set; }
        string CommentSMSFR { get; set; }
        string CommentSMSIT { get; set; }
        string CommentSMSNL { get; set; }
        string CommentSMSCA { get; set; }
        string CommentSMSPT { get; set; }
    }
}
