namespace Ox.CallBackLibrary
{
    /// <summary>
    /// Caractères séparateurs des noms de fichiers images.
    /// </summary>
    internal static class CharStringUtils
    {
        /// <summary>
        /// Sépare la référence du numéro d'image ("SKU_1").
        /// </summary>
        internal const char STR_underscore = '_';
    }
}
