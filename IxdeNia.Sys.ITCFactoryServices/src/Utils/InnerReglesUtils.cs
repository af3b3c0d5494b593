/*
 * Bit-flag tests that decide whether a call or an object is allowed: each returns true when the
 * value holds every flag of the required set.
 */
using IxdeNia.Sys.ITCFactoryServices.Classes;

namespace IxdeNia.Sys.ITCFactoryServices.Utils
{
    internal static class InnerReglesUtils
    {
        #region Autorisation

        #region attributs
        /// <summary>
        /// Cette fonction est appelé lors d'un appel d'un service
        /// afin de déterminer si celle-ci est autorisé
        /// </summary>
        internal static bool Autorise_AttributFacade(DetailTypeFacade in_FacadeAttribut, DetailTypeFacade in_FacadeAttributValue)
        {
            // Example with bit patterns: required 0101 and value 0111 give 0101, equal to the
            // required set, so true; value 0110 gives 0100, so false. A required set of zero
            // always passes.
            return ((in_FacadeAttributValue & in_FacadeAttribut) == in_FacadeAttribut);
        }

        #endregion

        #region 
        internal static bool Autorise_ObjetPortee(PorteeTypeObjet in_Portee, PorteeTypeObjet in_PorteeValue)
        {
            // Same test, with the required flags in in_Portee and the flags to check in
            // in_PorteeValue.
            return ((in_Portee & in_PorteeValue) == in_Portee);
           
        }

        #endregion

        #region méthodes



        internal static bool Autorise_DeclarationType(DeclarationTypeObjet in_DeclarationTypeObjet, DeclarationTypeObjet in_DeclarationTypeObjetValue)
        {
            // True only when in_DeclarationTypeObjetValue includes every flag set in
            // in_DeclarationTypeObjet.
            return ((in_DeclarationTypeObjet & in_DeclarationTypeObjetValue) == in_DeclarationTypeObjet);
        }
        #endregion

        #endregion

    }
}
