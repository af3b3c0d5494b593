/*
 * Logs one progress event on an order. The order id, event id, date and published value are
 * required. It also holds a title, a comment, an attachment name, optional sent-email and sent-SMS
 * markers, and the SMS text.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderProgressStateLog : IInfosData, IValnetiaData, IData
    {
        string Comment { get; set; }
        DateTime Date { get; set; }
        string FileAttachment { get; set; }
        int OrderEventID { get; set; }
        int OrdersID { get; set; }
        int Published { get; set; }
        string Title { get; set; }
        byte? SentEmail { get; set; }
        byte? SentSMS { get; set; }
        string SMSMessage { get; set; }
    }
}
