namespace IxdeNia.Sys.ITCSerialization.ITCXml
{
    /// <summary>
    /// Non utilisée
    /// </summary>
    public sealed class ProxySerializerAttribute
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// </summary>
        public ProxySerializerAttribute()
            : base()
        {
        }
    }
}
