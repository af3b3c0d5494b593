using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
    /// Flag values are spaced powers of two, so they can be combined; the default members are
    /// aliases rather than separate bits.
    /// </summary>
    [Flags]
    public enum DeclarationTypeObjet
    {
        /// <summary>
        /// Représente le materiel objet d'un service  DE type WebService ( XSD )
        /// </summary>
        Generique = 4,

        /// <summary>
        /// Se flags est PARTICULIERe car il ne PERMET pas la création dynamique de service InjectionTableControl. Se flags est utilisé hors du framework
        /// InjectionTable. Il est utilisé pour définir le rapport DE porté de type.
        /// </summary>
        Abstract = 1 << 4,
        /// <seealso cref="FDefautDeclaration"/>
        /// <seealso cref="DeclarationTypeObjet.SDefautDeclaration"/>
        Classe = 64,

        /// <summary>
        /// interface des services InjectionTable
        /// </summary>
        /// <seealso cref="DeclarationTypeObjet.FDefautDeclaration"/>
        /// <seealso cref="DeclarationTypeObjet.SDefautDeclaration"/>
        Interface = 256,
        /// <summary>
        /// Interface PERMETTANT DE simullé le délégate pour des événements
        /// </summary>
        Delegate = 512,

        /// <summary>
        /// Struct uses its own bit, 1024, and no default includes it.
        /// </summary>
        Struct = 1024,

        /// <summary>
        /// Valeur par défaut de déclaration des facades des services. Se défaut PERMET de crier une classe PROXY pour les WebService
        /// </summary>
        FDefautDeclaration = Interface,
        /// <summary>
        /// valeur par défaut pour les déclarations InjectionTable
        /// </summary>
        SDefautDeclaration = Classe,
    }
}
