using System;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Class définissant les options d'accès à un membre dans for sa représentation graphique par exemple.
    /// </summary>
    [Serializable]
    sealed class OxMemberEntityDisplayOptions : OxObject, IMemberDisplayOptions
    {
        #region proprietes public

        /// <summary>
        /// The setters are internal, so code outside this assembly can only read the options.
        /// Changes go through the display options attributes.
        /// </summary>
        public bool AllowFocus { get; internal set; }
        public bool AllowGroup { get; internal set; }
        public bool AllowMove { get; internal set; }
        public bool AllowEdit { get; internal set; }
        public bool AllowSort { get; internal set; }
        public bool AllowShowHide { get; internal set; }
        public bool ShowCaption { get; internal set; }
        public bool Visible { get; internal set; }
        #endregion proprietes public

        #region constructor

        /// <summary>
        /// Internal constructor, so instances come only from GetDefaultDisplayOptions or from code
        /// inside this assembly.
        /// </summary>
        internal OxMemberEntityDisplayOptions()
        { }

        #endregion constructor
    }
}
