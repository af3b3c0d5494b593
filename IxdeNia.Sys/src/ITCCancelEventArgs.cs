using System;

namespace IxdeNia.Sys {
	/// <summary>
	/// Argument d'évènement partageant en référence l'information d'annulation, si <see cref="Cancel"/> est setté comme True.
	/// </summary>
	[SerializableAttribute()]
    public class ITCCancelEventArgs : ITCEventArgs {
		private Boolean FCancel;
				
		/// <summary>
		/// Initialise <see cref="ITCCancelEventArgs"/> avec une valeur définie.
		/// </summary>
		/// <param name="Cancel">Status d'annulation</param>
        public ITCCancelEventArgs(Boolean Cancel)
            : base() {
            this.FCancel = Cancel;
        }
        /// <summary>
		/// Initialise <see cref="ITCCancelEventArgs"/> sans Annulation.
		/// </summary>
		public ITCCancelEventArgs()
            : this(false) {
		}
        /// <summary>
        /// Specifie si l'évènement doit être ou non annulé.
        /// </summary>
        public Boolean Cancel {
            get {
                return FCancel;
            }
            set {
                // Once Cancel is true it can be changed only if ChangeCancel allows it, so any
                // handler can veto and a later handler cannot undo that.
                if ((!FCancel) || ChangeCancel()) {
                    this.FCancel = value;
                }
            }
        }
        /// <summary>
        /// Indique si l'on peut passer la propriété cancel de true to false
        /// </summary>        
        protected virtual Boolean ChangeCancel() {
            // Returns false by default, which makes cancellation one-way; subclasses override this
            // to allow resetting.
            return false;
        }
    }				
}
