using System;

namespace Ox.Sys.OxServices.Helpers
{
    /// <remarks>
    /// Rassemble toutes les méthodes communes 
    /// pour un repport d'Exception pour la création de la trace de contrôle
    /// </remarks>
    public interface IOxBuilderRepportError : IDisposable
    {
        /// <summary>
        /// Contient le repport
        /// </summary>
        IOxRepportError RepportError { get; }
        void Clear();
        /// <summary>
        /// InsertTop puts text ahead of what is already in the report; Append and AppendLine add it
        /// at the end.
        /// </summary>
        void InsertTop(String value);
        void Append(String value);
        void AppendLine(String value);
    }
}
