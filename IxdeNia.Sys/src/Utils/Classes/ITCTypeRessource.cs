namespace IxdeNia.Sys.Utils.Classes
{
    /// <summary>
    /// TypeRessource définit le type de la ressource transmit 
    /// au gestionnaire de ressource
    /// </summary>
    public enum ITCTypeRessource
    {
        /// <summary>
        /// The order gives the implicit values 0 to 5, so adding members in the middle shifts them.
        /// </summary>
        tr_BMP,
        tr_ICO,
        tr_Cur,
        tr_String,
        tr_Stream,
        tr_Object
    }
}
