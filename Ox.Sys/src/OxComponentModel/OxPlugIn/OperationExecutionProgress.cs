namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Information d'avancement sur les taches DOI
    /// </summary>
    // ReSharper disable InconsistentNaming
    public enum OperationExecutionProgress
    // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// Préparation avant l'execution
        /// </summary>
        PreparationBeforeExecution = -1,
        /// <summary>
        /// Pas de progression, valeur par default
        /// </summary>
        NoProgression = 0,
        /// <summary>
        /// Fin de l'execution
        /// </summary>
        EndExecution = 101,
        /// <summary>
        /// RelatedItems
        /// </summary>
        RelatedItems = 102,
        /// <summary>
        /// RelatedItemOf
        /// </summary>
        RelatedItemOf = 103,
        /// <summary>
        /// HighEndItems
        /// </summary>
        HighEndItems = 104,
        /// <summary>
        /// LowEndItems
        /// </summary>
        LowEndItems = 105,
        /// <summary>
        /// Facets
        /// </summary>
        Facets = 106,
        /// <summary>
        /// RemoteURL
        /// </summary>
        RemoteURL = 107,
        /// <summary>
        /// Bundles
        /// </summary>
        Bundles = 108,
        /// <summary>
        /// Packages
        /// </summary>
        Packages = 109,
        /// <summary>
        /// ProductDiscountRules
        /// </summary>
        ProductDiscountRules = 111,
        // Pour Customer
        /// <summary>
        /// UserDiscountRules
        /// </summary>
        UserDiscountRules = 201,
        /// <summary>
        /// UsersAdresses
        /// </summary>
        UsersAdresses = 202,
        /// <summary>
        /// UserPackagingPrices
        /// </summary>
        UserPackagingPrices = 203
    }
}
