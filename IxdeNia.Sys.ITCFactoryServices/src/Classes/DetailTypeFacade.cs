using System;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Property combines get and set; SOA is an alias of Methodes, not a separate bit.
    /// </summary>
    [Flags]
    public enum DetailTypeFacade
    {
        /// <summary>
        /// Aucune facet
        /// </summary>
        Aucune = 0,
        /// <summary>
        /// Déclaration des methodes
        /// </summary>
        Methodes = 2,
        Property_Get = 8,
        Property_Set = 16,
        Property = Property_Get | Property_Set,
        Events = 32,
        SOA = Methodes
    }
}
