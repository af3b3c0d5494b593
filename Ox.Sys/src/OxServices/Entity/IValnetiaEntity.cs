using System;

namespace Ox.Sys.OxServices.Entity
{
    public interface IValnetiaEntity : IEntity
    {
        /// <summary>
        /// OxId de l'Entity assigner si elle provient d'un service pour la décodé
        /// Pour définir l'entité sans avoir recours aux references
        /// </summary>
        Int32? OxId { get; set; }
    }

}
