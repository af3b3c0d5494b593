/*
 * Holds a queued task's resume step and the errors it collected. The entity owns the error
 * entities it holds and disposes them when it is disposed.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// TaskQueue Entity
    /// </summary>
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaskQueue)]
    public sealed class TaskQueueEntity : ValnetiaEntity, ITaskQueueEntity
    {

        private List<ErrorEntity> errors;

        /// <summary>
        /// Step et sous step de reprise pour le traitement du CE
        /// </summary>
        public int? ProcessStep { get; set; }
        /// <summary> 
        /// Error message
        /// </summary>
        [XmlArray(XMLArrayName.Errors)]
        [XmlArrayItem(XMLArrayItemName.Error)]
        
        public ErrorEntity[] Errors
        {
            // Returns a copy of the list, so changing the array does not change the stored errors.
            get { return this.errors.ToArray(); }
            // Every current error is disposed before the items of the new array are added.
            set { IxdeNia.Sys.Utils.CollectionUtils.ClearAndDispose(this.errors); this.errors.AddRange(value); }
        }

        protected override void ExpliciteDispose()
        {
            // The finally block makes base disposal run even if disposing one of the errors
            // throws.
            try { if (this.errors != null) { CollectionUtils.DisposeAll(this.errors); } }
            finally { base.ExpliciteDispose(); }
        }

        public TaskQueueEntity()
        {
            this.errors = new List<ErrorEntity>();
        }

        IErrorEntity[] ITaskQueueEntity.Errors
        {
            get { return this.Errors; }
        }
    }
}
