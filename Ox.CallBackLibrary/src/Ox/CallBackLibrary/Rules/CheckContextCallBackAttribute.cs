namespace Ox.CallBackLibrary.Rules
{
    using Ox.Sys.ModelException;
    using System;

    /// <summary>
    /// Check context callBack
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    sealed class CheckContextCallBackAttribute : Ox.Sys.OxBaseAttribute
    {
        #region "Property"

        /// <summary>
        /// Renvoi le type contract ContextCalback
        /// </summary>
        public Type ContextCalbackContract
        {
            // Read-only after construction, so one attribute instance always names the same
            // contract.
            get
            {
                return _ContextCalbackContract;
            }
        }

        /// <summary>
        /// The context calback contract
        /// </summary>
        private Type _ContextCalbackContract;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Indique l interface contract qui contient les fonctions à utiliser pour acceder au serveur
        /// </summary>
        /// <param name="contextCalbackContract">Type de l interface du contrat</param>
        public CheckContextCallBackAttribute(Type contextCalbackContract)
        {
            // A null contract type is rejected at construction, so ContextCalbackContract is never
            // null once the attribute exists.
            if (contextCalbackContract == null)
            {
                throw new OxArgumentNullException("contextCalbackContract");
            }

            // The type is stored as given; nothing checks here that it is an interface or carries
            // ContractContextCallBackLibrary.
            this._ContextCalbackContract = contextCalbackContract;
        }

        #endregion

    }
}
