/*
 * Order validation input with XML root name OrderValidate: the inherited order identifier plus a
 * cheque number and notes.
 */
using Ox.Sys.OxServices.Entity;
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("OrderValidate")]
    public interface IOrderValidateEntity : IOrderIdEntity, IValnetiaEntity, IEntity, System.IDisposable
    {
        #region Properties
        string ChequeNumber { get; set; }

        string Notes { get; set; }
        #endregion
    }
}
