using System;

namespace IxdeNia.Sys.ITCFactoryServices.Utils.Classes
{
    /// <summary>
    /// Représente le fonctionnement des différent flags d'iniformation sur le synchroniseur du service.
    /// Le cadre technique de cont InjectionTableç prend automatiquement en charges ces flags d'information afin de déterminer
    /// la meilleur configuration de synchronisation possible.
    /// </summary>
    [Flags]
    public enum CoherenceSynchroFlags
    {
        /// <summary>
        /// Bits 1, 16, 32 and 64; Defaut is 255, which sets these bits and every other low bit as
        /// well.
        /// </summary>
        Class = 1,
        Interfaces = 1 << 4,
        ExacteInterface = 1 << 5,
        Constructeur = 1 << 6,

        /// <summary>
        /// Valeur par défaut de control de validation
        /// </summary>
        Defaut = 255
    }
}
