namespace IxdeNia.Sys.RegisterClasse.Classes
{
    /// <summary>
    /// Les args associés à l'evenement Invok à cause d'un referencement d'une objet.
    /// </summary>
    public class ITCInvokEventArgs : ITCRefClassEventArgs
    {
        #region Fields
        /// <summary>
        /// Objet invoqué suite à l'instanciation d'une classe référencée.
        /// </summary>
        private object FObjectInvok;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_RefClass">Référenece de classe invoquée.</param>
        /// <param name="obj">Objet invoqué associé à la référence.</param>
        public ITCInvokEventArgs(ITCInfosClass _RefClass, object obj) :
            base(_RefClass)
        {
            // The object may be null when the one-argument constructor is used.
            this.FObjectInvok = obj;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="_RefClass">Référenece de classe invoquée.</param>
        public ITCInvokEventArgs(ITCInfosClass _RefClass) :
            this(_RefClass, null)
        {}
        #endregion


        #region Properties

        /// <summary>
        /// Retourne l'objet invoqué suite à l'instanciation d'une classe référencée.
        /// </summary>
        public object ObjetInvok
        {
            // May be null if no object was supplied when the args were built.
            get { return this.FObjectInvok; }
        }
        #endregion
    }
}
