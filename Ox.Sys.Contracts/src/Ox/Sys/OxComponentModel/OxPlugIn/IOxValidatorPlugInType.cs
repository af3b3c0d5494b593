namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;

    /// <summary>
    /// Interface de validation d'un <c>Type</c> de plug_in.
    /// </summary>
    public interface IOxValidatorPlugInType
    {
        /// <summary>
        /// Valide l'available d'un <c>Type</c> de plug_in.
        /// <para>Génere une erreur si le type n'est pas valide.</para>
        /// </summary>
        /// <param name="typeOfPlugIn">Le <c>Type</c> de plug_in.</param>
        void Validate(System.Type typeOfPlugIn);
    }
}
