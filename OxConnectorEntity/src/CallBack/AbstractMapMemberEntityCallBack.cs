/*
 * Base for callbacks that supply one member's value. GetValue runs the subclass's DoGetValue and
 * turns any exception into an error data result through the overridable DoOnErrorGetValue; unlike
 * the entity-level callback, this path does not log.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using OxConnectorEntity.Ressources;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    public abstract class AbstractMapMemberEntityCallBack
        : AbstractConnectorCallBack, IMapMemberEntityCallBack
    {

        protected abstract IDataResult<object> DoGetValue(object sender, IMapMemberEntityCallBackArgs args);

        #region IConnectorCallBack Members

        /// <summary>
        /// Caption defaults to Name, which is the runtime type's simple name.
        /// </summary>
        public override  string Caption
        {
            get { return this.Name; }
        }

        public override  string Name
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// The default message is SR.AbstractMapMemberEntityCallBack_CallError formatted with the
        /// exception's message.
        /// </summary>
        protected virtual IDataResult<object> DoOnErrorGetValue(object sender, IMapMemberEntityCallBackArgs args,Exception error)
        {
            return Ox.Sys.ModelException.OxErrorHelper.GetDataResultError<object>(STRUtils.Format(SR.AbstractMapMemberEntityCallBack_CallError, error.Message), error);
        }      

        public IDataResult<object> GetValue(object sender, IMapMemberEntityCallBackArgs args)
        {
            try
            {
                return DoGetValue(sender, args);
            }
            catch (Exception ex)
            {
                return DoOnErrorGetValue(sender, args, ex);
            }
        }

        #endregion IConnectorCallBack Members 
        #region constructor
        protected AbstractMapMemberEntityCallBack()
            { }
       #endregion constructor


    } 
}
