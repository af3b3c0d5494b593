/*
 * Wraps a list of ProgressStateEntity items for binary and XML serialization. The items are
 * exposed as an array that is copied on read and replaced on write, and disposing the wrapper also
 * clears and disposes every item.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité ProgressStateListEntity
    /// </summary> 
    [Serializable]
    [XmlRoot("ProgressStateList")]
    public class ProgressStateListEntity : ValnetiaEntity, IProgressStateListEntity {

        #region Data

        //--------------------------------------------------------------------
        List<ProgressStateEntity> progressStateList;

		#endregion

        #region Construction
        internal ProgressStateListEntity() {
            progressStateList = new List<ProgressStateEntity>();
        }
        /// <summary>
        /// Init has an empty body, so its argument is ignored and calling it changes nothing.
        /// </summary>
        public void Init(string ProgressStateService) { }
        #endregion

        #region Process //Methods
        //--------------------------------------------------------------------
        protected override void ExpliciteDispose() {
            // The items are cleared and disposed before the base cleanup runs, which is the
            // reverse of the order used by OrderSummaryListEntity.
            CollectionUtils.ClearAndDispose(progressStateList);
            base.ExpliciteDispose();
        }
        #endregion

        #region Properties
		/// <summary>
		/// Liste des états d'avancement
		/// </summary>
        [XmlArray("ProgressStateList")]
        [XmlArrayItem("ProgressState", Type = typeof(ProgressStateEntity))]
        public ProgressStateEntity[] ProgressStateList {
            // Each read builds a new array from the list. Items are shared with the list, but
            // changes to the array itself are not kept.
            get { return progressStateList.ToArray(); }
            set {
                // The existing items are disposed and removed first. A null value then makes
                // AddRange throw, which leaves the list empty.
                CollectionUtils.ClearAndDispose(progressStateList);
                progressStateList.AddRange(value);
            }
        }
        /// <summary>
        /// Liste des états d'avancement
        /// </summary>
        IProgressStateEntity[] IProgressStateListEntity.ProgressStateList {
            // Returns the same copied array through the interface, typed as IProgressStateEntity.
            get { return ProgressStateList; }
        }
        #endregion

    }//Entity
}//Ox.CommonApplicationServices
