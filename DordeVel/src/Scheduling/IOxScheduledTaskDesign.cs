using DordeVel.UI;
using DordeVel.Scheduling;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys;
using System.Drawing;

namespace DordeVel.Scheduling
{
    #region SRDoc
    /// <summary>
    /// Représente la présentation d'une tâche planifiée.
    /// </summary>
    /// <remarks>La classe décrit les modalités d'une tâche planifiée en particulier les propriétés du libellé, image détat, action.</remarks>
    #endregion
    #region Source
    public interface IOxScheduledTaskDesign : IOxIdentityComparable<IOxScheduleTask>, IOxIdentityComparable<IOxIdentityScheduleTask>
    {
        #region SRDoc
        /// <summary>
        /// Indique si la consommation de la tache planifiée est active.
        /// </summary>
        /// <returns>Retourne la valeur TRUE si l'ectivité est active sinon retourne FALSE.</returns>
        #endregion
        bool Actif
        {
            // Set from the UI; Applied should be called after a change.
            get;
            set;
        }

        #region SRDoc
        /// <summary>
        /// Méthode à appeler lors de l'activation ou désactivation de la consommation de la tâche planifiée.
        /// </summary>
        #endregion
        void Applied();

        #region SRDoc
        /// <summary>
        /// Indique si la tâche planifiée consommée est en cours d'exécution.
        /// </summary>
        /// <returns>Retourne la valeur TRUE si la tache planifiée est active sinon retourne FALSE.</returns>
        #endregion
        bool IsBusy
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Image représentant l'état de la consommation de la tache planifiée.
        /// </summary>
        /// <returns>Retourne l'image représentant l'état de l'actif avec la valeur <see cref="P:IsBusy"/></returns>
        /// 
        #endregion
        Bitmap IsBusyImg
        {
            // Image chosen from the IsBusy value.
            get;
        }

        #region SRDoc
        /// <summary>
        /// Retourne le libellé de l'afficheur.
        /// </summary>
        ///<returns>Le libellé de l'afficheur.</returns>
        #endregion
        string Libelle
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Indique la couche de traitement de la tache planifiée par rapport aux autres
        /// </summary>
        #endregion
        int Order
        {
            // Position of this task in the processing order relative to other tasks.
            get;
            set;
        }

        #region SRDoc
        /// <summary>
        /// Retourne la tache planifiée lotie dans l'afficheur.
        /// </summary>
        /// <returns>La tache planifiée.</returns>
        #endregion
        IOxScheduleTask Task
        {
            get;
        }

        /// <summary>
        /// Settable, unlike Task.
        /// </summary>
        string TaskName
        {
            get;set;
        }
    }
    #endregion
}
