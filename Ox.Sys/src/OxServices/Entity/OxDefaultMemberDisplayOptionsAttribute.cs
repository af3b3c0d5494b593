using System;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Attribute que l'on peut apposer sur la classe définissant les options d'affichage par défaut des proprietes de l'entité.
    /// <remarks>utilise <see cref="OxMemberDisplayOptionsAttribute"/>, attribute qui l'on peut mettre en place si l'on veux donner des options personnalisé pour membre.</remarks>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public class OxDefaultMemberDisplayOptionsAttribute : OxBaseAttribute
    {
        #region Fields
        private OxMemberEntityDisplayOptions displayOption;
        #endregion Fields

        #region constructor

        /// <summary>
        /// Starts from the generic defaults, so a property not set on the attribute keeps its
        /// default value. AllowEdit is not part of those defaults and stays false.
        /// </summary>
        public OxDefaultMemberDisplayOptionsAttribute()
        { displayOption = (OxMemberEntityDisplayOptions)GetDefaultDisplayOptions(); }

        #endregion constructor

        #region Méthodes statiques

        /// <summary>
        /// Renvoi une instance de <see cref="IMemberDisplayOptions"/> avec les options génériques.
        /// </summary>
        /// <returns></returns>
        public static IMemberDisplayOptions GetDefaultDisplayOptions()
        { return new OxMemberEntityDisplayOptions { AllowFocus = true, AllowGroup = true, AllowMove = true, AllowShowHide = true, AllowSort = true, ShowCaption = true, Visible = true }; }

        #endregion Méthodes statiques

        #region méthodes public

        /// <summary>
        /// Méthode permettant de récupérer les options de l'instance.
        /// </summary>
        /// <returns></returns>
        internal IMemberDisplayOptions GetDisplayOption()
        { return displayOption; }

        #endregion méthodes public

        #region propriétés public

        /// <summary>
        /// Obtient ou définit si le membre peut recevoir le focus.
        /// </summary>
        /// <returns>true si le membre peut recevoir le focus; sinon false.</returns>
        public bool AllowFocus
        {
            // All the properties below read and write the single options instance held by this
            // attribute, so they act as named attribute arguments.
            get { return displayOption.AllowFocus; }
            set { displayOption.AllowFocus = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre peut grouper les données vis-à-vis du membre.
        /// </summary>
        /// <returns>true si le membre peut grouper; sinon false.</returns>
        public bool AllowGroup
        {
            get { return displayOption.AllowGroup; }
            set { displayOption.AllowGroup = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre peut se déplacer.
        /// </summary>
        /// <returns>true si le membre peut se déplacer; sinon false.</returns>
        public bool AllowMove
        {
            get { return displayOption.AllowMove; }
            set { displayOption.AllowMove = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre peut éditer.
        /// </summary>
        /// <returns>true si le membre peut éditer; sinon false.</returns>
        public bool AllowEdit
        {
            // AllowEdit is left out of GetDefaultDisplayOptions, so a member stays read-only
            // unless AllowEdit is set to true here.
            get { return displayOption.AllowEdit; }
            set { displayOption.AllowEdit = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre peut trier.
        /// </summary>
        /// <returns>true si le membre peut trier; sinon false.</returns>
        public bool AllowSort
        {
            get { return displayOption.AllowSort; }
            set { displayOption.AllowSort = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre peut se masquer ou être affiché.
        /// </summary>
        /// <returns>true si le membre peut se masquer ou être affiché; sinon false.</returns>
        public bool AllowShowHide
        {
            get { return displayOption.AllowShowHide; }
            set { displayOption.AllowShowHide = value; }
        }

        /// <summary>
        ///  Obtient ou définit si le membre affiche comme entête.
        /// </summary>
        /// <returns>true si le membre affiche comme entête; sinon false.</returns>
        public bool ShowCaption
        {
            get { return displayOption.ShowCaption; }
            set { displayOption.ShowCaption = value; }
        }

        /// <summary>
        /// Obtient ou définit si le membre est visible.
        /// </summary>
        /// <returns>true si le membre est visible; sinon false.</returns>
        public bool Visible
        {
            get { return displayOption.Visible; }
            set { displayOption.Visible = value; }
        }
        #endregion propriétés
    }
}
