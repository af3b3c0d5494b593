using System.Diagnostics;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.CallBack;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les arguments pour la méthode <see cref="IConnectorCallBack.Call"/>
    /// </summary>
    [DebuggerDisplay("Name = {Name};Caption={Caption}")]
    public class CallCallBackArgs : DataTableNewEntityArgs
    {
        /// <summary>
        /// Représente le call back
        /// </summary>
        private IConnectorCallBack callback;
        /// <summary>
        /// current action
        /// </summary>
        private readonly IConnectorCallBackArgs innerCurentAction;
        /// <summary>
        /// Inner action
        /// </summary>
        private IOxCallBackInnerAction innerAction;
        /// <summary>
        /// Current action
        /// </summary>
        public IConnectorCallBackArgs InnerCurentAction
        {
            get { return innerCurentAction; }
        }

        /// <summary>
        /// Call back
        /// </summary>
        protected internal IConnectorCallBack Callback
        {
            get
            {
                return callback;
            }
            set
            {
                callback = value;
            }
        }

        /// <summary>
        /// Nommez le call back
        /// </summary>
        public string Name
        {
            // Name and Caption read through callback without a null check, so they throw until
            // Callback has been assigned.
            get { return callback.Name; }
        }

        /// <summary>
        /// Représente le libellé du call back
        /// </summary>
        public string Caption
        {
            get { return callback.Caption; }
        }

        /// <summary>
        /// Inner action de l'appel (<see cref="OxCallBackInnerAction.Synchronized"/>)
        /// </summary>
        public IOxCallBackInnerAction InnerAction
        {
            get { return innerAction; }
        }

        /// <summary>
        /// Indique si une Inner action est définie
        /// </summary>
        public bool InnerActionDefined
        {
            get { return innerAction != null; }
        }

        #region CONSTRUCTOR
        /// <summary>
        /// The schema and the description both come from args.SchemaEntity, so args and its
        /// SchemaEntity must not be null. innerAction may be null; InnerActionDefined reports that
        /// case.
        /// </summary>
        internal CallCallBackArgs(object entity, IConnectorCallBackArgs args, IOxCallBackInnerAction innerAction)
            : base(entity, args.SchemaEntity.DescriptionEntity, args.SchemaEntity)
        {
            innerCurentAction = args;
            this.innerAction = innerAction;
        }
        #endregion
    }
}
