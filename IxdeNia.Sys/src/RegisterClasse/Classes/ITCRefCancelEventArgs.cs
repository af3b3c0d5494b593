using System;

namespace IxdeNia.Sys.RegisterClasse.Classes
{
    public class ITCRefCancelEventArgs : Sys.ITCCancelEventArgs
    {
        public readonly ITCInfosClass InfosRefClass;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="_InfosRefClass">Informations de la classe référencée.</param>
        /// <param name="Cancel">Annulation.</param>
        public ITCRefCancelEventArgs(ITCInfosClass _InfosRefClass, bool Cancel)
            : base(Cancel)
        {
            // A null info is refused at construction, so InfosRefClass is never null.
            if (_InfosRefClass != null)
                this.InfosRefClass = _InfosRefClass;
            else
                throw new ArgumentNullException();
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="_InfosRefClass">Informations de la classe référencée.</param>
        public ITCRefCancelEventArgs(ITCInfosClass _InfosRefClass)
            : this(_InfosRefClass, false)
        { }
    }
}
