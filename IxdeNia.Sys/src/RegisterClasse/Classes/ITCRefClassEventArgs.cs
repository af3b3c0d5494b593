using System;
using IxdeNia.Sys.ClassRegistery;

namespace IxdeNia.Sys.RegisterClasse.Classes
{
    /// <summary>
    /// Classe de base pour les events utilisant les RefClass.
    /// </summary>
    public class ITCRefClassEventArgs : ITCEventArgs
    {

        private ITCInfosClass FInfosRefClass;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="_RefClass">Informations de la classe référencée.</param>
        public ITCRefClassEventArgs(ITCInfosClass _RefClass)
            :
            base()
        {
            // Null is refused, so handlers can rely on InfosRefClass being set.
            if (_RefClass != null)
                this.FInfosRefClass = _RefClass;
            else
                throw new ArgumentNullException();
        }
        
        
        /// <summary>
        /// Retourne les informations de la classe enregistrée: ITCInfosClass.
        /// </summary>
        public ITCInfosClass InfosRefClass
        {
            get { return this.FInfosRefClass; }
        }
    }
}
