using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    /// <summary>
    /// Cette classe représentes les options d'isolements des services facaces par rapport aux services natifs
    /// </summary>	
    /// <remarks>
    /// le pattern PERMETTANT l'isolement PERMET l'utilisation des services facades dans tous le projet. Elle est la couche de l'objet distribué (service natif)
    /// </remarks>
    /// <seealso cref="BaseValidator(Type, Type, ValidatorType)"/>
    public enum IsolationFacadeEtService
    {
        /// <summary>
        /// Aucune notion d'isolement
        /// </summary>		
        Aucune = 0,
        /// <summary>
        /// No summary is given; it is distinct from AssemOrNameSpace, whose summary also speaks of
        /// the same assembly.
        /// </summary>
        Assembly,
        /// <summary>
        /// Issu d'un service natif de meme assembly et de meme Namespace
        /// </summary>		
        AssemAndNameSpace,
        /// <summary>
        /// Issu d'un service natif de meme assembly
        /// </summary>		
        AssemOrNameSpace,		
        /// <summary>
        /// Issu d'un service natif de meme Namespace
        /// </summary>		
        NameSpace,
        
    }
}
