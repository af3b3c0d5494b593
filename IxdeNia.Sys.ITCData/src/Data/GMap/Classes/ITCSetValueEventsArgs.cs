/*
 * Event arguments carrying a target instance and the value assigned to it. Both are captured at
 * construction and exposed read-only.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <summary>
    /// Classe d'arguments
    /// </summary>
    public class ITCSetValueEventsArgs : ITCEventArgs
    {
        readonly object instance;
        readonly object value;

        #region Prop
        public object Instance
        {
            get
            {
                return this.instance;
            }
        }


        public object Value
        {
            get
            {
                return this.value;
            }
        }
        #endregion


        /// <summary>
        /// Either argument may be null, since the constructor stores them without checks.
        /// </summary>
        public ITCSetValueEventsArgs(object instance, object valeur)
        {
            this.instance = instance;
            this.value = valeur;

        }
    }
}
