/*
 * Defines an order progress state. It has a code, a color and a required EventType byte, plus
 * names, comments and SMS comments in eight languages. Optional flags cover publishing, sending
 * mail or SMS, updating orders and creating an invoice.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderProgressState : IValnetiaData, IData
    {
        /// <summary>
        /// Each text is one property per language suffix, not a keyed collection. Adding a language
        /// means adding a property to each of the Name, Comment and CommentSMS groups.
        /// </summary>
        string Code { get; set; }
        string Comment_FR { get; set; }
        string Comment_EN { get; set; }
        string Comment_ES { get; set; }
        string Comment_DE { get; set; }
        string Comment_IT { get; set; }
        string Comment_NL { get; set; }
        string Comment_CA { get; set; }
        string Comment_PT { get; set; }
        string Name_FR { get; set; }
        string Name_EN { get; set; }
        string Name_ES { get; set; }
        string Name_DE { get; set; }
        string Name_IT { get; set; }
        string Name_NL { get; set; }
        string Name_CA { get; set; }
        string Name_PT { get; set; }
        bool? Publish { get; set; }
        bool? SendMail { get; set; }
        bool? UpdateOrders { get; set; }
        bool? CreateInvoice { get; set; }
        string Color { get; set; }
        byte EventType { get; set; }
        bool? SendSMS { get; set; }
        string CommentSMS_FR { get; set; }
        string CommentSMS_EN { get; set; }
        string CommentSMS_ES { get; set; }
        string CommentSMS_DE { get; set; }
        string CommentSMS_IT { get; set; }
        string CommentSMS_NL { get; set; }
        string CommentSMS_CA { get; set; }
        string CommentSMS_PT { get; set; }
    }
}
