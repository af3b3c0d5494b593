using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.CallBack;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les arguments pour la méthode <see cref="IEntityCallBack.CallAttach"/> et <see cref="IEntityCallBack.CallDettach"/>
    /// </summary>
    public sealed class CallEntityCallBackArgs : CallCallBackArgs
    {
        /// <summary>
        /// Représente l'étapes de la methode appelante paramètrée par le call back.
        /// </summary>
        private EntityCallBackMethodStep methodStep;

        /// <summary>
        /// Représente l'étapes de la methode appelante paramètrée par le call back.
        /// </summary>
        public EntityCallBackMethodStep MethodStep
        {
            get { return methodStep; }
        }

        #region CONSTRUCTOR
        /// <summary>
        /// Entity callbacks never carry an inner action, so null is passed and InnerActionDefined
        /// is always false here.
        /// </summary>
        internal CallEntityCallBackArgs(EntityCallBackMethodStep methodStep, object entity, IConnectorCallBackArgs args)
            : base(entity, args, null)
        {
            this.methodStep = methodStep;
        }
        #endregion
    }

    /// <summary>
    /// Représente les arguments pour la méthode <see cref="IEntityCallBack.CallAttach"/> et <see cref="IEntityCallBack.CallDettach"/>
    /// </summary>
    public sealed class CallMemberEntityCallBackArgs : CallCallBackArgs
    {
        #region CONSTRUCTOR
        /// <summary>
        /// As with entity callbacks, no inner action is passed, so InnerActionDefined is always
        /// false.
        /// </summary>
        internal CallMemberEntityCallBackArgs(object entity, IEntityCallBackArgs args)
            : base(entity, args, null)
        {
        }
        #endregion
    }
}
