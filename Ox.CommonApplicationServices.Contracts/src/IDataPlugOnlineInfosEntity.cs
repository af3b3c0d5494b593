/*
 * Online status of a data plug: an active flag and a non-nullable last date of use.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
     /// Interface to manage DataPlugInfos
    /// </summary>
    public interface IDataPlugOnlineInfosEntity : IEntity
    {
        bool Active { get; set; }
        
        DateTime LastDateOfUse { get; set; }

    }
}
