/*
 * Extends the order progress state log contract with an integer Id and an AppID string, so log
 * rows can be stored and attributed here.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugOrderProgressStatesEntity.
    /// </summary>
    public interface IDataPlugOrderProgressStatesEntity: IOrderProgressStateLogEntity
    {
        int Id { get; set; }

        string AppID { get; set; }
    }
}
