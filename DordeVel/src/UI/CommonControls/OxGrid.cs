using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Scrolling;
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
    #region Source

    /// <summary>
    /// How grouped rows are expanded in the grid.
    /// </summary>
    [Serializable()]
    public enum GridItemsBehavior
    {
        /// <summary>
        /// Table en mode d'affichage familiale par défaut
        /// Ne pas utiliser.
        /// </summary>
        None,

        /// <summary>
        /// Table en mode d'affichage normale : toutes les familles sont deployées.
        /// </summary>
        UnFoldAll,

        /// <summary>
        /// Table en mode d'affichage : seules les familles demandées sont déployées (plusieurs possibles)
        /// (plusieurs possibles).
        /// </summary>
        UnFoldSelectedItem,

        /// <summary>
        /// Table en mode d'affichage : déployées (plusieurs possibles).
        /// Elle raplie les autres si on en demande une nouvelle.
        /// </summary>
        UnFoldSelectedItemFoldOldItem
    }

    /// <summary>
    /// Unknow is used for sources that are neither a DataTable nor a DataSet.
    /// </summary>
    public enum TypeOfDataSource
    {
        DataTable,
        DataSet,
        Unknow
    }

    #endregion



}
