using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente une action interne d'une <see cref="IValnetiaConnector"/>
    /// </summary>
    public sealed class OxCallBackInnerAction : OxObject, IOxCallBackInnerAction
    {
        /// <summary>
        /// Objet associé à cette action
        /// </summary>
        private ITCTag tag;
        /// <summary>
        /// Text de l'action
        /// </summary>
        private string caption;

        /// <summary>
        /// Routine permettant de réellement libérer l'instance de <see cref="IDisposable"/>.
        /// </summary>
        /// <remarks>
        /// <para>CETTE PROCEDURE NE DOIT PAS ETRE RAPPELER.</para>
        /// </remarks>
        protected override void ExpliciteDispose()
        {
            // The tag is released first; the finally block makes sure the base disposal still runs
            // if that release throws.
            try
            {
                ClassUtils.FreeAndNull(ref tag);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Renvoi le titre
        /// </summary>
        public string Caption
        {
            get { return caption; }
        }

        /// <summary>
        /// The internal constructor wraps the given tag through ITCTag.Synchronized, so this
        /// instance works through a synchronized view and not the raw tag.
        /// </summary>
        internal OxCallBackInnerAction(string caption, ITCTag tag)
        {
            this.tag = ITCTag.Synchronized(tag);
            this.caption = caption;
        }

        /// <summary>
        /// Creates a new instance of <see cref="OxCallBackInnerAction"/>
        /// </summary>
        /// <param name="releaseBehavior">Define the behavior of the method <see cref="GetEnumerator"/>.</param>
        /// <param name="caption">Titre</param>
        public OxCallBackInnerAction(string caption, ReleaseBehaviorTag releaseBehavior)
        {
            // Without a synchronized wrapper, SyncRoot and IsSynchronized report whatever the new
            // ITCTag reports for an unsynchronized instance.
            tag = new ITCTag(releaseBehavior);
            this.caption = caption;
        }

        #region ITCTag Members

        /// <summary>
        /// Define the object identified by this tag. ( write only )
        /// </summary>
        /// <param name="tag">The object to attach the current tag.</param>
        /// <param name="instanceLock">The same of <see cref="SyncRoot"/> in the case of synchronized instance.</param>
        public void SetTag(object instanceLock, object tag)
        {
            // Passing this action itself as the lock is rejected; the lock has to be the SyncRoot
            // of the underlying tag, not the wrapper.
            if (instanceLock == this)
            {
                throw new OxTechnicalException("instanceLock not this");
            }
            this.tag.SetTag(instanceLock, tag);
        }

        /// <summary>
        /// Renvoi <see cref="ITCTag.Tag"/>.
        /// </summary>
        public object Tag
        {
            get { return tag.Tag; }
        }

        /// <summary>
        /// Renvoi <see cref="ITCTag.SyncRoot"/>.
        /// </summary>
        public object SyncRoot
        {
            get { return tag.SyncRoot; }
        }

        /// <summary>
        /// Renvoi <see cref="ITCTag.IsSynchronized"/>.
        /// </summary>
        public bool IsSynchronized
        {
            get { return tag.IsSynchronized; }
        }

        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="OxCallBackInnerAction"/>
        /// </summary>
        /// <param name="releaseBehavior">Define the behavior of the method <see cref="ITCShareDatum.GetEnumerator"/>.</param>
        /// <param name="caption">Titre</param>
        public static OxCallBackInnerAction Synchronized(string caption, ReleaseBehaviorTag releaseBehavior)
        {
            // Despite its name, this builds the tag and passes it to the internal constructor,
            // which is the one that applies ITCTag.Synchronized.
            return new OxCallBackInnerAction(caption, new ITCTag(releaseBehavior));
        }
    }
}
