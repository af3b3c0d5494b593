/*
 * Holds internal message templates for the factory's exceptions, each with numbered placeholders
 * such as {0} and {1} to be filled in order. The class carries no state, and its constructor does
 * nothing.
 */
namespace IxdeNia.Sys.ITCFactoryServices
{
    class ITCSRFactoryServices
    {
        #region Dump(s) - d'exceptions pour la fabrique de services

            // Dump exceptions de classes d'implémentations de services
            internal const string cst_ClassNoImplementeInterface = "La classe {0} doit implémenter l'interface {1}";
            internal const string cst_ClassNoFound = "Classe {0} non trouvée!";

            // Dump d'exceptions d'enregistrement de services
            internal const string cst_DuplicationService = "Le service {0} du type Class {1} : {2} est dupliqué!";

        #endregion

        internal ITCSRFactoryServices()
        { }
    }
}
