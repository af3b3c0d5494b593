namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Classe représentant les différentes language du produit Valnetia.
    /// </summary>
    public enum ValnetiaCultureInfo
    {
        /// <summary>
        /// The values are not in declaration order: en is 1 and es is 2. Stored numbers depend on
        /// them, so keep them unchanged.
        /// </summary>
        fr = 0, // French
        es = 2, // Spanich
        en = 1, // Englich
        de = 3, // Germany
        it = 4, // Italian
        nl = 5, // Holland
        ca = 6, // Canadian
        pt = 7, // Portuguese
        /// <summary>
        /// No Language
        /// </summary>
        None = (-1) // None language
    }
}
