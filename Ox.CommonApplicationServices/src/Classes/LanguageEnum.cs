using System;
using IxdeNia.Sys.Utils;
namespace Ox.CommonApplicationServices.Classes{
    /// <summary>
    /// Represente les langues gérées
    /// </summary>
    /// <remarks>
    /// déclaration AVEC le code d'origine du langage car deux langages peuvent avoir le même 
    /// code système ISO 2 car dans ce cas la correspondance code systeme ISO 2 => enum  
    /// peut ne pas fonctionner...
    /// </remarks>
    [EnumProviderLibelle(typeof(SRProvider))]
    [Serializable]
    public enum LanguageEnum
    {
        //French
        fr,
        /// <summary>English</summary>
        en,
        /// <summary>Italian</summary>
        it,
        /// <summary>Spanish</summary>
        es,
        /// <summary>Dutch </summary>
        nl,
        /// <summary>German</summary>
        de,
        /// <summary>Catalan </summary>
        ca,
       /// <summary>Portuguese</summary>
        pt,
    }

}
