using System;
using IxdeNia.Sys;

namespace  IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Attribut définissant le tooltip à afficher pour un élément
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public class ITCToolTipAttribute : ITCBaseAttribute
    {
        #region Fields

        private string tooolTipValue;

        #endregion

        #region Properties

        /// <summary>
        /// valeur du tooltip
        /// </summary>
        protected string TooolTipValue
        {
            get { return tooolTipValue; }
            set { tooolTipValue = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="tooolTip">tooltillip à afficher</param>
        public ITCToolTipAttribute(string tooolTip)
        {
            // A null tooltip is kept as is and returned unchanged by ToolTip.
            this.tooolTipValue = tooolTip;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ITCToolTipAttribute() : this(string.Empty)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Subclasses override this to translate TooolTipValue. The base returns the stored text as
        /// given.
        /// </summary>
        public virtual string ToolTip 
        {
            get
            {
                return this.tooolTipValue;
            }
        }
        
        #endregion
    }
}
