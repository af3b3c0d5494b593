/*
 * Extends the order and order-id contracts with an integer Id, an AppID, a currency ISO code and
 * an optional export date. It also holds the current export document: its ID, its status and type
 * (each an optional id plus a name) and an optional transformation date.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugOrderEntity.
    /// </summary>
    public interface IDataPlugOrderEntity: IOrderV2Entity,IOrderIdEntity
    {
        int Id { get; set; }

        string AppID { get; set; }

        string CurrentExportDocumentID { get; set; }

        DateTime? ExportDate { get; set; }

        string CurrencyISOCode { get; set; }

        int? CurrentExportDocumentStatusID { get; set; }

        string CurrentExportDocumentStatusName { get; set; }

        int? CurrentExportDocumentTypeID { get; set; }

        string CurrentExportDocumentTypeName { get; set; }

        DateTime? CurrentExportDocumentTransformationDate { get; set; }
    }
}
