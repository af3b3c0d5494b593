/*
 * One progress state entry in an order's history, linked by OrderID: date, comment, attachment
 * file, colour, a Published flag, and the state name with separate EN, ES and IT variants.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateHistoryEntity : IValnetiaEntity, IEntity, System.IDisposable
    {
        string Comment { get; set; }

        DateTime Date { get; set; }

        string FileAttachment { get; set; }

        int OrderID { get; set; }

        string ProgressStateName { get; set; }

        string ProgressStateNameEN { get; set; }

        string ProgressStateNameES { get; set; }

        string ProgressStateNameIT { get; set; }

        bool Published { get; set; }

        string Color { get; set; }
    }
}
