using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les arguments pour <see cref="IMapColumn.IgnoreIdleErrorChanging"/>
    /// </summary>
    public sealed class MapColumnIgnoreIdleErrorChangingArgs : MapColumnColumnNameChangedArgs
    {
        #region DATA
        /// <summary>
        /// Represente <see cref="BeforeIgnoreIdleError"/>
        /// </summary>
        private bool _BeforeIgnoreIdleError;
        /// <summary>
        /// Represente <see cref="AfterIgnoreIdleError"/>
        /// </summary>
        private bool _AfterIgnoreIdleError;
        /// <summary>
        /// Represente <see cref="Cancel"/>
        /// </summary>
        private bool _Cancel;
        #endregion

        #region METHOD PUBLIC
        /// <summary>
        /// Valeur de <see cref="IMapColumn.IgnoreIdleError"/> avant le changement
        /// </summary>
        public bool BeforeIgnoreIdleError
        {
            get { return _BeforeIgnoreIdleError; }
        }

        /// <summary>
        /// Valeur de <see cref="IMapColumn.IgnoreIdleError"/> apres le changement.
        /// </summary>
        public bool AfterIgnoreIdleError
        {
            get { return _AfterIgnoreIdleError; }
        }

        /// <summary>
        /// Si <strong>true</strong>, le changement de valeur est annulée.
        /// </summary>
        public bool Cancel
        {
            get { return _Cancel; }
            set
            {
                // Once Cancel is true, later handlers cannot reset it to false, so one veto is
                // final.
                if (!this._Cancel)
                {
                    this._Cancel = value;
                }
            }
        }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MapColumnIgnoreIdleErrorChangingArgs"/>
        /// </summary>
        /// <param name="_BeforeIgnoreIdleError">Valeur initiale</param>
        /// <param name="_AfterIgnoreIdleError">Valeur future</param>
        /// <param name="result">Represente <see cref="ResultService"/></param>
        internal MapColumnIgnoreIdleErrorChangingArgs(bool _BeforeIgnoreIdleError, bool _AfterIgnoreIdleError, ResultService result)
            : base(result)
        {
            this._BeforeIgnoreIdleError = _BeforeIgnoreIdleError;
            this._AfterIgnoreIdleError = _AfterIgnoreIdleError;
        }
        #endregion

    }
}
