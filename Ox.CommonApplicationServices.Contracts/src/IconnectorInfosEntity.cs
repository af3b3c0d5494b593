using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Connector informations
    /// </summary>
    public  interface IConnectorInfosEntity : IEntity 
    {
        /// <summary>
        /// Name of conector
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// Last date of use
        /// </summary>
        DateTime? LastDateOfUse { get; set; }

    }
}
