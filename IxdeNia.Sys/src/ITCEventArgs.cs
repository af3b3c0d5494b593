
namespace IxdeNia.Sys {
    /// <summary>
    /// Classe de garde des données de l'évènement par défaut.
    /// </summary>
    public class DataChangeArgs<T> : ITCEventArgs {
        public readonly T Data;

        /// <summary>
        /// Initialise la classe <see cref="DataChangeArgs{T}"/> 
        /// </summary>
        public DataChangeArgs(T data) {
            this.Data = data;
        }

        /// <summary>
        /// Retourne un objet <see cref="DataChangeArgs{T}"/> vide.
        /// </summary>
        public static DataChangeArgs<T> Empty {
            // Each read builds a new instance, so Empty values are never the same reference.
            get { return new DataChangeArgs<T>(default(T)); }
        }
    }


    /// <summary>
    /// Classe de garde des données de l'évènement orienté Cancel
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DataCancelChangeArgs<T> : ITCCancelEventArgs {
        /// <summary>
        /// Données associées à la donnée actuelle
        /// </summary>
        public readonly T OldData;

        public readonly T NewData;

        /// <summary>
        /// Initialise la classe <see cref="DataCancelChangeArgs{T}"/> 
        /// </summary>
        public DataCancelChangeArgs(bool _Cancel, T olddata, T newdata)
            : base(_Cancel) {
            this.OldData = olddata;
            this.NewData = newdata;

        }
        /// <summary>
        /// Initialise la classe <see cref="DataCancelChangeArgs{T}"/> 
        /// </summary>
        public DataCancelChangeArgs(T olddata, T newdata) : this(false, olddata, newdata) { }
    }
}
