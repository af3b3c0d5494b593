/*
 * Base for row-value proxies: the two NewArgs overloads build a CallBackDataRowProxyArgs from the
 * mapping context plus either a member description or a column name, and a subclass reads the row
 * value in GetValueDataRow from such args.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    public abstract class AbstractCallBackDataRowProxy
        : OxObject, ICallBackDataRowProxy
    {
        #region ICallBackDataRowProxy Members

        public ICallBackDataRowProxyArgs NewArgs(IMapEntityCallBackArgs context, IDescriptionMemberEntity descriptionMemberEntity)
        {            
            return new CallBackDataRowProxyArgs(context, descriptionMemberEntity);
        }

        public ICallBackDataRowProxyArgs NewArgs(IMapEntityCallBackArgs context, string columnName)
        {
            return new CallBackDataRowProxyArgs(context, columnName);
        }
     
        /// <summary>
        /// The args may come from either NewArgs overload, so they carry either a member
        /// description or only a column name.
        /// </summary>
        public abstract object GetValueDataRow(object sender, ICallBackDataRowProxyArgs contextArgs);
        #endregion

        #region constructor
        protected AbstractCallBackDataRowProxy()
        { }
        #endregion constructor

    }
}
