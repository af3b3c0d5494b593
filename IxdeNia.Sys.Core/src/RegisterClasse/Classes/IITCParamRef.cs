namespace IxdeNia.Sys.RegisterClasse.Classes {
    /// <summary>
    /// Permet a une classe de pouvoir demander à recevoir un paramètre
    /// lors de sont enregistrement.
    /// </summary>
    public interface IITCParamRef {
        /// <summary>
        /// Object that requested the instance.
        /// </summary>
        object Sender { get; }

        /// <summary>
        /// Settable, so the receiver can replace the parameter.
        /// </summary>
        object Param { set; get; }
    }

    /// <summary>
    /// Dans le cas d'une classe qui devrait être instanciée, et qui a donc accepté de le faire,
    /// elle peut refuser à l'évenement de s'instancier.
    /// </summary>
    public interface IITCRefClassParamRef {
        /// <summary>
        /// Called when the class is about to be created; the implementation can refuse through the
        /// parameter.
        /// </summary>
        void NewInstanceRefClass(ClassRegistery.IITCInfosClass InfosClass, IITCParamRef _ParamRef);
    }

    /// <summary>
    /// Handler for on-demand creation of a registered class.
    /// </summary>
    public delegate void INewInstanceRefClassHandler(object o, INewInstanceRefClassArgs e);

}	// End namespace RegisterClasse
