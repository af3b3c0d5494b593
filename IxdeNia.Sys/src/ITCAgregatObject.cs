using System;

namespace IxdeNia.Sys {
    /// <summary>
    /// Contient un Objet de type Générique <see cref="ITCAgregatObject{T}.Data"/> qu'il garde en référence par agrégation.
    /// </summary>
    /// <typeparam name="T">Type de la variable membre</typeparam>
    public class ITCAgregatObject<T> : ITCObject, IComparable, IComparable<T> {
        private T data;

        /// <summary>
        /// Retourne la valeur associée.
        /// </summary>
        public T Data {
            get {
                return this.data;
            }
        }


        /// <summary>
        /// Appelle la fonction de la classe parent <see cref="ITCObject"/>
        /// </summary>
        /// <param name="disposing">Indique si l'on appelle <see cref="IITCDisposable.Dispose"/> ou non, à partir du Garbage Collector.</param>
        protected override void Dispose(bool disposing) {
            // Owned data is disposed only on explicit disposal, never from the finalizer path.
            if (disposing && data != null && Data is IDisposable) {
                ((IDisposable)Data).Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Retourne la Valeur de <see cref="Data.GetHashCode"/> si <see cref="Data"/> != null sinon <see cref="ITCObject.GetHashCode"/>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            if (data != null) {
                // Delegates to the wrapped value, so two wrappers around equal data hash alike.
                return this.Data.GetHashCode();
            } else {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Retourne la valeur de <see cref="Data.Equals"/> si <see cref="Data"/> != null sinon <see cref="ITCObject.Equals"/>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) {
            if (data != null) {
                // Compares the data with obj's data when obj is a wrapper, otherwise with obj itself.
                ITCAgregatObject<T> other = obj as ITCAgregatObject<T>;
                if (other != null) {
                    return this.Data.Equals(other.Data);
                }
                return this.Data.Equals(obj);
            } else {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Retourne la valeur de <see cref="Data.ToString"/> si <see cref="Data"/> != null sinon <see cref="ITCObject.ToString"/>
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            if (data != null) {
                return this.Data.ToString();
            } else {
                return base.ToString();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ITCAgregatObject{T}"/> class.
        /// </summary>
        /// <param name="dt">Définit la référence de l'objet</param>
        public ITCAgregatObject(T dt)
            : base() {
            this.data = dt;
        }

        #region IComparable<T> Membres

        int IComparable.CompareTo(object obj) {
            // Always -1, whatever the argument, so this ordering is never consistent and cannot be
            // used for sorting.
            return -1;
        }

        /// <summary>
        /// Retourne la valeur -1.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(T other) {
            return -1;
        }

        #endregion

    }
}
