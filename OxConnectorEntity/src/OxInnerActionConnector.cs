/*
 * Represents a named action with a caption and an ITCTag that holds an attached object and
 * synchronization information. Tag, SetTag, SyncRoot and IsSynchronized forward to that tag, and
 * disposing the action frees it.
 */
using System;
using Ox.Sys;
using Ox.Sys.ModelException;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Entity;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;

namespace OxConnectorEntity
{
    [Serializable]
    public class OxInnerActionConnector : OxObject, IOxInnerActionConnector
    {
        private ITCTag tag;
        private String caption;
        private string name;

        public  virtual string Name
        {
            get { return name; }
        }

        #region IDisposable Membres
        /// <summary>
        /// The tag is freed before the base disposal, which runs even if freeing fails.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref tag);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        public virtual String Caption
        {
            get { return caption; }
        }

        internal OxInnerActionConnector(string name, String caption, ITCTag tag)
        {
            // The supplied tag is wrapped with ITCTag.Synchronized instead of being stored
            // directly.
            this.tag = ITCTag.Synchronized(tag);
            this.caption = caption;
            this.name = name;
        }

        /// <summary>
        /// Leaves name and caption null; Name and Caption are virtual, so subclasses can supply
        /// them.
        /// </summary>
        protected internal OxInnerActionConnector(ReleaseBehaviorTag releaseBehavior)
        {
            tag = new ITCTag(releaseBehavior);
        }

        public OxInnerActionConnector(string name,String caption,ReleaseBehaviorTag releaseBehavior)
        {
            tag = new ITCTag(releaseBehavior);
            this.name = name;
            // An empty name throws. An empty caption falls back to the name, so ("Export", "",
            // behavior) gives the caption "Export".
            if (name.IsNullOrEmpty())
                throw new OxArgumentException("name");

            if (caption.IsNullOrEmpty())
            {
                this.caption = this.name;
            }
            else
            {
                this.caption = caption;
            }
        }
         

        
        #region IITCTag Membres

        public virtual void SetTag(object instanceLock, object tag)
        {
            // Passing this object as instanceLock throws; any other lock is handed, with the
            // value, to the tag's SetTag.
            if (instanceLock == this)
            {
                throw new OxTechnicalException("instanceLock not this");
            }
            this.tag.SetTag(instanceLock, tag);
        }

        public object Tag
        {
            get { return this.tag.Tag; }
        }

        #endregion

        #region IITCSyncClasse Membres

        public object SyncRoot
        {
            get { return this.tag.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return this.tag.IsSynchronized; }
        }

        #endregion

    }
}
