/*
 * Base for named connector callbacks that can report nested actions to listeners. A subclass calls
 * DoInnerAction: the two shorter overloads wrap a caption and tag in a synchronized
 * OxCallBackInnerAction, and the last overload raises CallBackInnerAction with a CallCallBackArgs
 * built from the current entity. The event and Tag are left out of serialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using OxConnectorEntity.Ressources;


namespace OxConnectorEntity.CallBack
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Name = {Name};Caption={Caption}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class AbstractConnectorCallBack
        : OxObject, IConnectorCallBack
    {
        [Category("Identification")]
        public abstract string Caption
        {
            get;
        }

        [Category("Identification")]
        public abstract string Name
        {
            get;
        }

        [Browsable(true)]
        [Category("SAV")]
        public abstract bool IsSerializable
        { get;}

        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized callback starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event CallBackInnerActionHandler CallBackInnerAction;

        protected void DoInnerAction(object sender, IMapEntityCallBackArgs currentAction, string caption,  object tag)
        {
             DoInnerAction(sender, currentAction, caption, tag, IxdeNia.Sys.ReleaseBehaviorTag.Synchronized);
        }

        protected void DoInnerAction(object sender, IMapEntityCallBackArgs currentAction, string caption, object tag, IxdeNia.Sys.ReleaseBehaviorTag releaseBehavior)
        {
            // The using block disposes the inner action as soon as the handlers return, so
            // listeners should not keep it for later use.
            using(OxCallBackInnerAction innerAction =OxCallBackInnerAction.Synchronized(caption, releaseBehavior))
            {
                innerAction.SetTag(this, tag);
                DoInnerAction(sender, currentAction, innerAction);
            }                
        }

        protected void DoInnerAction(object sender, IMapEntityCallBackArgs currentAction, IOxCallBackInnerAction innerAction)
        {
            // Without subscribers nothing is checked or raised; the null checks on sender and
            // currentAction apply only when someone listens.
            if (this.CallBackInnerAction != null)
            {
                if (sender == null)
                {
                    throw new OxArgumentNullException("sender");
                }
                if (currentAction == null)
                {
                    throw new OxArgumentNullException("currentAction");
                }              
               
                CallCallBackArgs ee = new CallCallBackArgs(currentAction.CurrentEntity, currentAction, innerAction);                
                this.CallBackInnerAction(sender, ee);                
            }
        }

        /// <summary>
        /// Tag is not serialized and comes back null after deserialization.
        /// </summary>
        [NonSerialized]
        private object tag;
        [Browsable(false)]
        public object Tag
        {
            get { return this.tag; }
            set { tag = value; }
        }
        #region constructor

        protected AbstractConnectorCallBack()
        { }

        #endregion constructor
    }
}
