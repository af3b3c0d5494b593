/*
 * Base for map-entity callbacks that need a per-connector context object. When a callback begins,
 * it looks up the context registered in CachedContextCallBack for the schema entity's connector
 * type and stores it. It then runs the subclass init hook and the base begin logic, and any
 * failure in that sequence comes out as ContextCallBackNotDefinedException.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity.CallBack;

namespace Ox.CallBackLibrary
{
    [Serializable]
    public abstract class AbstractCallBackLibrary<TContextCallBack>
        : AbstractMapEntityCallBack
        where TContextCallBack : IContextImageCallBack
    {
        /// <summary>
        /// Filled only by DoOnBeginCallBack, so it is null before the first begin call and after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private TContextCallBack _ContextCallBack;

        internal protected TContextCallBack ContextCallBack
        {
            get { return _ContextCallBack; }
        }

        protected virtual void DoInitCallBack(object sender, IBeginMapEntityCallBackArgs args)
        {
            
        }

        sealed protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
        {
            try
            {
                _ContextCallBack = CachedContextCallBack.GetContextCallBack<TContextCallBack>(
                    args.SchemaEntity.InformationsConnector.TypeOfConnector);

                if (_ContextCallBack == null)
                    throw new ContextCallBackNotDefinedException(
                        typeof (TContextCallBack).FullName + " : " + args.SchemaEntity.InformationsConnector.TypeOfConnector.FullName);

                DoInitCallBack(sender, args);


                return base.DoOnBeginCallBack(sender, args);
            }
            catch (Exception ex)
            {
                // Every error is rethrown under one exception type, including the one thrown just
                // above, with the original kept as the inner exception.
                throw new ContextCallBackNotDefinedException(
                typeof(TContextCallBack).FullName + " : " + args.SchemaEntity.InformationsConnector.TypeOfConnector.FullName,
                    ex);                
            }
        }
    }
}
