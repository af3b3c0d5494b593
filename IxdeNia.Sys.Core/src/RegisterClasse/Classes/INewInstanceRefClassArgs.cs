/*
 * Event arguments that carry the class info and the parameter holder for a class instance created
 * on demand. Both values are set once in the constructor and exposed read-only.
 */
#region Using directives

using ITCSys = IxdeNia.Sys;


#endregion Using directives

namespace IxdeNia.Sys.RegisterClasse.Classes {
    /// <summary>
    /// Paramètres de l'évènement de création à la demande d’une classe.
    /// </summary>
    public class INewInstanceRefClassArgs : ITCSys.ITCEventArgs {
        #region privates members

        /// <summary>
        /// Typed object rather than IITCInfosClass, so handlers must cast it to reach the class
        /// members.
        /// </summary>
        private object infosClass;
        private IITCParamRef paramRef;

        #endregion private members


        #region Proprietés

        public object InfosClass {
            get { return infosClass; }
            
        }

        public IITCParamRef ParamRef {
            get { return paramRef; }
            
        }

        #endregion


        #region Contructors

        /// <summary>
        /// Stores both arguments exactly as given, including null.
        /// </summary>
        public INewInstanceRefClassArgs(object infosclass, IITCParamRef paramref) {
            infosClass = infosclass;
            paramRef = paramref;
        }
        #endregion
    }
}	// End namespace RegisterClasse
