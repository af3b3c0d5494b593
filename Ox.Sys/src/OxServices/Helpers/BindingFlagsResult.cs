using System;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// All is 0xFF, which covers the four defined bits plus any added later.
    /// </summary>
    [Serializable, Flags]
    public enum BindingFlagsResult
    {
        /// <summary>
        /// Pour le retour d'un Success
        /// </summary>
        OK = 0x01,
        /// <summary>
        /// Pour le retour d'une erreur
        /// </summary>
        Error = 0x02,
        /// <summary>
        /// Pour le retour d'un warning
        /// </summary>
        Warning = 0x04,
        /// <summary>
        /// Pour le retour d'un Description
        /// </summary>
        Other = 0x08,
        /// <summary>
        /// Pour tous les retours
        /// </summary>
        All = 0xFF
    }
}
